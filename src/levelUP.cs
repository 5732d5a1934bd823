/*
 * Plays LevelUpClip through this object's required AudioSource, restarting it if it is already
 * playing.
 */
using UnityEngine;

public class levelUP : MonoBehaviour {
    public AudioClip LevelUpClip;
    public void PlayLevelUpSound()
    {
        gameObject.GetComponent<AudioSource>().clip = LevelUpClip;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
