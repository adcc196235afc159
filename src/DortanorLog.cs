/*
 * Writes each message to the console through Debug as the arguments joined by single spaces, then
 * hands the same builder to DortanorToolView. Nothing happens while Close has logging switched
 * off. The builder is shared, so its contents change at the next Log or Error call.
 */
using System.Text;
using UnityEngine;

public static class DortanorLog
{
    public static bool IsOpen { get; private set; } = true;
    private static StringBuilder str = new StringBuilder();

    public static void Open()  {
	IsOpen = true;
    }
    public static void Close()  {
	IsOpen = false;
    }
    public static void Log(params object[] args)  {
	if (!IsOpen)  return;
	Debug.Log(Join(args));
	DortanorToolView.Log(str);
    }
    public static void Error(params object[] args)  {
	if (!IsOpen)  return;
	Debug.LogError(Join(args));
	DortanorToolView.Log(str);
    }
    // One shared builder, so a line allocates nothing but its string.
    static StringBuilder Join(object[] args)  {
	str.Length = 0;
	for (int i = 0; i < args.Length; i++)  {
	    if (i > 0)  str.Append(' ');
	    str.Append(args[i]);
	}
	return str;
    }
}
