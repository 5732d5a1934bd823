/*
 * When the stored language is "eng", Start replaces inspector-assigned labels with English item
 * stats: six food descriptions, the same six on the trade screen, fourteen weapon labels and four
 * bag capacities. It runs once, so labels changed later are not rewritten. Any other language
 * leaves the scene's existing text untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventoryTranslate : MonoBehaviour {

    public Text[] FoodDescriptions;
    public Text[] TradeFoodDescriptions;

    public Text[] gunT;
    public Text[] bagT;

    void Start () {

        // The language is compared with the exact string "eng". The arrays must hold at least 6,
        // 6, 14 and 4 elements, or an assignment throws when the scene starts.
        if(PlayerData.lang == "eng")
        {
            FoodDescriptions[0].text = "[Hunger: +15; Health: +8;Thirst: -5]";
            FoodDescriptions[1].text = "[Hunger: +10; Rads: +5]";
            FoodDescriptions[2].text = "[Thirst: +15; Health +5; Rads: -5]";
            FoodDescriptions[3].text = "[Restore health, but increases hunger] ***Efficiency depends on the intellect***";
            FoodDescriptions[4].text = "[MAX HP: +2; Hunger: +5; Thirst: +5; Rads: +5]";
            FoodDescriptions[5].text = "[Makes you more experienced]";

             // This block uses the same six strings as FoodDescriptions, so trade and inventory
             // show identical stats; a stat edit in one block needs the same edit in the other.
             TradeFoodDescriptions[0].text = "[Hunger: +15; Health: +8;Thirst: -5]";
            TradeFoodDescriptions[1].text = "[Hunger: +10; Rads: +5]";
            TradeFoodDescriptions[2].text = "[Thirst: +15; Health +5; Rads: -5]";
            TradeFoodDescriptions[3].text = "[Restore health, but increases hunger] ***Efficiency depends on the intellect***";
            TradeFoodDescriptions[4].text = "[MAX HP: +2; Hunger: +5; Thirst: +5; Rads: +5]";
            TradeFoodDescriptions[5].text = "[Makes you more experienced]";

            // Index 0 and 1 are headings, 2 to 12 are weapon stats and 13 is a closing note.
            gunT[0].text = "AMMO";
            gunT[1].text = "[Сost of ammunition depends on the damage of your weapon]";
            gunT[2].text = "[damage: 15; weight: 3]";
            gunT[3].text = "[damage: 15; weight: 2]";
            gunT[4].text = "[damage: 22; weight: 4]";
            gunT[5].text = "[damage: 28; weight: 4]";
            gunT[6].text = "[damage: 35; weight: 4]";
            gunT[7].text = "[damage: 32; weight: 3]";
            gunT[8].text = "[damage: 42; weight: 7]";
            gunT[9].text = "[damage: 44; weight: 4]";
            gunT[10].text = "[damage: 50; weight: 4]";
            gunT[11].text = "[damage: 52; weight: 3]";
            gunT[12].text = "[damage: 58; weight: 6]";
            gunT[13].text = "New receipts are possible*";

            // Bag capacities rise with the index, from 5 to 15.
            bagT[0].text = "[Transportable weight: 5]";
            bagT[1].text = "[Transportable weight: 8]";
            bagT[2].text = "[Transportable weight: 12]";
            bagT[3].text = "[Transportable weight: 15]";
        }
    }

}
