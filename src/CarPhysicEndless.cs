/*
 * Drives a WheelCollider car along a road that is extended piece by piece, taking input from NGUI
 * touch buttons, the Horizontal axis and the accelerometer. Each Update moves the transform,
 * clamps its lateral position, accumulates score, high-speed time and distance, sets rear torques
 * and front steering, recomputes currentSpeed and sets engine pitch from a gear table. Trigger
 * contacts spawn the next road piece or end the run, and fast hits on SpawnCar objects also end
 * it. GameOverGUI saves the best score and adds earnings to the stored Total once per run; public
 * static fields expose speed and input flags to other classes.
 */
using UnityEngine;

public class CarPhysicEndless : MonoBehaviour
{
    public float motorTorque = 80;
    public float maxBrakeTorque = 200;

    //WheelColliders
    public WheelCollider WheelFL;
    public WheelCollider WheelFR;
    public WheelCollider WheelRL;
    public WheelCollider WheelRR;

    //Tekerlerin Transformları
    public Transform WheelFLTrans;
    public Transform WheelFRTrans;
    public Transform WheelRLTrans;
    public Transform WheelRRTrans;

    /// <summary>
    /// Static, so one value is shared by every instance; recomputed each Update from the rear-left
    /// wheel rpm.
    /// </summary>
    public static float currentSpeed;
    private float currentEngine;
    public float maxSpeed;

    //if gaz
    public bool ArabaGaz;
    /// <summary>
    /// Set on throttle release, finish or crash; while set, Update applies 200 brake torque to the
    /// rear wheels, and only a throttle press clears it.
    /// </summary>
    public bool yavasla;
    public static bool ArabaFren;
    public float yonhiz = 35;
    public static bool ArabaYonLeft;
    public static bool ArabaYonRight;

    //if controlselect
    public GameObject btnGaz;
    public GameObject btnGaz2;
    public GameObject btnFren;
    public GameObject btnFren2;
    public GameObject btnRight;
    public GameObject btnLeft;

    public GameObject GameOver;
    public GameObject GameIconMenu;
    public GameObject Control2Menu;
    public GameObject HighScoreIcon;
    public UILabel lblScore;
    public UILabel lblMesafe;
    public UILabel lblDisTotal, lblDisMny, lblHighSpeedTotal, lblHighSpeedMny, lblGameOver, lblKazanc;
    public UILabel lblHighSpeed;
    public AudioSource audio;
	public AudioSource crash;
	public AudioSource LowCrash;
    public AudioSource CarHorn;

    //GEAR / VITES
    public int[] gearRatio;
    public int gear;
    /// <summary>
    /// Set at the finish or on a hard crash; from then on Update pulls the camera closer and
    /// darkens the image every frame.
    /// </summary>
    private  bool gamma;

    /// <summary>
    /// Hysteresis flag: it turns off at speed 30 or above and on at 5 or below, so speeds in
    /// between keep the last state.
    /// </summary>
    public static bool denemeBool = true;
    private int LanguageReader;
    /// <summary>
    /// Stored control scheme: 1 shows throttle and brake buttons, 2 shows Control2Menu, and tilt
    /// steering runs for 0 or 1.
    /// </summary>
    private int ControlReader;

	// Use this for initialization
	void Start () {
        // Statics keep their values across scene loads while instance fields do not, so the shared
        // flags are reset here.
        GameOverBool = false;
        ArabaFren = false;
        basla = false;

        LanguageReader = PlayerPrefs.GetInt("language");
        gamma = false;
        ControlReader = PlayerPrefs.GetInt("control");
        // Values other than 1 or 2 leave the menu and buttons as they are in the scene.
        if (ControlReader == 1)
        {
            Control2Menu.SetActive(false);
            btnGaz.SetActive(true);
            btnFren.SetActive(true);
        }
        else if (ControlReader == 2)
        {
            Control2Menu.SetActive(true);
            btnGaz.SetActive(false);
            btnFren.SetActive(false);
        }

	}

