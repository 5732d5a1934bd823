/*
 * Runs a random faction event. fractionEvent opens the panel, hides the hero through
 * SceneController, and shows one of three stories for a randomly picked faction in the current
 * language. Yes and No shift reputation according to the faction stored in k, close the panel,
 * call SceneController.offTrader, and refresh the fractionController display. Those sibling
 * components must be on the same GameObject, and Yes or No must follow fractionEvent so that k
 * names the faction that was shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class fraction : MonoBehaviour {

    /// <summary>
    /// Russian story texts, three per faction, kept in the same order as the matching English
    /// arrays below.
    /// </summary>
    string[] ncr = {"Ты увидел, как солдаты НКР продают взятых заложников в рабство. Одобрить действия бойцов НКР?",
                       "Выходя из лагеря, ты заприметил как боец НКР отобрал у ребёнка целый пак Ядер-Колы. Одобрить действия бойцов НКР?",
                       "На твоих глазах, два бойца НКР потребовали неприлично большую плату за проход каравана в город. Ты явно понимаешь, что для торговцев это плата слишком велика. Одобрить действия бойцов НКР?"};

    string[] bos = {  "Ты заметил рыцарей братства издевающихся над бродягой из-за шести пальцев на руке. Одобрить действия Братства?",
                      "Братство стали решило 'решило' бахнуть по мирному населению разумных гулей. Одобрить действия Братства?",
                      "Ты заприметил бойцов Братства, которые перетаскивали всю технику из жилого дома в свой винтокрыл. Эти вещи явно принадлежали жителем этого дома. Одобрить действия Братства?"};

    string[] rey = {  "Рейдеры Гадюки решили сделать из собаки ходячую мину. Одобрить действия рейдеров?",
                      "Ты встретил рейдера, но кажется он принял тебя за своего. Одобрить?",
                      "Выходя с торговой площади, ты заметил, как рейдер грозится отрезать ноги мародёру, если тот не скажет местоположение схрона с ПСИХО. Одобрить действия рейдеров?"};


    string[] ncrENG = {"You have just seen soldiers of the NCR selling their hostages into slavery. Do you approve this?",
                       "Leaving a camp, you have noticed a soldier of the NCR, who had taken away a whole pack of Nuka-Cola from a child. Do you approve this?",
                       "Right in front of you two soldiers of the NCR have demanded an indecently huge payment for passing of a caravan. You exactly realize that this is too big sum for the traders. Do you approve this?"};

    string[] bosENG = {  "You have noticed a few knights of the brotherhood mocking at a tramp because of six fingers on his arm. Do you approve this?",
                      "The brotherhood of stell decided 'решило' to bang on the peaceful population of sensible ghouls. Do you approve this?",
                      "You have noticed fighters of the brotherhood, who were dragging over things from a dwelling house to their vertibird. Those things definitely belonged to the inhabitants of that house. Do you approve this?"};

    string[] reyENG = {  "The viper raiders decided to make a walking mine from a dog. Do you approve this?",
                      "You have met a raider, but it seemed that he had taken you for one's own. Do you approve this?",
                      "Leaving a trading area, you have noticed a raider who threatened to cut off the legs of a marauder if he would not tell the location of the PSYCHO's cache. Do you approve this?"};

    /// <summary>
    /// Faction of the current event: 0 is ncr, 1 is bos, 2 is rey. fractionEvent sets it, and Yes
    /// and No read it.
    /// </summary>
    int k;

    public GameObject fractionPanel;
    public Text desc;

    public Text YesText;
    public Text NoText;

    /// <summary>
    /// Only the button labels are localised here. Any language other than "rus" or "eng" leaves
    /// them as set in the scene.
    /// </summary>
    void Start()
    {
        if (PlayerData.lang == "rus")
        {
            YesText.text = "Да";
            NoText.text = "Нет";
        }
        if(PlayerData.lang=="eng")
        {
            YesText.text = "Yes";
            NoText.text = "No";
        }
    }


	public void fractionEvent () {
        fractionPanel.SetActive(true);

        GetComponent<SceneController>().closeHero();

        // r has an exclusive upper bound, so r(0, 3) returns 0, 1 or 2.
        k = r(0, 3);
	    if(PlayerData.lang=="rus")
	    {
	        if (k == 0)
	        {
	            desc.text = ncr[r(0, ncr.Length)];
	        }

	        if (k == 1)
	        {
	            desc.text = bos[r(0, bos.Length)];
	        }

	        if (k == 2)
	        {
	            desc.text = rey[r(0, rey.Length)];
	        }
	    }

        // Both language branches use the same faction k but draw the story index with a separate
        // roll.
        if (PlayerData.lang == "eng")
        {
            if (k == 0)
            {
                desc.text = ncrENG[r(0, ncr.Length)];
            }

            if (k == 1)
            {
                desc.text = bosENG[r(0, bos.Length)];
            }

            if (k == 2)
            {
                desc.text = reyENG[r(0, rey.Length)];
            }
        }
	}

    /// <summary>
    /// Approving raises the event's faction by 1 to 3 and lowers each other faction by its own
    /// separate 1-to-3 roll. For example, k = 0 with rolls 2, 3 and 1 gives ncr +2, bos -3, rey -1.
    /// Values may leave 0..100 here; fractionController clamps them on its next Update.
    /// </summary>
    public void Yes()
    {
        if(k==0)
        {
            PlayerData.Player.ncr+= r(1,4);
            PlayerData.Player.bos -= r(1, 4);
            PlayerData.Player.rey -= r(1, 4);
        }

        if (k == 1)
        {
            PlayerData.Player.ncr -= r(1, 4);
            PlayerData.Player.bos += r(1, 4);
            PlayerData.Player.rey -= r(1, 4);
        }

        if (k == 2)
        {
            PlayerData.Player.ncr -= r(1, 4);
            PlayerData.Player.bos -= r(1, 4);
            PlayerData.Player.rey += r(1, 4);
        }
        fractionPanel.SetActive(false);

        GetComponent<SceneController>().offTrader();


        GetComponent<fractionController>().upload();
    }

    /// <summary>
    /// Refusing only lowers the event's faction, by 1 or 2, because r(1, 3) excludes 3.
    /// </summary>
    public void No()
    {

        if (k == 0)
        {
            PlayerData.Player.ncr -= r(1, 3);
        }

        if (k == 1)
        {
            PlayerData.Player.bos -= r(1, 3);
        }

        if (k == 2)
        {
            PlayerData.Player.rey -= r(1, 3);
        }

        fractionPanel.SetActive(false);
        GetComponent<SceneController>().offTrader();
        GetComponent<fractionController>().upload();
    }


    /// <summary>
    /// Wraps the integer overload of Random.Range, whose upper bound is exclusive.
    /// </summary>
    private int r(int a, int b)
    {
        return Random.Range(a, b);
    }



}
