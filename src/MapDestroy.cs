using UnityEngine;

public class MapDestroy : MonoBehaviour {

	void OnTriggerEnter(Collider nesne){
		if (nesne.gameObject.tag == "Player") {
			// Returns the road piece to the "Road" pool instead of destroying it, so it can be
			// spawned again.
			PoolManager.Pools ["Road"].Despawn (transform);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
