/*
 * Runs the car selection screen. Awake routes every button click to one handler, which tells the
 * buttons apart by GameObject name. Next and Previous step the static Car index, and select saves
 * it to the "SelectCar" PlayerPrefs key and loads the GameMode scene. Each frame, Update reads the
 * language setting to set the labels, keeps Car within 1..6 and shows only the matching car model.
 */
using UnityEngine;

public class ArabaSecim : MonoBehaviour {

	public GameObject MainMenu;
	public GameObject SelectCar;
	public GameObject previous;
	public GameObject next;
	public GameObject ArabaSecimMenu;
	public GameObject btnDeneme;

	/// <summary>
	/// Static, so the chosen index lasts across scene loads and other scripts can read it. It
	/// starts at 1, and Update pulls it back into 1..6.
	/// </summary>
	public static int Car =1;
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;

	public int LanguageReader;
	public UILabel lblMainMenu;
	public UILabel lblSelect;
	public UILabel lblTotal;
	public UILabel lblBuy;

	void Awake () {
		// All five buttons share buton, so renaming a button's GameObject in the scene quietly
		// stops its handling.
		UIEventListener.Get(MainMenu).onClick =buton;
		UIEventListener.Get(SelectCar).onClick =buton;
		UIEventListener.Get(previous).onClick =buton;
		UIEventListener.Get(next).onClick =buton;
		UIEventListener.Get(btnDeneme).onClick =buton;
	}
	void buton(GameObject btn){
		if(btn.gameObject.name == "btnDeneme"){
			PlayerPrefs.SetInt("Total",200000);
		}
		if(btn.gameObject.name == "mainmenu"){
			Application.LoadLevel("AnaMenu");
		}
		if(btn.gameObject.name == "Next"){
			// This can push Car to 7 (or 0 from Previous) until the next Update clamps it. For
			// example, Car 6 goes to 7 on Next, and then back to 6 at the next frame.
			Car ++;
		 }
		if(btn.gameObject.name == "Previous"){
			Car --;
		 }
		// Only the values 1..6 save a choice and load GameMode; any other Car value does nothing
		// here.
		if(btn.gameObject.name == "select"){
			if(Car == 1){
				PlayerPrefs.SetInt("SelectCar",1);
				Application.LoadLevel("GameMode"); 
			}
			else if(Car == 2){
				PlayerPrefs.SetInt("SelectCar",2);
				Application.LoadLevel("GameMode"); 
			}
			else if(Car == 3){
				PlayerPrefs.SetInt("SelectCar",3);
				Application.LoadLevel("GameMode"); 
			}
			else if(Car == 4){
				PlayerPrefs.SetInt("SelectCar",4);
				Application.LoadLevel("GameMode"); 
			}
			else if(Car == 5){
				PlayerPrefs.SetInt("SelectCar",5);
				Application.LoadLevel("GameMode"); 
			}
			else if(Car == 6){
				PlayerPrefs.SetInt("SelectCar",6);
				Application.LoadLevel("GameMode"); 
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame, so a language change applies at once. A value of 1 gives Turkish
		// labels and 2 gives English; other values, such as the default 0 for an unset key, keep
		// the labels from the scene.
		LanguageReader = PlayerPrefs.GetInt("language");
			if(LanguageReader == 1){
				lblMainMenu.text = "Ana Menü";
				lblSelect.text = "Başla";
				lblBuy.text = "Satın Al";
			}
			if(LanguageReader == 2){
				lblMainMenu.text = "Main Menu";
				lblSelect.text = "Select Car";
				lblBuy.text = "Buy";
			}
		// Hands the index to colorMenu before this frame's clamp.
		colorMenu.CarCount = Car;
		Car = Mathf.Clamp(Car,1,6);
		// Each branch turns one car model on and the other five off, so exactly one model shows
		// for any Car in 1..6.
		if(Car == 1){
			Car1.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
		 }
		 else if(Car == 2){
			Car2.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			Car1.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
		 }
		 else if(Car == 3){
			Car3.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
		 }
		 else if(Car == 4){
			Car4.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
		 }
		else if(Car == 5){
			Car5.gameObject.SetActive(true);
			Car4.gameObject.SetActive(false);
			Car6.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
		 }
		else if(Car == 6){
			Car6.gameObject.SetActive(true);
			Car5.gameObject.SetActive(false);
			Car4.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
		 }
		if(Car >=6){
			Car = 6;
		}
		if(Car <=1){
			Car = 1;
		}
	}
}
