/*
 * Drives the character-creation screen. The player names the character and spreads points from the
 * pool PlayerData.Player.all across Strength, Intellect, Charisma and Agility. FixedUpdate redraws
 * the stat values and fixed labels every physics step in the current language, so the button
 * handlers only change PlayerData and fill the description panel. StartGame turns the chosen
 * Strength into starting health, fills hunger and thirst, marks the start in PlayerPrefs and loads
 * the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class starter : MonoBehaviour
{
    /// <summary>
    /// touch plays this clip on every stat button press, whether or not the stat changed.
    /// </summary>
    public AudioClip TouchClip;
    public Text namer;
    public Text nameT;
    public Text changePar;
    public Text btn;
    public Text StrengthValueText, IntelligenceValueText, CharismaValueText, AgilityValueText;
    public Text all, StrengthLabel, IntelligenceLabel, CharismaLabel, AgilityLabel;
    public Text NameLabel, desc;

    private void FixedUpdate()
    {
        StrengthValueText.text = PlayerData.Player.Strength + "";
        IntelligenceValueText.text = PlayerData.Player.Intellect + "";
        CharismaValueText.text = PlayerData.Player.Charisma + "";
        AgilityValueText.text = PlayerData.Player.Agility + "";
        // Only the lang values rus and eng are handled. Any other value leaves the labels as set
        // in the scene, though the numbers still update.
        if (PlayerData.lang == "rus")
        {
            all.text = "Очков осталось: " + PlayerData.Player.all;
            StrengthLabel.text = "Сила";
            IntelligenceLabel.text = "Интеллект";
            CharismaLabel.text = "Харизма";
            AgilityLabel.text = "Ловкость";
            namer.text = "Как тебя зовут?";
            changePar.text = "Распредели параметры";
            btn.text = "Начать";
        }

        if (PlayerData.lang == "eng")
        {
            all.text = "Points: " + PlayerData.Player.all;

            StrengthLabel.text = "Strength";
            IntelligenceLabel.text = "Intelligence";

            CharismaLabel.text = "Charizma";
            AgilityLabel.text = "Agility";
            namer.text = "What's your name?";
            changePar.text = "Distribute parameters";
            btn.text = "Start";
        }
    }
    //КНОПОЧКИ
    public void plusS()
    {
        // Each plus handler moves one point from the pool into its stat only while the pool is
        // positive, so spending stops at zero. It then shows that stat's name and description in
        // the current language.
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.Strength++;
            PlayerData.Player.all--;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Сила";
            desc.text = "Грубая физическая сила. Высокий показатель силы хорош для брутальных персонажей. Оказывает влияние на начальное здоровье и грузоподьёмность.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Strength";
            desc.text = "Affects: Max.HP, Max. Weight";
        }
        touch();
    }

    public void minusS()
    {
        // Each minus handler returns one point to the pool only while its stat is above 1, so this
        // screen never lowers a stat below 1. The description is shown even when nothing changed.
        if (PlayerData.Player.Strength > 1)
        {
            PlayerData.Player.Strength--;
            PlayerData.Player.all++;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Сила";
            desc.text = "Грубая физическая сила. Высокий показатель силы хорош для брутальных персонажей. Оказывает влияние на начальное здоровье и грузоподьёмность.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Strength";
            desc.text = "Affects: Max.HP, Max. Weight";
        }
        touch();
    }

    public void plusI()
    {
        // The pool check is shared by all four stats, so a point spent here can no longer go to
        // any other stat.
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.Intellect++;
            PlayerData.Player.all--;
        }
        if (PlayerData.lang == "rus")
        {
            NameLabel.text = "Интеллект";
            desc.text = "Знания, мудрость и способность быстро принимать решения. Показатель интеллекта важен для прокачки персонажа. Влияет на количество получаемого опыта.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Intelligence";
            desc.text = "Affects: Number of experience";
        }
        touch();
    }
    public void minusI()
    {
        if (PlayerData.Player.Intellect > 1)
        {
            PlayerData.Player.Intellect--;
            PlayerData.Player.all++;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Интеллект";
            desc.text = "Знания, мудрость и способность быстро принимать решения. Показатель интеллекта важен для прокачки персонажа. Влияет на количество получаемого опыта.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Intelligence";
            desc.text = "Affects: Number of experience";
        }
        touch();
    }

    public void plusC()
    {
        // Charisma chosen here lowers the prices rolled in shopRashodniki.uploadPrice, by one or
        // three caps per point, for every item except meat.
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.Charisma++;
            PlayerData.Player.all--;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Харизма";
            desc.text = "Сочетание внешних данных и обаяния. Высокий показатель привлекательности важен для персонажей, которые хотят влиять на других при помощи слов. Влияет на цены у торговца.";
        }
            if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Charizma";
            desc.text = "Affects: Prices, Reputation of fractions";
        }
        touch();
    }

    public void minusC()
    {
        if (PlayerData.Player.Charisma > 1)
        {
            PlayerData.Player.Charisma--;
            PlayerData.Player.all++;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Харизма";
            desc.text = "Сочетание внешних данных и обаяния. Высокий показатель привлекательности важен для персонажей, которые хотят влиять на других при помощи слов. Влияет на цены у торговца.";
        }
            if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Charizma";
            desc.text = "Affects: Prices, Reputation of fractions";
        }
        touch();
    }

    public void plusA()
    {
        if (PlayerData.Player.all > 0)
        {
            PlayerData.Player.Agility++;
            PlayerData.Player.all--;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Ловкость";
            desc.text = "Ловкость важна для любого активного персонажа. Показатель влияет на кулдан исследования пустоши персонажем.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Agility";
            desc.text = "Affects: Speed \u200B\u200Bof readiness, Сhance to escape";
        }
        touch();
    }

    public void minusA()
    {
        if (PlayerData.Player.Agility > 1)
        {
            PlayerData.Player.Agility--;
            PlayerData.Player.all++;
        }
        if(PlayerData.lang == "rus")
        {
            NameLabel.text = "Ловкость";
            desc.text = "Ловкость важна для любого активного персонажа. Показатель влияет на кулдан исследования пустоши персонажем.";
        }
        if(PlayerData.lang == "eng")
        {
            NameLabel.text = "Agility";
            desc.text = "Affects: Speed \u200B\u200Bof readiness, Сhance to escape";
        }
        touch();
    }

    void touch()
    {
        gameObject.GetComponent<AudioSource>().clip = TouchClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartGame()
    {
        // The name is copied from the input's Text component. When it is empty, the fixed default
        // name is used instead.
        PlayerData.Player.name = nameT.text;
        if(PlayerData.Player.name == string.Empty)
        {
            PlayerData.Player.name = "Pocketer";
        }
        // Health starts at 100 plus 10 per Strength point, so Strength 4 gives 140. maxhp uses the
        // same formula, matching the 10 per point that textUpdater.UpgradeStrength adds later.
        PlayerData.Player.hp = 100 + (PlayerData.Player.Strength*10);
        PlayerData.Player.hung = 100;
        PlayerData.Player.thirst = 100;
        // Sets the start key in PlayerPrefs to mark that a character was created. No other player
        // data is saved here.
        PlayerPrefs.SetString("start", "Уже играл");
        PlayerData.Player.maxhp = 100 + PlayerData.Player.Strength*10;
        // Unspent points stay in the pool when the scene loads. textUpdater shows its stat panels
        // while any remain, so those points can be spent later.
        SceneManager.LoadScene("test");
    }
}
