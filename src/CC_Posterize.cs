using UnityEngine;

[AddComponentMenu("Colorful/Posterize")]
[ExecuteInEditMode]
public class CC_Posterize : CC_Base {

	public int levels = 4;

	// Called by the camera to apply the image effect
	void OnRenderImage( RenderTexture source, RenderTexture destination )
	{
		// The shader property is set as a float, so the int level count is converted here.
		material.SetFloat( "_levels", levels );

		Graphics.Blit( source, destination, material );
	}

}
