/*
 * Starts a race frozen. Start enables the chosen car, sets timeScale to 0 and runs a countdown on
 * real time, after which it restores time and sets SmartAICar2_1.Basla. The resume button hides
 * the pause menu, clears EngineManager.GamePause and reruns the same countdown.
 */
using UnityEngine;
using System.Collections;

public class GameTime : MonoBehaviour {
	public GameObject[] Arabalar;
	public GameObject btnFren;
	public int StartTime;
	public GameObject btnResume;
	public GameObject PauseMenuGUI;
	public float OyunSure =100f;
	public float StartTimeF = 3f;
	public UILabel lblStartTime;
	public UILabel lblMesafe;
	int LanguageReader;
	int Araba;

	// Use this for initialization
	void Awake(){
		UIEventListener.Get(btnResume).onClick=buton;
}
	void buton(GameObject btn){
		if (btn.gameObject.name == "btnResume"){
			lblStartTime.enabled=(true);						
			PauseMenuGUI.SetActive(false);
			StartCoroutine(pauseCr());
			EngineManager.GamePause = false;
		}
	}
	/// <summary>
	/// Reads realtimeSinceStartup every frame because timeScale is 0 here, and scaled time would
	/// not advance. For example, 1.5 s after the start the label reads "2".
	/// </summary>
	IEnumerator pauseCr(){
		float number3 = Time.realtimeSinceStartup+1;
		float number2 = Time.realtimeSinceStartup+2;
		float number1 = Time.realtimeSinceStartup+3;
		float pauseEndTime = Time.realtimeSinceStartup+3;
		while(Time.realtimeSinceStartup<pauseEndTime){
			if(Time.realtimeSinceStartup<=number3){
				lblStartTime.text="3";
			}
			else if(Time.realtimeSinceStartup<=number2){
				lblStartTime.text="2";
			}
			else if(Time.realtimeSinceStartup<=number1){
				lblStartTime.text="1";
			}
			else {lblStartTime.text="GO";}
			yield return 0;
		}
			SmartAICar2_1.Basla=true;
		Time.timeScale=1;
		lblStartTime.enabled=(false);

	}
	void Start () {
		LanguageReader = PlayerPrefs.GetInt("language");
		Araba = PlayerPrefs.GetInt ("SelectCar");
		Arabalar [Araba].SetActive (true);

		   Time.timeScale = 0;
		   StartCoroutine(pauseCr());	
	}
	
	// Update is called once per frame
	void Update () {


	}
	}
