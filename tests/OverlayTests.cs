/*
 * Tests the runtime tool overlay by showing it, advancing frames and clicking buttons, then
 * checking the recorded GUI lines, Time.timeScale and console output. The toolbar opens the log,
 * time and FPS panels. DortanorLog writes to both the console and the log panel.
 */
using UnityEngine;
using Xunit;

public class OverlayTests : SceneTest
{
    [Fact]
    public void ToolBarCollapsesAndOpensPanels()
    {
        DortanorToolView.Show();
        // Calling Show twice still yields a single toolbar in the drawn lines.
        DortanorToolView.Show();
        Host.Frame(0.1f);
        Assert.Equal(new[] { "BeginHorizontal", "Button 收起", "Button LOG", "Button Time", "Button FPS", "EndHorizontal" }, Host.Lines);
        Click("收起");
        Assert.Equal(new[] { "Button +" }, Host.Lines);
        Click("+");
        Click("Time");
        Click("返回");
        Assert.Contains("Button LOG", Host.Lines);
    }

    [Fact]
    public void TimePanelSetsTimeScale()
    {
        DortanorToolView.Show();
        Click("Time");
        Click("2X");
        Assert.Equal(2, Time.timeScale);
        Assert.Contains("Button 暂停 2", Host.Lines);
        // The pause label carries the current scale, and resume then returns to 1 rather than the
        // earlier 2.
        Click("暂停 2");
        Assert.Equal(0, Time.timeScale);
        Click("恢复");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FpsPanelAddsAndRemovesTheCounter()
    {
        DortanorToolView.Show();
        Click("FPS");
        Click("ADD");
        Assert.Contains("Label FPS 0.0", Host.Lines);
        Click("Remove");
        Assert.Contains("Button ADD", Host.Lines);
        Assert.DoesNotContain("Label FPS 0.0", Host.Lines);
    }

    [Fact]
    public void LogWritesConsoleAndPanelUntilClosed()
    {
        DortanorToolView.Show();
        DortanorLog.Log("当前序列", 3000);
        DortanorLog.Error("坏");
        Click("LOG");
        Assert.Contains("当前序列 3000\n[Error] 坏", console.ToString());
        // The console prefixes errors with [Error], while the panel numbers each entry from [0]
        // without that prefix.
        Assert.Contains("Label \n[0]当前序列 3000\n[1]坏", Host.Lines);
        Click("关");
        DortanorLog.Log("closed");
        Host.Frame(0.1f);
        Assert.Contains("Label ", Host.Lines);
        // While closed, new messages reach neither the panel nor the console, and reopening
        // restarts the numbering at [0].
        Assert.DoesNotContain("closed", console.ToString());
        Click("开");
        DortanorLog.Log("open");
        Host.Frame(0.1f);
        Assert.Contains("Label \n[0]open", Host.Lines);
    }

    [Fact]
    public void LogFilterDropsLinesWithoutItsText()
    {
        DortanorToolView.Show();
        Click("LOG");
        Host.Type("keep");
        Host.Frame(0.1f);
        DortanorLog.Log("drop this");
        DortanorLog.Log("keep this");
        Host.Frame(0.1f);
        Assert.Contains("TextField keep", Host.Lines);
        // With the filter text typed, only the matching line is listed, and it is numbered [0].
        Assert.Contains("Label \n[0]keep this", Host.Lines);
    }
}