    void Awake()
    {
        // Awake runs before Start, so handlers are bound before any press; both throttle buttons
        // share buton and both brake buttons share butonFren.
        UIEventListener.Get(btnGaz).onPress = buton;
        UIEventListener.Get(btnGaz2).onPress = buton;
        UIEventListener.Get(btnFren).onPress = butonFren;
        UIEventListener.Get(btnFren2).onPress = butonFren;
        UIEventListener.Get(btnLeft).onPress = butonYon;
        UIEventListener.Get(btnRight).onPress = butonYon2;

        // Cached transform used by Update and the handlers, so it must be set before the first
        // Update.
        transformm = transform;
    }

    /// <summary>
    /// Matches either throttle button by object name; a release also sets yavasla, so Update brakes
    /// until throttle is pressed again.
    /// </summary>
    public void buton(GameObject go, bool isDown)
    {
        if (go.name == "gaz" || go.name == "btnGaz2")
        {
            ArabaGaz = isDown;

            if (isDown == false)
            {
                yavasla = true;
            }
        }
    }

    public void butonFren(GameObject go, bool isPress)
    {
        if (go.name == "fren" || go.name == "btnFren2")
        {
            // ArabaFren follows the brake button, true only while it is held.
            ArabaFren = isPress;

            if (isPress == false)
            {
                ArabaFren = false;
            }
        }
    }

    public void butonYon(GameObject go, bool isPress2)
    {
        if (go.name == "btnLeft")
        {
            // Read each Update to slide the car 20 units per second to the left while held.
            ArabaYonLeft = isPress2;

            if (isPress2 == false)
            {
                transformm.Translate(0, 0, 0);
            }
        }
    }

    public void butonYon2(GameObject go, bool isPress3)
    {
        if (go.name == "btnRight")
        {
            ArabaYonRight = isPress3;

            if (isPress3 == false)
            {
                transformm.Translate(0, 0, 0);
            }
        }
    }

	void FixedUpdate () {
       
	}


    void Update()
    {
        // Auto-creep: at speed 5 or below the car moves forward 7 units per second, at 30 or above
        // it stops, and in between the previous state holds.
        if (currentSpeed >= 30)
        {
            denemeBool = false;
        }
        if (currentSpeed <= 5)
        {
            denemeBool = true;
        }
        if (denemeBool == true)
        {
            transformm.Translate(0, 0, 7 * Time.deltaTime);
        }
        else
        {
            transformm.Translate(0, 0, 0 * Time.deltaTime);
        }



        // Lateral limit of 9.487152 either side; moves made later this frame can pass it until the
        // next frame's clamp.
        Vector3 v3Pos = transformm.position;
        transformm.position = new Vector3(Mathf.Clamp(v3Pos.x, -9.487152f, 9.487152f), v3Pos.y, v3Pos.z);

        Score();
        HighSpeed();
        if (ArabaYonLeft)
        {
            transformm.Translate(-2 * Time.deltaTime * 10, 0, 0);
        }
        if (ArabaYonRight)
        {
            transformm.Translate(2 * Time.deltaTime * 10, 0, 0);
        }
       
        Distance();
        // After the finish or a crash, each frame moves CamFollow.distance 0.05 closer and lowers
        // brightness 60 per second; the clamp to -76..0 runs before the subtraction, so brightness
        // settles just below -76.
        if (gamma == true)
        {
            CamFollow.distance -= 0.05f;
            Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = Mathf.Clamp(Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness, -76f, 0f);
            Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness -= 30f * Time.deltaTime * 2;
        }

        // Tilt steering: x tilt is capped at 1, scaled by frame time and yonhiz, so full tilt with
        // yonhiz 35 moves 35 units per second.
        if (ControlReader == 1 || ControlReader == 0)
        {
            Vector3 accelerometerVector = Vector3.zero;
            accelerometerVector.x = Input.acceleration.x;
            if (accelerometerVector.sqrMagnitude > 1)
            {
                accelerometerVector.Normalize();
            }
            accelerometerVector *= Time.deltaTime;
            transformm.Translate(accelerometerVector * yonhiz);
        }

        //GEAR START
        EngineSound();

        
        //GEAR END



        if (ArabaGaz)
        {
            //GEAR START
             Ses += 0.1f;
            //GEAR END
            yavasla = false;
            // Rear-wheel drive at 90% of motorTorque with brakes released; front steering follows
            // the Horizontal axis, up to 10 degrees either way.
            WheelRL.motorTorque = motorTorque * 0.9f;
            WheelRR.motorTorque = motorTorque * 0.9f;
            WheelRR.brakeTorque = 0;
            WheelRL.brakeTorque = 0;
            WheelFL.steerAngle = (10 * Input.GetAxis("Horizontal"));
            WheelFR.steerAngle = (10 * Input.GetAxis("Horizontal"));
        }

        //Fren Kısmı
        if (ArabaFren)
        {
            //GEAR START
            Ses -= 0.8f;
            //GEAR END
            WheelRR.brakeTorque = maxBrakeTorque;
            WheelRL.brakeTorque = maxBrakeTorque;
            WheelRR.motorTorque = 0;
            WheelRL.motorTorque = 0;


        }
        //Fren Kısmı Bitti

        if (yavasla)
        {
            //GEAR START
            Ses -= 0.8f;
            //GEAR END
            WheelRR.brakeTorque = 200;
            WheelRL.brakeTorque = 200;
            WheelRR.motorTorque = 0;
            WheelRL.motorTorque = 0;


        }



        // Blocks run in the order throttle, brake, yavasla, speed cap, so later ones override
        // earlier torques: throttle with brake ends with full brake and no motor. At maxSpeed only
        // motor torque is cut, so the car coasts.
        if (currentSpeed >= maxSpeed)
        {
            WheelRL.motorTorque = 0;
            WheelRR.motorTorque = 0;
        }

        // Uses the rear-left wheel only, and the torque checks above saw last frame's value:
        // radius 0.5 at 1000 rpm gives 6 × 0.5 × 60000 / 2500 = 72.
        currentSpeed = ((6f * WheelRL.radius) * (WheelRL.rpm * 60) / 2500);

        // Ses changes per frame, not per second: +0.1 with throttle, −0.8 with brake or yavasla,
        // then held within 1..150.
        Ses = Mathf.Clamp(Ses, 1, 150);
        // Keyboard Horizontal axis slides the car 20 units per second whatever control scheme is
        // chosen.
        transformm.Translate(Input.GetAxis("Horizontal") * Time.deltaTime * 20, 0, 0);

        // rpm / 60 is revolutions per second; times 360 and frame time gives this frame's spin
        // angle in degrees.
        WheelFLTrans.Rotate(WheelFL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f, Space.Self);
        WheelFRTrans.Rotate(WheelFR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f, Space.Self);
        WheelRLTrans.Rotate(WheelRL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f, Space.Self);
        WheelRRTrans.Rotate(WheelRR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f, Space.Self);

    }

