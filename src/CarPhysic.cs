/*
 * Drives the player's car in a two-car race. NGUI press handlers set the gas, brake and steering
 * flags, and Update turns them into movement, wheel collider torque and brakes. Update also creeps
 * the car forward at low speed, derives currentSpeed from rear-left wheel rpm and updates the
 * distance and ranking labels. Trigger hits extend the road from a pool or end the race. Hard hits
 * on spawned cars also end it, and GameOverGUI then adds the earnings to the "Total" PlayerPrefs
 * key. Several static fields are shared with other scripts, and Start resets them at the start of
 * each race.
 */
using UnityEngine;

public class CarPhysic : MonoBehaviour {
	
	public WheelCollider WheelFL;
	public WheelCollider WheelFR;
	public WheelCollider WheelRL;
	public WheelCollider WheelRR;
	public Transform WheelFLTrans;
	public Transform WheelFRTrans;
	public Transform WheelRLTrans;
	public Transform WheelRRTrans;
	/// <summary>
	/// Set at the end of each Update from rear-left wheel rpm.
	/// </summary>
	public static float currentSpeed;
	private float currentEngine;

	public float motorTorque = 80;
	public float maxBrakeTorque = 200; 
	public float maxSpeed;
	public bool ArabaGaz;
	public bool yavasla;

	public static bool ArabaFren;
	public static bool ArabaYonLeft;
	public static bool ArabaYonRight;
	public float yonhiz = 35;

	/// <summary>
	/// Drives the forward creep in Update. It turns false at 30 or more and true at 5 or less, and
	/// between those it keeps its last value.
	/// </summary>
	public static bool denemeBool=true;

	public GameObject btnGaz;
	public GameObject btnGaz2;
	public GameObject btnFren;
	public GameObject btnFren2;
	public GameObject btnRight;
	public GameObject btnLeft;
	public GameObject GameOver;
	public GameObject GameIconMenu;
	public GameObject Control2Menu;

	public Transform AICar;
	public static float mesafe;

	public UILabel Siralama;
	public UILabel lblMesafe;
	public UILabel lblDisTotal;
	public UILabel lblDisMny;
	public UILabel lblHighSpeedTotal;
	public UILabel lblHighSpeedMny;
	public UILabel lblWinTotal;
	public UILabel lblWinMny;
	public UILabel lblGameOver;
	public UILabel lblKazanc;

	public Transform FinishLine;

	public AudioSource audio;
	public AudioSource crash;
	public AudioSource LowCrash;
	public AudioSource CarHorn;
	public int[] gearRatio;
	public int gear;

	bool gamma;
	private int LanguageReader;
	private int ControlReader;

	public UILabel lblHighSpeed;

	private float highSpeedTime;

	int DistanceMoneyInt;
	int DistanceInt;
	int HighSpeedTInt;

	bool Finish;

	public static bool GameOverBool;
	public static bool basla;

	int randomyol;

	private Transform transformm;

	// Use this for initialization
	void Start () {
	// These statics outlive scene loads, so each race must clear them here.
	GameOverBool = false;
	ArabaFren = false;
	basla = false;
		LanguageReader = PlayerPrefs.GetInt("language");
		gamma = false;
		ControlReader = PlayerPrefs.GetInt("control");
		// Control 1 shows the on-screen gas and brake buttons. Control 2 shows Control2Menu
		// instead. Any other value leaves the scene's setup as it is.
		if(ControlReader == 1){
			Control2Menu.SetActive(false);
			btnGaz.SetActive(true);
			btnFren.SetActive(true);
		}
		else if(ControlReader == 2){
			Control2Menu.SetActive(true);
			btnGaz.SetActive(false);
			btnFren.SetActive(false);
		} 

	}
	float Ses;
	void Awake () {
		UIEventListener.Get(btnGaz).onPress = buton;
		UIEventListener.Get(btnGaz2).onPress = buton;
		UIEventListener.Get(btnFren).onPress = butonFren;
		UIEventListener.Get(btnFren2).onPress = butonFren;
		UIEventListener.Get(btnLeft).onPress = butonYon;
		UIEventListener.Get(btnRight).onPress = butonYon2;
		// Caches the transform, although Update still uses transform directly.
		transformm = transform;
	}
	
