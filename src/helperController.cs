/*
 * Tutorial pager: each dalee call shows only the next obj entry. Once the last entry is reached it
 * loads "MainScene", e.g. on the fourth call with five entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class helperController : MonoBehaviour {

    public GameObject[] obj;

    int k;

    int i;

	public void dalee()
    {
        k++;
        closeAll();
        obj[k].SetActive(true);

        print(k);

        if(k>obj.Length-2)
        {
            SceneManager.LoadScene("MainScene");
        }

    }

    private void closeAll()
    {
        for(i = 0; i < obj.Length;i++)
        {
            obj[i].SetActive(false);
        }
    }



}
