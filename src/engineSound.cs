/*
 * Component declaring only an empty constructor, so it adds no behaviour.
 */
using UnityEngine;

public class engineSound : MonoBehaviour 
{


    public engineSound()
	{
		
	}
	
}
