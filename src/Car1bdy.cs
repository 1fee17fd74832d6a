/*
 * Sets the body texture at start to textures at the saved Car1Color index.
 */
using UnityEngine;

public class Car1bdy : MonoBehaviour {
	public int Car1Reader;
	public Texture []textures;
	void Start () {
        Car1Reader = PlayerPrefs.GetInt("Car1Color");
		gameObject.renderer.material.mainTexture = textures[Car1Reader];

	}
	
	void Update () {
	
	}
}
