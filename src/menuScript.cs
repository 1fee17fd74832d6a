/*
 * Handles the main menu: Play and Options play a click sound and load a scene, and Quit exits.
 * Play also stores "garage" under "scene" before loading the loading scene. Each frame, the
 * language preference is read again and the button labels are rewritten.
 */
using UnityEngine;

public class menuScript : MonoBehaviour 
{
	public GameObject Play;
	public GameObject Options;
	public GameObject Rate;
	public GameObject Quit;
	
	
	public int LanguageReader;
	int mute;
	
	public UILabel lblPlay;
    public UILabel lblOptions;
    public UILabel lblRate;
    public UILabel lblquit;
	
	public AudioSource buttonC;
	
	public menuScript()
	{
		
	}
	
	/// <summary>
	/// Rate gets no click handler here, so only its label changes.
	/// </summary>
	void Awake()
    {
		UIEventListener.Get(Play).onClick = buton;
        UIEventListener.Get(Options).onClick = buton;
        UIEventListener.Get(Quit).onClick = buton;
    }
	
	void buton (GameObject btn)
	{
		if (btn.gameObject.name == "Play")
		{
			buttonC.Play();
			PlayerPrefs.SetString("scene","garage");
			Application.LoadLevel("loading");
		}
		if (btn.gameObject.name == "Options")
		{
			buttonC.Play();
			Application.LoadLevel("Options");
		}
		if (btn.gameObject.name == "Quit")
		{
			Application.Quit();
		}
	}
	
	void Start () 
	{
		// mute is read only once here, and Update only ever mutes, so the button sound never
		// becomes unmuted while this component runs.
		mute = PlayerPrefs.GetInt("sound");
	}
	
	void Update () 
	{
		if(mute == 1)
		{
			buttonC.mute = true;
		}
		
		LanguageReader = PlayerPrefs.GetInt("language");
		if(LanguageReader == 1)
		{
			lblPlay.text = "Oyna";
            lblOptions.text = "Ayarlar";
            lblRate.text = "Oy";
            lblquit.text = "Çıkış";
		}
		if(LanguageReader == 2)
		{
			lblPlay.text = "Play";
            lblOptions.text = "Options";
            lblRate.text = "Rate";
            lblquit.text = "quit";
		}
	}
}
