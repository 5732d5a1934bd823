/*
 * Background music that survives scene loads. It is muted while radio.State is "on" and set back
 * to 0.7 volume when the state is "off".
 */
using UnityEngine;

public class mainSound : MonoBehaviour {
    public AudioSource mSound;
	public void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    void FixedUpdate()
    {
        if (radio.State == "on")
        {
            mSound.volume = 0;
        }

        if (radio.State == "off")
        {
            mSound.volume = 0.7f;
        }
    }
}
