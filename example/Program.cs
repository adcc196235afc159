// The host's part only: a small scene of the real components, run for some frames on the stand-in.
using System;
using UnityEditor;
using UnityEngine;

GameObject target = new GameObject("target");
target.AddComponent<DortanorMonoMove>().moveSpeed = new Vector3(0, 0, 1);
target.AddComponent<DortanorMonoRotation>().rotSpeed = new Vector3(0, 45, 0);
DortanorFollow follow = new GameObject("follower").AddComponent<DortanorFollow>();
follow.target = target.transform;
// With isPosY off, the follower keeps its own height of 3 while it follows the target on the other
// axes, as the follow test shows.
follow.isPosY = false;
follow.transform.position = new Vector3(0, 3, 0);

DortanorToolView.Show();
DortanorLog.Log("场景", "开始");
DortanorCameraFadeAlpha fade = new DortanorCameraFadeAlpha();
fade.SetTexture(new Color(0, 0, 0, 1));
new GameObject("fade").AddComponent<DortanorCameraFade>().action = fade;
// This fades Out over 2 seconds, so the four half-second frames below draw the cover at alpha
// 0.25, 0.5, 0.75 and then 1.
fade.Fade(DortanorCameraFadeType.Out, 2);

// The click waits in Host until a GUI pass draws a button with that text, and the pass clears it
// either way.
Host.Click("LOG");
for (int i = 1; i <= 4; i++)
{
    Host.Frame(0.5f);
    Console.WriteLine($"frame {i}: target {target.transform.position} {target.transform.rotation}, follower {follow.transform.position}");
}
Console.WriteLine("overlay and fade: " + string.Join(" | ", Host.Lines));

Editor editor = Editor.CreateEditor(follow);
follow.isPosY = true;
Host.Click("应用");
Host.Gui(editor.OnInspectorGUI);
Console.WriteLine("inspector: " + string.Join(" | ", Host.Lines));
Console.WriteLine($"after 应用: follower {follow.transform.position}");
Console.WriteLine("version " + DortanorMenuCom.GetVer());
