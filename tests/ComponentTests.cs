using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's engine state is global, so tests run one at a time, each on a cleared scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Host.Clear();
        DortanorLog.Open();
        // Debug.Log and LogError write through Console, so logged lines end up in this writer.
        Console.SetOut(console);
    }

    protected static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    // The click is taken in one pass; the next pass shows what it did.
    protected static void Click(string text)
    {
        Host.Click(text);
        Host.Frame(0.1f);
        Host.Frame(0.1f);
    }
}

public class ComponentTests : SceneTest
{
    [Fact]
    public void FollowTakesTickedAxesAndRotation()
    {
        Transform target = new GameObject("target").transform;
        DortanorFollow follow = Add<DortanorFollow>("follower");
        follow.transform.position = new Vector3(0, 5, 0);
        follow.target = target;
        follow.isPosY = false;
        target.position = new Vector3(1, 2, 3);
        target.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        Host.Frame(0.1f);
        // The target is at (1, 2, 3) and isPosY is off, so x and z are copied and y stays at 5,
        // giving (1, 5, 3).
        Assert.Equal("(1.00, 5.00, 3.00)", follow.transform.position.ToString());
        Assert.Equal(target.rotation.ToString(), follow.transform.rotation.ToString());
    }

    [Fact]
    public void FollowWithNoTargetTurnsOffThenLogs()
    {
        DortanorFollow follow = Add<DortanorFollow>("follower");
        Host.Frame(0.1f);
        // With no target, the first frame turns the component off, and nothing is logged by then.
        Assert.False(follow.enabled);
        Assert.Equal("", console.ToString());
        follow.enabled = true;
        Host.Frame(0.1f);
        // Once the component is re-enabled, the next frame reports the missing target as an error.
        Assert.Contains("[Error] 跟随目标为空", console.ToString());
    }

    [Fact]
    public void MoveGoesAlongOwnOrWorldAxes()
    {
        DortanorMonoMove self = Add<DortanorMonoMove>("self");
        DortanorMonoMove world = Add<DortanorMonoMove>("world");
        world.moveSpace = Space.World;
        foreach (DortanorMonoMove move in new[] { self, world })
        {
            move.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
            move.moveSpeed = new Vector3(0, 0, 2);
        }
        Host.Frame(0.5f);
        // A 90-degree turn about y maps local z onto world x, and a speed of 2 over 0.5 s moves 1
        // unit. Self space therefore ends at (1, 0, 0), while world space moves along world z to
        // (0, 0, 1).
        Assert.Equal("(1.00, 0.00, 0.00)", self.transform.position.ToString());
        Assert.Equal("(0.00, 0.00, 1.00)", world.transform.position.ToString());
    }

    [Fact]
    public void SpinTurnsByEulerSpeedOrAboutAxis()
    {
        DortanorMonoRotation euler = Add<DortanorMonoRotation>("euler");
        euler.rotSpeed = new Vector3(0, 90, 0);
        DortanorMonoRotation axis = Add<DortanorMonoRotation>("axis");
        axis.isAngle = true;
        axis.rotAxis = new Vector3(0, 0, 2);
        axis.rotAngle = 90;
        Host.Frame(1);
        // The first spins 90 degrees per second for one second. For the second, the axis (0, 0, 2)
        // gives a 90-degree turn about z, the same as a z Euler angle of 90.
        Assert.Equal(Quaternion.Euler(new Vector3(0, 90, 0)).ToString(), euler.transform.rotation.ToString());
        Assert.Equal(Quaternion.Euler(new Vector3(0, 0, 90)).ToString(), axis.transform.rotation.ToString());
    }

    [Fact]
    public void RenderQueueSetsSharedMaterialsThenTurnsOff()
    {
        DortanorRenderQueue queue = Add<DortanorRenderQueue>("mesh");
        Material material = new Material();
        // The second slot is null and must be passed over without error while the real material
        // gets the queue.
        queue.gameObject.AddComponent<Renderer>().sharedMaterials = new[] { material, null };
        queue.renderQueueBase = 3100;
        Host.Frame(0.1f);
        Assert.Equal(3100, material.renderQueue);
        Assert.False(queue.enabled);
    }

