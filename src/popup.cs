/*
 * Confirmation dialog for buying or selling the selected car. A "yes" with deneme false marks the
 * car bought and writes Sonuc as the new total. A "yes" with deneme true adds the car's stored
 * sale price to the total and clears the bought flag. Every yes path and "no" close the popup and
 * reset camera brightness.
 */
using UnityEngine;

public class popup : MonoBehaviour 
{
	public GameObject yes;
	public GameObject no;
	
	public GameObject PopupMenu;
	public GameObject ArabaSecimMenu;
	public GameObject ColorMenu;
	
	public int Sonuc;
	public int Sale2;
	
	public int LanguageReader;
	
	/// <summary>
	/// Set to true by Sale(), so the next "yes" sells the car instead of buying it; it is reset
	/// after the sale, or when "no" turns the sale down.
	/// </summary>
	public bool deneme;
	
	public UILabel lblOnay;
	
	public popup()
	{
		
	}
	
	void Awake()
    {
        UIEventListener.Get(yes).onClick = buton;
        UIEventListener.Get(no).onClick = buton;
    }
	
	void buton (GameObject btn)
	{
		if (btn.gameObject.name == "yes" && deneme == false)
		{
			PlayerPrefs.SetInt("Car" + ArabaSecim.Car.ToString() + "Buy",1);
			PlayerPrefs.SetInt("Total", Sonuc);
			ArabaSecimMenu.SetActive (true);
			ColorMenu.SetActive (true);
			PopupMenu.SetActive(false);
			Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = 0;
		}
		if (btn.gameObject.name == "no")
		{
			ArabaSecimMenu.SetActive (true);
			ColorMenu.GetComponent<UIPanel>().alpha = 1;
			PopupMenu.SetActive(false);
			Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = 0;
			deneme = false;
		}
		// Checked after the buy branch, which runs only when deneme is false and leaves it
		// unchanged, so one click never runs both yes paths.
		if (btn.gameObject.name == "yes" && deneme == true)
		{
			int Total = PlayerPrefs.GetInt("Total");
			int Car = ArabaSecim.Car;
			// For example, with Total at 1000 and "Car2Sale" at 300, selling car 2 saves 1300.
			int SalePrice = PlayerPrefs.GetInt("Car" + Car.ToString() + "Sale");
			int NewTotal = Total + SalePrice;
			
			PlayerPrefs.SetInt("Total", NewTotal);
			PlayerPrefs.SetInt("Car" + Car.ToString() + "Buy",0);
			ArabaSecimMenu.SetActive (true);
			ColorMenu.GetComponent<UIPanel>().alpha = 1;
			PopupMenu.SetActive(false);
			Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = 0;
			deneme = false;
		}
	}
	
	void Start () 
	{
		LanguageReader = PlayerPrefs.GetInt("language");
	}
	
	/// <summary>
	/// Stores the total that the next buy confirmation writes; for example, Onay(500) followed by
	/// yes sets Total to 500.
	/// </summary>
	void Onay(int Total)
	{
		Sonuc = Total;
	}
	
	void Sale()
	{
		deneme = true;
	}
	
	void Update () 
	{
		if(LanguageReader == 1)
		{
			lblOnay.text = "Emin misin";
		}
		if(LanguageReader == 2)
		{
			lblOnay.text = "Are you sure";
		}
	}
}
