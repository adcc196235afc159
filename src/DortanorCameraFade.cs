using UnityEngine;

/// <summary>
/// Runs one fade action: steps it each frame and draws it over the whole screen.
/// </summary>
public class DortanorCameraFade : MonoBehaviour  {
    public DortanorCameraFadeAction action;

    void Update()  {
	if (action != null)  action.Step(Time.deltaTime);
    }
    void OnGUI()  {
	if (action != null)  action.OnGUI(new Rect(0, 0, Screen.width, Screen.height));
    }
}
