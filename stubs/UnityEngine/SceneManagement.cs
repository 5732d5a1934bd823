/*
 * Stand-in for the Unity engine's scene part, which is not rebuilt here. As in Unity, a load
 * completes at the end of the current frame: the host carries it out.
 */
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene that the host loads at the end of the frame, or null.</summary>
        public static string pending;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
            Console.WriteLine("loads scene " + sceneName);
        }
    }
}
