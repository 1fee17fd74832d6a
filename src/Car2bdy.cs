/*
 * Sets the body texture once at start to textures at the saved Car2Color index.
 */
using UnityEngine;

public class Car2bdy : MonoBehaviour {
    public int Car2Reader;
    public Texture[] textures;
    void Start()
    {
        Car2Reader = PlayerPrefs.GetInt("Car2Color");
        gameObject.renderer.material.mainTexture = textures[Car2Reader];

    }

    void Update()
    {

    }
}
