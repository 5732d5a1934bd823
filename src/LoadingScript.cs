/*
 * Language selection screen: Start caches the saved "start" flag and shows the screen resolution.
 * Each language button stores its choice in PlayerData.lang and then loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour {

    public Text res;

    string start = string.Empty;


    void Start()
    {
        start = PlayerPrefs.GetString("start");

        res.text = Screen.currentResolution.width + "x" + Screen.currentResolution.height;
    }

    public void rus()
    {
        PlayerData.lang = "rus";

        // A saved flag equal to this marker sends the player to the "test" scene. Any other value,
        // including an unset key, goes to "StartScene".
        if (start == "Уже играл")
        {
            SceneManager.LoadScene("test");
        }

        if (start != "Уже играл")
        {
            SceneManager.LoadScene("StartScene");
        }
    }

    public void eng()
    {
        PlayerData.lang = "eng";

        if (start == "Уже играл")
        {
            SceneManager.LoadScene("test");
        }

        if (start != "Уже играл")
        {
            SceneManager.LoadScene("StartScene");
        }
    }


}
