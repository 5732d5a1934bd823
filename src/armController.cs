/*
 * Shows only the armor model matching the equipped armor: checkArm hides every ArmObjects entry,
 * then activates the one at PlayerData.myArm.ArmorIndex.
 */
using UnityEngine;


public class armController : MonoBehaviour {

    public GameObject[] ArmObjects;

    private int i;

    private void closeAll()
    {
        for (i = 0; i < ArmObjects.Length; i++)
        {
            ArmObjects[i].SetActive(false);
        }
    }
	
    public void checkArm()
    {
        closeAll();
        ArmObjects[PlayerData.myArm.ArmorIndex].SetActive(true);
    }

    void Start()
    {
        checkArm();
    }
}
