/*
 * Gives every renderer on this GameObject the same sortingOrder. It applies the order at Start
 * when autoPlay is on and then disables itself. The inspector buttons call SetOrder and GetOrder
 * to apply or log the order by hand.
 */
using UnityEngine;

public class DortanorSortingOrder : MonoBehaviour
{
    [DortanorInspectorLabel("绘制顺序")]
    public int sortingOrder = 200;

    [DortanorInspectorButton("查看","GetOrder")]
    [DortanorInspectorButton("设置","SetOrder")]
    [DortanorInspectorLabel("自动设置")]
    public bool autoPlay = true;

    void Start()  {
	if (autoPlay)  {
	    SetSortingOrder();
	}
    }

    public void SetSortingOrder()  {
	SetOrder();
	this.enabled = false;
    }

    void SetOrder()  {
	Renderer[] rs = GetComponents<Renderer>();
	for (int i = 0; i < rs.Length; i++)  {
	    if (rs[i] == null)  continue;
	    rs[i].sortingOrder = sortingOrder;
	}
    }

    void GetOrder()  {
	Renderer[] rs = GetComponents<Renderer>();
	for (int i = 0; i < rs.Length; i++)  {
	    if (rs[i] == null)  continue;
	    DortanorLog.Log("当前序列",rs[i].sortingOrder);
	}
    }
}
