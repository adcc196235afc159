using UnityEngine;

public class DortanorFPS : MonoBehaviour  {
    private int frames = 0;
    private float passTime = 0;
    private float fps = 0;

    void Update()  {
	// Unscaled, so the count goes on while the time scale is paused.
	frames++;
	passTime += Time.unscaledDeltaTime;
	if (passTime >= 1)  {
	    fps = frames / passTime;
	    frames = 0;
	    passTime = 0;
	}
    }
    void OnGUI()  {
	GUILayout.Label("FPS " + fps.ToString("F1"));
    }
}
