/*
 * Draws an on-screen IMGUI debug panel whose type field switches between a toolbar, a log viewer,
 * time-scale buttons and an FPS component toggle. Show creates a hosting GameObject when none is
 * registered, and Awake records it as the static instance and sizes buttons from the screen. The
 * static Log forwards text into that instance, where it is filtered by the search box and trimmed
 * to bound its length.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class DortanorToolView : MonoBehaviour {
    static DortanorToolView instance;
    private int btnW;
    private int btnH;
    private GUILayoutOption btnWOpt;
    private GUILayoutOption btnHOpt;
    private ToolViewType type;
    private GUIStyle btnSty;
    private GUIStyle txtSty;
    private int fontSize = 28;
    private bool isToolMini = false;
    public static void Show()  {
	if (instance == null)  {
	    new GameObject("DortanorLogView").AddComponent<DortanorToolView>();
	}
    }
    void Awake()  {
	instance = this;
	// In landscape at 1920x1080, buttons are 120 wide and 135 high. Portrait swaps which dimension
	// is divided by 16.
	if (Screen.width > Screen.height)  {
	    btnW = Screen.width / 16;
	    btnH = Screen.height / 8;
	} else  {
	    btnW = Screen.width / 8;
	    btnH = Screen.height / 16;
	}
	btnWOpt = GUILayout.Width(btnW);
	btnHOpt = GUILayout.Height(btnH);
	type = ToolViewType.TOOL;
	fontSize = Application.isEditor?16:28;
    }
    void OnGUI()  {
	switch (type)  {
	    case ToolViewType.TOOL: DrawTool();break;
	    case ToolViewType.LOG: DrawLog();break;
	    case ToolViewType.TIME_SCALE: DrawTime();break;
	    case ToolViewType.FPS: DrawFPS();break;
	}
    }
    private bool CheckBtn(string text)  {
	// Styles are built lazily here because GUI.skin is only usable during OnGUI.
	if (btnSty == null)  {
	    btnSty = new GUIStyle(GUI.skin.button);
	    btnSty.fontSize = fontSize;
	}
	return GUILayout.Button(text,btnSty, btnWOpt,btnHOpt);
    }
    void DrawToolBtn()  {
	if (CheckBtn("返回"))  type = ToolViewType.TOOL;
    }
    void DrawTool() {
	// When minimized, only a half-size plus button is drawn until it is pressed.
	if (isToolMini)  {
	    if (GUILayout.Button("+",GUILayout.Width(btnW/2),GUILayout.Height(btnH/2)))  isToolMini = false;
	    return;
	}
	GUILayout.BeginHorizontal();
	if (CheckBtn("收起")) isToolMini = true;
	if (CheckBtn("LOG"))  type = ToolViewType.LOG;
	if (CheckBtn("Time"))  type = ToolViewType.TIME_SCALE;
	if (CheckBtn("FPS"))  type = ToolViewType.FPS;
	GUILayout.EndHorizontal();
    }

    int logCount = 0;
    int logLenght = 8192;
    public static void Log(StringBuilder str) {
	if (instance == null)  return;
	instance.LogSelf(str.ToString());
    }
    void LogSelf(string str) {
	// With a filter typed, lines that do not contain it are dropped, but an empty incoming string
	// is still appended.
	if (!string.IsNullOrEmpty(logFindStr) &&  !string.IsNullOrEmpty(str))  {
	    if (str.IndexOf(logFindStr) == -1)  return;
	}
	// Past 8192 characters, the oldest 4096 are cut. The counter keeps rising, so entry numbers
	// skip the removed ones.
	if (logStr.Length > logLenght)  {
	    logStr = logStr.Remove(0,logLenght / 2);
	}
	logStr = logStr + "\n[" + logCount++ + "]" + str;
    }
    string logStr = "";
    Vector2 scrollVec;
    string logFindStr = "";
    void DrawLog() {
	GUILayout.BeginHorizontal();
	DrawToolBtn();
	if (DortanorLog.IsOpen)  {
	    if (CheckBtn("关"))   {logCount = 0;logStr = "";DortanorLog.Close();}
	} else  {
	    if (CheckBtn("开"))  DortanorLog.Open();
	}
	logFindStr =  GUILayout.TextField(logFindStr,GUILayout.Width(btnW * 2),btnHOpt);
	GUILayout.EndHorizontal();
	scrollVec = GUILayout.BeginScrollView(scrollVec,
	    GUILayout.Width (Screen.width - 10),
	    GUILayout.Height (Screen.height - btnH * 1.5f));
	if (txtSty == null)  {
	    txtSty = new GUIStyle();
	    txtSty.fontSize = fontSize;
	    txtSty.normal.textColor = Color.red;
	    txtSty.wordWrap = true;
	}
	GUILayout.Label(logStr,txtSty,GUILayout.Width (Screen.width - 30));
	GUILayout.EndScrollView();
    }
    void DrawTime() {
	GUILayout.BeginHorizontal();
	DrawToolBtn();
	if (CheckBtn("恢复"))  Time.timeScale = 1;
	// This label shows the current scale, so after pressing 0.6X the button reads 0.6.
	if (CheckBtn("暂停 " + Time.timeScale))  Time.timeScale = 0;
	GUILayout.EndHorizontal();
	GUILayout.BeginHorizontal();
	if (CheckBtn("0.2X"))  Time.timeScale = 0.2f;
	if (CheckBtn("0.6X"))  Time.timeScale = 0.6f;
	if (CheckBtn("1.5X"))  Time.timeScale = 1.5f;
	if (CheckBtn("2X"))  Time.timeScale = 2;
	if (CheckBtn("3X"))  Time.timeScale = 3;
	GUILayout.EndHorizontal();
    }
    DortanorFPS fpsObj;
    void DrawFPS() {
	GUILayout.BeginHorizontal();
	DrawToolBtn();
	if (fpsObj == null)  {
	    if (CheckBtn("ADD"))  fpsObj = gameObject.AddComponent<DortanorFPS>();
	} else  {
	    if (CheckBtn("Remove"))  {
		// Once fpsObj is destroyed it compares equal to null, so the ADD button appears again.
		if (Application.isEditor) {
		    DestroyImmediate(fpsObj);
		} else  {
		    Destroy(fpsObj);
		}
	    }
	}
	GUILayout.EndHorizontal();
    }
}
