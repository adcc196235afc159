/*
 * Moves its object every frame by moveSpeed scaled by frame time, so speed is in units per second
 * along moveSpace.
 */
using UnityEngine;

public class DortanorMonoMove : MonoBehaviour
{
    private Transform trans;


    [DortanorInspectorLabel("参考坐标系")]
    public Space moveSpace = Space.Self;
    [DortanorInspectorLabel("移动速度")]
    public Vector3 moveSpeed;

    private void Awake()
    {
        trans = transform;
    }
    private void Update()
    {
        trans.Translate(moveSpeed * Time.deltaTime, moveSpace);
    }

}
