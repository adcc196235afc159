/*
 * Lists view kinds for tool, log, time scale and FPS, numbered from 0.
 */
using UnityEngine;

enum ToolViewType
{
    TOOL = 0,//工具
    LOG,
    TIME_SCALE,
    FPS,
}
