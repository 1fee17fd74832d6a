/*
 * Eases the body's rotation each frame through a chain of Slerps: steering and brake poses first,
 * then, when the saved control mode is 0 or 1, accelerometer tilt, which comes last and weighs
 * most. The static vites flag raises a 7-degree pitch and runs the vitesSure countdown, which only
 * counts down here.
 */
using UnityEngine;

/// <summary>
/// Same body tilt as CarControl for the endless mode. Brake, denemeBool and left and right
/// steering come from CarPhysicEndless.
/// </summary>
public class CarControlEndless : MonoBehaviour
{
    public float smooth = 2.0f;
    public float tiltAngle = 30.0f;
    int ControlReader;
    public float vitesSure = 0.5f;
    public static bool vites = false;

    void Start()
    {
        // A missing key reads as 0, which the tilt branch below treats like 1.
        ControlReader = PlayerPrefs.GetInt("control");
    }

    void Update()
    {
        


        // A held left steer eases toward yaw -10 and roll -15 at rate 7; otherwise the body eases
        // toward level at the slower rate 5.
        if (CarPhysicEndless.ArabaYonLeft)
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

        // Right steer mirrors left with target (0, 10, 15), applied after the level pull of the
        // block above.
        if (CarPhysicEndless.ArabaYonRight)
        {
            float tiltAroundZ = 15f;
            float tiltAroundY = -10f;
            Quaternion target = Quaternion.Euler(0, -tiltAroundY, tiltAroundZ);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
        }



        if (CarPhysicEndless.ArabaFren)
        {
            float tiltAroundX = 7;
            Quaternion target = Quaternion.Euler(Mathf.Abs(tiltAroundX), 0, 0);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
        }
        else
        {
            // Horizontal at -0.5 gives z -7.5 and y 5, so the target is (0, -5, -7.5) at rate 20.
            float tiltAroundZ = Input.GetAxis("Horizontal") * 15;
            float tiltAroundY = -Input.GetAxis("Horizontal") * 10;
            tiltAroundY = Mathf.Clamp(tiltAroundY, -15f, 15f);
            tiltAroundZ = Mathf.Clamp(tiltAroundZ, -12f, 12f);
            Quaternion target = Quaternion.Euler(0, -tiltAroundY, tiltAroundZ);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 20f);
        }

        if (ControlReader == 1 || ControlReader==0)
        {
            if (CarPhysicEndless.denemeBool||CarPhysicEndless.ArabaFren)
            {
                Quaternion target = Quaternion.Euler(0, 0, 0);
                transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 7f);
            }

            if (CarPhysicEndless.ArabaFren && !CarPhysicEndless.denemeBool)
            {
                // Under brake the yaw factor is 40 and its cap 10; acceleration.x -0.3 gives z -18
                // clamped to -15 and y 12 clamped to 10, so the target is (7, -10, -15).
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
                float tiltAroundZ = Input.acceleration.x * 60;
                tiltAroundZ = Mathf.Clamp(tiltAroundZ, -15f, 15f);
                float tiltAroundY = -Input.acceleration.x * 50;
                tiltAroundY = Mathf.Clamp(tiltAroundY, -13f, 13f);

                float tiltAroundX = 0f;
                // While vites is set, pitch is 7 and vitesSure drops by the frame time; nothing in
                // this class sets it back to 0.5 or clears vites.
                if (vites)
                {
                    tiltAroundX = 7f;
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
