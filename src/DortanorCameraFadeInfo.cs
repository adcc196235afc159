using UnityEngine;


/// <summary>
/// Explicit values start at 1, leaving 0 unused.
/// </summary>
public enum DortanorCameraFadeType
{
    In = 1,
    Out = 2,
}
public enum DortanorInspectorType
{
    NONE = 0,
    LABEL,//标题
    TAG,//标记
    BUTTON,//按钮
    HIDE,//隐藏
    BOX_START,//矩形框开始
    BOX_END,//矩形框结束
    BAR,//进度条
}
