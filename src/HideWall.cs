/*
 * Moves this object along z to match the selected car each frame, leaving x and y unchanged.
 */
using System;
[Serializable]
public partial class HideWall: UnityEngine.MonoBehaviour
{
    public int araba;
    public UnityEngine.Transform[] Arabalar;
    public HideWall()
    {
    }
    public void Start()
    {
        // Reads the same "SelectCar" key as the camera, so both follow one car.
        araba = UnityEngine.PlayerPrefs.GetInt("SelectCar");
    }
    public void LateUpdate()
    {
        UnityEngine.Vector3 position;
        position = this.transform.position;
        position.z = UnityEngine.Mathf.Lerp(this.transform.position.z, Arabalar[araba].position.z, 2 * UnityEngine.Time.deltaTime / 2);
        this.transform.position = position;
        position = this.transform.position;
        // The final z equals the car's z exactly.
        position.z = Arabalar[araba].position.z;
        this.transform.position = position;
    }
}
