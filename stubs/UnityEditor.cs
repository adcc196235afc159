// Stand-in for Unity's editor (UnityEditor): only what the project's editor calls. It draws into the
// same recorded lines as the engine's GUI stand-in, and takes clicks the same way.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor;

[AttributeUsage(AttributeTargets.Class)]
public class CustomEditor : Attribute
{
    internal readonly Type inspectedType;
    internal readonly bool forChildClasses;
    public CustomEditor(Type inspectedType, bool editorForChildClasses = false)
    {
        this.inspectedType = inspectedType;
        forChildClasses = editorForChildClasses;
    }
}

public class Editor : Object
{
    public Object target;
    public SerializedObject serializedObject => new SerializedObject(target);
    public virtual void OnInspectorGUI() { }

    /// <summary>The editor registered for the object's type, found in the scripts' assemblies.</summary>
    public static Editor CreateEditor(Object targetObject)
    {
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            if (Array.Find(assembly.GetReferencedAssemblies(), n => n.Name == "UnityEngine") == null) continue;
            foreach (Type type in assembly.GetTypes())
            {
                CustomEditor custom = type.GetCustomAttribute<CustomEditor>();
                if (custom == null || !type.IsSubclassOf(typeof(Editor))) continue;
                if (custom.inspectedType == targetObject.GetType() || custom.forChildClasses && custom.inspectedType.IsInstanceOfType(targetObject))
                {
                    Editor editor = (Editor)Activator.CreateInstance(type);
                    editor.target = targetObject;
                    return editor;
                }
            }
        }
        return new Editor { target = targetObject };
    }
}

public class SerializedObject
{
    readonly Object target;
    public SerializedObject(Object obj) { target = obj; }
    /// <summary>
    /// An unknown or private field makes GetField return null, so this throws, while Unity's
    /// FindProperty returns null for a path it doesn't find.
    /// </summary>
    public SerializedProperty FindProperty(string propertyPath) =>
        new SerializedProperty { value = target.GetType().GetField(propertyPath).GetValue(target) };
}

public class SerializedProperty
{
    internal object value;
}

public static class EditorGUILayout
{
    public static bool PropertyField(SerializedProperty property, GUIContent label, params GUILayoutOption[] options)
    {
        Host.Record("PropertyField " + label.text + " = " + property.value + (label.tooltip == "" ? "" : " (" + label.tooltip + ")"));
        return false;
    }
}
