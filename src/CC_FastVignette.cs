/*
 * Blits each frame through the base material, scaling values before upload: default sharpness 10
 * and darkness 30 become 0.1 and 0.6.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Fast Vignette")]
public class CC_FastVignette : CC_Base
{

    public float sharpness = 10;
    public float darkness = 30;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        material.SetFloat("_sharpness", sharpness * 0.01f);
        material.SetFloat("_darkness", darkness * 0.02f);
        Graphics.Blit(source, destination, material);
    }

}
