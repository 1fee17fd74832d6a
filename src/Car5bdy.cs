/*
 * Sets the body texture once at start to textures at the saved Car5Color index.
 */
using UnityEngine;

public class Car5bdy : MonoBehaviour {
    public int Car5Reader;
    public Texture[] textures;
    void Start()
    {
        Car5Reader = PlayerPrefs.GetInt("Car5Color");
        gameObject.renderer.material.mainTexture = textures[Car5Reader];

    }

    void Update()
    {

    }
}
