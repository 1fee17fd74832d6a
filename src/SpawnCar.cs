/*
 * Moves this pooled obstacle along local -y at 25 units/s and despawns it on touching CarDestroy.
 */
using UnityEngine;

public class SpawnCar : MonoBehaviour {
	
	 void Start () {
	
	}
	
	void FixedUpdate () {
		transform.Translate(0,-25f*Time.deltaTime,0);
	}
    void OnTriggerEnter(Collider nesne)
    {
        if (nesne.gameObject.name == "CarDestroy")
        {
            PoolManager.Pools["ShapesPool"].Despawn(transform);
        }
    }
}
