/*
 * Each CameraPoint call plays the cameraAnim clip on this object's Animation.
 */
using UnityEngine;

public class CameraAnimation : MonoBehaviour {

	void CameraPoint(int num){
		
		animation.Play("cameraAnim");
		
		
	}
}
