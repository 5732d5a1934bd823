/*
 * Keeps the in-game HUD and character panel in step with PlayerData. Every physics step it
 * recomputes carried weight and capacity, writes them back to PlayerData.Player, and redraws
 * labels and sliders in Russian or English. checkPar then shows the stat-upgrade panels while
 * unspent points remain, and the Upgrade buttons spend those points one at a time. Because the
 * redraw runs every step, the buttons only change data and never update the UI themselves.
 */
using UnityEngine;
using UnityEngine.UI;

public class textUpdater : MonoBehaviour
{
    /// <summary>
    /// HpSlider and sliderHP both show current health against maxhp. The maximum for hungS and
    /// thirstS is never set here, so it comes from the scene.
    /// </summary>
    public Slider HpSlider;
    public Slider WeightSlider;
    public Slider sliderHP;
    public Slider hungS;
    public Slider thirstS;
    /// <summary>
    /// These panels hold the upgrade buttons. checkPar shows them only while the pool of unspent
    /// points is positive.
    /// </summary>
    public GameObject[] StatPanels;
    public Text myGun;
    public Text myBag;
    public Text myArm;
    /// <summary>
    /// UpperLabels needs nine entries and PlayerPanelLabels needs thirteen, in the fixed order
    /// written below.
    /// </summary>
    public Text[] UpperLabels, PlayerPanelLabels;
    int i;

