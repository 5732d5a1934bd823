/*
 * Holds the game state in static fields, so every scene's scripts read and change the same player,
 * weapon, backpack and armor objects. Start replaces the defaults with JSON loaded from
 * PlayerPrefs. FixedUpdate writes them all back each physics step while the player's hp is above
 * zero.
 */
using UnityEngine;





public class PlayerData : MonoBehaviour
{


    /// <summary>
    /// Saved separately from the player. Start only loads a stored value when it is nonzero, so a
    /// stored 0 keeps the default of 20.
    /// </summary>
    public static float timerRate = 20;
    public static string haveAds = "Yes";
    public static string lang = "eng";

    /// <summary>
    /// Serializable player record, saved under "iSave". It holds stats, inventory counts, faction
    /// reputation, the location index and the reward timer.
    /// </summary>
    [System.Serializable]
    public class Player2
    {
        public string name = "Pocketer";

        public float hp;
        public float maxhp;
        public int rad;
        public int hung;
        public int thirst;
        public int Weight;
        public int MaxWeight;
        public int cups;
        public int ammo;

        public int exp;
        public int lvl;
        public int all = 8;
        public int Strength = 1;
        public int Intellect = 1;
        public int Charisma = 1;
        public int Agility = 1;

        public int canned;
        public int meat;
        public int water;
        public int med;
        public int cola;
        public int beer;
        public int trash;

        //reputation
        public int ncr;
        public int bos;
        public int rey;

        public int AdsWatched = 0;

        /// <summary>
        /// Index into locationController.LocationObjects and into the map's location arrays, so it
        /// has to stay below their lengths.
        /// </summary>
        public int Location = 0;

        public int day = 1;
        /// <summary>
        /// Seconds left until the faction reward. fractionController counts it down and dateSaver
        /// subtracts the time spent away.
        /// </summary>
        public float Timer = 600;
        public string perk = "Отсутствует";
    }

    /// <summary>
    /// New-game defaults. die.dieF rebuilds the same four objects with the same arguments.
    /// </summary>
    public static Player2 Player = new Player2();
    public static Weapon myGun = new Weapon("Помповый дробовик", 5, 2, 0, 0);
    public static Backpack myBag = new Backpack("Потёртая сумка", 2, 0);
    public static Armor myArm = new Armor("Комбез", 0, 0, 0);


    [System.Serializable]
    public class Weapon
    {
        public string name;
        public int damage;
        public int weight;
        public int price;
        public int num;

        /// <summary>
        /// Arguments map in order to name, damage, weight, price and num.
        /// </summary>
        public Weapon(string n, int d, int w, int p, int n_)
        {
            name = n;
            damage = d;
            weight = w;
            price = p;
            num = n_;
        }
    }


    [System.Serializable]
    public class Backpack
    {
        public string name;
        public int slots;
        public int price;
        public int num;

        public Backpack(string n, int w, int n_)
        {
            name = n;
            slots = w;
            num = n_;
        }
    }

    [System.Serializable]
    public class Armor
    {
        public string name;
        public int ArmorIndex;
        public int slots;
        public int armor;

        /// <summary>
        /// ArmorIndex is the second argument and chooses which armController object is shown.
        /// </summary>
        public Armor(string na, int n_, int w, int a)
        {
            name = na;
            ArmorIndex = n_;
            slots = w;
            armor = a;
        }
    }




    // Use this for initialization
    void Start()
    {

        // Each saved object replaces its default only when its JSON parses to a non-null result;
        // otherwise the static default stays.
        if (JsonUtility.FromJson<Player2>(PlayerPrefs.GetString("iSave")) != null)
        {
            Player = JsonUtility.FromJson<Player2>(PlayerPrefs.GetString("iSave"));
        }

        if (JsonUtility.FromJson<Weapon>(PlayerPrefs.GetString("gunSave")) != null)
        {
            myGun = JsonUtility.FromJson<Weapon>(PlayerPrefs.GetString("gunSave"));
        }

        if (JsonUtility.FromJson<Backpack>(PlayerPrefs.GetString("bagSave")) != null)
        {
            myBag = JsonUtility.FromJson<Backpack>(PlayerPrefs.GetString("bagSave"));
        }

        if (JsonUtility.FromJson<Armor>(PlayerPrefs.GetString("armSave")) != null)
        {
            myArm = JsonUtility.FromJson<Armor>(PlayerPrefs.GetString("armSave"));
        }

        if(PlayerPrefs.GetFloat("timerRate")!=0)
        {
            timerRate = PlayerPrefs.GetFloat("timerRate");
        }

        if (PlayerPrefs.GetString("haveAds") != "")
        {
            haveAds = PlayerPrefs.GetString("haveAds");
        }
    }

    private void FixedUpdate()
    {
        // Saving stops once hp is zero or below. This includes a freshly built Player2, because
        // its hp field defaults to 0.
        if (Player.hp > 0)
        {
            PlayerPrefs.SetString("iSave", JsonUtility.ToJson(Player));
            PlayerPrefs.SetString("gunSave", JsonUtility.ToJson(myGun));
            PlayerPrefs.SetString("bagSave", JsonUtility.ToJson(myBag));
            PlayerPrefs.SetString("armSave", JsonUtility.ToJson(myArm));
            PlayerPrefs.SetFloat("timerRate", timerRate);
            PlayerPrefs.SetString("haveAds", haveAds);
        }
    }
}
