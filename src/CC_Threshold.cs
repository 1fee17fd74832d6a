using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Threshold")]
public class CC_Threshold : CC_Base {

	public float threshold = 128.0f;

	// Called by the camera to apply the image effect
	void OnRenderImage( RenderTexture source, RenderTexture destination )
	{
		// Maps the 0–255 inspector range to 0–1, e.g. 128 becomes about 0.502.
		material.SetFloat( "_threshold", threshold/255.0f );

		Graphics.Blit( source, destination, material );
	}

}
