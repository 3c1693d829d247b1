/*
 * Runs the main menu scene. It slides and scales groups of UI objects with iTween to switch
 * between the menu, character selection, daily and hourly reward, options, pop-up and exit pages,
 * and it stores choices through GameData. Each navigation handler first blocks clicks on the menu
 * buttons with OnTweenStart, then tweens the current page out, then schedules the next page's
 * tween-in by name with Invoke. Clicks come back only when the menu's play button finishes scaling
 * in. Character browsing, purchases with bananas, the music and sound toggles and reward-video
 * requests read and write GameData, while Update keeps a background tube spinning and scrolling
 * its textures.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Scene controller for the menu. The static instance is assigned in Start, and each tween field is
/// a UI object that a page's Tween/DeTween pair moves between its local origin and an offset.
/// </summary>
public class MainMenu : MonoBehaviour
{
    [Header("MenuPage")]
    public float platformRotateSpeed;
    public GameObject circle_Tube, titleParticles;
    /// <summary>
    /// Each menu widget slides between its local origin and an offset. TweenMenuPage brings them to
    /// the origin and DeTweenMenuPage sends them away.
    /// </summary>
    public GameObject menuPage, tweenTitle, tweenLife, tweenDimonds, tweenPlayerSelection, tweenPlayBtn, tweenDailyRewardBtn, tweenHourlyRewardBtn, tweenSetting,
        tweenAchivement, tweenLeaderBoardBtn, tweenShare;
    public Text banana_T, life_T;
    /// <summary>
    /// Set to 1 when the menu tweens in and to 0 when it tweens out. TitleParticles reads it when
    /// the title tween completes to decide whether the title particles show.
    /// </summary>
    int particles;
    [Header("PlayerSelection")]
    public GameObject[] players;
    /// <summary>
    /// Indexed by player index, like players and playerNames. A price is shown and charged only
    /// while that player is locked.
    /// </summary>
    public int[] playerPrices;
    public string[] playerNames;
    public GameObject lockBtn, selectBtn;
    /// <summary>
    /// Index stepped by Left and right, kept within 0 to 5 by their wraparound, and copied into
    /// GameData as the current player.
    /// </summary>
    public int SelectedPlayer;
    public Text playerPrice_T, playerNameText;
    public GameObject tween_PS_BG, tweenRightArrow, tweenLeftArrow, tweenSelectBtn, tweendisplayLock_Price, tweenPlayerName, tweenBackBtn;

    [Header("DailyReward")]
    public GameObject DailyRewardPage;
    public GameObject tweenDailyRewardBG, tweenLifeD_Reward, tweenBananasD_Reward, tweenDRStats, tweenDRUnlockBtn, tweenDRClaimBtn,
        tweenDR_ADOne, tweenDR_ADTwo, tweenDR_ADThree, tweenDR_BackBtn;
    public string selectedRewardIs;
    public Texture[] SelectedImages;
    public Texture[] UnSelectedImages;
    /// <summary>
    /// Assigned in Start, so it is null until this component's Start has run.
    /// </summary>
    public static MainMenu instance;
    /// <summary>
    /// Accumulated texture scroll, which grows by 0.001 each frame in Update.
    /// </summary>
    float uv;

    [Header("HourlyReward")]
    public GameObject HourlyRewardPage;
    public GameObject tweenHourlyRewardBG, tweenLifeH_Reward, tweenBananasH_Reward, tweenHRStats, tweenHRUnlockBtn, tweenHRClaimBtn,
        tweenHR_watchVideoBanana, tweenHR_watchVideoLife, tweenHR_BackBtn;

    [Header("SettingPage")]
    public GameObject OptionPage;
    public GameObject tweenOPBackground, tweenOPMusic, tweenOPSound, tweenAd1Sound, tweenAd2Sound, tweenAd3Sound, tweenOPBackBtn;
    public GameObject YesnoBtnObj_Music, YesnoBtnObj_Sound;
    public Texture[] YesnoBtnTextures;
    /// <summary>
    /// Cached copies of the stored sound and music settings. They are loaded in Start and flipped
    /// between 0 and 1 by the toggle handlers, which keeps them in step with GameData.
    /// </summary>
    int soundFg, musicFg;
    public GameObject backGroundMusic;

    [Header("PopUpPage")]
    public GameObject NotEnoughPopUp;
    public GameObject tweenBg, tweenHeader, tweenWatchVideo, tweenNo;

    [Header("AreYouSure")]
    public GameObject areyouSure_Page;
    public GameObject tweenExitBg, tweenExitHeader, tweenExitYes, tweenExitNo;

    [Header("DropDown")]
    public GameObject tweenDropDown;
    /// <summary>
    /// True while the drop-down panel is lowered. OnClickDropDown flips it.
    /// </summary>
    public bool isDown;
    public GameObject dropDownBtn, animArrow;

    [Header("Banner Ads")]
    public GameObject bannerAds;
    /// <summary>
    /// Carousel page index, held between -2 and 2 by the banner handlers. The strip's local x is
    /// bannerNum times -520.
    /// </summary>
    public int bannerNum;

    /// <summary>
    /// Share text: subject and body go into the Android share intent, and body is also the address
    /// Rate opens.
    /// </summary>
    string subject = "Space Drive Vortex";
    string body = "https://play.google.com/store/apps/details?id=com.space.roll.drive.vortex";


    int fg;
    /// <summary>
    /// Slides the menu widgets back to their local origin with durations staggered from 1.5 to 2.2
    /// seconds, so they arrive one after another, and scales the title up. The play button starts
    /// after a 2.4 second delay and takes 0.8 seconds, so its completion callback fires about 3.2
    /// seconds after the call.
    /// </summary>
    public void TweenMenuPage()
    {
        // Must be set before the title tween completes, because TitleParticles runs then and reads
        // it.
        particles = 1;
        GameData.currentScene = "Menu";
        // The completion callback is looked up by method name on this object, so renaming
        // TitleParticles breaks it without any error.
        iTween.ScaleTo(tweenTitle.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "islocal", true, "easetype", iTween.EaseType.easeOutSine, "time", 1f, "oncomplete", "TitleParticles",
    "oncompletetarget", this.gameObject));
        iTween.MoveTo(tweenLife.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenDimonds.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenPlayerSelection.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.6f));
        iTween.MoveTo(tweenDailyRewardBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.7f));
        iTween.MoveTo(tweenHourlyRewardBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.8f));
        iTween.MoveTo(tweenSetting.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.9f));
        iTween.MoveTo(tweenAchivement.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenLeaderBoardBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.1f));
        iTween.MoveTo(tweenShare.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack,
   "time", 2.2f));

        // PlayBtnAnim runs when this last tween completes, and that is the point where the menu
        // buttons become clickable again.
        iTween.ScaleTo(tweenPlayBtn.gameObject, iTween.Hash("delay", 2.4f, "scale", new Vector3(1f, 1f, 1f), "islocal", true, "easetype", iTween.EaseType.spring, "time", 0.8f, "oncomplete", "PlayBtnAnim",
    "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Shared completion callback for both the title tween-in and the tween-out. The particles flag
    /// set by the caller picks the outcome, so the particles appear after the title grows and
    /// vanish after it flattens.
    /// </summary>
    void TitleParticles()
    {
        if (particles == 1)
        {
            titleParticles.SetActive(true);
        }
        else
        {
            titleParticles.SetActive(false);
        }
    }
    /// <summary>
    /// Starts the play button's animation on its parent's Animator and re-enables raycasts on the
    /// menu buttons that OnTweenStart disabled.
    /// </summary>
    private void PlayBtnAnim()
    {
        tweenPlayBtn.transform.parent.GetComponent<Animator>().enabled = true;
        OnTweenComplete();
    }
    /// <summary>
    /// Reverse of TweenMenuPage. Right-hand widgets slide to local x 1600, left-hand ones to -1400
    /// and the life widget to 1400, and the title squashes to zero height over 2.4 seconds.
    /// TitleParticles then hides the particles because particles is now 0.
    /// </summary>
    public void DeTweenMenuPage()
    {
        particles = 0;

        iTween.ScaleTo(tweenPlayBtn.gameObject, iTween.Hash("delay", 0f, "scale", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.spring, "time", 1f));
        iTween.MoveTo(tweenShare.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack,
   "time", 1.5f));
        iTween.MoveTo(tweenLeaderBoardBtn.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.6f));
        iTween.MoveTo(tweenAchivement.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.7f));
        iTween.MoveTo(tweenSetting.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.8f));

        iTween.MoveTo(tweenHourlyRewardBtn.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.9f));
        iTween.MoveTo(tweenDailyRewardBtn.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenPlayerSelection.gameObject, iTween.Hash("position", new Vector3(-1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.1f));

        iTween.MoveTo(tweenDimonds.gameObject, iTween.Hash("position", new Vector3(-1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.2f));
        iTween.MoveTo(tweenLife.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.3f));
        iTween.ScaleTo(tweenTitle.gameObject, iTween.Hash("scale", new Vector3(1f, 0f, 1f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 2.4f, "oncomplete", "TitleParticles",
   "oncompletetarget", this.gameObject));
    }



    /// <summary>
    /// Pattern shared by the handlers that leave the menu: block menu clicks, tween the menu out,
    /// then call the next page's tween-in by name after a delay so the two animations overlap.
    /// </summary>
    public void OnClickPlayerSelection()
    {
        OnTweenStart();
        DeTweenMenuPage();
        Invoke("TweenPlayerSelection", 0.5f);
    }
    /// <summary>
    /// Hides the displayed player model at once and brings the menu back after 1.4 seconds. Clicks
    /// return once the menu's play button tween completes.
    /// </summary>
    public void OnclickBackFromPlayerSelection()
    {
        DeTweenPlayerSelection();
        // Invoke calls methods by name, so each page tween started with a delay must keep its
        // exact method name.
        Invoke("TweenMenuPage", 1.4f);
        OnTweenStart();
        // Uses the stored index, which is the same one Left, right and LastSelectedPlayer use to
        // show a model, so the visible model is the one hidden.
        players[GameData.GetCurrentPlayer()].gameObject.SetActive(false);
    }
    /// <summary>
    /// Slides the selection widgets in, then shows the stored current player 1.4 seconds later
    /// through LastSelectedPlayer.
    /// </summary>
    public void TweenPlayerSelection()
    {
        GameData.currentScene = "PlayerSelection";
        iTween.MoveTo(tween_PS_BG.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenRightArrow.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.6f));
        iTween.MoveTo(tweenLeftArrow.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.7f));
        iTween.MoveTo(tweenSelectBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.8f));
        iTween.MoveTo(tweendisplayLock_Price.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.9f));
        iTween.MoveTo(tweenSelectBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenPlayerName.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.1f));
        iTween.MoveTo(tweenBackBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.2f));
        Invoke("LastSelectedPlayer", 1.4f);
    }
    /// <summary>
    /// Shows the model, name and lock state of the player index stored in GameData, not the one in
    /// the SelectedPlayer field.
    /// </summary>
    void LastSelectedPlayer()
    {
        players[GameData.GetCurrentPlayer()].gameObject.SetActive(true);
        playerNameText.text = "" + playerNames[GameData.GetCurrentPlayer()];
        CheckPlayerLock(GameData.GetCurrentPlayer());
    }
    public void DeTweenPlayerSelection()
    {
        iTween.MoveTo(tween_PS_BG.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenRightArrow.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.6f));
        iTween.MoveTo(tweenLeftArrow.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.7f));
        iTween.MoveTo(tweenSelectBtn.gameObject, iTween.Hash("position", new Vector3(1600f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.8f));
        iTween.MoveTo(tweendisplayLock_Price.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.9f));
        iTween.MoveTo(tweenSelectBtn.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenPlayerName.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.1f));
        iTween.MoveTo(tweenBackBtn.gameObject, iTween.Hash("position", new Vector3(-1400f, 0, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.2f));
    }

    /// <summary>
    /// Steps back one player with wraparound: from 0 the index is set to 6 and then decremented to
    /// 5, and from 3 it becomes 2. All models are hidden and then only the chosen one is shown, and
    /// the choice is saved as the current player before the lock state and name refresh.
    /// </summary>
    public void Left()
    {
        if (SelectedPlayer <= 0)
        {
            SelectedPlayer = 6;
        }
        SelectedPlayer--;
        for (int i = 0; i < players.Length; i++)
        {
            players[i].gameObject.SetActive(false);
        }
        players[SelectedPlayer].gameObject.SetActive(true);
        GameData.SetCurrentPlayer(SelectedPlayer);
        CheckPlayerLock(SelectedPlayer);
        playerNameText.text = "" + playerNames[GameData.GetCurrentPlayer()];
    }
    /// <summary>
    /// Steps forward one player with wraparound: from 5 the index is set to -1 and then incremented
    /// to 0, and from 2 it becomes 3. The rest works like Left.
    /// </summary>
    public void right()
    {
        if (SelectedPlayer >= 5)
        {
            SelectedPlayer = -1;
        }
        SelectedPlayer++;

        for (int i = 0; i < players.Length; i++)
        {
            players[i].gameObject.SetActive(false);
        }
        players[SelectedPlayer].gameObject.SetActive(true);
        GameData.SetCurrentPlayer(SelectedPlayer);

        CheckPlayerLock(SelectedPlayer);
        playerNameText.text = "" + playerNames[GameData.GetCurrentPlayer()];
    }
    /// <summary>
    /// A stored lock value of 1 means the player is owned: the price display and the buy button
    /// hide and the select button shows. Any other value shows the price from playerPrices and the
    /// buy button.
    /// </summary>
    void CheckPlayerLock(int player)
    {
        if (GameData.GetPlayerLock(player) == 1)
        {
            tweendisplayLock_Price.SetActive(false);
            lockBtn.SetActive(false);
            selectBtn.SetActive(true);
        }
        else
        {
            tweendisplayLock_Price.SetActive(true);
            playerPrice_T.text = "" + playerPrices[player];
            lockBtn.SetActive(true);
            selectBtn.SetActive(false);
        }
    }
    /// <summary>
    /// Buys the current player when the banana balance covers its price, and an exact match is
    /// allowed. For example, a price of 500 with 700 bananas leaves 200. Otherwise the model is
    /// hidden and the not-enough pop-up scales in, and DeTweenNotEnoughPopUp shows the model again.
    /// </summary>
    public void PurchasePalyer()
    {
        if (playerPrices[GameData.GetCurrentPlayer()] <= GameData.GetBanana())
        {
            GameData.SetBanana(GameData.GetBanana() - playerPrices[GameData.GetCurrentPlayer()]);
            // Marks the player owned before the counters refresh, so a later CheckPlayerLock for
            // it shows the select button.
            GameData.SetPlayerLock(GameData.GetCurrentPlayer());
            lockBtn.SetActive(false);
            selectBtn.SetActive(true);
            UpdateScores();
        }
        else
        {
            players[GameData.GetCurrentPlayer()].gameObject.SetActive(false);
            TweenNotEnoughPopUp();
        }
    }

    /// <summary>
    /// Slides the daily reward widgets to their origins over 1 to 2.9 seconds.
    /// </summary>
    public void TweenDailyReward()
    {
        GameData.currentScene = "DailyReward";

        iTween.MoveTo(tweenDailyRewardBG.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
        iTween.MoveTo(tweenLifeD_Reward.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenBananasD_Reward.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenDRStats.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenDRClaimBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenDRUnlockBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenDR_ADOne.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.6f));
        iTween.MoveTo(tweenDR_ADTwo.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.7f));
        iTween.MoveTo(tweenDR_ADThree.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.8f));
        iTween.MoveTo(tweenDR_BackBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.9f));
    }
    /// <summary>
    /// Sends the daily reward widgets to local x 1400 or -1400 with mixed easing. The longest move
    /// takes 2.8 seconds while the menu starts returning after 1.4, so the two overlap.
    /// </summary>
    public void DeTweenDailyReward()
    {

        iTween.MoveTo(tweenDailyRewardBG.gameObject, iTween.Hash("position", new Vector3(-1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
        iTween.MoveTo(tweenLifeD_Reward.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 2.8));
        iTween.MoveTo(tweenBananasD_Reward.gameObject, iTween.Hash("position", new Vector3(-1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 2.8f));
        iTween.MoveTo(tweenDRStats.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.7f));
        iTween.MoveTo(tweenDRClaimBtn.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.5f));
        iTween.MoveTo(tweenDRUnlockBtn.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.5f));
        iTween.MoveTo(tweenDR_ADOne.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2f));
        iTween.MoveTo(tweenDR_ADTwo.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 1.5f));
        iTween.MoveTo(tweenDR_ADThree.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 1f));
        iTween.MoveTo(tweenDR_BackBtn.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 1f));
    }
    public void OnClickDailyReward()
    {
        OnTweenStart();
        DeTweenMenuPage();
        Invoke("TweenDailyReward", 0.5f);
    }
    public void OnclickBackFromDailyreward()
    {
        OnTweenStart();
        DeTweenDailyReward();
        Invoke("TweenMenuPage", 1.4f);
    }

    /// <summary>
    /// Registers the singleton and grants 3 lives on the first run only, when the once flag goes
    /// from 0 to 1. It then starts the menu tween with clicks blocked, syncs the setting toggles
    /// and counters, and shows one full-screen ad when arriving from the splash screen.
    /// </summary>
    private void Start()
    {
        instance = this;


        if (GameData.Getonce() == 0)
        {
            GameData.SetOnce(1);
            GameData.SetLife(3);
        }
        TweenMenuPage();
        // Called after TweenMenuPage starts. Clicks stay off until PlayBtnAnim re-enables them.
        OnTweenStart();
        soundFg = GameData.GetSound();
        musicFg = GameData.GetMusic();


        // The toggle textures change here only for a stored 1. For 0 each button keeps whatever
        // texture it already has in the scene.
        if (GameData.GetSound() == 1)
        {
            SetSound_DisplayTexture();
        }
        if (GameData.GetMusic() == 1)
        {
            SetMusic_DisplayTexture();
        }
        UpdateScores();

        // Switching currenPage to "menu" keeps the ad from showing again when the menu scene loads
        // later.
        if (AdmobAds.currenPage == "splashscreen")
        {
            FirstAd();
            AdmobAds.currenPage = "menu";
        }
    }
    void FirstAd()
    {
        AdmobAds.instance.FullScreenAds();
    }
    /// <summary>
    /// Spins the tube and scrolls both its main and glow textures downward. The scroll grows per
    /// frame, not per second, so at 60 frames per second it advances 0.06 per second, and higher
    /// frame rates scroll faster.
    /// </summary>
    private void Update()
    {
        circle_Tube.transform.Rotate(Vector3.up, platformRotateSpeed * Time.deltaTime);
        uv += 0.001f;
        circle_Tube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(0, -uv));
        circle_Tube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MKGlowTex", new Vector2(0, -uv));
    }


    /// <summary>
    /// Same layout as the daily reward page, with two watch-video buttons in place of three ad
    /// slots.
    /// </summary>
    public void TweenHourlyReward()
    {
        GameData.currentScene = "HourlyReward";

        iTween.MoveTo(tweenHourlyRewardBG.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
        iTween.MoveTo(tweenLifeH_Reward.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenBananasH_Reward.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenHRStats.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenHRClaimBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenHRUnlockBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
        iTween.MoveTo(tweenHR_watchVideoBanana.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.6f));
        iTween.MoveTo(tweenHR_watchVideoLife.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.7f));
        iTween.MoveTo(tweenHR_BackBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.9f));
    }
    public void DeTweenHourlyReward()
    {

        iTween.MoveTo(tweenHourlyRewardBG.gameObject, iTween.Hash("position", new Vector3(-1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
        iTween.MoveTo(tweenLifeH_Reward.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 2.8));
        iTween.MoveTo(tweenBananasH_Reward.gameObject, iTween.Hash("position", new Vector3(-1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 2.8f));
        iTween.MoveTo(tweenHRStats.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.7f));
        iTween.MoveTo(tweenHRClaimBtn.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.5f));
        iTween.MoveTo(tweenHRUnlockBtn.gameObject, iTween.Hash("position", new Vector3(1400f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2.5f));
        iTween.MoveTo(tweenHR_watchVideoBanana.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 2f));
        iTween.MoveTo(tweenHR_watchVideoLife.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInOutBack, "time", 1.5f));
        iTween.MoveTo(tweenHR_BackBtn.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInSine, "time", 1f));
    }
    /// <summary>
    /// Waits 1 second before the hourly page tweens in, longer than the 0.5 seconds used by the
    /// daily reward and player selection handlers.
    /// </summary>
    public void OnclickHourlyReward()
    {
        OnTweenStart();
        DeTweenMenuPage();
        Invoke("TweenHourlyReward", 1f);
    }
    public void OnclickBackFromHourlyreward()
    {
        OnTweenStart();
        DeTweenHourlyReward();
        Invoke("TweenMenuPage", 1.4f);
    }

    /// <summary>
    /// Records the reward kind in GameData.reward before an ad is requested.
    /// </summary>
    public void WatchVideo_Banana()
    {
        GameData.reward = "banana";
        //play Admob
        LoadAdmobVideos();
    }
    /// <summary>
    /// Same as the banana video, but stores "Life_1" as the reward.
    /// </summary>
    public void WatchVideo_life()
    {
        GameData.reward = "Life_1";
        LoadAdmobVideos();
    }





    #region OptionPageFunctions
    /// <summary>
    /// Slides the options widgets to their origins over 1 to 2.5 seconds.
    /// </summary>
    public void TweenOptionPage()
    {
        GameData.currentScene = "Option";
        iTween.MoveTo(tweenOPBackground.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
        iTween.MoveTo(tweenOPMusic.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenOPSound.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenAd1Sound.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.2f));
        iTween.MoveTo(tweenAd2Sound.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.3f));
        iTween.MoveTo(tweenAd3Sound.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.4f));
        iTween.MoveTo(tweenOPBackBtn.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.5f));
    }
    /// <summary>
    /// Sends most options widgets to local x 1400 and the sound row to -1371.
    /// </summary>
    public void DeTweenOptionPage()
    {
        iTween.MoveTo(tweenOPBackground.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2f));
        iTween.MoveTo(tweenOPMusic.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenOPSound.gameObject, iTween.Hash("position", new Vector3(-1371, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
        iTween.MoveTo(tweenAd1Sound.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.2f));
        iTween.MoveTo(tweenAd2Sound.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.3f));
        iTween.MoveTo(tweenAd3Sound.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.4f));
        iTween.MoveTo(tweenOPBackBtn.gameObject, iTween.Hash("position", new Vector3(1400, 0f, 0), "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 2.3f));

    }
    public void OnClickOptions()
    {
        OnTweenStart();
        DeTweenMenuPage();
        Invoke("TweenOptionPage", 1f);
    }
    public void OnClickBackFromOptions()
    {
        OnTweenStart();
        DeTweenOptionPage();
        Invoke("TweenMenuPage", 1.5f);
    }


    /// <summary>
    /// Both setters show the first texture, which is the one the toggles use for a stored value of
    /// 1.
    /// </summary>
    void SetMusic_DisplayTexture()
    {
        YesnoBtnObj_Music.GetComponent<RawImage>().texture = YesnoBtnTextures[0];
    }
    void SetSound_DisplayTexture()
    {
        YesnoBtnObj_Sound.GetComponent<RawImage>().texture = YesnoBtnTextures[0];
    }


    /// <summary>
    /// Flips music between the two stored values. A 0 becomes 1, shows texture 0 and deactivates
    /// the background music object; a 1 becomes 0, shows texture 1 and reactivates it. Any other
    /// cached value does nothing.
    /// </summary>
    public void OnClickMusicOnOff()
    {
        if (musicFg == 0)
        {
            YesnoBtnObj_Music.GetComponent<RawImage>().texture = YesnoBtnTextures[0];
            GameData.SetMusic(1);
            AudioManager.instance.BGM.SetActive(false);
            musicFg = 1;
        }
        else if (musicFg == 1)
        {
            YesnoBtnObj_Music.GetComponent<RawImage>().texture = YesnoBtnTextures[1];
            GameData.SetMusic(0);
            AudioManager.instance.BGM.SetActive(true);
            musicFg = 0;
        }
    }

    /// <summary>
    /// Same flip for sound effects, without touching any audio object. The sound helpers below play
    /// only while the stored value is 0.
    /// </summary>
    public void OnClicSoundOnOff()
    {
        if (soundFg == 0)
        {
            YesnoBtnObj_Sound.GetComponent<RawImage>().texture = YesnoBtnTextures[0];
            GameData.SetSound(1);
            soundFg = 1;
        }
        else if (soundFg == 1)
        {
            YesnoBtnObj_Sound.GetComponent<RawImage>().texture = YesnoBtnTextures[1];
            GameData.SetSound(0);
            soundFg = 0;
        }
    }


    #endregion

    #region PopUpPageFunctions


    /// <summary>
    /// Pops the not-enough pop-up in by scaling its background up from zero.
    /// </summary>
    public void TweenNotEnoughPopUp()
    {
        GameData.currentScene = "NotEnoughPopUp";
        iTween.ScaleTo(tweenBg.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.3f));
    }
    /// <summary>
    /// Shows the player model that PurchasePalyer hid and shrinks the pop-up back to zero.
    /// </summary>
    public void DeTweenNotEnoughPopUp()
    {
        players[GameData.GetCurrentPlayer()].gameObject.SetActive(true);
        iTween.ScaleTo(tweenBg.gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.3f));
    }
    public void ClosePopUp()
    {
        DeTweenNotEnoughPopUp();
    }
    /// <summary>
    /// Offers a banana reward video from the pop-up.
    /// </summary>
    public void WatchVideo()
    {
        WatchVideo_Banana();
    }


    #endregion

    #region Areyousure
    /// <summary>
    /// Hides the title particles while the exit dialog scales in. DeTweenAreYouSurePage turns them
    /// back on.
    /// </summary>
    public void TweenAreYouSurePage()
    {
        GameData.currentScene = "NotEnoughPopUp";
        titleParticles.SetActive(false);
        iTween.ScaleTo(tweenExitBg.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 0.3f));
    }
    public void DeTweenAreYouSurePage()
    {
        titleParticles.SetActive(true);
        iTween.ScaleTo(tweenExitBg.gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.3f));
    }
    /// <summary>
    /// Application.Quit has no effect when running inside the Unity Editor.
    /// </summary>
    public void YesCloseGame()
    {
        Application.Quit();
    }
    /// <summary>
    /// Closes the exit dialog and then shows a full-screen ad.
    /// </summary>
    public void NodontClose()
    {
        DeTweenAreYouSurePage();
        AdmobAds.instance.FullScreenAds();
    }
    #endregion

    #region DropDown Menu

    /// <summary>
    /// Toggles the drop-down. Lowering moves it to local y -230 and mirrors the button and arrow
    /// vertically with a y scale of -1; raising restores the origin and scale. currentScene is
    /// "dropDown" while the panel is lowered and "Menu" when it is raised.
    /// </summary>
    public void OnClickDropDown()
    {
        if (isDown)
        {
            isDown = false;
            dropDownBtn.transform.localScale = new Vector3(1f, 1f, 1f);
            iTween.MoveTo
                 (tweenDropDown.gameObject,
                 iTween.Hash("position", new Vector3(0f, 0f, 0f), "islocal", true, "time", 0.5, "looptype", "none", "easetype", "spring"));


            animArrow.transform.localScale = new Vector3(1f, 1f, 1f);
            GameData.currentScene = "Menu";

        }
        else
        {
            isDown = true;
            iTween.MoveTo
                (tweenDropDown.gameObject,
                iTween.Hash("position", new Vector3(0, -230, 0), "islocal", true, "time", 0.5, "looptype", "none", "easetype", "spring"));

            dropDownBtn.transform.localScale = new Vector3(1f, -1f, 1f);
            animArrow.transform.localScale = new Vector3(1f, -1f, 1f);
            GameData.currentScene = "dropDown";

        }
    }

    #endregion

    #region Banner Ads

    /// <summary>
    /// Advances the carousel: bannerNum 0 becomes 1 and the strip moves to x -520. A press at 2
    /// would make 3, which is clamped back to 2 without any move.
    /// </summary>
    public void OnClickLeftBanner()
    {
        bannerNum++;
        if (bannerNum >= 3)
        {
            bannerNum = 2;
        }
        else
        {
            iTween.MoveTo
                 (bannerAds.gameObject,
                 iTween.Hash("position", new Vector3(bannerNum * -520, 0, 0f), "time", 0.5, "islocal", true, "easetype", "spring"));
        }
    }

    /// <summary>
    /// Moves the carousel the other way: bannerNum 0 becomes -1 and the strip moves to x 520. A
    /// press at -2 is clamped back to -2 without any move.
    /// </summary>
    public void OnClickRightBanner()
    {
        bannerNum--;
        if (bannerNum <= -3)
        {
            bannerNum = -2;
        }
        else
        {
            iTween.MoveTo
                 (bannerAds.gameObject,
                 iTween.Hash("position", new Vector3(bannerNum * -520, 0, 0f), "time", 0.5, "islocal", true, "easetype", "spring"));
        }
    }

    public void OnClickBannerAds()
    {
        Application.OpenURL("");
    }

    #endregion

    /// <summary>
    /// Re-enables click detection on the play button and on the image children of the menu buttons.
    /// Settings uses its second child (index 1) while the others use their first, so reordering
    /// those children breaks the lock.
    /// </summary>
    public void OnTweenComplete()
    {
        tweenPlayBtn.GetComponent<RawImage>().raycastTarget = true;
        tweenDailyRewardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
        tweenHourlyRewardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
        tweenLeaderBoardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
        tweenPlayerSelection.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
        tweenSetting.transform.GetChild(1).GetComponent<RawImage>().raycastTarget = true;
        tweenAchivement.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
        tweenShare.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = true;
    }
    /// <summary>
    /// Stops the same images from receiving raycasts, so the buttons cannot be pressed while pages
    /// animate.
    /// </summary>
    public void OnTweenStart()
    {
        tweenPlayBtn.GetComponent<RawImage>().raycastTarget = false;
        tweenDailyRewardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
        tweenHourlyRewardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
        tweenLeaderBoardBtn.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
        tweenPlayerSelection.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
        tweenSetting.transform.GetChild(1).GetComponent<RawImage>().raycastTarget = false;
        tweenAchivement.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
        tweenShare.transform.GetChild(0).GetComponent<RawImage>().raycastTarget = false;
    }

    /// <summary>
    /// Builds an Android ACTION_SEND intent that carries subject and body as plain text and starts
    /// it from the current Unity activity. AndroidJavaClass works only on Android devices.
    /// </summary>
    public void Share()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
    /// <summary>
    /// Opens the body address with the system URL handler.
    /// </summary>
    public void Rate()
    {
        Application.OpenURL("" + body);
    }
    /// <summary>
    /// Loads gameplay with whichever player GameData already holds.
    /// </summary>
    public void OnClickPlay()
    {
        SceneManager.LoadScene("GamePlay");
    }

    /// <summary>
    /// Resets the current player to index 0 before loading gameplay.
    /// </summary>
    public void OnClickPlay1()
    {
        GameData.SetCurrentPlayer(0);
        SceneManager.LoadScene("GamePlay");
    }
    public void UpdateAllKindOfScores()
    {
        UpdateScores();
    }

    /// <summary>
    /// Sound effects play only when the stored sound setting is 0, which matches the toggle state
    /// that shows the second texture.
    /// </summary>
    void MoveSound()
    {
        if (GameData.GetSound() == 0)
        {
            AudioManager.instance.moveSound.GetComponent<AudioSource>().Play();
        }
    }
    public void buttonSound()
    {
        if (GameData.GetSound() == 0)
        {
            AudioManager.instance.btnSound.GetComponent<AudioSource>().Play();
        }
    }
    public void JumpSound()
    {
        if (GameData.GetSound() == 0)
        {
        }
    }
    /// <summary>
    /// Copies the banana and life totals from GameData into the menu's text fields.
    /// </summary>
    public void UpdateScores()
    {
        banana_T.text = "" + GameData.GetBanana();
        life_T.text = "" + GameData.GetLife();
    }
    /// <summary>
    /// Opens one of three store listings for index 0, 1 or 2. Any other value opens nothing.
    /// </summary>
    public void OfflineAd(int no)
    {
        if (no == 0)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelrinex.mobilenumberlocator.callerid.mobile.number.locator.caller.location.tracker");
        }
        else if (no == 1)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.caller.id.location.tracker.phone.number.tracker.mobile.locator");
        }
        else if (no == 2)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.norriro.gpsroutefinder");
        }
    }

    /// <summary>
    /// Shows the AdMob rewarded video if one has loaded, and otherwise falls back to the unityads
    /// rewarded ad.
    /// </summary>
    public void LoadAdmobVideos()
    {
        if (AdmobAds.instance.rewardBasedVideo.IsLoaded())
        {
            AdmobAds.instance.rewardBasedVideo.Show();
            print("first videoad");
        }
        else
        {
            unityads.instance.ShowRewardedAd();
        }
    }


    #region Changing colors



    int mColor;
    /// <summary>
    /// Cycles the fog colour: mColor goes 1, 2, 3, 4 and then wraps, so 4 becomes 5 and then 0, and
    /// endColor therefore needs at least five entries. Fog is switched on at each call.
    /// </summary>
    void changeColor()
    {
        mColor++;
        if (mColor > 4)
        {
            mColor = 0;
        }
        RenderSettings.fogColor = endColor[mColor];
        RenderSettings.fog = true;
    }
    public Color[] endColor;
    #endregion
}
