// Stand-in for Unity's immediate-mode GUI (UnityEngine): a pass records each control it draws as a
// line in Host.Lines, and a click or typed text given to Host before the pass is taken during it.
namespace UnityEngine;

public class GUILayoutOption { }

public class GUIContent
{
    public string text, tooltip;
    public GUIContent(string text, string tooltip = "") { this.text = text; this.tooltip = tooltip; }
}

public class GUIStyleState
{
    public Color textColor;
}

public class GUIStyle
{
    public string name = "";
    public int fontSize;
    public bool wordWrap;
    public GUIStyleState normal = new GUIStyleState();
    public GUIStyle() { }
    /// <summary>
    /// Unlike Unity's copy constructor, this one does not copy normal, so the copy's text colour
    /// starts fresh.
    /// </summary>
    public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; wordWrap = other.wordWrap; }
}

public class GUISkin
{
    public GUIStyle button = new GUIStyle { name = "button" };
    public GUIStyle box = new GUIStyle { name = "box" };
}

public static class GUI
{
    public static Color color = Color.white;
    public static GUISkin skin = new GUISkin();
    public static void DrawTexture(Rect position, Texture image) =>
        Host.Record("DrawTexture " + position + " " + ((Texture2D)image).GetPixel(0, 0) + " " + color);
}

public static class GUILayout
{
    public static GUILayoutOption Width(float width) => new GUILayoutOption();
    public static GUILayoutOption Height(float height) => new GUILayoutOption();
    public static bool Button(string text, params GUILayoutOption[] options)
    {
        Host.Record("Button " + text);
        if (Host.click != text) return false;
        Host.click = null;
        return true;
    }
    /// <summary>
    /// The style is ignored here, while Unity draws the button with it.
    /// </summary>
    public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Button(text, options);
    public static string TextField(string text, params GUILayoutOption[] options)
    {
        if (Host.typed != null) text = Host.typed;
        Host.typed = null;
        Host.Record("TextField " + text);
        return text;
    }
    public static void Label(string text, params GUILayoutOption[] options) => Host.Record("Label " + text);
    public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => Label(text);
    public static void BeginHorizontal(params GUILayoutOption[] options) => Host.Record("BeginHorizontal");
    public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => Host.Record("BeginHorizontal " + style.name);
    public static void EndHorizontal() => Host.Record("EndHorizontal");
    public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) => Host.Record("BeginVertical " + style.name);
    public static void EndVertical() => Host.Record("EndVertical");
    /// <summary>
    /// The scroll position comes back unchanged and nothing scrolls, while Unity returns the
    /// position after the user scrolls.
    /// </summary>
    public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
    public static void EndScrollView() { }
}
