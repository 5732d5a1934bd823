/*
 * When the language is "eng", Start replaces inspector-assigned interface labels with English:
 * menu tabs, trader actions, stat abbreviations, survival meters, the death prompt, the rating
 * prompt and the radio toggle. Other languages leave the scene text as placed.
 */
using UnityEngine;
using UnityEngine.UI;

public class translate : MonoBehaviour {
    public Text[] txt;
    public Text[] ActionTexts;
    public Text StrText;
    public Text IntText;
    public Text ChrText;
    public Text AglText;
    public Text WeightText;
    public Text HungerText;
    public Text ThirstText;
    public Text DeathMessageText;
    public Text DeathConfirmText;
    public Text mark0;
    public Text mark1;
    public Text radio0;
    public Text radio1;

    /// <summary>
    /// txt[i] receives nENG[i + 1], so txt needs at least six elements.
    /// </summary>
    string [] nENG = { "Event Log", "PIP-BOY", "Inventory", "Trade", "Map", "Fraction`s", "Radio"};
    void Start () {
       if(PlayerData.lang == "eng")
        {
            //Texts
            txt[0].text = nENG[1];
            txt[1].text = nENG[2];
            txt[2].text = nENG[3];
            txt[3].text = nENG[4];
            txt[4].text = nENG[5];
            txt[5].text = nENG[6];
            // ActionTexts needs five elements, and any unassigned single Text field throws in
            // Start when English is active.
            ActionTexts[0].text = "Buy/Sell consumables";
            ActionTexts[1].text = "Begging (View Advertising)";
            ActionTexts[2].text = "Buy weapons and ammunition";
            ActionTexts[3].text = "Buy bagpack";
            ActionTexts[4].text = "Buy clothes";
            StrText.text = "STR";
            IntText.text = "INT";
            ChrText.text = "CHR";
            AglText.text = "AGL";
            WeightText.text = "Weight:";
            HungerText.text = "Hunger:";
            ThirstText.text = "Thirst:";
            DeathMessageText.text = "You died. Start again?";
            DeathConfirmText.text = "Yes";
            mark0.text = "How do you like Pocket Fallout";
            mark1.text = "Estimate";
            radio0.text = "Turn on the radio";
            radio1.text = "Turn off the radio";
        }
	}	
}
