/*
 * Blits each camera frame through the base material, passing scale and brightness unchanged as
 * _scale and _brightness.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/LED")]
public class CC_Led : CC_Base {

    public float scale = 80;
    public float brightness = 1;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        material.SetFloat("_scale", scale);
        material.SetFloat("_brightness", brightness);
        Graphics.Blit(source, destination, material);
    }

}