    private void EngineSound()
    {
        // Adjusts pitch at low and high Ses, but the loop below overwrites it once Ses has passed
        // the first threshold.
        if (Ses <= 40)
        {
            audio.pitch = Mathf.Clamp(audio.pitch, 1, 4);
            audio.pitch -= 0.01f;
        }
        if (Ses >= maxSpeed)
        {
            audio.pitch = Mathf.Clamp(audio.pitch, 1, 4);

        }

        // With thresholds 20, 60, 100 and Ses 45: at i 0, 20 is not above 45, so pitch becomes 45
        // / 20 + 0.01 = 2.26; at i 1, 60 is above it, so gear is 1. If Ses is below the first
        // threshold, pitch is untouched; if it passes all of them, gear keeps its last value.
        for (int i = 0; i < gearRatio.Length; i++)
        {
            if (gearRatio[i] > Ses)
            {
                gear = i;
                break;

            }
            float gearMinSpeed = 0;
            float gearMaxSpeed = 0;
            if (i == 0)
            {
                gearMinSpeed = 0;
            }
            else
            {
                gearMinSpeed = gearRatio[i - 1];
            }
            gearMaxSpeed = gearRatio[i];
            float speedDifferenceRatio = ((Ses - gearMinSpeed) / (gearMaxSpeed - gearMinSpeed)) + 0.01f;
            audio.pitch = speedDifferenceRatio;

        }
    }

