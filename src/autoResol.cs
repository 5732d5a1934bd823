/*
 * Sets the CanvasScaler on this GameObject to match by width at start, but only when the device
 * resolution is exactly 1440×2960 or 1080×2160.
 */
using UnityEngine;

public class autoResol : MonoBehaviour
{
    void Start()
    {
        if (Screen.currentResolution.width == 1440)
        {
            if(Screen.currentResolution.height == 2960)
            {
                // A match value of 0 scales the canvas by width alone; every other resolution
                // keeps the scene's setting.
                gameObject.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 0f;
            }
        }

        if(Screen.currentResolution.width == 1080)
        {
            if(Screen.currentResolution.height == 2160)
            {
                gameObject.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 0f;
            }
        }
    }
}
