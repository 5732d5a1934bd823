/*
 * Runs the consumables shop for six items: canned, meat, water, med, cola and beer. Prices are
 * rolled in Start through uploadPrice, and again whenever uploadPrice is called. Charisma lowers
 * every price except meat, and the buy and sell labels show the result. Each buy spends caps for
 * one unit, and each sell returns half the price for one unit. Update copies the carried counts
 * into CountLabels every frame. Success and failure play clips through this GameObject's
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopRashodniki : MonoBehaviour
{
    public AudioClip SuccessClip, FailClip;
    /// <summary>
    /// buy, cell and CountLabels share one item order: 0 canned, 1 meat, 2 water, 3 med, 4 cola, 5
    /// beer. Each array needs six entries.
    /// </summary>
    public Text[] buy, cell;
    public Text[] CountLabels;

    /// <summary>
    /// These are the current unit prices, and only uploadPrice sets them. A sell pays half of
    /// these.
    /// </summary>
    private int pCanned;
    private int pMeat;
    private int pWater;
    private int pMed;
    private int pCola;
    private int pBeer;

    void Start()
    {
        uploadPrice();
    }

    private void Update()
    {
        CountLabels[0].text = "x" + PlayerData.Player.canned;
        CountLabels[1].text = "x" + PlayerData.Player.meat;
        CountLabels[2].text = "x" + PlayerData.Player.water;
        CountLabels[3].text = "x" + PlayerData.Player.med;
        CountLabels[4].text = "x" + PlayerData.Player.cola;
        CountLabels[5].text = "x" + PlayerData.Player.beer;
    }

    public void uploadPrice()
    {
        // Each price comes from r, whose upper bound is exclusive. With Charisma 5, canned ranges
        // from 45 to 54 and med from 165 to 224, because med and cola drop three caps per Charisma
        // point.
        pCanned = r(50 - PlayerData.Player.Charisma, 60 - PlayerData.Player.Charisma);
        pMeat = r(17, 25);
        pWater = r(50 - PlayerData.Player.Charisma, 70 - PlayerData.Player.Charisma);
        pMed = r(180 - PlayerData.Player.Charisma * 3, 240 - PlayerData.Player.Charisma * 3);
        pCola = r(150 - PlayerData.Player.Charisma * 3, 180 - PlayerData.Player.Charisma * 3);
        pBeer = r(60 - PlayerData.Player.Charisma, 70 - PlayerData.Player.Charisma);
        buy[0].text = "Купить(" + pCanned + ")Buy";
        buy[1].text = "Купить(" + pMeat + ")Buy";
        buy[2].text = "Купить(" + pWater + ")Buy";
        buy[3].text = "Купить(" + pMed + ")Buy";
        buy[4].text = "Купить(" + pCola + ")Buy";
        buy[5].text = "Купить(" + pBeer + ")Buy";
        // Sell prices use integer division, so a meat price of 17 sells for 8.
        cell[0].text = "Продать(" + pCanned / 2 + ")Sell";
        cell[1].text = "Продать(" + pMeat / 2 + ")Sell";
        cell[2].text = "Продать(" + pWater / 2 + ")Sell";
        cell[3].text = "Продать(" + pMed / 2 + ")Sell";
        cell[4].text = "Продать(" + pCola/ 2 + ")Sell";
        cell[5].text = "Продать(" + pBeer / 2 + ")Sell";
    }

    //КОНсЕрвы
    public void buyCanned()
    {
        // The check uses the price fixed at the last uploadPrice, which is the one the label
        // shows.
        if (PlayerData.Player.cups >= pCanned)
        {
            PlayerData.Player.cups -= pCanned;
            PlayerData.Player.canned += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellCanned()
    {
        // Selling needs at least one unit on hand, so this method never takes a count below zero.
        if (PlayerData.Player.canned >= 1)
        {
            PlayerData.Player.cups += pCanned / 2;
            PlayerData.Player.canned -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    //МЯСО
    public void buyMeat()
    {
        if (PlayerData.Player.cups >= pMeat)
        {
            PlayerData.Player.cups -= pMeat;
            PlayerData.Player.meat += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellMeat()
    {
        if (PlayerData.Player.meat >= 1)
        {
            PlayerData.Player.cups += pMeat / 2;
            PlayerData.Player.meat -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    //Вода
    public void buyWater()
    {
        if (PlayerData.Player.cups >= pWater)
        {
            PlayerData.Player.cups -= pWater;
            PlayerData.Player.water += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellWater()
    {
        if (PlayerData.Player.water >= 1)
        {
            PlayerData.Player.cups += pWater / 2;
            PlayerData.Player.water -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    //Медицина
    public void buyMed()
    {
        if (PlayerData.Player.cups >= pMed)
        {
            PlayerData.Player.cups -= pMed;
            PlayerData.Player.med += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellMed()
    {
        if (PlayerData.Player.med >= 1)
        {
            PlayerData.Player.cups += pMed / 2;
            PlayerData.Player.med -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    //Кола
    public void buyCola()
    {
        if (PlayerData.Player.cups >= pCola)
        {
            PlayerData.Player.cups -= pCola;
            PlayerData.Player.cola += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellCola()
    {
        if (PlayerData.Player.cola >= 1)
        {
            PlayerData.Player.cups += pCola / 2;
            PlayerData.Player.cola -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    //Пиво
    public void buyBeer()
    {
        if (PlayerData.Player.cups >= pBeer)
        {
            PlayerData.Player.cups -= pBeer;
            PlayerData.Player.beer += 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    public void cellBeer()
    {
        if (PlayerData.Player.beer >= 1)
        {
            PlayerData.Player.cups += pBeer / 2;
            PlayerData.Player.beer -= 1;
            playSuccess();
        }
        else
        {
            playFail();
        }
    }

    /// <summary>
    /// Both sound helpers swap the clip on one shared AudioSource, so a new sound replaces whatever
    /// was playing.
    /// </summary>
    void playSuccess()
    {
        gameObject.GetComponent<AudioSource>().clip = SuccessClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    void playFail()
    {
        gameObject.GetComponent<AudioSource>().clip = FailClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Random.Range with ints excludes b. Max then keeps any roll of zero or below at 1. For
    /// example, a=-3 and b=2 can roll -3, which becomes 1.
    /// </summary>
    private int r(int a, int b)
    {
        return System.Math.Max(1, UnityEngine.Random.Range(a, b));
    }
}
