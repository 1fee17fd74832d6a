/*
 * While CarPhysic.currentSpeed exceeds speed, drops a random pooled obstacle from ShapesPool into
 * one of four lanes at this object's z, first after sure seconds and then every sure2 seconds.
 */
using UnityEngine;
using System;
public class RandomSpawn : MonoBehaviour {
    public float sure=0.6F;
    public float sure2=0.35f;
	private Transform pos;
	private int SelectCar;
	public float speed=80f;

	void Start () {
	
        
	}

	void Update () {


        
        // Integer Range excludes its max, so prefabName is "1".."9", and the pool needs prefabs with
        // those names.
        string prefabName = UnityEngine.Random.Range(1, 10).ToString();
		Transform prefab = PoolManager.Pools["ShapesPool"].prefabs[prefabName];
		Vector3 Pos1=new Vector3(-7.435592f,1.12f,transform.position.z);
        Vector3 Pos2 = new Vector3(-2.817265f,1.12f,transform.position.z);
		Vector3 Pos3 = new Vector3(2.694849f,1.12f,transform.position.z);
	 	Vector3 Pos4 = new Vector3(7.89656f,1.12f,transform.position.z);
		
		
        // The timer keeps falling while the car is slow, so the first frame above speed spawns at
        // once.
        sure -= Time.deltaTime;
       
     
        if(CarPhysic.currentSpeed>speed && sure<=0f)
        {
          
            

            // Lane is 1 to 4 with equal odds.
            int lane = UnityEngine.Random.Range(1, 5);
            if (lane == 1)
            {
                // Spawned at the prefab's pose, then moved to the lane point, keeping the prefab's
                // rotation.
                Transform yeni = PoolManager.Pools["ShapesPool"].Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
                yeni.position = Pos1;
            }
            if (lane == 2)
            {
                Transform yeni = PoolManager.Pools["ShapesPool"].Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
                yeni.position = Pos2;
            }
            if (lane == 3)
            {
                Transform yeni = PoolManager.Pools["ShapesPool"].Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
                yeni.position = Pos3;
            }
            if (lane == 4)
            {
                Transform yeni = PoolManager.Pools["ShapesPool"].Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
                yeni.position = Pos4;
            }
            // Rearms with sure2, so at 60 fps a spawn comes about every 21 frames.
            sure = sure2;
        }

       

        
	}
}
