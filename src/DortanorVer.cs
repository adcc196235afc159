internal class DortanorVer
{
    /// <summary>
    /// Build stamp string returned by DortanorMenuCom.GetVer.
    /// </summary>
    public const string VERSION = "2017/12/05 15:54";
}
