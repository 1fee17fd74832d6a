/*
 * Drives the customize screen: back returns to the car selection menu, color shows six colour
 * buttons, and wheels hides them while playing camera and car animations. Colour clicks store the
 * colour name in PlayerPrefs under "Car" plus ArabaSecim.Car. The secim flag, cleared by the Secim
 * coroutine, decides whether back or color must play the reverse animations.
 */
using UnityEngine;
using System.Collections;

public class customizeMenu : MonoBehaviour 
{
	public GameObject Back;
	public GameObject Color;
	public GameObject Wheels;
	
	public GameObject ArabaSecimMenu;
	public GameObject CustomizeMenu;
	
	public Camera MainCamera;
	public GameObject ArabaRotation;
	
	/// <summary>
	/// Set to 1 while the wheel view is open; cleared half a second after leaving it so the back
	/// animations play only once. Opening the wheel view again cancels a pending clear.
	/// </summary>
	int secim;
	
	public GameObject white;
	public GameObject grey;
	public GameObject orange;
	public GameObject red;
	public GameObject blue;
	public GameObject black;
	
	public int CarReader;
	
	public customizeMenu()
	{
		
	}
	
	void Awake()
    {
        UIEventListener.Get(Back).onClick = buton;
        UIEventListener.Get(Color).onClick = buton;
        UIEventListener.Get(Wheels).onClick = buton;
		
		UIEventListener.Get(white).onClick = buton;
        UIEventListener.Get(grey).onClick = buton;
        UIEventListener.Get(orange).onClick = buton;
        UIEventListener.Get(red).onClick = buton;
        UIEventListener.Get(blue).onClick = buton;
		UIEventListener.Get(black).onClick = buton;
    }
	
	void Start () 
	{
		
	}
	
	void buton (GameObject btn)
	{
		if (btn.gameObject.name == "back")
		{
			ArabaSecimMenu.SetActive(true);
			CustomizeMenu.SetActive(false);
			// Re-enables the wheels button collider that the wheels branch turned off, so the
			// wheel view can be opened again.
			Wheels.collider.enabled = true;
			if(secim == 1)
			{
				MainCamera.animation.Play("CameraAnimBack", PlayMode.StopAll);
				ArabaRotation.animation.Play("CarAnimBack");
			}
			StartCoroutine(Secim());
		}
		if (btn.gameObject.name == "color")
		{
			white.SetActive(true);
			orange.SetActive(true);
			grey.SetActive(true);
			red.SetActive(true);
			blue.SetActive(true);
			black.SetActive(true);
			
			Wheels.collider.enabled = true;
			if(secim == 1)
			{
				MainCamera.animation.Play("CameraAnimBack", PlayMode.StopAll);
				ArabaRotation.animation.Play("CarAnimBack");
			}
			StartCoroutine(Secim());
		}
		if (btn.gameObject.name == "wheels")
		{
			secim = 1;
			// StopAllCoroutines stops every coroutine this component has started, not only pending
			// Secim runs.
			StopAllCoroutines();
			MainCamera.animation.Play("cameraAnim", PlayMode.StopAll);
			ArabaRotation.animation.Play("CarAnim");
			Wheels.collider.enabled = false;
			
			white.SetActive(false);
			orange.SetActive(false);
			grey.SetActive(false);
			red.SetActive(false);
			blue.SetActive(false);
			black.SetActive(false);
		}
		
		// This chain is separate from the menu branches above; ArabaSecim.Car selects the key, so
		// with Car equal to 3, clicking red stores "red" under "Car3".
		if(btn.gameObject.name == "white")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "white");
		}
		
		else if(btn.gameObject.name == "grey")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "grey");
		}
		
		else if(btn.gameObject.name == "orange")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "orange");
		}
		
		else if(btn.gameObject.name == "red")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "red");
		}
		
		else if(btn.gameObject.name == "blue")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "blue");
		}
		
		else if(btn.gameObject.name == "black")
		{
			PlayerPrefs.SetString("Car" + ArabaSecim.Car.ToString(), "black");
		}
	}
	
	/// <summary>
	/// Waits half a second of scaled game time before clearing secim.
	/// </summary>
	IEnumerator Secim()
	{
		yield return new WaitForSeconds(.5f);
		secim = 0;
	}
	
	void Update () 
	{
		
	}
}
