/*
 * Shows and rewards faction standing. Each frame, Update counts down PlayerData.Player.Timer and
 * reveals the reward button once the timer drops below zero. It also clamps the three reputations
 * to 0..100, redraws texts, sliders and the faction emblem through upload, and prints the
 * remaining time as minutes and seconds. getReward pays out according to the leading faction and
 * restarts the timer at 600 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class fractionController : MonoBehaviour {


    public Text myFractionT;
    public Text ncr;
    public Text bos;
    public Text rey;
    public Text timerT;

    public GameObject button;

    /// <summary>
    /// objFraction and each slider array need at least three entries, because upload and
    /// myFractionObj index 0 to 2 directly.
    /// </summary>
    public GameObject[] objFraction;
    public Slider[] ncrSlider;
    public Slider[] bosSlider;
    public Slider[] reySlider;


	// Use this for initialization
	void Start () {
        upload();
	}


    /// <summary>
    /// Ties go to ncr first: ncr wins when it is not below either other. bos must beat ncr strictly
    /// and at least match rey, and rey must beat both strictly. Example: ncr 10, bos 10, rey 5
    /// gives "НКР"; ncr 5, bos 20, rey 20 gives "Братство стали".
    /// </summary>
    private string myFraction()
    {
        if(PlayerData.Player.ncr>= PlayerData.Player.bos && PlayerData.Player.ncr >= PlayerData.Player.rey)
        {
            return "НКР";
        }

        if (PlayerData.Player.bos > PlayerData.Player.ncr && PlayerData.Player.bos >= PlayerData.Player.rey)
        {
            return "Братство стали";
        }

        if (PlayerData.Player.rey > PlayerData.Player.ncr && PlayerData.Player.rey > PlayerData.Player.bos)
        {
            return "Рейдеры";
        }

        return "НКР";
    }

    /// <summary>
    /// Uses the same tests as myFraction, and those tests exclude each other, so exactly one of the
    /// first three objects ends up active.
    /// </summary>
    private void myFractionObj()
    {

        for (int i = 0; i < 3; i++)
        {
            objFraction[i].SetActive(false);
        }


        if (PlayerData.Player.ncr >= PlayerData.Player.bos && PlayerData.Player.ncr >= PlayerData.Player.rey)
        {
            objFraction[0].SetActive(true);
        }

        if (PlayerData.Player.bos > PlayerData.Player.ncr && PlayerData.Player.bos >= PlayerData.Player.rey)
        {
            objFraction[1].SetActive(true);
        }

        if (PlayerData.Player.rey > PlayerData.Player.ncr && PlayerData.Player.rey > PlayerData.Player.bos)
        {
            objFraction[2].SetActive(true);
        }
    }

    void Update()
    {
        // Counting stops once Timer turns negative, leaving it just below zero until getReward
        // resets it.
        if (PlayerData.Player.Timer >= 0)
        {
            PlayerData.Player.Timer -= Time.deltaTime;
        }

        if (PlayerData.Player.Timer < 0)
        {
            button.SetActive(true);
        }

        clampAndUpload();

        // Seconds below 10 get a leading zero. For example, Timer 125.4 shows "2:05" and Timer 600
        // shows "10:00".
        if (PlayerData.Player.Timer % 60 >= 10)
        {
            timerT.text = "Осталось до награды: " + (int)(PlayerData.Player.Timer / 60) + ":" + (int)(PlayerData.Player.Timer % 60);
        }
        else
        {
            timerT.text = "Осталось до награды: " + (int)(PlayerData.Player.Timer / 60) + ":0" + (int)(PlayerData.Player.Timer% 60);
        }
    }
    /// <summary>
    /// Runs every frame before upload, so values pushed out of range by fraction events are
    /// corrected within a frame.
    /// </summary>
    private void clampAndUpload()
    {
        if (PlayerData.Player.ncr < 0)
        {
            PlayerData.Player.ncr = 0;
        }

        if (PlayerData.Player.bos < 0)
        {
            PlayerData.Player.bos = 0;
        }

        if (PlayerData.Player.rey < 0)
        {
            PlayerData.Player.rey = 0;
        }

        if (PlayerData.Player.ncr > 100)
        {
            PlayerData.Player.ncr = 100;
        }

        if (PlayerData.Player.bos > 100)
        {
            PlayerData.Player.bos = 100;
        }

        if (PlayerData.Player.rey > 100)
        {
            PlayerData.Player.rey = 100;
        }


        upload();
    }

    public void upload()
    {
        myFractionT.text = "Моя фракция: " + myFraction();
        ncr.text = "НКР: " + PlayerData.Player.ncr;
        bos.text = "Братство: " + PlayerData.Player.bos;
        rey.text = "Рейдеры: " + PlayerData.Player.rey;

        ncrSlider[0].value = PlayerData.Player.ncr;
        ncrSlider[1].value = PlayerData.Player.ncr;
        ncrSlider[2].value = PlayerData.Player.ncr;

        bosSlider[0].value = PlayerData.Player.bos;
        bosSlider[1].value = PlayerData.Player.bos;
        bosSlider[2].value = PlayerData.Player.bos;

        reySlider[0].value = PlayerData.Player.rey;
        reySlider[1].value = PlayerData.Player.rey;
        reySlider[2].value = PlayerData.Player.rey;




        myFractionObj();
    }


    /// <summary>
    /// Rewards depend on the leading faction and stack, because a reputation of 80 or more also
    /// passes the 30 check. Example: ncr leading at 85 gives 200 cups, 400 ammo and 2 water.
    /// Raiders at 80 or more get 300 + 200 cups plus 4 beer.
    /// </summary>
    public void getReward()
    {
        if (myFraction() == "НКР")
        {
            PlayerData.Player.cups += 200;
            if (PlayerData.Player.ncr >= 80)
            {
                PlayerData.Player.ammo += 400;
            }

            if (PlayerData.Player.ncr >= 30)
            {
                PlayerData.Player.water += 2;
            }
        }

        if (myFraction() == "Братство стали")
        {
            PlayerData.Player.cups += 50;
            if (PlayerData.Player.bos >= 80)
            {
                PlayerData.Player.canned += 3;
            }

            if (PlayerData.Player.bos >= 30)
            {
                PlayerData.Player.cola += 3;
            }
        }

        if (myFraction() == "Рейдеры")
        {
            PlayerData.Player.cups += 300;
            if (PlayerData.Player.rey >= 80)
            {
                PlayerData.Player.cups += 200;
            }

            if (PlayerData.Player.rey >= 30)
            {
                PlayerData.Player.beer += 4;
            }
        }

        PlayerData.Player.Timer = 600;
        button.SetActive(false);
    }

}
