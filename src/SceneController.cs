/*
 * Switches between eight tabbed screens. Each openN call sets the localised title, hides every
 * panel, plays a click, closes the shop and message overlays, shows panel N and dims that tab's
 * button. Panels in obj and titles in n and nENG share the indexes 0–7, while tab N's button is
 * ButtonObjects[N − 1], so tab 0 dims no button. Only the trade tab hides the main view and shows
 * the trader.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SceneController : MonoBehaviour
{



    public AudioClip button;
    public UnityEngine.UI.Text TitleText;

    public GameObject[] obj;
    public GameObject[] ButtonObjects;
    public GameObject main;
    public GameObject trader;

    /// <summary>
    /// Titles use the same indexes as obj. texter picks this array or nENG according to
    /// PlayerData.lang.
    /// </summary>
    private string[] n = { "Журнал событий", "PIP-BOY", "Инвентарь", "Торговать", "Карта", "Перки", "Фракции", "Радио" };
    private string[] nENG = { "Event Log", "PIP-BOY", "Inventory", "Trade", "Map", "Perks", "Fraction`s", "Radio" };
    /// <summary>
    /// Loop counter shared by closeAll and butAll.
    /// </summary>
    private int i;



    void Start()
    {
        texter(0);

    }

    private void closeAll()
    {
        // Every panel is hidden first, so each openN must show its own panel after calling this.
        for(i=0;i<obj.Length;i++) { obj[i].SetActive(false); };

        playSound();

        //Закрыть вкладки перков и торговли
        GetComponent<shopController>().closeAll();


        GetComponent<messager>().offMessage();

}

    void butAll()
    {
        // Restores every button to full opacity, so the caller must run this before dimming its
        // own button, or earlier dims would remain.
        for (i = 0; i < ButtonObjects.Length; i++) { ButtonObjects[i].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 1); };


    }

    //Выкл и вкл вкладку в журнале событий.
    //Выкл и вкл журнала событий
    public void closeHero() { main.SetActive(false); }
    /// <summary>
    /// Shows the main view and hides the trader. Every tab except 3 calls this, undoing what open3
    /// and closeHero hide.
    /// </summary>
    public void offTrader() { main.SetActive(true); trader.SetActive(false); }


    public void open0()
    {
        texter(0);
        closeAll();
        obj[0].SetActive(true);
        butAll();
        offTrader();
    }

    public void open1()
    {
        texter(1);
        closeAll();
        obj[1].SetActive(true);
        butAll();
        // Dims ButtonObjects[0] for tab 1. The button index is always one less than the tab
        // number.
        ButtonObjects[0].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }

    public void open2()
    {
        texter(2);
        closeAll();
        obj[2].SetActive(true);
        butAll();
        ButtonObjects[1].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }
    public void open3()
    {
        texter(3);
        closeAll();
        obj[3].SetActive(true);
        butAll();
        ButtonObjects[2].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        // The trade tab shows the trader in place of the main view instead of calling offTrader.
        main.SetActive(false);
        trader.SetActive(true);
    }
    public void open4()
    {
        texter(4);
        closeAll();
        obj[4].SetActive(true);
        butAll();
        ButtonObjects[3].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }
    public void open5()
    {
        texter(5);
        closeAll();
        obj[5].SetActive(true);
        butAll();
        ButtonObjects[4].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }
    public void open6()
    {
        texter(6);
        closeAll();
        obj[6].SetActive(true);
        butAll();
        ButtonObjects[5].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }

    public  void open7()
    {
        texter(7);
        closeAll();
        obj[7].SetActive(true);
        butAll();
        ButtonObjects[6].GetComponent<UnityEngine.UI.Image>().color = new Color(0.635294117647059f, 1, 1, 0.2745098f);
        offTrader();
    }

    /// <summary>
    /// Sets the title for tab x and always returns 0. With a language other than rus or eng the
    /// title stays unchanged.
    /// </summary>
    private int texter(int x) {
        if (PlayerData.lang == "rus") { TitleText.text = n[x];  }
        if (PlayerData.lang == "eng") { TitleText.text = nENG[x]; }
        return 0;}


    private void playSound() { GetComponent<AudioSource>().clip = button; GetComponent<AudioSource>().Play(); }
}
