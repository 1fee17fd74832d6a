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
        araba = UnityEngine.PlayerPrefs.GetInt("SelectCar");
    }
    public void LateUpdate()
    {
        float z;
        UnityEngine.Vector3 position;
        float z2;
        UnityEngine.Vector3 position2;
        z = UnityEngine.Mathf.Lerp(this.transform.position.z, Arabalar[araba].position.z, 2 * UnityEngine.Time.deltaTime / 2);
        position2 = this.transform.position;
        position2.z = z;
        position = position2;
        this.transform.position = position;
        // Snapping to the car's z replaces the eased value, keeping this object level with the car
        // every frame.
        z2 = Arabalar[araba].position.z;
        position = this.transform.position;
        position.z = z2;
        position2 = position;
        this.transform.position = position2;
    }
}
