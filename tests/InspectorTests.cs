/*
 * Drives custom inspectors through a recording GUI host, then checks the drawn lines and what
 * their buttons do. Draw runs one inspector pass for a component, optionally pressing a labelled
 * button. Each test adds components, sets fields and compares the output or the resulting state.
 */
using UnityEditor;
using UnityEngine;
using Xunit;

public class InspectorTests : SceneTest
{
    /// <summary>
    /// Fixture whose secret field carries the hide marker, so only plain should be drawn.
    /// </summary>
    public class Marked : MonoBehaviour
    {
        [DortanorInspectorHide]
        public int secret;
        public int plain;
    }

    /// <summary>
    /// Queuing the click before running OnInspectorGUI lets the button with that label react in the
    /// same pass.
    /// </summary>
    static string[] Draw(Object obj, string click = null)
    {
        Editor editor = Editor.CreateEditor(obj);
        Host.Click(click);
        Host.Gui(editor.OnInspectorGUI);
        return Host.Lines.ToArray();
    }

    [Fact]
    public void FieldsFollowTheirMarkersAndKeys()
    {
        DortanorMonoRotation rotation = Add<DortanorMonoRotation>("spin");
        Assert.Equal(new[] { "PropertyField 参考坐标系 = Self", "PropertyField 轴旋转 = False", "PropertyField 旋转速度 = (0.00, 0.00, 0.00)" }, Draw(rotation));
        rotation.isAngle = true;
        // Turning isAngle on inserts the axis field and changes the speed from a vector into a
        // single number.
        Assert.Equal(new[] { "PropertyField 参考坐标系 = Self", "PropertyField 轴旋转 = True", "PropertyField 旋转轴 = (0.00, 0.00, 0.00)", "PropertyField 旋转速度 = 0" }, Draw(rotation));
        Assert.Equal(new[] { "PropertyField plain = 0" }, Draw(Add<Marked>("marked")));
        string[] follow = Draw(Add<DortanorFollow>("follow"));
        Assert.Equal("PropertyField 全局坐标 = True (全局坐标还是局部坐标)", follow[0]);
        // follow[^5..] takes the last five lines, which are the three axis toggles drawn inside
        // one box group.
        Assert.Equal(new[] { "BeginVertical box", "PropertyField 跟随坐标轴X = True", "PropertyField 跟随坐标轴Y = True", "PropertyField 跟随坐标轴Z = True", "EndVertical" }, follow[^5..]);
    }

    [Fact]
    public void ButtonsCallTheirMethods()
    {
        DortanorFollow follow = Add<DortanorFollow>("follow");
        follow.target = new GameObject("target").transform;
        follow.target.position = new Vector3(1, 2, 3);
        Assert.Contains("Button 应用", Draw(follow, "应用"));
        // Pressing the apply button moved the follower onto the target's position of (1, 2, 3).
        Assert.Equal("(1.00, 2.00, 3.00)", follow.transform.position.ToString());
        DortanorSortingOrder order = Add<DortanorSortingOrder>("order");
        order.gameObject.AddComponent<Renderer>();
        Draw(order, "设置");
        Draw(order, "查看");
        DortanorRenderQueue queue = Add<DortanorRenderQueue>("queue");
        queue.gameObject.AddComponent<Renderer>().sharedMaterials = new[] { new Material() };
        Draw(queue, "设置");
        Draw(queue, "查看");
        // Only the two view presses write to the console, and the set presses log nothing, so the
        // output is exactly these two lines.
        Assert.Equal("当前序列 200\n当前序列 3000\n", console.ToString());
    }

    [Fact]
    public void PlayPreviewsTheAnimation()
    {
        DortanorAnimator anim = Add<DortanorAnimator>("anim");
        Draw(anim, "播放");
        Assert.Contains("[Error] 找不到动画控制器", console.ToString());
        Animator animator = anim.gameObject.AddComponent<Animator>();
        anim.anim = "Run";
        anim.layer = 1;
        anim.time = 0.5f;
        Draw(anim, "播放");
        // Once an Animator exists, play passes the state name, layer and time through unchanged.
        Assert.Equal(("Run", 1, 0.5f), (animator.playedState, animator.playedLayer, animator.playedTime));
    }
}