    private void HighSpeed()
    {
        // Counts seconds spent within 2 of maxSpeed; each whole second is worth 5 at game over.
        if (currentSpeed >= maxSpeed - 2)
        {

            highSpeedTime += Time.deltaTime;

            HighSpeedTInt = (int)highSpeedTime;
        }
    }
    private void Distance()
    {
        // Label is written before the update below, so it shows last frame's value; z 4500 gives 5
        // Km and 45 distance money.
        lblMesafe.text = DistanceInt.ToString() + " Km";

        float z = transformm.position.z / 900;
        DistanceInt = (int)z;
        z = transformm.position.z / 100;

        DistanceMoneyInt = (int)z;
    }
    private void Score()
    {
        // Adds currentSpeed / 1.8 per second: at speed 90 the score grows by 50 per second.
        score += (currentSpeed / 1.2f * Time.deltaTime) / 1.5f;
        ScoreInt = (int)score;
        
        lblScore.text = ScoreInt.ToString();
    }
 

    private void GameOverGUI()
    {
        // The static GameOverBool, reset in Start, lets this run once per run even if finish and
        // crash both happen.
        if (GameOverBool) return;
        GameOverBool = true;

        int getScore = PlayerPrefs.GetInt("Score");
        if (ScoreInt > getScore)
        {
            PlayerPrefs.SetInt("Score", ScoreInt);
            HighScoreIcon.SetActive(true);
        }

        GameOver.SetActive(true);
        lblDisTotal.text = DistanceInt.ToString() + " Km";
        lblDisMny.text = DistanceMoneyInt.ToString();
        lblHighSpeedTotal.text = HighSpeedTInt.ToString() + " S";
        lblHighSpeedMny.text = (HighSpeedTInt * 5).ToString();

        // Earnings are distance money plus 5 per high-speed second: 45 and 10 seconds give 45 + 50
        // = 95, added to the saved Total.
        int kazanc = DistanceMoneyInt + (HighSpeedTInt * 5);

        int total = PlayerPrefs.GetInt("Total");

        int TotalMny = total + kazanc;

        lblKazanc.text = kazanc.ToString();
        PlayerPrefs.SetInt("Total", TotalMny);

        if (LanguageReader == 1)
        {
            lblGameOver.text = "SKOR: " + ScoreInt.ToString();
        }
        else
        {
            lblGameOver.text = "SCORE: " + ScoreInt.ToString();
        }
    }
    private void OnTriggerEnter(Collider nesne)
    {
        // Each Sinir trigger spawns road piece yol66 from the Road pool 572 units beyond the
        // trigger, at a fixed x and y.
        if (nesne.gameObject.name == "Sinir")
        {
            Vector3 sonrakiYol = new Vector3(0.1779017f,0.1343632f,nesne.gameObject.transform.position.z +572f);
            Transform yol = PoolManager.Pools["Road"].prefabs["yol66"];
            Transform yeniYol = PoolManager.Pools["Road"].Spawn(yol, sonrakiYol, Quaternion.identity);
            yeniYol.transform.position = sonrakiYol;
        }
        // Ends the run; gamma and yavasla make the following Updates darken the image and brake
        // the car.
        if (nesne.gameObject.name == "Finish")
        {
            Finish = true;
            GameOverGUI();
            GameIconMenu.SetActive(false);
            gamma = true;
            yavasla = true;
            ArabaGaz = false;
        }
    }
    private void OnCollisionEnter(Collision nesne)
    {
        // Only objects tagged SpawnCar count; the speed bands are 90 and up, 50 up to 90, and
        // below 50.
        if (nesne.gameObject.tag == "SpawnCar")
        {
           
            if (currentSpeed >= 90 )
            {
                // Making the body kinematic stops physics from moving it further; disabling the
                // throttle collider blocks new throttle presses.
                rigidbody.isKinematic = true;
                crash.Play();
                audio.Stop();
                yavasla = true;
                ArabaGaz = false;
                btnGaz.GetComponent<BoxCollider>().enabled = false;
                GameOverGUI();
                GameIconMenu.SetActive(false);
                Control2Menu.SetActive(false);
                gamma = true;
            }
			else if(currentSpeed >= 50 && currentSpeed < 90)
			{
				LowCrash.Play();
			}
            else if (currentSpeed < 50)
            {
                CarHorn.Play();
            }
        }
    }
    /// <summary>
    /// Static, shared and kept across scene loads; Start resets both.
    /// </summary>
    public static bool GameOverBool ;
    public static bool basla;
    private int randomyol;
    private float Ses;
    private Transform transformm;
    private float score;
    private int DistanceMoneyInt, ScoreInt, DistanceInt, HighSpeedTInt;
    private bool Finish;
    private float highSpeedTime;
}
