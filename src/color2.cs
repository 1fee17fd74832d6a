/*
 * Cycles through six colour buttons in the order white, grey, orange, red, blue, black, then back
 * to white: clicking the visible one hides all six and shows the next.
 */
using UnityEngine;

public class color2 : MonoBehaviour 
{
	public GameObject white;
	public GameObject grey;
	public GameObject orange;
	public GameObject red;
	public GameObject blue;
	public GameObject black;
	
	
	public color2()
	{
		
	}
	
	/// <summary>
	/// Every button routes to the same handler, which tells them apart by GameObject name, so each
	/// object's name must equal its lowercase colour string.
	/// </summary>
	void Awake()
    {
        UIEventListener.Get(white).onClick = buton;
        UIEventListener.Get(grey).onClick = buton;
        UIEventListener.Get(orange).onClick = buton;
        UIEventListener.Get(red).onClick = buton;
        UIEventListener.Get(blue).onClick = buton;
		UIEventListener.Get(black).onClick = buton;
    }
	
	/// <summary>
	/// Each branch sets all six buttons, so exactly one stays active; a click from an object with
	/// any other name changes nothing.
	/// </summary>
	void buton (GameObject btn)
	{
		if (btn.gameObject.name == "white")
		{
			grey.SetActive(true);
			white.SetActive(false);
			orange.SetActive(false);
			red.SetActive(false);
			blue.SetActive(false);
			black.SetActive(false);
		}
		if (btn.gameObject.name == "grey")
		{
			orange.SetActive(true);
			grey.SetActive(false);
			white.SetActive(false);
			red.SetActive(false);
			blue.SetActive(false);
			black.SetActive(false);
		}
		if (btn.gameObject.name == "orange")
		{
			red.SetActive(true);
			grey.SetActive(false);
			white.SetActive(false);
			orange.SetActive(false);
			blue.SetActive(false);
			black.SetActive(false);
		}
		if (btn.gameObject.name == "red")
		{
			blue.SetActive(true);
			grey.SetActive(false);
			white.SetActive(false);
			orange.SetActive(false);
			red.SetActive(false);
			black.SetActive(false);
		}
		if (btn.gameObject.name == "blue")
		{
			grey.SetActive(false);
			white.SetActive(false);
			orange.SetActive(false);
			red.SetActive(false);
			blue.SetActive(false);
			black.SetActive(true);
		}
		if (btn.gameObject.name == "black")
		{
			white.SetActive(true);
			grey.SetActive(false);
			orange.SetActive(false);
			red.SetActive(false);
			blue.SetActive(false);
			black.SetActive(false);
		}
	}
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
