/*
 * Sets the body texture once at start to textures at the saved Car3Color index.
 */
using UnityEngine;

public class Car3bdy : MonoBehaviour {
    public int Car3Reader;
    public Texture[] textures;
    void Start()
    {
        Car3Reader = PlayerPrefs.GetInt("Car3Color");
        gameObject.renderer.material.mainTexture = textures[Car3Reader];

    }

    void Update()
    {

    }
}
