/*
 * Plays shop and UI sound effects. Each public method loads its clip into this GameObject's
 * AudioSource and starts it. All four share that one AudioSource, so starting one sound replaces
 * the sound currently playing.
 */
using UnityEngine;

public class sounds : MonoBehaviour
{
    public AudioClip BuyClip;
    public AudioClip NoMoneyClip;
    public AudioClip KnockClip;
    public AudioClip CinkClip;

    public void buy()
    {
        gameObject.GetComponent<AudioSource>().clip = BuyClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void noMoney()
    {
        gameObject.GetComponent<AudioSource>().clip = NoMoneyClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void knock()
    {
        gameObject.GetComponent<AudioSource>().clip = KnockClip;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void PlayCink()
    {
        gameObject.GetComponent<AudioSource>().clip = CinkClip;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
