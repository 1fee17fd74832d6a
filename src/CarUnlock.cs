/*
 * Shop for cars 2 to 6, keyed by ArabaSecim.Car. Start writes fixed buy and sale prices to
 * PlayerPrefs. Update rereads language, ownership flags and the saved Total every frame, then sets
 * the lock, buy, sale, select and colour-menu objects and the price label for the current car. A
 * buy press checks the Total against the price and passes the remaining balance to the popup, or
 * flashes the total label red when money is short; a sale press opens the popup in sale mode.
 */
using UnityEngine;
using System.Collections;

public class CarUnlock : MonoBehaviour {

    public GameObject lockicon;
    public GameObject saleicon;
    public GameObject buyicon;
    public GameObject btnSelect;
    public GameObject ArabaSecimMenu;
    public GameObject ColorMenus;
    public GameObject PopupMenu;
    public GameObject yes, no;
    public UILabel lblBuy, lblSale, lblTotal;
    public int TotalReader;
    public int LanguageReader;
    /// <summary>
    /// Car N Buy flags: 0 means not owned and 1 owned; any other value matches no branch in Update,
    /// so the objects keep their last state.
    /// </summary>
    private int Car2BuyReader;
    private int Car3BuyReader;
    private int Car4BuyReader;
    private int Car5BuyReader;
    private int Car6BuyReader;

    private int Onay;

	// Use this for initialization
    void Awake()
    {
        // One handler for all four buttons; it acts only on objects named btnBuy or sale, and
        // ignores any other name.
        UIEventListener.Get(buyicon).onClick = buton;
        UIEventListener.Get(saleicon).onClick = buton;
        UIEventListener.Get(yes).onClick = buton;
        UIEventListener.Get(no).onClick = buton;

    }

    private void buton(GameObject btn)
    {
        if (btn.gameObject.name == "btnBuy")
        {

            int Total = PlayerPrefs.GetInt("Total");
            int Car = ArabaSecim.Car;
            // Price comes from key Car{N}Price, which Start writes for cars 2 to 6: car 3 with
            // Total 25000 gives 25000 − 20000 = 5000.
            int Price = PlayerPrefs.GetInt("Car" + Car.ToString() + "Price");
            int NewTotal = Total - Price;
            // The Total is not written here; the balance goes to the popup, and nothing is charged
            // until something else saves it.
            if (NewTotal >= 0)
            {
                ArabaSecimMenu.SetActive(false);
                ColorMenus.SetActive(false);
                Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = -76f;
                PopupMenu.SetActive(true);
                // SendMessage calls a method named Onay on components of the popup's GameObject,
                // with the balance as its argument.
                PopupMenu.GetComponent<popup>().SendMessage("Onay", NewTotal);
            }
            else if (NewTotal < 0)
            {
                // Not enough money: the total label turns red for one second.
                StartCoroutine(Renk());
            }
        }

        if (btn.gameObject.name == "sale")
        {
            // The sale path hides the colour menus by setting alpha to 0, whereas the buy path
            // deactivates them.
            ColorMenus.GetComponent<UIPanel>().alpha = 0f;
            ArabaSecimMenu.SetActive(false);
            Camera.main.GetComponent<CC_BrightnessContrastGamma>().brightness = -76f;
            PopupMenu.SetActive(true);
            PopupMenu.GetComponent<popup>().SendMessage("Sale");
        }
    }

	void Start () {
        // Prices are rewritten on every Start, so the stored values match these constants after it
        // runs.
        PlayerPrefs.SetInt("Car2Price", 15000);
        PlayerPrefs.SetInt("Car3Price", 20000);
        PlayerPrefs.SetInt("Car4Price", 30000);
        PlayerPrefs.SetInt("Car5Price", 60000);
        PlayerPrefs.SetInt("Car6Price", 200000);

        PlayerPrefs.SetInt("Car2Sale", 3000);
        PlayerPrefs.SetInt("Car3Sale", 4000);
        PlayerPrefs.SetInt("Car4Sale", 5000);
        PlayerPrefs.SetInt("Car5Sale", 15000);
        PlayerPrefs.SetInt("Car6Sale", 70000);
	}
	
