/*
 * Shows a localized loading label, then after half a second of scaled time loads the scene named
 * under the "scene" key.
 */
using UnityEngine;
using System.Collections;
using System.Text;
public class Loading : MonoBehaviour {

	public string SceneReader; 
	public int LanguageReader;
	public UILabel lblLoading;
	// Use this for initialization
	void Start () {
		LanguageReader = PlayerPrefs.GetInt ("language");
		if(LanguageReader==1){
		lblLoading.text= "YÜKLENİYOR...";
		
		}
		if(LanguageReader==2){
			lblLoading.text= "Loading...";

		}


		SceneReader = PlayerPrefs.GetString("scene");
		StartCoroutine(DisplayScreen());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator DisplayScreen()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel (SceneReader.ToString ());
	}
}
