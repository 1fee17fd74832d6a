using UnityEngine;

/// <summary>
/// Opponent car of the 1-on-1 race. It waits for the countdown to end, then speeds up to maxSpeed.
/// </summary>
public class SmartAICar2_1 : MonoBehaviour {
	/// <summary>
	/// Set by GameTime when the countdown ends.
	/// </summary>
	public static bool Basla;
	/// <summary>
	/// The player's z less this car's, so it is positive while the player leads.
	/// </summary>
	public static float mesafe;
	/// <summary>
	/// True while this car runs at its top speed.
	/// </summary>
	public static bool dtt;
	public Transform[] Arabalar;
	public int araba;
	public float maxSpeed = 50f;
	public float ivme = 8f;
	float hiz;

	void Start () {
		// Statics persist across scene loads, so the race flags are reset at the start of every race.
		Basla = false;
		dtt = false;
		araba = PlayerPrefs.GetInt("SelectCar");
	}

	void Update () {
		if(Basla){
			hiz = Mathf.Clamp(hiz + ivme * Time.deltaTime, 0, maxSpeed);
			transform.Translate(0, 0, hiz * Time.deltaTime);
		}
		dtt = hiz >= maxSpeed;
		mesafe = Arabalar[araba].position.z - transform.position.z;
	}
}
