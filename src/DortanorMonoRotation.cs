/*
 * Rotates its object every frame in rotSpace, either by Euler angles per second from rotSpeed or
 * about rotAxis at rotAngle degrees per second, with isAngle choosing the mode.
 */
using UnityEngine;


public class DortanorMonoRotation : MonoBehaviour
{
    private Transform trans;

    [DortanorInspectorLabel("参考坐标系")]
    public Space rotSpace = Space.Self;

    [DortanorInspectorLabel("轴旋转", keySet = "angle,True;rot,False")]
    public bool isAngle = false;

    [DortanorInspectorLabel("旋转速度", keyGet = "rot")]
    public Vector3 rotSpeed;

    [DortanorInspectorLabel("旋转轴", keyGet = "angle")]
    public Vector3 rotAxis;
    [DortanorInspectorLabel("旋转速度", keyGet = "angle")]
    public float rotAngle;

    private void Awake()
    {
        trans = transform;
    }
    private void Update()
    {
        // Only the fields of the selected mode are read, and the other mode's values are ignored.
        if (isAngle)
        {
            trans.Rotate(rotAxis, rotAngle * Time.deltaTime, rotSpace);
        }
        else
        {
            trans.Rotate(rotSpeed * Time.deltaTime, rotSpace);
        }
    }

}
