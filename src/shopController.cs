/*
 * closeAll hides each GameObject in ShopObjects, which the host fills with four shop panels.
 */
using UnityEngine;

public class shopController : MonoBehaviour {

    public GameObject[] ShopObjects;

    private int i;

    public void closeAll()
    {
        for (i = 0; i < ShopObjects.Length; i++)
        {
            ShopObjects[i].SetActive(false);
        }
    }
}
