/*
 * Sets the render queue of every shared material on this object's renderers to one value. This
 * happens once at Start when autoPlay is on, and the component then disables itself. The inspector
 * buttons call SetQueue and GetQueue directly, and both gather materials through GetMaterial,
 * which skips null slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class DortanorRenderQueue : MonoBehaviour  {
    [DortanorInspectorLabel("绘制顺序")]
    public int renderQueueBase = 3000;

    [DortanorInspectorLabel("自动设置")]
    [DortanorInspectorButton("设置","SetQueue")]
    [DortanorInspectorButton("查看","GetQueue")]
    public bool autoPlay = true;
    
    void Start()  {
	if (autoPlay)  {
	    SetRenderQueue();
	}
    }
    public void SetRenderQueue()  {
	SetQueue();
	this.enabled = false;
    }
    void SetQueue()  {
	List<Material> mList = GetMaterial();
	if (mList == null)  return;
	for (int i = 0; i < mList.Count; i++)  {
	    // sharedMaterials are the material assets themselves, so every object using the same
	    // material gets this queue too.
	    mList[i].renderQueue = renderQueueBase;
	}
    }
    void GetQueue()  {
	List<Material> mList = GetMaterial();
	if (mList == null)  return;
	for (int i = 0; i < mList.Count; i++)  {
	    DortanorLog.Log("当前序列",mList[i].renderQueue);
	}
    }
    List<Material> GetMaterial() {
	Renderer[] rs = GetComponents<Renderer>();
	// Returns null only when there are no renderers. If no materials are found, it logs and
	// returns an empty list, so the callers' loops simply do nothing.
	if (rs == null || rs.Length == 0)  {
	    DortanorLog.Error("当前对象找不到 渲染对象");
	    return null;
	}
	List<Material> mList = new List<Material>();
	for (int i = 0; i < rs.Length; i++)  {
	    Material[] ms = rs[i].sharedMaterials;
	    if (ms == null || ms.Length == 0)  {
		continue;
	    }
	    for (int j = 0; j < ms.Length; j++)  {
		Material m = ms[j];
		if (m == null)  continue;
		mList.Add(m);
	    }
	}
	if (mList.Count == 0)  {
	    DortanorLog.Error("当前对象找不到 材质球");
	}
	return mList;
    }
}
