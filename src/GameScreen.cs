/*
 * Sends all five buttons to one click handler that picks an action by the clicked object's name:
 * reload the current level, load garage or AnaMenu, or pause.
 */
using UnityEngine;

public class GameScreen : MonoBehaviour {

	public GameObject restart,garageMenu,mainmenu,pause,resume,PauseMenuGUI;
	void Awake(){
		
		UIEventListener.Get(restart).onClick = buton;
		UIEventListener.Get(garageMenu).onClick = buton;
		UIEventListener.Get(mainmenu).onClick = buton;
		UIEventListener.Get(pause).onClick = buton;
		UIEventListener.Get(resume).onClick = buton;



		
	}
	
	void Start () {
		
	}

	
	
	
	
	
	void buton(GameObject btn){
		
		
		
		if(btn.gameObject.name=="btnRestart"){
			Application.LoadLevel(Application.loadedLevel);
		}
		if(btn.gameObject.name=="btnGarage"){
			Application.LoadLevel("garage");
		}
		if(btn.gameObject.name=="btnMainMenu"){
			Application.LoadLevel("AnaMenu");
		}
		if(btn.gameObject.name=="pause"){
			
			
			
			PauseMenuGUI.SetActive(true); // Restart menu açılmış
			
			
			
			
			Time.timeScale=0.0001f; // İçindeki her şey durdu  rigidbody fizik vs.
			// This shared pause flag is set alongside the near-zero time scale; PauseMenu sets the
			// scale back to 1.
			EngineManager.GamePause=true;
			
			
		}
	}
}
