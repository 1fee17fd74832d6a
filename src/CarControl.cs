/*
 * Tilts the car body for show from CarPhysic's static steering, brake and denemeBool flags, the
 * keyboard Horizontal axis and the accelerometer. Each Update chains several Slerps toward
 * different targets, and each one starts from the rotation the previous one left, so the later
 * tilt-control blocks weigh most. The static vites flag adds a nose-up pitch that vitesSure times
 * out.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
    public float smooth = 2.0f;
    public float tiltAngle = 30.0f;
    /// <summary>
    /// GetInt gives 0 when the key is missing, and 0 is handled like 1 below.
    /// </summary>
    int ControlReader;
    public float vitesSure=0.5f;
    public static bool vites = false;

    void Start()
    {
        ControlReader = PlayerPrefs.GetInt("control");
    }

    void Update()
    {

        // This check runs at the start of the frame after the countdown reaches 0, so a vites
        // pitch lasts about 0.5 s, near 30 frames at 60 fps.
        if (vitesSure <= 0f)
        {
            vites = false;
            vitesSure = 0.5f;
        }


        
        if (CarPhysic.ArabaYonLeft)
        {
            float tiltAroundZ = -15f;
            float tiltAroundY = 10f;
            Quaternion target = Quaternion.Euler(0, -tiltAroundY, tiltAroundZ);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
        }
        else
        {
            Quaternion target = Quaternion.Euler(0, 0, 0);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 5f);
        }

        if (CarPhysic.ArabaYonRight)
        {
            float tiltAroundZ = 15f;
            float tiltAroundY = -10f;
            Quaternion target = Quaternion.Euler(0, -tiltAroundY, tiltAroundZ);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
        }



        if (CarPhysic.ArabaFren)
        {
            float tiltAroundX = 7;
            Quaternion target = Quaternion.Euler(Mathf.Abs(tiltAroundX), 0, 0);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
        }
        else
        {
            // With Horizontal at 1, z is 15 clamped to 12 and y is -10, so the target is (0, 10,
            // 12).
            float tiltAroundZ = Input.GetAxis("Horizontal") * 15;
            float tiltAroundY = -Input.GetAxis("Horizontal") * 10;
            tiltAroundY = Mathf.Clamp(tiltAroundY, -15f, 15f);
            tiltAroundZ = Mathf.Clamp(tiltAroundZ, -12f, 12f);
            Quaternion target = Quaternion.Euler(0, -tiltAroundY, tiltAroundZ);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 20f);
        }

        if (ControlReader == 1 || ControlReader == 0)
        {
            if (CarPhysic.denemeBool || CarPhysic.ArabaFren)
            {
                Quaternion target = Quaternion.Euler(0, 0, 0);
                transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
            }

            // Braking adds a 7-degree pitch to the accelerometer tilt: acceleration.x 0.2 gives z
            // 12 and y -8, so the target is (7, 8, 12).
            if (CarPhysic.ArabaFren && !CarPhysic.denemeBool)
            {
                float tiltAroundZ = Input.acceleration.x * 60;
                tiltAroundZ = Mathf.Clamp(tiltAroundZ, -15f, 15f);
                float tiltAroundY = -Input.acceleration.x * 40;
                tiltAroundY = Mathf.Clamp(tiltAroundY, -10f, 10f);
                float tiltAroundX = 7;
                Quaternion target = Quaternion.Euler(Mathf.Abs(tiltAroundX), -tiltAroundY, tiltAroundZ);
                transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
            }
            else
            {
                // Here acceleration.x 0.5 gives z 30 clamped to 15 and y -25 clamped to -13.
                float tiltAroundZ = Input.acceleration.x * 60;
                tiltAroundZ = Mathf.Clamp(tiltAroundZ, -15f, 15f);
                float tiltAroundY = -Input.acceleration.x * 50;
                tiltAroundY = Mathf.Clamp(tiltAroundY, -13f, 13f);

                float tiltAroundX = 0f;
                if (vites)
                {
                    tiltAroundX = 7f;
                    // The countdown runs only in this branch, so the timeout advances only under
                    // tilt control.
                    vitesSure -= Time.deltaTime;
                }
                else
                {
                    tiltAroundX = 0;
                }
                Quaternion target = Quaternion.Euler(tiltAroundX, -tiltAroundY, tiltAroundZ);
                transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 10f);
            }

        }

    }
}