	public void buton(GameObject go , bool isDown){
		if(go.name == "gaz" || go.name == "btnGaz2")
		{
			ArabaGaz = isDown;
			if(!isDown){
				// Releasing gas sets yavasla, which makes Update brake the car; Update clears it
				// the next time gas is held.
				yavasla = true;
			}
		}
	}
	public void butonFren(GameObject go, bool isPress){
		if(go.name == "fren" || go.name == "btnFren2"){
			ArabaFren = isPress;
			if (!isPress) 
            { 
				ArabaFren = false; 
            }
		}
	}
	public void butonYon(GameObject go, bool isPress2){
		if(go.name == "btnLeft"){
			// The flag stays set while the button is held, and Update moves the car 20 units per
			// second to the side (2 × 10).
			ArabaYonLeft = isPress2; 
			if (!isPress2) 
			{ 
				transform.Translate(0,0,0); 

			}
		}
	}
	public void butonYon2(GameObject go, bool isPress3){
		if(go.name == "btnRight"){
			ArabaYonRight = isPress3; 
			if (!isPress3) 
			{ 
				transform.Translate(0,0,0); 

			}
		}
	}
	// Update is called once per frame
	void Update () {
		if(currentSpeed >= 30){
			denemeBool = false;
		}
		if(currentSpeed <= 5){
			denemeBool = true;
		}
		if(denemeBool){
			// The car moves at 7 units per second, in its own frame, on top of the wheel physics.
			transform.Translate(0,0,7*Time.deltaTime);
		}
		else{
			transform.Translate(0,0,0*Time.deltaTime);
		}
		Vector3 posTotal = transform.position;
		// Keeps the car's x position between -9.487152 and 9.487152.
		transform.position = new Vector3(Mathf.Clamp(posTotal.x,-9.487152f,9.487152f),posTotal.y,posTotal.z);
		if(SmartAICar2_1.dtt){
			lblHighSpeed.text = "TRUE";
		}
		else{
			lblHighSpeed.text = "FALSE";
		}
		HighSpeed();
		if(ArabaYonLeft)
		{  
			transform.Translate(-2 * Time.deltaTime * 10, 0, 0); 
		}
		if(ArabaYonRight)
		{
			transform.Translate(2 * Time.deltaTime * 10, 0, 0); 
		}
		Distance();

		if(gamma)
		{
			// After a finish or a crash, each frame pulls the camera in by 0.05 and darkens it by
			// 60 per second. The clamp to -76..0 comes before the subtraction, so brightness can
			// go one step below -76.
			CamFollow.distance -= 0.05f;
			Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = Mathf.Clamp(Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness,-76,0);
			Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness -= 30*Time.deltaTime*2;
		}

		// A positive SmartAICar2_1.mesafe shows first place in green, and any other value shows
		// second place in red.
		if(SmartAICar2_1.mesafe > 0){
			Siralama.GetComponent<UILabel>().text = "1st /2";
			Siralama.GetComponent<UILabel>().color = Color.green;
		}
		else{
			Siralama.GetComponent<UILabel>().text = "2nd /2";
			Siralama.GetComponent<UILabel>().color = Color.red;
		}

		// Tilt steering works for control 1 and for 0, an unset key; only the x axis is used.
		if(ControlReader == 1 || ControlReader == 0){
		Vector3 accelerometerVector = Vector3.zero;
		accelerometerVector.x = Input.acceleration.x;
		// The vector is normalised only when its length is above 1, which caps tilt at yonhiz (35)
		// units per second.
		if(accelerometerVector.sqrMagnitude > 1){
			accelerometerVector.Normalize();
		} 

		accelerometerVector *= Time.deltaTime;
		transform.Translate(accelerometerVector * yonhiz);
		}

		EngineSound();
		if(ArabaGaz)
		{
			// Ses rises 0.1 per frame and feeds EngineSound. It is clamped to 1..150 further down.
			Ses +=0.1f;
			yavasla =false;
			// Gas gives the rear wheels 90% of motorTorque and releases their brakes. The front
			// wheels steer up to 10 degrees from the Horizontal axis.
			WheelRL.motorTorque = motorTorque * 0.9f;
			WheelRR.motorTorque = motorTorque*0.9f;
			WheelRR.brakeTorque = 0;
			WheelRL.brakeTorque = 0;
			WheelFL.steerAngle = 10 * Input.GetAxis("Horizontal");
			WheelFR.steerAngle = 10 * Input.GetAxis("Horizontal");
			
		}
		if(ArabaFren)
		{
			Ses -=0.8f;
			WheelRR.brakeTorque = maxBrakeTorque;
			WheelRL.brakeTorque = maxBrakeTorque;
			WheelRR.motorTorque =0; 
			WheelRL.motorTorque =0;
		}
		if (yavasla)//Eğer Gaz Tuşundan elimizi çektiysek ! 
		{       
			transform.Translate(0,0,0*Time.deltaTime);	
			Ses -=0.8f;
			// The coasting brake is a fixed 200, not maxBrakeTorque.
			WheelRR.brakeTorque = 200;
			WheelRL.brakeTorque = 200;
			WheelRR.motorTorque =0; 
			WheelRL.motorTorque =0;
		}
		if (currentSpeed >= maxSpeed)//Eğer ki hız maksimum hızı geçerse maksimum hızda sınırlandırmış oluruz.
		{
			WheelRL.motorTorque =0; 
			WheelRR.motorTorque =0;
		}
		// For example, radius 0.5 and 1000 rpm give 6 × 0.5 × 1000 × 60 / 2500 = 72.
		currentSpeed = 6.0f * WheelRL.radius * WheelRL.rpm * 60 / 2500;
		
		Ses = Mathf.Clamp(Ses,1,150);
		// The Horizontal axis moves the car sideways at 20 units per second in every control mode.
		transform.Translate(Input.GetAxis("Horizontal")*Time.deltaTime*20,0,0);
		// Wheel meshes turn by rpm / 60 × 360 degrees per second, so 60 rpm gives 360.
		WheelFLTrans.Rotate(WheelFL.rpm/60*360*Time.deltaTime,0,0);
		WheelFRTrans.Rotate(WheelFR.rpm/60*360*Time.deltaTime,0,0);
		WheelRLTrans.Rotate(WheelRL.rpm/60*360*Time.deltaTime,0,0);
		WheelRRTrans.Rotate(WheelRR.rpm/60*360*Time.deltaTime,0,0);
	}

