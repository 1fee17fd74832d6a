/*
 * Each frame, turns the selected car's engine sound and the crash, horn and little-crash sound
 * objects on or off from the saved "sound" preference, where 1 means off and 0 means on.
 */
using UnityEngine;

public class EngineManager : MonoBehaviour {
	public GameObject[] audios;
	public GameObject crashSound;
	public GameObject hornSound;
	public GameObject littleCrash;
	int araba;
	int sound;
	public static bool GamePause =false;
	// Use this for initialization
	void Start () {
		 GamePause = false;
		 araba = PlayerPrefs.GetInt ("SelectCar");
		 sound = PlayerPrefs.GetInt ("sound");

	}
	
	// Update is called once per frame
	void Update () {
		
		if(sound==1){
			audios[araba].SetActive(false);
			audios[araba].GetComponent<AudioSource>().mute=true;
			crashSound.SetActive(false);
			hornSound.SetActive(false);
			littleCrash.SetActive(false);
		}	 

		else if(sound==0){
			audios[araba].SetActive(true);
			audios[araba].GetComponent<AudioSource>().mute=false;
			crashSound.SetActive(true);
			hornSound.SetActive(true);
			littleCrash.SetActive(true);

		}
		// This check runs after the sound block, so pause wins. While paused the engine object is
		// off, and when not paused it is switched back on even if sound is 1.
		if(GamePause){
			audios[araba].SetActive(false);
	}else{
		audios[araba].SetActive(true);
	}

}
}
