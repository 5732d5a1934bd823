/*
 * Charges the reward timer for time spent away. FixedUpdate stores the current time as text under
 * "dateSave" each physics step. Start compares that stored time with now and subtracts the gap, in
 * seconds, from PlayerData.Player.Timer.
 */
using UnityEngine;

public class dateSaver : MonoBehaviour {

    [System.Serializable]
    public class dateSave
    {
        public string data = System.DateTime.Now+string.Empty;

        public static System.DateTime newDate = System.DateTime.Now;
    }

	// Use this for initialization
	void Start () {
        dateSave now = new dateSave();

        dateSave saved = JsonUtility.FromJson<dateSave>(PlayerPrefs.GetString("dateSave")) ?? now;

        System.TimeSpan t = System.Convert.ToDateTime(now.data) - System.Convert.ToDateTime(saved.data);

        int hours = (int)t.TotalHours;
        int minutes = t.Minutes;
        int sec = t.Seconds;

        // Example: a gap of 1 h 2 min 5 s gives 3600 + 120 + 5 = 3725 seconds, and the timer is
        // then clamped at 0.
        int seconds = hours * 3600 + minutes * 60 + sec;

        PlayerData.Player.Timer -= seconds;

        if (PlayerData.Player.Timer < 0)
        {
            PlayerData.Player.Timer = 0;
        }
	
	}

    void FixedUpdate()
    {
        dateSave ds = new dateSave();
        PlayerPrefs.SetString("dateSave",JsonUtility.ToJson(ds));
    }
	
}
