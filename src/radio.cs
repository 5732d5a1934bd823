/*
 * Radio toggle. onRadio and offRadio set the radio source volume, the wave indicator and the
 * status label, plus the static State that mainSound reads to mute the background music. Start
 * begins with the radio off.
 */
using UnityEngine;
using UnityEngine.UI;

public class radio : MonoBehaviour {
    public Text StatusText;
    public AudioSource RadioSource;
    public GameObject wave;
    public static string State;

    public GameObject vk;

	// Use this for initialization
	void Start () {
        RadioSource.volume = 0;
        State = "off";

	    if (PlayerData.lang == "eng")
	    {
	        vk.SetActive(false);
	    }
	}

    public void onRadio()
    {
        RadioSource.volume = 1;
        wave.SetActive(true);
        StatusText.text = "ON";
        State = "on";
    }

    public void offRadio()
    {
        RadioSource.volume = 0;
        wave.SetActive(false);
        StatusText.text = "OFF";
        State = "off";
    }
}
