/*
 * Empty component whose constructor, Start and Update do nothing.
 */
using UnityEngine;

public class bdy : MonoBehaviour 
{
	public bdy()
	{
		
	}
	
	void Start () 
	{
			
	}
	
	void Update () 
	{
		
	}
}
