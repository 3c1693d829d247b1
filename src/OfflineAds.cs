/*
 * Holds inspector-assigned textures and store links for two groups of cross-promotion apps, top
 * and new, each with icon, banner and fullscreen images; the static instance is set in Start.
 */
using UnityEngine;

public class OfflineAds : MonoBehaviour
{
    [Header("Top Apps Icons")]

    public Texture[] topAppsIcons;
    [Header("Top Apps Banner")]
    public Texture[] topAppsBanner;
    [Header("Top Apps Fullscreen")]
    public Texture[] topAppsFullScreen;
    [Space(30)]
    [Header("New Apps Icons")]
    public Texture[] newAppsIcons;
    [Header("New Apps Banner")]
    public Texture[] newAppsBanner;
    [Header("New Apps Fullscreen")]
    public Texture[] newAppsFullScreen;
    [Space(30)]
    [Header("Top Apps Link")]
    public string[] topAppsLink;
    [Header("New Apps Link")]
    public string[] newAppLink;

    public static OfflineAds instance;
    void Start()
    {
        instance = this;
    }

}
