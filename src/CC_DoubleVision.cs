/*
 * Blits each camera frame through the base material using a screen-scaled displacement.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Colorful/Double Vision")]
public class CC_DoubleVision : CC_Base
{

    public Vector2 displace = new Vector2(0.7f, 0);

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Dividing by screen size turns displace into a screen fraction: x 0.7 at width 1400 gives
        // 0.0005.
        material.SetVector("_displace", new Vector2(displace.x / Screen.width, displace.y / Screen.height));
        Graphics.Blit(source, destination, material);
    }

}
