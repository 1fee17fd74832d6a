/*
 * Sets the body texture once at start to textures at the saved Car6Color index.
 */
using UnityEngine;

public class Car6bdy : MonoBehaviour {
    public int Car6Reader;
    public Texture[] textures;
    void Start()
    {
        Car6Reader = PlayerPrefs.GetInt("Car6Color");
        gameObject.renderer.material.mainTexture = textures[Car6Reader];

    }

    void Update()
    {

    }
}
