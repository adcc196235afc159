/*
 * Fades a texture in over a GUI rect. OnUpdate turns fade progress into an alpha from 0 to 1, and
 * OnGUI draws the texture tinted with that alpha.
 */
using UnityEngine;

public class DortanorCameraFadeAlpha : DortanorCameraFadeAction  {
    private float alpha = 0;
    private Texture2D texture;
    private Texture2D colorTexture;
    private float to = 1;
    private float from = 0;
    private Color guiColor = Color.white;

    /// <summary>
    /// Reuses one 1x1 texture across color changes, and Apply uploads the pixel before it is drawn.
    /// </summary>
    public void SetTexture(Color textureColorVal) {
	if (colorTexture == null) colorTexture = new Texture2D( 1 , 1 );
	colorTexture.SetPixel( 0,0,textureColorVal);
	colorTexture.Apply();
	SetTexture(colorTexture);
    }
    public void SetTexture(Texture2D textureVal) {
	texture = textureVal;
    }
    protected override void OnFade(  )  {
	from = 0;
	to = 1;
    }

    protected override void OnUpdate(float progressVal) {
	// Progress 0.25 gives alpha 0.25, and Lerp clamps progress outside 0..1.
	alpha = Mathf.Lerp(from,to,progressVal ); 
    }

    public override void OnGUI( Rect guiRect) {
	guiColor.a = alpha;
	GUI.color = guiColor;
	GUI.DrawTexture(guiRect,texture);
    }

    protected override void OnEnd(){
    }
}
