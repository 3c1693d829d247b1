/*
 * Runs the gameplay scene's UI and flow. It shows banana and life counts from GameData, recycles
 * passed platforms, and handles a crash by sliding in a continue page with a five-second
 * countdown. The run then either resumes or shows the game-over panel, depending on whether the
 * player spends a life, watches a rewarded video, declines, or lets the countdown finish. When the
 * game-over panel appears, an interstitial is tried. Other scripts reach this class through the
 * static instance. The rating, own-ad and exit popups are scaled or moved with iTween, and
 * GameData.currentScene tracks which one is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Both Awake and Start assign this, so it points at the last GameManager to run them.
    /// </summary>
    public static GameManager instance;
    public Text timetext;
    public GameObject[] platforms;
    public int score;
    public int countPlatform;
    public int activePower;
    public int bananaScore;
    public Text banana_T;
    public Text score_T;
    public Text life_T;
    /// <summary>
    /// Holds the RingController components of the last platform passed to ResetPlatform.
    /// </summary>
    public Component[] leafs;
    public int gameFailed;
    public int ringCounter;
    public GameObject tapToPlay;
    public GameObject exitpop;
    public GameObject offlinenative;
    public Texture mDangerTexture;
    public Text life_text;
    public GameObject player;
    public GameObject powerObj;
    public float powerEnableTime;

    [Header("GameOver")]
    public GameObject GameOverPage;
    public GameObject tweenBg;
    public GameObject tweenTitle;
    public GameObject tweenScore;
    public GameObject tweenContinue;
    public GameObject tweenHome;
    public GameObject tweenRate;
    public GameObject tweenRetry;
    public GameObject powerEffect;
    public GameObject powerProgress;
    public GameObject continuePage;
    public int fg = 0;

    public GameObject crackParticles;

    [Header("OwnAds Region")]

    public GameObject showOwnAd;
      
    [Header("Rate Region")]
    public GameObject ratePopUp;
    public GameObject feedBackPopUp;
    public GameObject[] Stars;
    public Texture filledStar;
    public Texture emptyStar;
    /// <summary>
    /// OnClickStars sets this star count, and OnClickRate uses it to choose between the feedback
    /// popup and the store.
    /// </summary>
    private int ratedGame;
    /// <summary>
    /// Awake runs before Start, so the life and banana texts show the saved values on the first
    /// frame.
    /// </summary>
    private void Awake()
    {
        GameData.currentScene = "GamePlay";
        instance = this;
        life_text.text = string.Empty + GameData.GetLife();
        banana_T.text = string.Empty + GameData.GetBanana();
        life_T.text = string.Empty + GameData.GetLife();
        powerObj.SetActive(true);
    }
    public void Start()
    {
        // Time.timeScale carries across scene loads, and Update sets it to 0 when the exit popup
        // opens. Resetting it here keeps a reloaded scene from staying frozen.
        Time.timeScale = 1;
        instance = this;     
    }
    public void SetPowerEnable()
    {
       // The integer overload of Random.Range excludes the maximum, so rand is 0 or 1 and the
       // power object is shown about half the time.
       int rand = Random.Range(0, 2);
        if (rand == 1)
        {
            powerObj.SetActive(true);
        }
        else 
        {
            powerObj.SetActive(false);
        }
    }

    private void Update()
    {

        // Escape, which is the Android back button, pauses the game. With a connection it shows
        // the exit popup and a native ad; without one it shows the offline popup.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                Time.timeScale = 0;
                exitpop.SetActive(true);
                admobdemo.instance.Native();
            }
            else
            {
                offlinenative.SetActive(true);
            }
        }
        // While the player is powered, the bar's second child loses 0.2 of fill per second, so a
        // full bar empties in 5 seconds.
        if(PlayerController.agent.isInPower == 1)
        {
            powerProgress.transform.GetChild(1).GetComponent<Image>().fillAmount -= 0.2f * Time.deltaTime;
        }
    }

    public void UpdateScores()
    {
        banana_T.text = string.Empty + GameData.GetBanana();
        life_T.text = string.Empty + GameData.GetLife();
    }
    /// <summary>
    /// Recycles a platform the player has passed. Its rings get SetColour, the platform drops 200
    /// units, and every active object named banana_coin is shown again and made collectable.
    /// </summary>
    public void ResetPlatform(Collider other)
    {
        leafs = other.GetComponentsInChildren<RingController>();        
       
        foreach (RingController rings in leafs)
        {
            rings.SetColour();            
        }       
        // Only y changes, moving 200 units down. x and z stay the same.
        other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y - 200, other.transform.position.z);

        foreach (GameObject d in FindObjectsOfType(typeof(GameObject)) as GameObject[])
        {
            if (d.name == "banana_coin")
            {
                d.GetComponent<MeshRenderer>().enabled = true;
                d.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
  

    public void GameOver()
    {
        // fg guards against a second countdown if GameOver is called again; it is reset when the
        // run continues, so the next crash counts down again.
        if (fg == 0)
        {
            fg = 1;
            iTween.MoveTo(continuePage.gameObject,
        iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
            print("afafafafa" + fg);
            StartCoroutine(ContinueCountdown(1));
        }

        // These lines run on every call, even when fg blocks a second countdown, so the score
        // texts always show the latest score and best score.
        tweenScore.transform.GetChild(1).GetComponent<Text>().text = "Score  : " + score;
        tweenScore.transform.GetChild(2).GetComponent<Text>().text = "Best Score  : " + GameData.GetBestScore();
    }

    /// <summary>
    /// Slides the game-over pieces to their local origin with staggered durations: the background
    /// takes 1 s, the score 2 s, and the rest 2.5 s. The three buttons play the move sound when
    /// they arrive.
    /// </summary>
    public void TweenGameOver()
    {
        iTween.MoveTo(tweenBg.gameObject,
        iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
        iTween.MoveTo(tweenScore.gameObject,
          iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenContinue.gameObject,
          iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenHome.gameObject,
          iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
          "time", 2.5f, "oncomplete", "MoveSound", "oncompletetarget", gameObject));
        iTween.MoveTo(tweenRate.gameObject,
         iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
         "time", 2.5f, "oncomplete", "MoveSound", "oncompletetarget", gameObject));
        iTween.MoveTo(tweenRetry.gameObject,
          iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
          "time", 2.5f, "oncomplete", "MoveSound", "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Reverses TweenGameOver. The background moves out to x 1600, the score and continue pieces to
    /// x -1600, and the three buttons up to y 1300. When the retry tween finishes, the crack
    /// particles are hidden.
    /// </summary>
    public void DeTweenGameOver()
    {
        iTween.MoveTo(tweenBg.gameObject,
        iTween.Hash("position", new Vector3(1600, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
        iTween.MoveTo(tweenScore.gameObject,
          iTween.Hash("position", new Vector3(-1600, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenContinue.gameObject,
          iTween.Hash("position", new Vector3(-1600, 0, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenHome.gameObject,
          iTween.Hash("position", new Vector3(0, 1300, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
          "time", 2.5f, "oncomplete", "MoveSound", "oncompletetarget", gameObject));
        iTween.MoveTo(tweenRate.gameObject,
         iTween.Hash("position", new Vector3(0, 1300, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
         "time", 2.5f, "oncomplete", "MoveSound", "oncompletetarget", gameObject));
        iTween.MoveTo(tweenRetry.gameObject,
          iTween.Hash("position", new Vector3(0, 1300, 0), "islocal", true, "easetype", iTween.EaseType.easeInElastic,
          "time", 2.5f, "oncomplete", "DeathParticles", "oncompletetarget", gameObject));

    }

    void MoveSound()
    {
        // A stored sound value of 0 plays the sound. An unset key reads 0, so the sound plays by
        // default.
        if (GameData.GetSound() == 0)
        {
            AudioManager.instance.moveSound.GetComponent<AudioSource>().Play();
        }
    }

    void DeathParticles()
    {
        crackParticles.SetActive(false);
    }

    /// <summary>
    /// With no lives left this does nothing. Otherwise it shows tap-to-play and the selected player
    /// model again, takes one life, refreshes both life texts and slides the game-over pieces away.
    /// </summary>
    public void ContinueDeTweenGameOver()
    {
        if (GameData.GetLife() > 0)
        {
            // The run resumes: the countdown stops and the continue page slides off.
            StopAllCoroutines();
            fg = 0;
            iTween.MoveTo(continuePage.gameObject,
       iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
            tapToPlay.SetActive(true);
            // The saved player index picks the child to enable, so index 2 enables the player's
            // third child.
            player.transform.GetChild(GameData.GetCurrentPlayer()).gameObject.SetActive(true);
            GameData.SetLife(GameData.GetLife() - 1);
            life_text.text = string.Empty + GameData.GetLife();
            life_T.text = string.Empty + GameData.GetLife();
            DeTweenGameOver();
        }
    }

    /// <summary>
    /// Counts from 5 down to 0, one step per second. After 1 s it shows 5; after 6 s it shows 0. At
    /// 0 it slides the continue page to x 1244 and tweens in game over. It then tries AdmobAds,
    /// then InterstitialAdScene, then Unity Ads, and shows only the first one that is ready.
    /// </summary>
    IEnumerator ContinueCountdown(int target)
    {
        int count = 5;
        while (count >= 0)
        {
            // WaitForSeconds uses scaled time, so the countdown stalls while Time.timeScale is 0.
            yield return new WaitForSeconds(1);
            timetext.text = string.Empty + (count);
            if (count == 0)
            {
                iTween.MoveTo(continuePage.gameObject,
        iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
                TweenGameOver();
                if (AdmobAds.instance.interstitial.IsLoaded())
                {
                    AdmobAds.instance.interstitial.Show();
                    AdmobAds.instance.ReloadAd();
                }
                else if (InterstitialAdScene.instance.isLoaded)
                {
                    InterstitialAdScene.instance.ShowInterstitial();
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
            }
            count--;
        }
    }

    /// <summary>
    /// Uses the same ad fallback order as the end of the countdown.
    /// </summary>
    public void Nothanks()
    {
        // Declining does what the countdown does at 0, so the countdown stops here.
        StopAllCoroutines();
        iTween.MoveTo(continuePage.gameObject,
       iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
        TweenGameOver();
        if (AdmobAds.instance.interstitial.IsLoaded())
        {
            AdmobAds.instance.interstitial.Show();
            AdmobAds.instance.ReloadAd();
        }
        else if (InterstitialAdScene.instance.isLoaded)
        {
            InterstitialAdScene.instance.ShowInterstitial();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    /// <summary>
    /// Starts or resumes the fall. It hides the prompt, clears gameFailed, and sets the player's
    /// playerFall flag and JumpVal to 9. CameraController follows the player only while playerFall
    /// is true, so this also starts the camera following.
    /// </summary>
    public void TapToPlay()
    {
        tapToPlay.SetActive(false);
        gameFailed = 0;
        PlayerController.agent.jumpAnim = false;
        PlayerController.agent.playerFall = true;
        PlayerController.agent.JumpVal = 9;
    }

    public void Home()
    {
        // Loads scene build index 9 before the ad attempt. The load takes effect at the end of the
        // frame, so the ad calls below still run.
        SceneManager.LoadScene(9);
        if (AdmobAds.instance.interstitial.IsLoaded())
        {
            AdmobAds.instance.interstitial.Show();
            AdmobAds.instance.ReloadAd();
        }
        else if (InterstitialAdScene.instance.isLoaded)
        {
            InterstitialAdScene.instance.ShowInterstitial();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
        
    }
    public void Retry()
    {
        SceneManager.LoadScene("GamePlay");
    }
    /// <summary>
    /// Cycles fullScreenAd_no through 0 to 11, wrapping any value above 11 to 0 before use. After
    /// index 11 is used the counter is 12, so the next call resets it and uses 0. Only the offline
    /// branch reads the index for a texture.
    /// </summary>
    public void TweenOwnAd()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (GameData.fullScreenAd_no > 11)
            {
                GameData.fullScreenAd_no = 0;
            }
            GameData.currentScene = "ownad";
            GameData.fullScreenAd_no++;
            iTween.ScaleTo(showOwnAd.gameObject,
           iTween.Hash("scale", new Vector3(1f, 1f, 1), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));
        }
        else
        {
            if (GameData.fullScreenAd_no > 11)
            {
                GameData.fullScreenAd_no = 0;
            }
            GameData.currentScene = "ownad";
            // The popup's first child shows the offline texture at the current index. That index
            // must stay within topAppsFullScreen.
            showOwnAd.transform.GetChild(0).GetComponent<RawImage>().texture = OfflineAds.instance.topAppsFullScreen[GameData.fullScreenAd_no];
            GameData.fullScreenAd_no++;
            iTween.ScaleTo(showOwnAd.gameObject,
           iTween.Hash("scale", new Vector3(1f, 1f, 1), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));

        }
    }
    public void DetweenOwnAd()
    {
        // Restores the scene marker that TweenOwnAd set to "ownad".
        GameData.currentScene = "GamePlay";

        iTween.ScaleTo(showOwnAd.gameObject,
       iTween.Hash("scale", new Vector3(0, 0, 0), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));

    }
    public void TweenRate()
    {
        iTween.ScaleTo(ratePopUp.gameObject,
       iTween.Hash("scale", new Vector3(1f, 1f, 1), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));
        GameData.currentScene = "rate";
    }
    public void DetweenRate()
    {
        iTween.ScaleTo(ratePopUp.gameObject,
       iTween.Hash("scale", new Vector3(0, 0, 0), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));

    }
    public void TweenFeedBack()
    {
        iTween.ScaleTo(feedBackPopUp.gameObject,
       iTween.Hash("scale", new Vector3(1f, 1f, 1), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));
    }
    public void DetweenFeedBack()
    {
        iTween.ScaleTo(feedBackPopUp.gameObject,
       iTween.Hash("scale", new Vector3(0, 0, 0), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.spring));
    }
    /// <summary>
    /// Stars is indexed from 1 to 5, so it needs at least six entries, and element 0 is never
    /// changed. Choosing 3 fills stars 1 to 3 and empties stars 4 and 5.
    /// </summary>
    public void OnClickStars(int getRateNum)
    {
        ratedGame = getRateNum;
        for (int i = 1; i < 6; i++)
        {
            if (i <= getRateNum)
            {
                Stars[i].GetComponent<RawImage>().texture = filledStar;
            }
            else
            {
                Stars[i].GetComponent<RawImage>().texture = emptyStar;
            }
        }
    }
    public void OnClickRate()
    {
        // A rating of 3 or less, including 0 when no star was picked, opens the feedback popup
        // instead of the store.
        if (ratedGame <= 3)
        {
            DetweenRate();
            TweenFeedBack();
        }
        else
        {
            RateGame();
        }
    }

 

    /// <summary>
    /// Marks the reward as "continue" and tries the rewarded videos in order. Only the AdmobAds
    /// branch slides the continue page and game-over pieces away at this point. If no video is
    /// ready, the score resets and the scene reloads.
    /// </summary>
    public void Watchvideo()
    {
        GameData.reward = "continue";
        if (RewardedVideoAdScene.instance.isLoaded)
        {
            RewardedVideoAdScene.instance.ShowRewardedVideo();
        }
       else if (AdmobAds.instance.rewardBasedVideo.IsLoaded())
        {
            AdmobAds.instance.rewardBasedVideo.Show();
            iTween.MoveTo(continuePage.gameObject,
      iTween.Hash("position", new Vector3(1244, 0, 0), "islocal", true, "time", 0.4, "easetype", iTween.EaseType.spring));
            instance.DeTweenGameOver();
        }
        else if (Advertisement.IsReady("video"))
        {
            ShowOptions options = new ShowOptions();
            // The callback sends the Unity Ads video's outcome to HandleShowResult.
            options.resultCallback = HandleShowResult;
            Advertisement.Show("video", options);
        }
        else
        {
            instance.score = 0;
            SceneManager.LoadScene("GamePlay");          
        }
    }
    public void HandleShowResult(ShowResult result)
    {
        // A finished video passes the result to unityads and refreshes the counters. A skipped
        // video reloads the current level, which ends the run. A failed video is only logged.
        switch (result)
        {
            case ShowResult.Finished:
          
                Debug.Log("The ad was successfully shown.");
                // A finished video grants the continue as unityads grants every reward.
                unityads.instance.HandleShowResult(result);
                UpdateScores();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                Application.LoadLevel(Application.loadedLevel);
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
            default:
                break;
        }
    }
    public void RateGame()
    {
        GameData.SetIsGameRated("true");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }
    public void Yes()
    {
        // Resets the time scale first, because opening the exit popup set it to 0, then loads
        // build index 7.
        Time.timeScale = 1;
        Application.LoadLevel(7);
        admobdemo.instance.RemoveNative();
    }
    public void No()
    {
        // Reloads the current level to close the exit popup. Time.timeScale is not reset here, so
        // it stays 0 until GameManager.Start in the reloaded scene sets it to 1.
        Application.LoadLevel(Application.loadedLevel);
        admobdemo.instance.RemoveNative();
        offlinenative.SetActive(false);
    }
    public void Install()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }
}