	/// <summary>
	/// Finds the first gearRatio entry above Ses and stores its index in gear. For each entry
	/// passed before that, it sets pitch to where Ses lies in that band, plus 0.01. For example,
	/// with {20,50,100} and Ses 60, pitch becomes 3.01, then (60-20)/(50-20)+0.01 ≈ 1.34, and gear
	/// becomes 2. If Ses is above every entry, gear keeps its old value.
	/// </summary>
	private void EngineSound(){

		if(Ses <= 40)
		{
			audio.pitch = Mathf.Clamp(audio.pitch,1,4);
			audio.pitch -= 0.01f;
		}
	

		if(Ses >= maxSpeed)
		{
			audio.pitch =Mathf.Clamp(audio.pitch,1,4);
		}


		for(int i = 0; i < gearRatio.Length; i++)
		{
			if(gearRatio[i] > Ses)
			{
				gear = i;
				break;
			}
		
			float lowerGearMax = 0;
			float lowerGearMin = 0;
		
			if(i == 0)
			{
				lowerGearMin =0;
			}
			else 
			{
				lowerGearMin = gearRatio[i-1];
			}
		
			lowerGearMax = gearRatio[i];
		
			float newPitch = ((Ses - lowerGearMin)/(lowerGearMax - lowerGearMin))+0.01f;
		
			audio.pitch = newPitch;
		}
	}

	/// <summary>
	/// Adds up the seconds spent within 2 of maxSpeed. The whole seconds give a bonus of 10 money
	/// each.
	/// </summary>
	private void HighSpeed(){
		if(currentSpeed >= maxSpeed-2){
			highSpeedTime += Time.deltaTime;
			HighSpeedTInt = (int)highSpeedTime;
		}
	}

