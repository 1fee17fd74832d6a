/*
 * Sets the body texture once at start to textures at the saved Car4Color index.
 */
using UnityEngine;

public class Car4bdy : MonoBehaviour {
    public int Car4Reader;
    public Texture[] textures;
    void Start()
    {
        Car4Reader = PlayerPrefs.GetInt("Car4Color");
        gameObject.renderer.material.mainTexture = textures[Car4Reader];

    }

    void Update()
    {

    }
}
