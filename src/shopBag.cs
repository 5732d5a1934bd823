/*
 * Sells four bags in rising order. Each buy method needs enough caps, a minimum level and a
 * current slot count below the new bag's. It trades the old bag in for a quarter of its price and
 * updates the shared PlayerData.myBag. checkBag then shows the bag's sprite and marks the price
 * labels of bags that would no longer be an upgrade as not for sale.
 */
using UnityEngine;

public class shopBag : MonoBehaviour
{
    public Sprite[] BagSprites;
    public UnityEngine.UI.Text[] PriceTexts;
    public GameObject bagObj;
    void Start() { checkBag(); }

    void checkBag()
    {
        
        // The buy methods set num to 1–4, so BagSprites must hold a sprite at every index num can
        // take.
        bagObj.GetComponent<SpriteRenderer>().sprite = BagSprites[PlayerData.myBag.num];

        //Если куплен последний доступный слот, то другие слоты не доступны для покупки.
        if (PlayerData.myBag.slots == 15)
        {
            // With 15 slots all four labels are marked, with 12 the first three, with 8 the
            // first two and with 5 the first.
            PriceTexts[0].text = "Нет в продаже";
            PriceTexts[1].text = "Нет в продаже";
            PriceTexts[2].text = "Нет в продаже";
            PriceTexts[3].text = "Нет в продаже";
        }

        // Only the slot counts 15, 12, 8 and 5 mark labels, and labels are never changed back, so
        // text set earlier stays.
        if (PlayerData.myBag.slots == 12)
        {
            PriceTexts[0].text = "Нет в продаже";
            PriceTexts[1].text = "Нет в продаже";
            PriceTexts[2].text = "Нет в продаже";
        }

        if (PlayerData.myBag.slots == 8)
        {
            PriceTexts[0].text = "Нет в продаже";
            PriceTexts[1].text = "Нет в продаже";
        }

        if (PlayerData.myBag.slots == 5)
        {
            PriceTexts[0].text = "Нет в продаже";
        }

    }

    public void BuyLeatherBag()
    {
        // The slots test allows only upgrades. With 5 or more slots this purchase is refused, with
        // the no-money sound.
        if (PlayerData.Player.cups >= 2500 && PlayerData.Player.lvl > 2 && PlayerData.myBag.slots < 5)
        {

            // The trade-in is added before the price is taken, but the caps check above uses the
            // full price. From the school bag to the military bag: +3500 / 4 = 875, then −5000, a
            // net cost of 4125, yet 5000 caps are needed to start.
            PlayerData.Player.cups += PlayerData.myBag.price / 4; //вернуть крышки за предыдущую сумку
            PlayerData.Player.cups -= 2500;
            PlayerData.myBag.name = "Кожанная сумка";
            PlayerData.myBag.slots = 5;
            PlayerData.myBag.price = 2500;
            PlayerData.myBag.num = 1;
            // checkBag runs after num and slots change, so the sprite and labels match the new
            // bag.
            checkBag();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void BuySchoolBag()
    {
        if (PlayerData.Player.cups >= 3500 && PlayerData.Player.lvl > 3 && PlayerData.myBag.slots < 8)
        {
            PlayerData.Player.cups += PlayerData.myBag.price / 4; //вернуть крышки за предыдущую сумку
            PlayerData.Player.cups -= 3500;
            PlayerData.myBag.name = "Школьный портфель";
            PlayerData.myBag.slots = 8;
            PlayerData.myBag.price = 3500;
            PlayerData.myBag.num = 2;
            checkBag();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void BuyMilitaryBag()
    {
        if (PlayerData.Player.cups >= 5000 && PlayerData.Player.lvl > 4 && PlayerData.myBag.slots < 12)
        {
            PlayerData.Player.cups += PlayerData.myBag.price / 4; //вернуть крышки за предыдущую сумку
            PlayerData.Player.cups -= 5000;
            PlayerData.myBag.name = "Военный рюкзак";
            PlayerData.myBag.slots = 12;
            PlayerData.myBag.price = 5000;
            PlayerData.myBag.num = 3;
            checkBag();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void BuyHikingBag()
    {
        if (PlayerData.Player.cups >= 8000 && PlayerData.Player.lvl > 6 && PlayerData.myBag.slots < 15)
        {
            PlayerData.Player.cups += PlayerData.myBag.price / 4; //вернуть крышки за предыдущую сумку
            PlayerData.Player.cups -= 8000;
            PlayerData.myBag.name = "Походный рюкзак";
            PlayerData.myBag.slots = 15;
            PlayerData.myBag.price = 8000;
            PlayerData.myBag.num = 4;
            checkBag();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
}
