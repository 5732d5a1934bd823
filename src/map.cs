/*
 * Drives the travel map. Start fills in the current location label, shows the map version for the
 * selected language and dims the current location's button. Each changeN button checks a level
 * requirement and that the target differs from the current location, then opens the confirmation
 * dialog and records SelectedLocation. changeLocation moves only when hunger and thirst are full,
 * spends a random amount of both, and asks locationController to swap the scene objects. Failed
 * checks play the refusal sound from the sibling sounds component.
 */
using UnityEngine;
using UnityEngine.UI;

public class map : MonoBehaviour {
    public GameObject mapRUS;
    public GameObject mapENG;

    public Text locationText1;

    public Text HungerNotice;
    public Text YesText;
    public Text NoText;

    public GameObject yesno;
    public Text yesnoText;

    public GameObject[] objects;
    public GameObject[] objectsENG;

    /// <summary>
    /// Set by the changeN buttons and read by changeLocation; it keeps the value from the last
    /// button that passed its checks.
    /// </summary>
    public int SelectedLocation;

    int i;

    /// <summary>
    /// Entry order matches the indices that the changeN methods assign to SelectedLocation.
    /// </summary>
    string[] locArray = {"Развалины","Торговый центр","Завод",
                         "Музей","Аэропорт","Военный городок",
                         "Лес"};

    string[] locArrayENG = {"Ruin", "Shopping center", "Factory",
                                "Museum", "Airport", "Military base",
                                "Forest"};

	// Use this for initialization
	void Start () {

	    // Russian labels stay as set in the scene; only English overwrites the texts.
	    if(PlayerData.lang=="rus")
	    {
	        locationText1.text = locArray[PlayerData.Player.Location];
            mapRUS.SetActive(true);
	    }

	    if (PlayerData.lang == "eng")
	    {
	        locationText1.text = locArrayENG[PlayerData.Player.Location];
            HungerNotice.text = "To move, your hunger and thirst should be equal to 100";
            YesText.text = "Yes";
	        NoText.text = "No";
            mapENG.SetActive(true);
        }



	    // Every button is reset to full opacity first, so a previously dimmed one does not stay
	    // dimmed when changeLocation re-runs Start.
	    for (i = 0; i < objects.Length; i++)
	    {
	        objects[i].GetComponent<Image>().color = new Color32(162,255,255,255);
        }

        // Alpha 120 of 255 dims the current location's button.
        objects[PlayerData.Player.Location].GetComponent<Image>().color = new Color32(162, 255, 255, 120);

        if (PlayerData.lang == "eng")
        {
            for (i = 0; i < objects.Length; i++)
            {
                objectsENG[i].GetComponent<Image>().color = new Color32(162, 255, 255, 255);
            }

            objectsENG[PlayerData.Player.Location].GetComponent<Image>().color = new Color32(162, 255, 255, 120);
        }

    }

    /// <summary>
    /// Level thresholds rise across the buttons: 1, 2, 3, 4, 6, 8 and 10 for change0 to change6.
    /// </summary>
    public void change0()
    {
        if (PlayerData.Player.lvl >= 1 && PlayerData.Player.Location!=0)
        {
            // Deactivating before activating makes the dialog's components run their disable and
            // enable callbacks again, even when it is already open.
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Развалины?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Ruin?";
            }

            SelectedLocation = 0;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change1()
    {
        if (PlayerData.Player.lvl >= 2 && PlayerData.Player.Location != 1)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);
            if (PlayerData.lang == "rus")
            {

                yesnoText.text = "Переместиться в Торговый центр?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Shopping center?";
            }

            SelectedLocation = 1;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change2()
    {
        if (PlayerData.Player.lvl >= 3 && PlayerData.Player.Location != 2)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Завод?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Factory?";
            }

            SelectedLocation = 2;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change3()
    {
        if (PlayerData.Player.lvl >= 4 && PlayerData.Player.Location != 3)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Музей?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Museum?";
            }

            SelectedLocation = 3;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change4()
    {
        if (PlayerData.Player.lvl >= 6 && PlayerData.Player.Location != 4)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Аэропорт?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Airport?";
            }

            SelectedLocation = 4;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change5()
    {
        if (PlayerData.Player.lvl >= 8 && PlayerData.Player.Location != 5)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Военный городок?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to Military base?";
            }

            SelectedLocation = 5;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }




    public void change6()
    {
        if (PlayerData.Player.lvl >= 10 && PlayerData.Player.Location != 6)
        {
            yesno.SetActive(false);
            yesno.SetActive(true);

            if (PlayerData.lang == "rus")
            {
                yesnoText.text = "Переместиться в Лес?";
            }

            if (PlayerData.lang == "eng")
            {
                yesnoText.text = "Move to the Forest?";
            }

            SelectedLocation = 6;
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }



    /// <summary>
    /// Integer Random.Range excludes the upper bound, so each move costs 45 to 70 hunger and 40 to
    /// 70 thirst.
    /// </summary>
    private void minus()
    {
        PlayerData.Player.hung -= Random.Range(45, 71);
        PlayerData.Player.thirst -= Random.Range(40, 71);
    }



    public void changeLocation()
    {
        // Travel requires both values at exactly 100, the maximum that inventory clamps them to.
        if (PlayerData.Player.hung == 100 && PlayerData.Player.thirst == 100)
        {
            // Location is set before Start runs again, so the label and dimmed button reflect the
            // new location.
            PlayerData.Player.Location = SelectedLocation;
            Start();
            yesno.SetActive(false);

            // The cost is applied after the move, so the next trip needs hunger and thirst
            // restored to 100 first.
            minus();

            // The sibling locationController swaps the active location object to the new index.
            GetComponent<locationController>().changeLoc();
            GetComponent<sounds>().knock();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }
    }

    /// <summary>
    /// Cancels the dialog and leaves SelectedLocation unchanged.
    /// </summary>
    public void close()
    {
        yesno.SetActive(false);
        GetComponent<sounds>().knock();
    }
}
