/*
 * Field attributes that describe how a component's fields are presented: labels with an optional
 * tooltip, buttons naming a method, boxes grouping a run of fields, and hidden fields. Each
 * subclass fixes its DortanorInspectorType tag in its constructor, so the type field alone
 * identifies the kind. AllowMultiple lets one field stack several markers, as the components here
 * combine a label with one or two buttons.
 */
using System;
using UnityEngine;              // 引用命名空间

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

/// <summary>
/// Base of the inspector markers that the project's editor reads.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspector : Attribute  {
    public DortanorInspectorType type;
    public DortanorInspector(DortanorInspectorType type)  {
	this.type = type;
    }
}

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspectorLabel : DortanorInspector  {
    public string name;
    public string toolTip = "";
    public string keySet;
    public string keyGet;
    public DortanorInspectorLabel(string name)  : base(DortanorInspectorType.LABEL)  {
	this.name = name;
    }
}

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspectorButton : DortanorInspector  {
    public string text;
    public string method;
    /// <summary>
    /// The method name is held as a string. The components here name private methods such as
    /// SetQueue and GetQueue.
    /// </summary>
    public DortanorInspectorButton(string text, string method)  : base(DortanorInspectorType.BUTTON)  {
	this.text = text;
	this.method = method;
    }
}

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class DortanorInspectorBoxStart : DortanorInspector  {
    public bool isHorizontal;
    /// <summary>
    /// DortanorFollow passes false and opens its box on isPosX, then closes it with BoxEnd on
    /// isPosZ.
    /// </summary>
    public DortanorInspectorBoxStart(bool isHorizontal)  : base(DortanorInspectorType.BOX_START)  {
	this.isHorizontal = isHorizontal;
    }
}
