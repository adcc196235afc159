using System;
using UnityEngine;              // 引用命名空间

/// <summary>
/// AllowMultiple lets several inspector markers sit on one field.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspectorBoxEnd : DortanorInspector  {
    public DortanorInspectorBoxEnd()  : base(DortanorInspectorType.BOX_END)  {
    }
}

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspectorHide : DortanorInspector  {
    public DortanorInspectorHide()  : base(DortanorInspectorType.HIDE)  {
    }
}
