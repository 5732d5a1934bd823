/*
 * Shows consumable counts and applies item effects. FixedUpdate rewrites the six count labels and
 * clamps hp to maxhp, hunger and thirst to 0..100, and radiation to at least 0. The use methods
 * can therefore push stats out of range and rely on the next physics step to correct them. Each
 * use method spends one item, plays its clip and changes stats, or plays the refusal clip when
 * none are left.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventory : MonoBehaviour {


    /// <summary>
    /// Needs six entries, in the order canned, meat, water, med, cola, beer, matching use0 to use5.
    /// </summary>
    public Text[] CountTexts;



    void FixedUpdate()
    {
        CountTexts[0].text = "x"+PlayerData.Player.canned;
        CountTexts[1].text = "x"+PlayerData.Player.meat;
        CountTexts[2].text = "x"+PlayerData.Player.water;
        CountTexts[3].text = "x"+PlayerData.Player.med;
        CountTexts[4].text = "x"+PlayerData.Player.cola;
        CountTexts[5].text = "x"+PlayerData.Player.beer;

        if(PlayerData.Player.hp>PlayerData.Player.maxhp)
        {
            PlayerData.Player.hp = PlayerData.Player.maxhp;
        }

        if (PlayerData.Player.hung < 0)
        {
            PlayerData.Player.hung = 0;
        }

        if (PlayerData.Player.hung > 100 )
        {
            PlayerData.Player.hung = 100;
        }

        if (PlayerData.Player.thirst < 0)
        {
            PlayerData.Player.thirst = 0;
        }

        if (PlayerData.Player.thirst > 100)
        {
            PlayerData.Player.thirst = 100;
        }

        if (PlayerData.Player.rad < 0)
        {
            PlayerData.Player.rad = 0;
        }
    }

    /// <summary>
    /// Clips 0 to 5 belong to use0 to use5, and clip 6 is the refusal sound. A sibling AudioSource
    /// is required.
    /// </summary>
    public AudioClip[] AudioClips;


    public void use0()
    {
        if (PlayerData.Player.canned > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[0];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.canned--;
            // Example: hunger 95 becomes 110 here and is clamped back to 100 on the next
            // FixedUpdate.
            PlayerData.Player.hung += 15;
            PlayerData.Player.hp += 8;
            PlayerData.Player.thirst -= 5;
        }else
        {
            no();
        }
    }


    public void use1()
    {
        if (PlayerData.Player.meat > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[1];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.meat--;
            PlayerData.Player.hung += 10;
            PlayerData.Player.rad += 5;
        }
        else
        {
            no();
        }
    }


    public void use2()
    {
        if (PlayerData.Player.water > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[2];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.water--;
            PlayerData.Player.hp += 5;
            PlayerData.Player.rad -= 5;
            PlayerData.Player.thirst += 15;
        }
        else
        {
            no();
        }
    }


    public void use3()
    {
        if (PlayerData.Player.med > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[3];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.med--;
            PlayerData.Player.hung -= 15;
            PlayerData.Player.thirst -= 10;
            // Scales with Intellect: at Intellect 1 this heals 27 hp and removes 6 radiation.
            PlayerData.Player.hp += (20 + (PlayerData.Player.Intellect*7));
            PlayerData.Player.rad -= (5 + PlayerData.Player.Intellect);
        }
        else
        {
            no();
        }
    }


    public void use4()
    {
        if (PlayerData.Player.cola > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[4];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.cola--;
            // The maxhp gain lasts, because the clamp only caps hp against maxhp.
            PlayerData.Player.maxhp += 2;
            PlayerData.Player.hung += 5;
            PlayerData.Player.thirst += 5;
            PlayerData.Player.rad += 5;
        }
        else
        {
            no();
        }
    }


    public void use5()
    {
        if (PlayerData.Player.beer > 0)
        {
            GetComponent<AudioSource>().clip = AudioClips[5];
            GetComponent<AudioSource>().Play();

            PlayerData.Player.beer--;
            PlayerData.Player.thirst += 5;
            // Integer Random.Range excludes its upper bound, so this adds 15 to 19 at level 1 and
            // 15 to 59 at level 3.
            PlayerData.Player.exp += Random.Range(15, 20*PlayerData.Player.lvl);

            // A level-up needs exp above lvl × 600 (more than 1200 at level 2) and stops at level
            // 38. It resets exp, adds one to all, refills hp, and relies on the sibling levelUP
            // and messager components.
            if(PlayerData.Player.exp>PlayerData.Player.lvl*600&& PlayerData.Player.lvl<38)
            {
                PlayerData.Player.lvl += 1;
                PlayerData.Player.exp = 0;
                PlayerData.Player.all += 1;
                PlayerData.Player.hp = PlayerData.Player.maxhp;

                GetComponent<levelUP>().PlayLevelUpSound();

                GetComponent<messager>().mf("Получен новый уровень");
            }
            
        }
        else
        {
            no();
        }
    }




    void no()
    {
        GetComponent<AudioSource>().clip = AudioClips[6];
        GetComponent<AudioSource>().Play();
    }


}
