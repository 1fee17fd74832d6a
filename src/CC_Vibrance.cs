using UnityEngine;

[AddComponentMenu("Colorful/Vibrance")]
[ExecuteInEditMode]
public class CC_Vibrance : CC_Base {

	public float amount = 0;

	// Called by the camera to apply the image effect
	void OnRenderImage( RenderTexture source, RenderTexture destination )
	{
		// Scales the inspector value down, e.g. 50 becomes 1.0.
		material.SetFloat( "_amount", amount*0.02f );

		Graphics.Blit( source, destination, material );
	}

}
