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
        // SelectCar indexes Arabalar, so it must stay within that array's range.
        araba = UnityEngine.PlayerPrefs.GetInt("SelectCar");
    }
    public void LateUpdate()
    {
        float h;
        float oldPosition_y;
        UnityEngine.Vector3 position;
        float z;
        UnityEngine.Vector3 position2;
        float z2;
        UnityEngine.Vector3 position3;
        float oldPosition_z;
        UnityEngine.Vector3 position4;
        // Target height is the car's current y plus height, so the camera tracks climbs and drops
        // instead of a fixed world height.
        h = Arabalar[araba].position.y + height;
        oldPosition_y = this.transform.position.y;
        // With heightDamping 2 at 60 fps the factor is about 0.017, so the camera closes under 2%
        // of the height gap per frame.
        oldPosition_y = UnityEngine.Mathf.Lerp(oldPosition_y, h, heightDamping * UnityEngine.Time.deltaTime / 2);
        z = UnityEngine.Mathf.Lerp(this.transform.position.z, Arabalar[araba].position.z, 2 * UnityEngine.Time.deltaTime / 2);
        position2 = this.transform.position;
        position2.z = z;
        position = position2;
        this.transform.position = position;
        // This overwrites the eased z above, so z always ends exactly on the car before the
        // distance offset.
        z2 = Arabalar[araba].position.z;
        position3 = this.transform.position;
        position3.z = z2;
        position2 = position3;
        this.transform.position = position2;
        // The offset is along world forward, not the car's facing, so the camera stays behind only
        // while the car heads along +z.
        this.transform.position = this.transform.position - UnityEngine.Vector3.forward * distance;
        oldPosition_z = oldPosition_y;
        position4 = this.transform.position;
        position4.y = oldPosition_z;
        position3 = position4;
        this.transform.position = position3;
    }
}
