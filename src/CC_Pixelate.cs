using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Pixelate")]
public class CC_Pixelate : CC_Base {

	public float scale = 80.0f;

	// Called by the camera to apply the image effect
	void OnRenderImage( RenderTexture source, RenderTexture destination ) {

        // Set on each render, so changing the scale at runtime applies on the next frame.
        material.SetFloat("_scale", scale);

        Graphics.Blit(source, destination, material);
    }
}
