/*
 * Labels the ads button in Russian; only the exact value "No" shows ads as disabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class offAds : MonoBehaviour {

    public Text ads;

    public void Start()
    {
        if (PlayerData.haveAds != "No") ads.text = "Отключить рекламу";
        if (PlayerData.haveAds == "No") ads.text = "Реклама отключена";
    }
}
