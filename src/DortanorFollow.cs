/*
 * Each frame, copies a target's position on the chosen axes onto this object, and optionally its
 * rotation too, in world or local space. Start caches this object's own position, so axes that are
 * not followed keep their starting values. The inspector button reruns Start and then Update so a
 * newly assigned target applies at once.
 */
using UnityEngine;

public class DortanorFollow : MonoBehaviour
{
    private Vector3 selfVec;
    private Transform self;

    [DortanorInspectorLabel("全局坐标",toolTip="全局坐标还是局部坐标")]
    public bool isGlobal = true;
    [DortanorInspectorLabel("跟随对象")]
    [DortanorInspectorButton("应用","SetFollow")]
    public Transform target;
    [DortanorInspectorLabel("是否旋转")]
    public bool isRot = true;
    [DortanorInspectorBoxStart(false)]
    [DortanorInspectorLabel("跟随坐标轴X")]
    public bool isPosX = true;
    [DortanorInspectorLabel("跟随坐标轴Y")]
    public bool isPosY = true;
    [DortanorInspectorLabel("跟随坐标轴Z")]
    [DortanorInspectorBoxEnd]
    public bool isPosZ = true;

    void Start()
    {
	self = transform;
	if (target == null)  {
	    this.enabled = false;
	}
	if (isGlobal)  {
	    selfVec = self.position;
	} else  {
	    selfVec = self.localPosition;
	}
    }

    void Update()
    {
	if (target == null)  {
	    DortanorLog.Error("跟随目标为空");
	} else  {
	if (isPosX || isPosY || isPosZ)  {
	    Vector3 targetVec;
	    if (isGlobal)  {
		targetVec = target.position;
	    } else  {
		targetVec = target.localPosition;
	    }
	    // Only the followed axes are overwritten. With only X on and a target at (5, 2, 9) from a
	    // start of (0, 1, 0), this object moves to (5, 1, 0).
	    if (isPosX)  selfVec.x = targetVec.x;
	    if (isPosY)  selfVec.y = targetVec.y;
	    if (isPosZ)  selfVec.z = targetVec.z;
	}
	if (isGlobal)  {
	    self.position = selfVec;
	    if (isRot)  self.rotation = target.rotation;
	} else  {
	    self.localPosition = selfVec;
	    if (isRot)  self.localRotation = target.localRotation;
	}
	}
    }

    void SetFollow()  {
	Start();
	Update();
    }
}
