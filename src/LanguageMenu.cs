/*
 * Once, in Start, sets the pause and game-over labels to Turkish when the saved language is 1 or
 * to English when it is 2. It also mutes or unmutes the main camera's AudioSource from the saved
 * sound setting.
 */
using UnityEngine;

public class LanguageMenu : MonoBehaviour {
	public UILabel lblMainMenu;
	int LanguageReader;
	public UILabel lblMainMenu2;
	public UILabel lblGarage;
	public UILabel lblGarage2;
	public UILabel lblRestart;
	public UILabel lblRestart2;
	public UILabel lblResume;
	public UILabel lblDistance;
	public UILabel lblDistance2;
	public UILabel lblHighSpeed;
	public UILabel lblGameOver;
	public UILabel lblScore;

	int SoundReader;


	// Use this for initialization
	void Start () {
	
		// PlayerPrefs.GetInt returns 0 for keys never saved, so by default sound is unmuted and
		// the labels keep their designed text.
		LanguageReader = PlayerPrefs.GetInt("language");
		SoundReader = PlayerPrefs.GetInt ("sound");

		// Any language value other than 1 or 2 leaves every label with its designed text.
		if (LanguageReader == 1) {
			lblMainMenu.text = "AnaMenü";
			lblMainMenu2.text = "AnaMenü";
			lblGarage.text ="Garaj";
			lblGarage2.text ="Garaj";
			lblRestart.text ="Tekrar";
			lblRestart2.text ="Tekrar";
			lblGameOver.text ="Oyun Bitti";

			lblResume.text="Devam";
			lblDistance.text="MESAFE";
			lblDistance2.text="Mesafe";
			lblHighSpeed.text="YUKSEK HIZ S.";
			lblScore.text="Skor";
		}
		else if (LanguageReader == 2 ) {
			lblGameOver.text ="Game Over";
			lblMainMenu.text= "MainMenu";
			lblMainMenu2.text= "MainMenu";
			lblGarage.text="Garage";
			lblGarage2.text="Garage";
			lblRestart.text="Restart";
			lblRestart2.text="Restart";
			lblResume.text="Resume";
			lblDistance.text="DISTANCE";
			lblHighSpeed.text="HIGH SPEED TIME";
			lblScore.text="Score";
			lblDistance2.text="Distance";
		
		}
		// Here 1 mutes the camera audio and 0 unmutes it. Camera.main must carry an AudioSource or
		// this throws.
		if(SoundReader == 1){
			Camera.main.GetComponent<AudioSource>().mute = true;
		
		}else if(SoundReader == 0 ){
			Camera.main.GetComponent<AudioSource>().mute = false;

		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
