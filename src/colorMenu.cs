/*
 * Steps the selected car's texture forward or back through the textures array and saves the chosen
 * index in PlayerPrefs under that car's "CarNColor" key. ColorCount and CarCount are static and
 * shared by every instance; CarCount is read but not assigned in this class, and it picks which of
 * the six car objects and keys are written.
 */
using UnityEngine;

public class colorMenu : MonoBehaviour 
{
	public GameObject next;
	public GameObject previous;
	/// <summary>
	/// Index into textures, kept within 0..6; for example, pressing next at 6 gives 7, which is
	/// clamped back to 6, so the same texture is reapplied and saved.
	/// </summary>
	public static int ColorCount = 0;
	public static int CarCount;
	
	public Texture[] textures;
	
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;
	
	public colorMenu()
	{
		
	}
	
	void Awake()
    {
        UIEventListener.Get(next).onClick = buton;
        UIEventListener.Get(previous).onClick = buton;
    }
	
	/// <summary>
	/// When CarCount is outside 1..6, the index still moves, but no texture or preference is
	/// written.
	/// </summary>
	void buton (GameObject btn)
	{
		if (btn.gameObject.name == "previous")
		{
			ColorCount--;
			ColorCount = Mathf.Clamp (ColorCount, 0, 6);
			if(CarCount == 1)
			{
				Car1.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car1Color", ColorCount);
			}
			if(CarCount == 2)
			{
				Car2.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car2Color", ColorCount);
			}
			if(CarCount == 3)
			{
				Car3.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car3Color", ColorCount);
			}
			if(CarCount == 4)
			{
				Car4.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car4Color", ColorCount);
			}
			if(CarCount == 5)
			{
				Car5.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car5Color", ColorCount);
			}
			if(CarCount == 6)
			{
				Car6.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car6Color", ColorCount);
			}
		}
		
		if (btn.gameObject.name == "next")
		{
			ColorCount++;
			ColorCount = Mathf.Clamp (ColorCount, 0, 6);
			if(CarCount == 1)
			{
				Car1.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car1Color", ColorCount);
			}
			if(CarCount == 2)
			{
				Car2.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car2Color", ColorCount);
			}
			if(CarCount == 3)
			{
				Car3.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car3Color", ColorCount);
			}
			if(CarCount == 4)
			{
				Car4.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car4Color", ColorCount);
			}
			if(CarCount == 5)
			{
				Car5.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car5Color", ColorCount);
			}
			if(CarCount == 6)
			{
				Car6.renderer.material.mainTexture = textures[ColorCount];
				PlayerPrefs.SetInt("Car6Color", ColorCount);
			}
		}
	}
	
	void Start () 
	{
	}
	
	/// <summary>
	/// Re-clamps the static index every frame, so a value written through the public field is
	/// pulled back into 0..6 before the next click.
	/// </summary>
	void Update () 
	{
		if(ColorCount >= 6)
		{
			ColorCount = 6;
		}
			
		if(ColorCount <= 0)
		{
			ColorCount = 0;
		}
			
		ColorCount = Mathf.Clamp (ColorCount, 0, 6);
	}
}
