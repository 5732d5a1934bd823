/*
 * Opens a fixed social page address through Application.OpenURL when OpenVkPage is called.
 */
using UnityEngine;

public class Links : MonoBehaviour {
    public void OpenVkPage()
    {
        Application.OpenURL("https://vk.com/examplestudio");
    }
}
