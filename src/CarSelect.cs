/*
 * Previews one of two cars: Next and Previous step Car, and Update clamps it to 1..2 and shows
 * only the matching car object.
 */
using UnityEngine;

public class CarSelect : MonoBehaviour {

    public int Car = 1;
    public GameObject previous;
    public GameObject next;
    public GameObject SelectCar;
    public GameObject Car1;
    public GameObject Car2;

    void Awake()
    {

        UIEventListener.Get(previous).onClick = buton;
        UIEventListener.Get(next).onClick = buton;
        UIEventListener.Get(SelectCar).onClick = buton;

    }
    /// <summary>
    /// Dispatches on the pressed object's name; the select button only prints.
    /// </summary>
    void buton(GameObject btn)
    {
        if (btn.gameObject.name == "Next")
        {
            Car++;
            print(Car.ToString());
        }
        if (btn.gameObject.name == "Previous")
        {
            Car--;

            print(Car.ToString());
        }
        if (btn.gameObject.name == "select")
        {

            print("deneme");
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Clamping each frame means a press past either end has no visible effect: Car 3 becomes 2
        // on the next frame.
        Car = Mathf.Clamp(Car, 1, 2);

        if (Car == 1)
        {
            Car1.gameObject.SetActive(true);
            Car2.gameObject.SetActive(false);
        }
        if (Car == 2)
        {
            Car2.gameObject.SetActive(true);
            Car1.gameObject.SetActive(false);
        }
        
	}
}
