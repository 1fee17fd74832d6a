/*
 * Handles the pause menu's restart, garage and main menu buttons, each setting the time scale back
 * to 1 before loading, since pausing in GameScreen nearly stops time and that setting outlives a
 * scene load.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public GameObject btnRestart,btnGarage,btnMainMenu,PauseMenuGUI;
	void Awake(){
		
		UIEventListener.Get(btnRestart).onClick = buton;
		UIEventListener.Get(btnGarage).onClick = buton;
		UIEventListener.Get(btnMainMenu).onClick = buton;

	}

	
	void buton(GameObject btn){
		if(btn.gameObject.name=="btnRestart"){
			Time.timeScale=1f; //Tekrar Timescale'i eski haline getiriyoruz.
			
			Application.LoadLevel(Application.loadedLevel);
		}
		if(btn.gameObject.name=="btnGarage"){
            Time.timeScale = 1f; //Tekrar Timescale'i eski haline getiriyoruz.
			Application.LoadLevel("garage");
		}
		if(btn.gameObject.name=="btnMainMenu"){
            Time.timeScale = 1f; //Tekrar Timescale'i eski haline getiriyoruz.
			Application.LoadLevel("AnaMenu");
		}
	}
	void Start () {
	
	}
	
	
	void Update () {
		
	}
}
