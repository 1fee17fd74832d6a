/*
 * Mode-selection menu. Awake wires the three buttons to one handler. Start sets label text for the
 * saved language and shows the saved high score. The handler picks its action from the clicked
 * object's name.
 */
using UnityEngine;

public class GameModeMenu : MonoBehaviour {
	public GameObject btnEndless;
	public GameObject btn1on1;
	public GameObject btnBack;
	public UILabel lblEndless;
	public UILabel lbl1on1;
	public UILabel lblGameMode;
	public UILabel lblHighScore;
	// Use this for initialization
	void Awake(){
		UIEventListener.Get(btnEndless).onClick=buton;
		UIEventListener.Get(btn1on1).onClick=buton;
		UIEventListener.Get(btnBack).onClick=buton;
	}
	void Start () {
	
		// 1 selects Turkish and 2 English; any other value leaves the labels as designed.
		int rl = PlayerPrefs.GetInt("language");
		if (rl == 1) {
			lbl1on1.text= "BİRE BİR";
			lblEndless.text="SONSUZ YOL";
			lblGameMode.text="OYUN MODU";
		
		}
		else if(rl==2){
			lbl1on1.text= "1 on 1";
			lblEndless.text="ENDLESS";
			lblGameMode.text="GAME MODE";
		}

		lblHighScore.text = PlayerPrefs.GetInt ("Score").ToString ();


	}
		/// <summary>
		/// Endless and 1-on-1 both go through the loading scene, which reads the saved "scene" key
		/// to decide what to open next.
		/// </summary>
		void buton(GameObject btn){
		if (btn.gameObject.name == "btnEndless"){
			Application.LoadLevel("loading");
			PlayerPrefs.SetString("scene","endless");
				}
		if (btn.gameObject.name == "btn1on1"){
			Application.LoadLevel("loading");
			PlayerPrefs.SetString("scene","denemeSahne");
		}
		if (btn.gameObject.name == "btnBack"){
			Application.LoadLevel("garage");
		}

	}
	// Update is called once per frame
	void Update () {
	
	}
		

}
