/*
 * Indexes a Transform hierarchy by GameObject name. The transform given to SetTarget is stored
 * under ROOT_NAME, and then every descendant is walked depth-first and stored by its name. Without
 * a filter, the first transform met for each name is kept. SetValue replaces any entry with the
 * same name.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class TransformDic {
    public const string ROOT_NAME = "ROOT_TRANS";
    private System.Func<Transform, bool> loopFunc;

    private Dictionary<string, Transform> dic = new Dictionary<string, Transform>();

    public TransformDic()
    {
    }
    public TransformDic(System.Func<Transform,bool> func) {
	loopFunc = func;
    }
    public TransformDic(System.Func<Transform, bool> func, Transform tr) {
	loopFunc = func;
	SetTarget(tr);
    }
    public TransformDic(Transform tr) {
	SetTarget(tr);
    }
    public void SetTarget(Transform tr) {
	LoopTrans(tr);
    }
    public Transform GetValue(string nameStr) {
	Transform tr;
	if (dic.TryGetValue(nameStr, out tr)) {
	    return tr;
	}
	return null;
    }
    public bool TryGetValue(string nameStr, out Transform tr) {
	return dic.TryGetValue(nameStr, out tr);
    }
    public void SetValue(Transform tr)
    {
	if (dic.ContainsKey(tr.name)) dic[tr.name] = tr;
	else dic.Add(tr.name, tr);
    }
    void LoopTrans(Transform tr) {
	// The root goes under ROOT_NAME only while the dictionary is empty, and the filter is not
	// applied to it. A later SetTarget stores its root by name instead.
	if (dic.Count == 0) {
	    dic.Add(ROOT_NAME, tr);
	} else {
	    if (loopFunc == null) {
		if (!dic.ContainsKey(tr.name)) dic.Add(tr.name, tr);
	    } else {
		if (loopFunc(tr)) dic.Add(tr.name, tr);
	    }
	}
	for (int i = 0; i < tr.childCount; i++)  {
	    LoopTrans(tr.GetChild(i));
	}
    }
}
