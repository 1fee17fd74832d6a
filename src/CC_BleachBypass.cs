/*
 * Blits each camera frame through the base material, passing amount to the shader as _amount.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Bleach Bypass")]
public class CC_BleachBypass : CC_Base
{

    public float amount = 1;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        material.SetFloat("_amount", amount);
        Graphics.Blit(source, destination, material);
    }

}
