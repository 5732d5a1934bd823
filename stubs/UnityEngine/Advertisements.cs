/*
 * Stand-in for the Unity ad service, which is not rebuilt here. It answers as on a desktop
 * platform: not supported, and never ready.
 */
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return false; } }

        public static void Initialize(string gameId) { }

        public static bool IsReady() { return false; }

        public static void Show() { Console.WriteLine("an ad would play"); }
    }
}
