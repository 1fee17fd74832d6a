/*
 * Keeps this object behind and above one car each frame, after updates, picking the car from an
 * array by an index saved in player prefs. Z is set to the car's z minus distance, while height
 * eases toward the car's height plus the height offset.
 */
using System;
[Serializable]
public partial class CameraFollow: UnityEngine.MonoBehaviour
{
    public float distance;
    public float height;
    public float heightDamping;
    public int araba;
    public UnityEngine.Transform[] Arabalar;
    public CameraFollow()
    {
        distance = 10.0f;
        height = 5.0f;
        heightDamping = 2.0f;
    }
    public void Start()
    {
        // GetInt returns 0 when the key is missing, and the index must lie within Arabalar or
        // LateUpdate throws.
        araba = UnityEngine.PlayerPrefs.GetInt("SelectCar");
    }
    public void LateUpdate()
    {
        float wantedHeight;
        float currentHeight;
        UnityEngine.Vector3 position;
        wantedHeight = Arabalar[araba].position.y + height;
        currentHeight = this.transform.position.y;
        // With heightDamping 2 and deltaTime 0.02, the fraction is 0.02, so height closes 2% of
        // the gap each frame.
        currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, heightDamping * UnityEngine.Time.deltaTime / 2);
        position = this.transform.position;
        position.z = UnityEngine.Mathf.Lerp(this.transform.position.z, Arabalar[araba].position.z, 2 * UnityEngine.Time.deltaTime / 2);
        this.transform.position = position;
        position = this.transform.position;
        position.z = Arabalar[araba].position.z;
        this.transform.position = position;
        // Vector3.forward is (0,0,1): car z 100 and distance 10 give camera z 90.
        this.transform.position = this.transform.position - UnityEngine.Vector3.forward * distance;
        position = this.transform.position;
        // X is never changed here.
        position.y = currentHeight;
        this.transform.position = position;
    }
}
