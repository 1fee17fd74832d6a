/*
 * Drives the player's car against AICar: gas and brake buttons and the keyboard set static flags
 * and carSpeed, which Update turns into forward motion each frame. It also ranks the car, moves
 * the road piece on boundary triggers and ends the race on a fast hit.
 */
using UnityEngine;
using System.Collections;

public class Deneme : MonoBehaviour {
		
	
	public static float carSpeed=10;

    public static bool yavasla;
    public static bool yavaslaFrenBtn;
    public GameObject yol,GameOver;
    public GameObject gazButton,frenButton;
    public GameObject ates;
    public static bool ArabaGaz=false;
	public static bool ArabaFren;
    public Transform AICar;
    public static float mesafe;
	public UILabel Siralama;
	public GameObject SparkP;

	void Awake() {
		
		UIEventListener.Get(gazButton).onPress = buton;
		UIEventListener.Get(frenButton).onPress = frenBtn;

	}
	/// <summary>
	/// Pressing gas sets ArabaGaz; releasing it starts coasting through yavasla.
	/// </summary>
	public void buton(GameObject go,bool isDown){
		if(go.gameObject.name=="gaz"){
			ArabaGaz=isDown;
			if(!isDown){
			yavasla=true;
			}
		}
	}
	public void frenBtn(GameObject go,bool isPress){
		if(go.gameObject.name=="fren"){
			ArabaFren=isPress;
            if (!isPress)
            {
                yavaslaFrenBtn = false;
            }
	    }
	}

	void Start () {
	    // Statics outlive a scene reload, so the speed and the input flags start over with each race.
	    carSpeed = 10;
	    yavasla = yavaslaFrenBtn = ArabaGaz = ArabaFren = false;
	}
	
	void Update () {
		// Reads mesafe from the previous frame, since it is recomputed just below; a positive
		// value means the car is ahead of AICar.
		if(mesafe>0){
			Siralama.GetComponent<UILabel>().text="1st /2";
		}
		else{
			Siralama.GetComponent<UILabel>().text="2nd /2";
		}

       
		mesafe= transform.position.z - AICar.transform.position.z;
        
      
		if(ArabaFren){
			yavaslaFrenBtn=true;
		}
        if(ArabaGaz){
			// Speed grows 0.3 per frame, not per second, so from 10 it reaches the 100 cap after
			// 300 frames, 5 s at 60 fps.
			carSpeed+=0.3f;
            transform.Translate(new Vector3(0, 0, (1 * Time.deltaTime * carSpeed / 2f)));
			yavasla=false;
		}
        // Pitch is speed/50 held within 0.5..1.5, so a speed of 50 gives 1.0 and the 100 cap gives 1.5.
        audio.pitch = carSpeed / 50;
        audio.pitch = Mathf.Clamp(audio.pitch, 0.5f, 1.5f);
        // Speed is held within 0..100 before the coast and brake steps below, and they stop at 0.
        carSpeed = Mathf.Clamp(carSpeed, 0, 100);
        // Coasting loses 0.3 per frame and still moves at speed/2; braking loses 1 per frame and
        // moves at speed/5, and both stop at 0.
        if (yavasla)
        {
            carSpeed = Mathf.Clamp(carSpeed - 0.3f, 0, 100);
            transform.Translate(0, 0, (1 * Time.deltaTime * carSpeed / 2.0f));
        }
        if (yavaslaFrenBtn)
        {
            carSpeed = Mathf.Clamp(carSpeed - 1, 0, 100);
            transform.Translate(0, 0, (Time.deltaTime * carSpeed / 5));
        }
       

        
        
        //Klavye ile Gitmek
        if (Input.GetKey(KeyCode.W))
        {
            yavasla = false;
            carSpeed += 0.3f;
           
        }
        if (Input.GetKeyUp(KeyCode.W))
        {
            yavasla = true;
        }
     
        
        //Klavye ***
        transform.Translate(Input.GetAxis("Horizontal") * Time.deltaTime * 15, 0, Input.GetAxis("Vertical") * Time.deltaTime * carSpeed / 2);
        
        // Accelerometer steering shifts the car sideways by 1.1 times acceleration.x each frame,
        // not scaled by frame time.
        transform.Translate(Input.acceleration.x *1.1f, 0f, 0f);
        
	}
	void OnTriggerEnter(Collider nesne){
		if(nesne.gameObject.tag == "Sinir"){
			// Moves the road piece yol to 2 units before the boundary's z, at fixed x and y.
			Vector3 sonrakiYol= new Vector3(0.1779017f,0.1343632f,nesne.gameObject.transform.position.z-2f);
				yol.transform.position=sonrakiYol;
		}
	}
    void OnCollisionEnter(Collision nesne)
    {
        // Only a hit at over 99, in effect the capped speed, ends the race: a fire effect for 13
        // s, coasting, gas disabled and GameOver shown.
        if (nesne.gameObject.tag == "SpawnCar" && carSpeed>99)
        {
            GameObject tempsmokeTrails = Instantiate(ates, SparkP.transform.position, Quaternion.identity) as GameObject;
            Destroy(tempsmokeTrails.gameObject, 13f);
            yavasla = true;
            ArabaGaz = false;
            
            gazButton.GetComponent<BoxCollider>().enabled = false;
            GameOver.SetActive(true);
            Camera.main.GetComponent<CC_RadialBlur>().amount = 0.27f*Time.deltaTime/0.09f;
        }

    }
    IEnumerator Rotation()
    {
        yield return new WaitForSeconds(0.1f);
        Quaternion target = Quaternion.Euler(0, 0, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 10f);
    }


}
