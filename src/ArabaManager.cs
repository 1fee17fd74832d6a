using UnityEngine;

/// <summary>
/// Empty component with no per-frame work; anything attaching it relies only on its presence.
/// </summary>
public class ArabaManager : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
