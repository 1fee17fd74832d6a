/*
 * Fades the attached light up while either car script reports braking, and down otherwise, at
 * three intensity units per second.
 */
using UnityEngine;

public class light : MonoBehaviour 
{
	public light()
	{
		
	}
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
	   if(CarPhysic.ArabaFren || CarPhysicEndless.ArabaFren)
	   {
	        light.intensity += Time.deltaTime*3;
			light.intensity = Mathf.Clamp(light.intensity, 0f, 1.8f);
	   }
		else
		{
			light.intensity -= Time.deltaTime*3;
			if(light.intensity <= 0)
			{
				light.intensity = 0;
			}
		}
	}
}
