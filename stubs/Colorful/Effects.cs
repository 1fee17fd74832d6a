// Stand-in for two Colorful camera effects, written as CC_Base effects like their siblings in src.
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Brightness, Contrast, Gamma")]
public class CC_BrightnessContrastGamma : CC_Base
{
	public float brightness = 0;

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		material.SetFloat("_brightness", brightness * 0.01f);
		Graphics.Blit(source, destination, material);
	}
}

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Radial Blur")]
public class CC_RadialBlur : CC_Base
{
	public float amount = 0.1f;

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		material.SetFloat("_amount", amount);
		Graphics.Blit(source, destination, material);
	}
}
