/*
 * Replaces the inspector of every MonoBehaviour subclass and reads the target's public instance
 * fields by reflection in two passes. The first pass finds which keys are on: a key is on when a
 * field's current value matches its pair in that field's keySet. The second pass draws the fields
 * in order. It opens a box at a box-start marker and closes it at a box-end marker, and skips any
 * field marked hidden or any field whose keyGet key is off. DrawField draws one field with its
 * label and its buttons, and each button calls a method on the target by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEditor;
using UnityEngine;

/// <summary>
/// Draws every MonoBehaviour's public fields in their order, as their Dortanor markers say.
/// </summary>
[CustomEditor(typeof(MonoBehaviour), true)]
public class DortanorInspectorEditor : Editor
{
    public override void OnInspectorGUI()
    {
        FieldInfo[] fields = target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
        // keySet "key,value;key,value" turns a key on while its field's value reads as the paired value.
        HashSet<string> keysOn = new HashSet<string>();
        foreach (FieldInfo field in fields)
        {
            DortanorInspectorLabel label = field.GetCustomAttribute<DortanorInspectorLabel>();
            if (label == null || string.IsNullOrEmpty(label.keySet)) continue;
            // Values are compared as text, so a bool reads "True" or "False". For example, keySet
            // "y,True" turns key y on while that field is true.
            string value = Convert.ToString(field.GetValue(target));
            foreach (string pair in label.keySet.Split(';'))
            {
                string[] keyValue = pair.Split(',');
                if (keyValue[1] == value) keysOn.Add(keyValue[0]);
            }
        }
        // Remembers the kind of the most recently opened box, so a box-end marker calls the
        // matching End method.
        bool isHorizontal = false;
        foreach (FieldInfo field in fields)
        {
            DortanorInspectorLabel label = field.GetCustomAttribute<DortanorInspectorLabel>();
            DortanorInspectorBoxStart box = field.GetCustomAttribute<DortanorInspectorBoxStart>();
            if (box != null)
            {
                isHorizontal = box.isHorizontal;
                if (isHorizontal) GUILayout.BeginHorizontal(GUI.skin.box);
                else GUILayout.BeginVertical(GUI.skin.box);
            }
            // A field with no label or no keyGet is shown unless it is marked hidden. The box
            // markers are handled outside this test, so a hidden field still opens or closes its
            // box.
            if (!field.IsDefined(typeof(DortanorInspectorHide)) && (label == null || label.keyGet == null || keysOn.Contains(label.keyGet)))
            {
                DrawField(field, label);
            }
            if (field.IsDefined(typeof(DortanorInspectorBoxEnd)))
            {
                if (isHorizontal) GUILayout.EndHorizontal();
                else GUILayout.EndVertical();
            }
        }
    }

    void DrawField(FieldInfo field, DortanorInspectorLabel label)
    {
        GUIContent content = label == null ? new GUIContent(field.Name) : new GUIContent(label.name, label.toolTip);
        List<DortanorInspectorButton> buttons = new List<DortanorInspectorButton>(field.GetCustomAttributes<DortanorInspectorButton>());
        if (buttons.Count > 0) GUILayout.BeginHorizontal();
        EditorGUILayout.PropertyField(serializedObject.FindProperty(field.Name), content);
        foreach (DortanorInspectorButton button in buttons)
        {
            if (GUILayout.Button(button.text))
            {
                // Finds a public or private instance method by name and invokes it with no
                // arguments, so the named method must take no parameters.
                target.GetType().GetMethod(button.method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null);
            }
        }
        if (buttons.Count > 0) GUILayout.EndHorizontal();
    }
}
