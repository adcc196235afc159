/// <summary>
/// Holds shared string and ordering constants and exposes DortanorVer.VERSION through GetVer.
/// </summary>
public static class DortanorMenuCom
{
    public const string NAME_DORTANOR = "┣Dortanor┫/";
    public const int ORDE_DORTANOR = 100;
    public const int ORDE_DOTWEEN = 600;
    public static string GetVer() { return DortanorVer.VERSION; }
}
