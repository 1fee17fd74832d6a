/*
 * Runs the options screen: each button click writes a sound, language or control preference, and
 * Update reads them back every frame to set the check marks, label texts and visible control
 * buttons. Start writes control 1 each time the scene opens.
 */
using UnityEngine;

public class OptionsScript : MonoBehaviour {
	public GameObject Check,CheckEmpty,TR,UK,back;
    public GameObject btnTiltOn, btnTiltOff, btnTouchOn, btnTouchOff;
    public int LanguageReader;
    public int SoundReader, ControlReader;
    public UILabel Options, Control, Sound, Language, lblsoon;

	void Awake(){
		
		UIEventListener.Get(Check).onClick = buton;
		UIEventListener.Get(CheckEmpty).onClick = buton;
		UIEventListener.Get(TR).onClick = buton;
		UIEventListener.Get(UK).onClick = buton;
		UIEventListener.Get(back).onClick = buton;
        UIEventListener.Get(btnTiltOn).onClick = buton;
        UIEventListener.Get(btnTiltOff).onClick = buton;
        UIEventListener.Get(btnTouchOn).onClick = buton;
        UIEventListener.Get(btnTouchOff).onClick = buton;
	}

	/// <summary>
	/// Branches compare the clicked object's name, so each registered button must carry one of
	/// these names to do anything.
	/// </summary>
	void buton(GameObject btn){
		if(btn.gameObject.name=="muteOn"){
		    PlayerPrefs.SetInt("sound", 1);
		}
		if(btn.gameObject.name=="muteOff"){
		    PlayerPrefs.SetInt("sound", 0);
		}
		if(btn.gameObject.name=="TR"){
		    PlayerPrefs.SetInt("language", 1);
		}
		if(btn.gameObject.name=="UK"){
            PlayerPrefs.SetInt("language", 2);
		}
		if(btn.gameObject.name=="back"){
            Application.LoadLevel("AnaMenu");
		}
        if (btn.gameObject.name == "btnTiltOn")
        {
            PlayerPrefs.SetInt("control", 1);
        }
        if (btn.gameObject.name == "btnTiltOff")
        {
            PlayerPrefs.SetInt("control", 1);
        }
        if (btn.gameObject.name == "btnTouchOn")
        {
            PlayerPrefs.SetInt("control", 1);
        }
        if (btn.gameObject.name == "btnTouchOff")
        {
            PlayerPrefs.SetInt("control", 1);
        }
	}

	void Start () {
        PlayerPrefs.SetInt("control", 1);
	}
	
	void Update () {
        // These checks use values read in the previous frame, so the check marks follow a click
        // one frame late; before the first read SoundReader holds the field's serialized value.
        if (SoundReader == 1)
        {
            Check.SetActive(false);
            CheckEmpty.SetActive(true);
        }
        if (SoundReader == 0)
        {
            Check.SetActive(true);
            CheckEmpty.SetActive(false);
        }

       SoundReader = PlayerPrefs.GetInt("sound");
       LanguageReader = PlayerPrefs.GetInt("language");
       ControlReader = PlayerPrefs.GetInt("control");
		
		// 1 selects Turkish and 2 English; any other value, such as 0 from a missing key, leaves
		// the label texts as they are.
		if(LanguageReader==1){//TR
		  Options.text="Ayarlar";
		  Control.text="Kontrol";
          Sound.text="Ses";
 		  Language.text="Dil";
          lblsoon.text = "Yakında";
		}
		if(LanguageReader==2){//EN
			lblsoon.text = "Soon";
			Options.text="Options";
			Control.text="Control";
			Sound.text="Sound";
            Language.text = "Language";
		}
        // A missing or 1 control value shows the TiltOn and TouchOff buttons; 2 shows the other
        // pair; other values change nothing.
        if (ControlReader == 1 || ControlReader == 0)
        {
            btnTiltOn.SetActive(true);
            btnTouchOff.SetActive(true);
            btnTiltOff.SetActive(false);
            btnTouchOn.SetActive(false);
        }
        if (ControlReader == 2)
        {
            btnTouchOn.SetActive(true);
            btnTiltOff.SetActive(true);
            btnTiltOn.SetActive(false);
            btnTouchOff.SetActive(false);
        }
	}
}
