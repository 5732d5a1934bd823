/*
 * Sells six armour sets. Each buy method checks caps against the price and a minimum level,
 * charges the price, overwrites the shared PlayerData.myArm fields and then calls
 * armController.checkArm, followed by a purchase or refusal sound from the sounds component. armor
 * is the health that research adds on every explored day, and ArmorIndex equal to 3 stops radiation from
 * building up there.
 */
using UnityEngine.UI;
using UnityEngine;
public class shopArm : MonoBehaviour
{
    public void buyArm1()
    {
        // Both conditions must hold, and a player who is short of level hears the same no-money
        // sound as one short of caps. The level test is strict, so level 3 is the first level that
        // can buy this set.
        if (PlayerData.Player.cups >= 800 && PlayerData.Player.lvl > 2)
        {
            // The previous armour is replaced outright with no trade-in, unlike bags in shopBag.
            PlayerData.Player.cups -= 800;
            PlayerData.myArm.name = "Укреплённый комбез";
            PlayerData.myArm.ArmorIndex = 1;
            PlayerData.myArm.slots = 1;
            PlayerData.myArm.armor = 1;
            // checkArm runs after all four fields are set, so it sees the complete new armour.
            GetComponent<armController>().checkArm();
        GetComponent<sounds>().buy();
        }

        else
        {
            GetComponent<sounds>().noMoney();

        }

    }
    public void buyArm2()
    {
        if (PlayerData.Player.cups >= 1500 && PlayerData.Player.lvl > 3)
        {
            PlayerData.Player.cups -= 1500;
            PlayerData.myArm.name = "Куртка";
            PlayerData.myArm.ArmorIndex = 2;
            PlayerData.myArm.slots = 3;
            PlayerData.myArm.armor = 0;
            GetComponent<armController>().checkArm();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void buyArm3()
    {
        if (PlayerData.Player.cups >= 5000 && PlayerData.Player.lvl > 5)
        {
            PlayerData.Player.cups -= 5000;
            PlayerData.myArm.name = "Химкостюм";
            // research tests for number 3 to skip radiation gain, so this set gives up armour and
            // slots in exchange for radiation protection.
            PlayerData.myArm.ArmorIndex = 3;
            PlayerData.myArm.slots = 0;
            PlayerData.myArm.armor = 0;
            GetComponent<armController>().checkArm();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void buyArm4()
    {
        if (PlayerData.Player.cups >= 5000 && PlayerData.Player.lvl > 5)
        {
            PlayerData.Player.cups -= 5000;
            PlayerData.myArm.name = "Военная форма";
            PlayerData.myArm.ArmorIndex = 4;
            PlayerData.myArm.slots = 2;
            PlayerData.myArm.armor = 3;
            GetComponent<armController>().checkArm();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void buyArm5()
    {
        if (PlayerData.Player.cups >= 8000 && PlayerData.Player.lvl > 7)
        {
            PlayerData.Player.cups -= 8000;
            PlayerData.myArm.name = "Охотничий комбез";
            PlayerData.myArm.ArmorIndex = 5;
            PlayerData.myArm.slots = 2;
            PlayerData.myArm.armor = 1;
            GetComponent<armController>().checkArm();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
    public void buyArm6()
    {
        if (PlayerData.Player.cups >= 15000 && PlayerData.Player.lvl > 12)
        {
            PlayerData.Player.cups -= 15000;
            PlayerData.myArm.name = "Боевая броня";
            PlayerData.myArm.ArmorIndex = 6;
            PlayerData.myArm.slots = 7;
            PlayerData.myArm.armor = 5;
            GetComponent<armController>().checkArm();
            GetComponent<sounds>().buy();
        }
        else
        {
            GetComponent<sounds>().noMoney();
        }

    }
}