    private void FixedUpdate()
    {
        // Only rus and eng are handled. With any other language nothing here runs, including the
        // weight calculation.
        if (PlayerData.lang == "rus")
        {
            // Every consumable unit weighs 1 and the gun adds its own weight. For example, 3
            // canned, 2 water and a gun of weight 4 give 9.
            PlayerData.Player.Weight = PlayerData.Player.canned + PlayerData.Player.meat + PlayerData.Player.water + PlayerData.Player.med + PlayerData.Player.cola + PlayerData.Player.beer + PlayerData.myGun.weight;
            // Capacity is 5 plus Strength plus bag and clothing slots. For example, Strength 3, a
            // bag with 10 slots and clothing with 2 give 20.
            PlayerData.Player.MaxWeight = 5 + PlayerData.Player.Strength + PlayerData.myBag.slots + PlayerData.myArm.slots;
            myGun.text = "Оружие:\n" + PlayerData.myGun.name + "(Урон:" + PlayerData.myGun.damage + ";Вес:" + PlayerData.myGun.weight + ")";
            myBag.text = "Рюкзак:\n" + PlayerData.myBag.name + "(Макс.вес:" + PlayerData.myBag.slots + ")";
            myArm.text = "Одежда:\n" + PlayerData.myArm.name + "(Макс.вес:" + PlayerData.myArm.slots + ";\nЗащита:" + PlayerData.myArm.armor + ")";

            UpperLabels[0].text = "ЗД: " + PlayerData.Player.hp + "/" + PlayerData.Player.maxhp;
            UpperLabels[1].text = "РАД: " + PlayerData.Player.rad;
            UpperLabels[2].text = "ГОЛ: " + PlayerData.Player.hung;
            UpperLabels[3].text = "ЖАЖ: " + PlayerData.Player.thirst;
            // The experience needed for the next level is shown as lvl times 600, so level 2 needs
            // 1200.
            UpperLabels[4].text = "Опыт: " + PlayerData.Player.exp + "/" + PlayerData.Player.lvl * 600;
            UpperLabels[5].text = "Вес: " + PlayerData.Player.Weight + "/" + PlayerData.Player.MaxWeight;
            UpperLabels[6].text = "Крышки: " + PlayerData.Player.cups;
            UpperLabels[7].text = "БОЕП: " + PlayerData.Player.ammo;
            UpperLabels[8].text = PlayerData.Player.name;
            HpSlider.value = PlayerData.Player.hp;
            // WeightSlider uses the Weight computed at the top of this step, so its fill is always
            // current.
            WeightSlider.value = PlayerData.Player.Weight;
            sliderHP.value = PlayerData.Player.hp;
            HpSlider.maxValue = PlayerData.Player.maxhp;
            WeightSlider.maxValue = PlayerData.Player.MaxWeight;
            sliderHP.maxValue = PlayerData.Player.maxhp;
            hungS.value = PlayerData.Player.hung;
            thirstS.value = PlayerData.Player.thirst;

            PlayerPanelLabels[0].text = PlayerData.Player.name + "";
            PlayerPanelLabels[1].text = PlayerData.Player.Strength + "";
            PlayerPanelLabels[2].text = PlayerData.Player.Intellect + "";
            PlayerPanelLabels[3].text = PlayerData.Player.Charisma + "";
            PlayerPanelLabels[4].text = PlayerData.Player.Agility + "";
            PlayerPanelLabels[5].text = PlayerData.Player.hp + "/" + PlayerData.Player.maxhp;
            PlayerPanelLabels[6].text = "Радиация: : " + PlayerData.Player.rad;
            PlayerPanelLabels[7].text = PlayerData.Player.Weight + "/" + PlayerData.Player.MaxWeight;

            PlayerPanelLabels[8].text = "Опыт: " + PlayerData.Player.exp + "/" + PlayerData.Player.lvl * 600;
            PlayerPanelLabels[9].text = "Уровень: " + PlayerData.Player.lvl;
            PlayerPanelLabels[10].text = "Дней прожито: " + PlayerData.Player.day;

            // Hunger and thirst are shown against a fixed 100, the value StartGame fills them to.
            PlayerPanelLabels[11].text = PlayerData.Player.hung + "/100";
            PlayerPanelLabels[12].text = PlayerData.Player.thirst + "/100";

            //Пишем параметры 
            checkPar();
        }
        if (PlayerData.lang == "eng")
        {
            // This is the same calculation as in the rus branch. Both branches must change
            // together if the weight or capacity rules change.
            PlayerData.Player.Weight = PlayerData.Player.canned + PlayerData.Player.meat + PlayerData.Player.water + PlayerData.Player.med + PlayerData.Player.cola + PlayerData.Player.beer + PlayerData.myGun.weight;
            PlayerData.Player.MaxWeight = 5 + PlayerData.Player.Strength + PlayerData.myBag.slots + PlayerData.myArm.slots;
            myGun.text = "Gun:\n" + PlayerData.myGun.name + "(Damage:" + PlayerData.myGun.damage + ";Weight:" + PlayerData.myGun.weight + ")";
            myBag.text = "Bagpack:\n" + PlayerData.myBag.name + "(Max.weight:" + PlayerData.myBag.slots + ")";
            myArm.text = "Wear:\n" + PlayerData.myArm.name + "(Max.weight:" + PlayerData.myArm.slots + ";\nArmor:" + PlayerData.myArm.armor + ")";

            UpperLabels[0].text = "HP: " + PlayerData.Player.hp + "/" + PlayerData.Player.maxhp;
            UpperLabels[1].text = "RAD: " + PlayerData.Player.rad;
            UpperLabels[2].text = "HUNG: " + PlayerData.Player.hung;
            UpperLabels[3].text = "THRST: " + PlayerData.Player.thirst;
            UpperLabels[4].text = "EXP: " + PlayerData.Player.exp + "/" + PlayerData.Player.lvl * 600;
            UpperLabels[5].text = "WGHT: " + PlayerData.Player.Weight + "/" + PlayerData.Player.MaxWeight;
            UpperLabels[6].text = "CAPS: " + PlayerData.Player.cups;
            UpperLabels[7].text = "AMMO: " + PlayerData.Player.ammo;
            UpperLabels[8].text = PlayerData.Player.name;
            HpSlider.value = PlayerData.Player.hp;
            WeightSlider.value = PlayerData.Player.Weight;
            sliderHP.value = PlayerData.Player.hp;
            HpSlider.maxValue = PlayerData.Player.maxhp;
            WeightSlider.maxValue = PlayerData.Player.MaxWeight;
            sliderHP.maxValue = PlayerData.Player.maxhp;
            hungS.value = PlayerData.Player.hung;
            thirstS.value = PlayerData.Player.thirst;

            PlayerPanelLabels[0].text = PlayerData.Player.name + "";
            PlayerPanelLabels[1].text = PlayerData.Player.Strength + "";
            PlayerPanelLabels[2].text = PlayerData.Player.Intellect + "";
            PlayerPanelLabels[3].text = PlayerData.Player.Charisma + "";
            PlayerPanelLabels[4].text = PlayerData.Player.Agility + "";
            PlayerPanelLabels[5].text = PlayerData.Player.hp + "/" + PlayerData.Player.maxhp;
            PlayerPanelLabels[6].text = "Rads: " + PlayerData.Player.rad;
            PlayerPanelLabels[7].text = PlayerData.Player.Weight + "/" + PlayerData.Player.MaxWeight;

            PlayerPanelLabels[8].text = "Expr: " + PlayerData.Player.exp + "/" + PlayerData.Player.lvl * 600;
            PlayerPanelLabels[9].text = "Level: " + PlayerData.Player.lvl;
            PlayerPanelLabels[10].text = "Days lived: " + PlayerData.Player.day;

            PlayerPanelLabels[11].text = PlayerData.Player.hung + "/100";
            PlayerPanelLabels[12].text = PlayerData.Player.thirst + "/100";
            checkPar();
        }
    }
    /// <summary>
    /// A positive pool shows the panels and zero hides them. A negative pool matches neither test
    /// and leaves the panels as they were.
    /// </summary>
    void checkPar()
    {
        if (PlayerData.Player.all > 0)
        {
            for (int i = 0; i < StatPanels.Length; i++)
            {
                StatPanels[i].SetActive(true);
            }
        }

        if (PlayerData.Player.all == 0)
        {
            for (int i = 0; i < StatPanels.Length; i++)
            {
                StatPanels[i].SetActive(false);
            }
        }
    }
    //Кнопочки
    //1
    public void UpgradeStrength()
    {
        // Strength also raises maxhp by 10, the same rate StartGame uses. Current hp is not raised
        // with it, so the extra 10 appears as missing health in the HP labels.
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.all--;
            PlayerData.Player.Strength++;
            PlayerData.Player.maxhp += 10;
        }
    }
    //2
    public void UpgradeIntelligence()
    {
        // The Intellect, Charisma and Agility upgrades only move a point. Any effect comes from
        // code that reads these stats, such as Charisma in the consumables shop prices.
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.all--;
            PlayerData.Player.Intellect++;
        }
    }
    //3
    public void UpgradeCharisma()
    {
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.all--;
            PlayerData.Player.Charisma++;
        }
    }
    //4
    public void UpgradeAgility()
    {
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.all--;
            PlayerData.Player.Agility++;
        }
    }
}
