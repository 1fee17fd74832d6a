/*
 * Base for camera image effects: Start disables the component when the platform lacks image
 * effects or the shader is missing or unsupported; the material property lazily builds one
 * material from shader, and OnDisable destroys it.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CC_Base : MonoBehaviour {

    public Shader shader;
    private Material _material;

    protected virtual void Start()
    {
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

        if (!shader || !shader.isSupported)
            enabled = false;
    }

    protected Material material
    {
        get
        {
            if (_material == null)
            {
                _material = new Material(shader);
                // HideAndDontSave keeps the material out of the scene and saved assets, so
                // OnDisable must destroy it.
                _material.hideFlags = HideFlags.HideAndDontSave;
            }
            return _material;
        }
    }

    protected virtual void OnDisable()
    {
        if (_material)
        {
            DestroyImmediate(_material);
        }
    }
}
