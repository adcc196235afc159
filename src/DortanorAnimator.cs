/*
 * Plays a chosen Animator state on a layer at a normalized time, triggered from an inspector
 * button.
 */
using UnityEngine;

public class DortanorAnimator : MonoBehaviour
{
    [DortanorInspectorLabel("动画名称")]
    public string anim;

    [DortanorInspectorLabel("层级")]
    public int layer;
    [DortanorInspectorButton("播放", "PlayAnim")]
    [DortanorInspectorLabel("时间")]
    public float time = 0;

    void PlayAnim()
    {
	Animator animator = GetComponent<Animator>();
	if (animator == null)  {
	    DortanorLog.Error("找不到动画控制器");
	} else  {
	    animator.Play(anim, layer, time);
	    // Evaluating with zero delta shows the new pose immediately instead of on the next frame.
	    animator.Update(0);
	}
    }
}
