/*
 * Handles death. dieF hides the hero and shows the death panel. It then resets the player, weapon,
 * backpack and armor to new-game defaults and deletes their saved keys. restart loads
 * "startScene".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class die : MonoBehaviour {

    public GameObject hero;
    public GameObject diePanel;
	
    public void dieF()
    {
        hero.SetActive(false);
        diePanel.SetActive(true);

        PlayerData.Player = null;
        PlayerData.Player = new PlayerData.Player2();
        PlayerData.myGun = null;
        PlayerData.myGun = new PlayerData.Weapon("Помповый дробовик", 5, 2, 0, 0);
        PlayerData.myBag = null;
        PlayerData.myBag = new PlayerData.Backpack("Потёртая сумка", 2, 0);
        PlayerData.myArm = null;
        PlayerData.myArm = new PlayerData.Armor("Комбез", 0, 0, 0);
        PlayerPrefs.DeleteKey("iSave");
        PlayerPrefs.DeleteKey("gunSave");
        PlayerPrefs.DeleteKey("bagSave");
        PlayerPrefs.DeleteKey("armSave");
        // The stored -2 is nonzero, so PlayerData.Start will load it instead of keeping its
        // default of 20.
        PlayerData.timerRate = -2;
        PlayerPrefs.SetFloat("timerRate",PlayerData.timerRate);


    }

    public void restart()
    {

        SceneManager.LoadScene("startScene");
    }



}