	// Update is called once per frame
	void Update () {

        // Everything is read each frame, so labels and icons follow PlayerPrefs changes without
        // any notification.
        LanguageReader = PlayerPrefs.GetInt("language");

        Car2BuyReader = PlayerPrefs.GetInt("Car2Buy");
        Car3BuyReader = PlayerPrefs.GetInt("Car3Buy");
        Car4BuyReader = PlayerPrefs.GetInt("Car4Buy");
        Car5BuyReader = PlayerPrefs.GetInt("Car5Buy");
        Car6BuyReader = PlayerPrefs.GetInt("Car6Buy");
        TotalReader = PlayerPrefs.GetInt("Total");

        // Language 1 gives the Toplam label, 0 or 2 the Total label, and any other value leaves
        // the text as it is.
        if (LanguageReader == 1)
        {
            lblTotal.text = "Toplam: " + TotalReader.ToString() + " $";

        }
        else if (LanguageReader == 2 || LanguageReader == 0)
        {
            lblTotal.text = "Total: " + TotalReader.ToString() + " $";
        }

        #region Araba1 KontrolÜ
        // Car 1 needs no flag: select is shown, buy and sale are hidden, and the price label reads
        // 0.
        if (ArabaSecim.Car == 1)
        {
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            saleicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = "0";


        }
        #endregion
        #region Araba2 Kontrolü
        // Every car block follows one pattern: not owned shows lock and buy with the Price, owned
        // shows sale and select with the Sale value. Only the block matching ArabaSecim.Car
        // applies, and for a car outside 1..6 nothing changes.
        if (ArabaSecim.Car == 2 && Car2BuyReader == 0)
        {
            lockicon.SetActive(true);
            buyicon.SetActive(true);
            saleicon.SetActive(false);
            btnSelect.SetActive(false);
            ColorMenus.SetActive(false);
            lblBuy.text = PlayerPrefs.GetInt("Car2Price").ToString();
        }
        else if (ArabaSecim.Car == 2 && Car2BuyReader == 1)
        {
            saleicon.SetActive(true);
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = PlayerPrefs.GetInt("Car2Sale").ToString();
        }
        #endregion
        #region Araba3 Kontrolü
        if (ArabaSecim.Car == 3 && Car3BuyReader == 0)
        {

            lockicon.SetActive(true);
            buyicon.SetActive(true);
            saleicon.SetActive(false);
            btnSelect.SetActive(false);
            ColorMenus.SetActive(false);
            lblBuy.text = PlayerPrefs.GetInt("Car3Price").ToString();

        }
        else if (ArabaSecim.Car == 3 && Car3BuyReader == 1)
        {
            saleicon.SetActive(true);
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = PlayerPrefs.GetInt("Car3Sale").ToString();
        }
        #endregion
        #region Araba4 Kontrolü
        if (ArabaSecim.Car == 4 && Car4BuyReader == 0)
        {
            lockicon.SetActive(true);
            buyicon.SetActive(true);
            saleicon.SetActive(false);
            btnSelect.SetActive(false);
            ColorMenus.SetActive(false);
            lblBuy.text = PlayerPrefs.GetInt("Car4Price").ToString();
        }
        else if (ArabaSecim.Car == 4 && Car4BuyReader == 1)
        {
            saleicon.SetActive(true);
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = PlayerPrefs.GetInt("Car4Sale").ToString();
        }
        #endregion
        #region Araba5 Kontrolü
        if (ArabaSecim.Car == 5 && Car5BuyReader == 0)
        {
            lockicon.SetActive(true);
            buyicon.SetActive(true);
            saleicon.SetActive(false);
            btnSelect.SetActive(false);
            ColorMenus.SetActive(false);
            lblBuy.text = PlayerPrefs.GetInt("Car5Price").ToString();
        }
        else if (ArabaSecim.Car == 5 && Car5BuyReader == 1)
        {
            saleicon.SetActive(true);
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = PlayerPrefs.GetInt("Car5Sale").ToString();
        }
        #endregion
        #region Araba6 Kontrolü
        if (ArabaSecim.Car == 6 && Car6BuyReader == 0)
        {
            lockicon.SetActive(true);
            buyicon.SetActive(true);
            saleicon.SetActive(false);
            btnSelect.SetActive(false);
            ColorMenus.SetActive(false);
            lblBuy.text = PlayerPrefs.GetInt("Car6Price").ToString();
        }
        else if (ArabaSecim.Car == 6 && Car6BuyReader == 1)
        {
            saleicon.SetActive(true);
            btnSelect.SetActive(true);
            lockicon.SetActive(false);
            buyicon.SetActive(false);
            ColorMenus.SetActive(true);
            lblBuy.text = PlayerPrefs.GetInt("Car6Sale").ToString();
        }
        #endregion
    }
    /// <summary>
    /// Coroutine: red for one second, then the total label takes whatever colour lblBuy has at that
    /// moment.
    /// </summary>
    IEnumerator Renk()
    {
 
            lblTotal.color = Color.red;
 
        yield return new WaitForSeconds(1);
                lblTotal.color = new Color(218, 126, 7, 255);
                lblTotal.color = lblBuy.color;
            
        }
    }
