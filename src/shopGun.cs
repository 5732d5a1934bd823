/*
 * Runs the weapon shop. It shows the equipped gun and the ammo count, sells ammo priced from the
 * gun's damage, and swaps the equipped gun for one of three fixed weapons. A purchase overwrites
 * the fields of the shared PlayerData.myGun; it does not add to a list. Successful purchases
 * redraw through checkGun. Every attempt plays a buy or no-money sound through the sounds
 * component on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopGun : MonoBehaviour
{
    public Sprite[] GunSprites;
    public Text[] GunLabels;

    public Text ammo;
    public Text ammoPrice;
    public GameObject gunObj;

    void Start()
    {
        checkGun();
    }

    public void checkGun()
    {
        // myGun.num is an index into GunSprites, so GunSprites needs at least 12 entries to cover
        // the guns this shop sells (num up to 11).
        gunObj.GetComponent<SpriteRenderer>().sprite = GunSprites[PlayerData.myGun.num];
        ammo.text = "x" + PlayerData.Player.ammo;
        // Ammo costs five caps per damage point, so a gun with damage 50 makes 100 rounds cost
        // 250. The Russian label is replaced when the language is eng.
        ammoPrice.text = "Купить(" + 5 * PlayerData.myGun.damage + ")";
        if (PlayerData.lang == "eng")
        {
            ammoPrice.text = "Buy(" + 5 * PlayerData.myGun.damage + ")";
        }
    }

    public void buyAmmo()
    {
        if (PlayerData.Player.cups >= 5 * PlayerData.myGun.damage)
        {
            PlayerData.Player.cups -= 5 * PlayerData.myGun.damage;
            PlayerData.Player.ammo += 100;
            gameObject.GetComponent<sounds>().buy();
        }
        else
        {
            gameObject.GetComponent<sounds>().noMoney();
        }
        checkGun();
    }

    public void BuyCryolator()
    {
        if (PlayerData.Player.cups >= 16000 && PlayerData.myGun.name != "Криолятор")
        {
            // The current gun is traded in for a quarter of its price, using integer division: a
            // price of 12000 gives 3000 back, for a net cost of 13000. The check above ignores
            // this credit, so the full 16000 must be on hand.
            PlayerData.Player.cups += PlayerData.myGun.price / 4;
            PlayerData.Player.cups -= 16000;
            PlayerData.myGun.name = "Криолятор";
            PlayerData.myGun.damage = 50;
            PlayerData.myGun.weight = 4;
            PlayerData.myGun.price = 16000;
            PlayerData.myGun.num = 9;
            checkGun();
            gameObject.GetComponent<sounds>().buy();
        }
        else
        {
            gameObject.GetComponent<sounds>().noMoney();
        }
    }

    public void BuySmartRifle()
    {
        if (PlayerData.Player.cups >= 19000 && PlayerData.myGun.name != "Смарт винтовка")
        {
            PlayerData.Player.cups += PlayerData.myGun.price / 4;
            PlayerData.Player.cups -= 19000;
            PlayerData.myGun.name = "Смарт винтовка";
            PlayerData.myGun.damage = 52;
            PlayerData.myGun.weight = 3;
            PlayerData.myGun.price = 19000;
            PlayerData.myGun.num = 10;
            checkGun();
            gameObject.GetComponent<sounds>().buy();
        }
        else
        {
            gameObject.GetComponent<sounds>().noMoney();
        }
    }

    public void BuyDragonFlamethrower()
    {
        if (PlayerData.Player.cups >= 20000 && PlayerData.myGun.name != "Огнемёт 'Дракон'")
        {
            PlayerData.Player.cups += PlayerData.myGun.price / 4;
            PlayerData.Player.cups -= 20000;
            PlayerData.myGun.name = "Огнемёт 'Дракон'";
            PlayerData.myGun.damage = 58;
            PlayerData.myGun.weight = 6;
            PlayerData.myGun.price = 20000;
            PlayerData.myGun.num = 11;
            checkGun();
            gameObject.GetComponent<sounds>().buy();
        }
        else
        {
            gameObject.GetComponent<sounds>().noMoney();
        }
    }
}
