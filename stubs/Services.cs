// Stand-ins for the outside services the game calls: sharing (SPShareUtility), analytics
// (GoogleAnalytics) and ads (ADNW_Manager). Each prints and records the call; nothing is sent,
// shared or shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SPShareUtility
{
    public static readonly List<string> Shared = new List<string>();

    public static void TwitterShare(string text, Texture2D image)
    {
        string entry = text + " [image " + image.width + "x" + image.height + "]";
        Console.WriteLine("[share] " + entry);
        Shared.Add(entry);
    }
}

public class GoogleAnalytics : MonoBehaviour
{
    public static readonly List<string> Events = new List<string>();

    public void csClient(string category, string action, string label)
    {
        string entry = category + "/" + action + "/" + label;
        Console.WriteLine("[analytics] " + entry);
        Events.Add(entry);
    }
}

public class ADNW_Manager : MonoBehaviour
{
    public static readonly List<string> Calls = new List<string>();

    static void Record(string call)
    {
        Console.WriteLine("[ad] " + call);
        Calls.Add(call);
    }

    public void ADNW_Adfuri_SetActive(bool value) { Record("SetActive(" + value + ")"); }
    public void ADNW_Adfuri_ShowBannerAd(int no) { Record("ShowBannerAd(" + no + ")"); }
    public void ADNW_Adfuri_HideBannerAd(int no) { Record("HideBannerAd(" + no + ")"); }
    public void ADNW_Adfuri_ShowIntersAd(int no) { Record("ShowIntersAd(" + no + ")"); }
    public void ADNW_Adfuri_ShowWallAd() { Record("ShowWallAd"); }
}
