using UnityEngine;

/// <summary>
/// A fade's progress goes from 0 to 1 for Out (the screen is covered) and from 1 to 0 for In.
/// </summary>
public abstract class DortanorCameraFadeAction  {
    private DortanorCameraFadeType type;
    private float duration;
    private float passTime;
    private bool isFade = false;

    public void Fade(DortanorCameraFadeType typeVal, float durationVal)  {
	type = typeVal;
	duration = durationVal;
	passTime = 0;
	isFade = true;
	OnFade();
    }
    public void Step(float deltaTime)  {
	if (!isFade)  return;
	passTime += deltaTime;
	float progress = passTime >= duration ? 1 : passTime / duration;
	isFade = progress < 1;
	OnUpdate(type == DortanorCameraFadeType.Out ? progress : 1 - progress);
	if (!isFade)  OnEnd();
    }
    protected abstract void OnFade();
    protected abstract void OnUpdate(float progressVal);
    protected abstract void OnEnd();
    public abstract void OnGUI(Rect guiRect);
}