	private void Distance(){
		// The remaining distance is the finish z minus the car z, divided by 310 and truncated.
		// For example, 4340 - 0 gives 14, which GameOverGUI shows as 14 - 14 = 0 km covered.
		float distance = FinishLine.transform.position.z/310 - transform.position.z/310;
		DistanceInt = (int)distance;
		// A value of 1 gives Turkish. A value of 2 or 0 gives English. Other values leave the
		// label unchanged.
		if(LanguageReader == 1){
			lblMesafe.text = "Mesafe : " + DistanceInt.ToString() + " Km";
		}
		else if(LanguageReader == 2 || LanguageReader == 0){
			lblMesafe.text = "Distance : " + DistanceInt.ToString() + " Km";
		}
		// For example, a finish z of 4340 and a car z of 1000 give 51.06 + 100, truncated to 151.
		float distanceMoney = FinishLine.transform.position.z/85 + transform.position.z/10;
		DistanceMoneyInt = (int)distanceMoney;
	}

	void GameOverGUI(){
		// Both the finish trigger and a hard crash call this, so the guard adds the earnings only
		// once per race.
		if(GameOverBool) return;
		GameOverBool = true;
		GameOver.SetActive(true);

		int disTotal =14 - DistanceInt; 
		lblDisTotal.text =disTotal.ToString() + " Km";
		lblDisMny.text = DistanceMoneyInt.ToString();

		lblHighSpeedTotal.text = HighSpeedTInt.ToString() + " S";
		lblHighSpeedMny.text = (HighSpeedTInt * 10).ToString();
		// A win needs both the finish trigger and a lead over the AI car, and it adds a bonus of
		// 1000. For example, 151 + 12 s × 10 + 1000 = 1271 is added to Total.
		if(SmartAICar2_1.mesafe > 0 && Finish){
			lblWinTotal.text = "1";
			lblWinMny.text = "1.000";
			int kazanc = (DistanceMoneyInt + (HighSpeedTInt * 10))+1000;
			int total = PlayerPrefs.GetInt("Total");
			int TotalMny = total + kazanc;
			lblKazanc.text = kazanc.ToString();
			PlayerPrefs.SetInt("Total",TotalMny);
			if(LanguageReader == 1){
				lblGameOver.text = "KAZANDIN!";
			}
			else{
				lblGameOver.text = "You Win!";
			}
		}
		else{
			lblWinTotal.text = "0";
			lblWinMny.text = "0";
			int kazanc = DistanceMoneyInt + (HighSpeedTInt * 10);
			int total = PlayerPrefs.GetInt("Total");
			int TotalMny = total + kazanc;
			lblKazanc.text = kazanc.ToString();
			PlayerPrefs.SetInt("Total",TotalMny);
			if(LanguageReader == 1){
				lblGameOver.text = "KAYBETTIN!";
			}
			else{
				lblGameOver.text = "You Lose!";
			}
		}
	}

	void OnTriggerEnter(Collider nesne){

		if(nesne.gameObject.name == "Sinir"){
			// Crossing a boundary trigger spawns the next road piece, "yol66" from the "Road"
			// pool, 572 units further along z at a fixed x and y.
			Vector3 sonrakiYol = new Vector3(0.1779017f,0.1343632f,nesne.gameObject.transform.position.z + 572);
			Transform yol = PoolManager.Pools["Road"].prefabs["yol66"];
			Transform yeniYol = PoolManager.Pools["Road"].Spawn(yol,sonrakiYol,Quaternion.identity);
			yeniYol.position = sonrakiYol;
		}
		if(nesne.gameObject.name == "Finish"){
			Finish = true;
			GameOverGUI();
			GameIconMenu.SetActive(false);
			gamma = true;
			yavasla = true;
			ArabaGaz = false;
		}
	}
	void OnCollisionEnter(Collision nesne){
		if(nesne.gameObject.tag == "SpawnCar"){
			if(currentSpeed >=90){
				// Only hits at 90 or more end the race. They freeze the rigidbody, stop the engine
				// sound and disable the gas button's collider.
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
			else if(currentSpeed >=50 && currentSpeed <= 89){
				LowCrash.Play();
			}
			else if(currentSpeed <=49){
				CarHorn.Play();
			}
		}
	}
}
