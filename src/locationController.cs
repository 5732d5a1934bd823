/*
 * Keeps only the scene object for PlayerData.Player.Location active. map calls changeLoc after a
 * move, so Location must be a valid index into LocationObjects.
 */
using UnityEngine;

public class locationController : MonoBehaviour {

    public GameObject[] LocationObjects;

    private int i;

    private void closeAll()
    {
        for (i = 0; i < LocationObjects.Length; i++)
        {
            LocationObjects[i].SetActive(false);
        }
    }
    // Use this for initialization
    void Start () {
        changeLoc();
	}

    public void changeLoc()
    {
        closeAll();
        LocationObjects[PlayerData.Player.Location].SetActive(true);

    }
	
}