    [Fact]
    public void RenderQueueErrorsWithNoRendererOrNoMaterial()
    {
        Add<DortanorRenderQueue>("empty");
        Add<DortanorRenderQueue>("bare").gameObject.AddComponent<Renderer>();
        Host.Frame(0.1f);
        // The object with no Renderer and the object whose Renderer has no materials each log
        // their own error in the same frame.
        Assert.Contains("当前对象找不到 渲染对象", console.ToString());
        Assert.Contains("当前对象找不到 材质球", console.ToString());
    }

    [Fact]
    public void SortingOrderSetsRenderersThenTurnsOff()
    {
        DortanorSortingOrder order = Add<DortanorSortingOrder>("sprite");
        Renderer renderer = order.gameObject.AddComponent<Renderer>();
        Host.Frame(0.1f);
        // No field is set, so 200 is what the component puts on the renderer by itself.
        Assert.Equal(200, renderer.sortingOrder);
        Assert.False(order.enabled);
    }

    [Fact]
    public void TrailIsCutWhenEnabledAgainWithinItsLifetime()
    {
        GameObject obj = new GameObject("trail");
        TrailRenderer trail = obj.AddComponent<TrailRenderer>();
        trail.time = 1;
        TrailRendererClear clear = obj.AddComponent<TrailRendererClear>();
        Host.Frame(2);
        clear.enabled = false;
        Host.Frame(0.5f);
        clear.enabled = true;
        // The trail lives 1 s and was off for only 0.5 s, so re-enabling cuts it at once by
        // dropping the time to 0.01, before any frame runs.
        Assert.Equal(0.01f, trail.time);
        Host.Frame(0.01f);
        Assert.Equal(0.01f, trail.time);
        Host.Frame(0.02f);
        // The time stays at 0.01 through the 0.01 s frame and is back at 1 after the next 0.02 s
        // frame.
        Assert.Equal(1, trail.time);
        clear.enabled = false;
        Host.Frame(1.5f);
        clear.enabled = true;
        // It was off for 1.5 s, longer than the 1 s lifetime, so re-enabling leaves the time
        // unchanged.
        Assert.Equal(1, trail.time);
    }

    [Fact]
    public void TrailClearWithNoTrailTurnsOff()
    {
        // With no TrailRenderer on the object, the component turns itself off while it is being
        // added, before any frame runs.
        Assert.False(Add<TrailRendererClear>("plain").enabled);
    }

    [Fact]
    public void FadeOutCoversTheScreenAndInClearsIt()
    {
        DortanorCameraFadeAlpha alpha = new DortanorCameraFadeAlpha();
        alpha.SetTexture(new Color(0, 0, 0, 1));
        Add<DortanorCameraFade>("fade").action = alpha;
        alpha.Fade(DortanorCameraFadeType.Out, 2);
        Host.Frame(0.5f);
        // After 0.5 s of a 2 s Out fade, progress is 0.25. The whole 1920 by 1080 screen is drawn
        // with the black pixel, and GUI.color alpha carries that 0.25.
        Assert.Equal("DrawTexture (x:0, y:0, width:1920, height:1080) RGBA(0.000, 0.000, 0.000, 1.000) RGBA(1.000, 1.000, 1.000, 0.250)", Host.Lines[0]);
        Host.Frame(5);
        // A 5 s frame passes the duration, so progress clamps to 1 and the fade ends fully
        // covered.
        Assert.EndsWith("1.000)", Host.Lines[0]);
        alpha.Fade(DortanorCameraFadeType.In, 1);
        Host.Frame(0.25f);
        // After 0.25 s of a 1 s In fade, progress is 0.25, so the alpha is 1 - 0.25 = 0.75.
        Assert.EndsWith("0.750)", Host.Lines[0]);
        Host.Frame(1);
        Assert.EndsWith("0.000)", Host.Lines[0]);
    }

    [Fact]
    public void FpsDrawsTheFramesItCounts()
    {
        Add<DortanorFPS>("fps");
        Time.timeScale = 0;
        for (int i = 0; i < 4; i++) Host.Frame(0.25f);
        // The time scale is 0, yet the unscaled half of each frame still counts: four frames of
        // 0.25 s reach 1 s, so 4 / 1 gives 4.0.
        Assert.Equal("Label FPS 4.0", Host.Lines[0]);
    }

    [Fact]
    public void VersionIsTheBuildStamp()
    {
        Assert.Equal("2017/12/05 15:54", DortanorMenuCom.GetVer());
    }
}
