/*
 * Shows a loading screen for splashScreenTime seconds, filling a progress bar and spinning a
 * scrolling tube, then tries one interstitial from three ad sources and loads build index 7.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class LoadingSplashScreen : MonoBehaviour
{
    public float splashScreenTime;
    public Image loadingProgress;
    public float platformRotateSpeed;
    public GameObject circle_Tube;
    private float uv;
    // Start is called before the first frame update
    void Start()
    {
        AdmobAds.currenPage = "splashscreen";
        Invoke("DisableSplashScreen", splashScreenTime);
    }

    /// <summary>
    /// Tries AdMob first, then InterstitialAdScene, then Unity Ads, and shows at most one; the
    /// scene load runs whether or not any ad was shown.
    /// </summary>
    private void DisableSplashScreen()
    {
        if (AdmobAds.instance.interstitial.IsLoaded())
        {
            AdmobAds.instance.interstitial.Show();
            AdmobAds.instance.ReloadAd();
        }
        else if (InterstitialAdScene.instance.isLoaded == true)
        {
            InterstitialAdScene.instance.ShowInterstitial();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        SceneManager.LoadScene(7);
    }

    // Update is called once per frame
    void Update()
    {
        // Adds 1/splashScreenTime per second, so with 4 s the bar gains 0.25 each second and is
        // full as the timer fires.
        loadingProgress.fillAmount += 1f / splashScreenTime * Time.deltaTime;
        circle_Tube.transform.Rotate(Vector3.up, platformRotateSpeed * Time.deltaTime);
        uv += 0.001f;

        circle_Tube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(0f, -uv));
        circle_Tube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MKGlowTex", new Vector2(0f, -uv));
    }
}
