/*
 * Each frame after movement, puts the camera height above and distance behind the Arabalar car at
 * the saved SelectCar index, at fixed x.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour {
    public float height = 5.0f;
    public static float distance = 10.0f;
    public Transform[] Arabalar;
    public int araba;
	void Start () {
	
         distance = 10.0f;
        araba = PlayerPrefs.GetInt("SelectCar");

		
	}
	
	void LateUpdate () {
         distance = Mathf.Clamp(distance, -15, 10.0f);
        transform.position = new Vector3(0.01f, Arabalar[araba].transform.position.y + height, Arabalar[araba].transform.position.z - distance);
	}
}
