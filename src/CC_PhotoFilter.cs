using UnityEngine;

/// <summary>
/// Runs in edit mode too, so the tint can be previewed in the Scene view.
/// </summary>
[AddComponentMenu("Colorful/Photo Filter")]
[ExecuteInEditMode]
public class CC_PhotoFilter : CC_Base {
	public Color color = new Color (1, 0.5f, 0.2f, 1);
	public float density = 0.35f;

	// Called by the camera to apply the image effect
	void OnRenderImage( RenderTexture source, RenderTexture destination )
	{
		// Pushed every frame so inspector changes show up at once.
		material.SetColor( "_rgb", color );
		material.SetFloat( "_density", density );

		Graphics.Blit( source, destination, material );
	}

}
