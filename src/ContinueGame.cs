/*
 * Runs the continue offer shown after a crash. While enabled, it drains a progress image and can
 * count a label down from 9 to 0, and it slides the panel on or off screen with iTween. Declining
 * or running out of time slides it off, shows a full-screen ad and deactivates it. Watching a
 * video goes through AdMob, then Unity Ads, and otherwise reloads GamePlay with the score zeroed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ContinueGame : MonoBehaviour {

    public static ContinueGame instance;
    public Text Continuecounter;
    public Image progress;

    int startProgress;
    public GameObject continuepage;

    void OnEnable()
    {
        // Each enable restarts the bar drain in Update.
        startProgress = 1;
    }

    public void Start()
    {
        instance = this;
    }

    IEnumerator ContinueTimmer(float waitTime)
    {
        for (int i = 9; i >= 0; i--)
        {
            // With a waitTime of 1, the ten waits give a 10 second countdown that ends at 0 with
            // Nothanks.
            yield return new WaitForSeconds(waitTime);
            Continuecounter.text = string.Empty + i;
            if (i == 0)
            {
                Nothanks();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (startProgress == 1)
        {
            // At 0.1 per second, a full bar of 1 empties in 10 seconds.
            progress.fillAmount -= 0.1f * Time.deltaTime;
        }
    }

    public void Nothanks()
    {

        DeTweenContinue_Page();
    }

    //*****Custom functions
    public void TweenContinue_Page()
    {
        iTween.MoveTo(continuepage.gameObject, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
    }

    public void DeTweenContinue_Page()
    {
        // The oncomplete callback deactivates the panel only once the slide has finished.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring, "oncomplete", "SetContinueObjectFalse", "oncompletetarget", gameObject));
    }

    public void DetweenContinue()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
    }

    public void SetContinueObjectFalse()
    {      
        AdmobAds.instance.FullScreenAds();
        gameObject.SetActive(false);
    }

    public void Watchvideo()
    {
        // Set before showing so the Unity Ads result handler grants the continue reward.
        GameData.reward = "continue";
        if (AdmobAds.instance.rewardBasedVideo.IsLoaded())
        {
            AdmobAds.instance.rewardBasedVideo.Show();
            DetweenContinue();
            GameManager.instance.DeTweenGameOver();
        }
        else if (Advertisement.IsReady())
        {
            unityads.instance.ShowRewardedAd();

        }else
        {
            GameManager.instance.score = 0;
            SceneManager.LoadScene("GamePlay");
        }
    }
}
