/*
 * Shows text in a popup panel and hides it on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class messager : MonoBehaviour {

    public GameObject MessagePanel;
    public Text message;

    public void mf(string s)
    {
        message.text = s;
        // Turning the panel off before on makes OnDisable and OnEnable run even when it is already
        // visible.
        MessagePanel.SetActive(false);
        MessagePanel.SetActive(true);
        print("месседжер");
    }
    public void offMessage()
    {
        MessagePanel.SetActive(false);
    }
}
