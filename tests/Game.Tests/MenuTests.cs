/*
 * Drives the splash and main menu through the shared Session's Run script commands (wait, click,
 * scene, offline/online, collide) and checks the resulting UI, saved GameData values, active scene
 * and the ad and URL lines that Run returns as text. Most tests begin with Menu(), so any GameData
 * value set before a click is what the clicked handler then reads. Waits are scripted time steps,
 * so pairs such as 3 and 3.3 seconds pin down when a tween has finished.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Session
{
    /// <summary>
    /// Counts literal occurrences; Regex.Escape stops dots, colons or parentheses in line from
    /// acting as pattern syntax.
    /// </summary>
    static int Count(string output, string line) => Regex.Matches(output, Regex.Escape(line)).Count;
    /// <summary>
    /// Returns output from the first occurrence of line onward; an absent line gives IndexOf -1 and
    /// Substring throws, so callers only pass markers the output must contain.
    /// </summary>
    static string After(string output, string line) => output.Substring(output.IndexOf(line));
    /// <summary>
    /// Reads the RawImage texture name, which these tests use as a toggle's on/off state.
    /// </summary>
    static string Texture(string name) => Find(name).GetComponent<RawImage>().texture.name;
    /// <summary>
    /// Read as the menu's unlocked state: the tests below expect it false during the slide-in and
    /// true once the play button has landed.
    /// </summary>
    static bool Unlocked => Find("tweenShare/image").GetComponent<RawImage>().raycastTarget;

    [Fact]
    public void Splash_fills_its_bar_and_turns_the_tube_then_shows_one_ad_and_opens_the_menu()
    {
        // After one second the bar reads 1/3 to two decimals and the tube has turned 30 degrees
        // about y.
        Run("wait 1");
        Assert.Equal(1 / 3f, Find("loadingProgress").GetComponent<Image>().fillAmount, 2);
        Assert.Equal(30, Find("circle_Tube").transform.eulerAngles.y, 1);
        // Total time is now 3.1 seconds, just past a full bar, which is enough for the switch to
        // MainMenu.
        string output = Run("wait 2.1");
        // Only ad lines before the scene switch are counted, so the menu's own interstitial is
        // excluded and the splash must show exactly one ad.
        Assert.Equal(1, Count(output.Substring(0, output.IndexOf("scene MainMenu")), "shown"));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Splash_falls_back_to_unity_ads_when_the_other_networks_had_no_ad()
    {
        // Dropping offline just after reloading scene 0 leaves the earlier networks without an ad;
        // back online, the later Unity Ads attempt is the one that shows.
        Run("offline", "scene 0", "wait 0.1", "online");
        string output = Run("wait 3");
        Assert.Equal(1, Count(output, "shown"));
        Assert.Contains("Unity Ads: video shown", output);
    }

    [Fact]
    public void Menu_grants_three_lives_once_slides_in_and_unlocks_its_buttons_when_the_play_button_lands()
    {
        string output = Menu();
        Assert.Contains("AdMob: interstitial shown", After(output, "scene MainMenu"));
        // Three lives are granted on arrival.
        Assert.Equal("3", Text("life_T"));
        Assert.False(Unlocked);
        // Still locked at 3 seconds and unlocked by 3.3, so the play button lands inside that
        // window.
        Run("wait 3");
        Assert.False(Unlocked);
        Run("wait 0.3");
        Assert.True(Unlocked);
        Assert.True(Find("playButton").GetComponent<Animator>().enabled);
        // tweenLife back at the origin and the play button at full scale mark the end of the
        // slide-in.
        Assert.Equal(Vector3.zero, At("tweenLife"));
        Assert.Equal(1, Scale("tweenPlayBtn"));

        // With lives set to 1, a round trip through gameplay must leave the count at 1, which
        // shows the three-life grant happens once, and the return shows no ad.
        GameData.SetLife(1);
        output = Run("click MainMenu.OnClickPlay", "wait 0.1", "click GameManager.Home", "wait 0.1");
        Assert.Equal("1", Text("life_T"));
        Assert.DoesNotContain("shown", After(output, "scene MainMenu"));
    }

    [Fact]
    public void Menu_shows_the_saved_music_and_sound_settings_and_keeps_music_off()
    {
        // A stored 1 means off for both music and sound, as the options test confirms.
        GameData.SetMusic(1);
        GameData.SetSound(1);
        // Restarting makes the saved settings be read as the game loads.
        Game.Start();
        Menu();
        Assert.False(AudioManager.instance.BGM.activeSelf);
        Assert.Equal("off", Texture("YesnoBtnObj_Music"));
        Assert.Equal("off", Texture("YesnoBtnObj_Sound"));

        // Music is toggled on, the game goes to gameplay and back, then music is toggled off;
        // every scene object is searched, so a second active BGM left by the round trip would also
        // fail.
        Run("click MainMenu.OnClickMusicOnOff", "click MainMenu.OnClickPlay", "wait 0.1", "click GameManager.Home", "wait 0.1");
        Run("click MainMenu.OnClickMusicOnOff");
        Assert.DoesNotContain(Host.SceneObjects, g => g.name == "BGM" && g.activeInHierarchy);
    }

    [Fact]
    public void Player_selection_opens_on_the_saved_player_wraps_both_ways_and_saves_the_choice()
    {
        Menu();
        // The 3.3-second wait lets the menu unlock before the page is opened.
        Run("wait 3.3", "click MainMenu.OnClickPlayerSelection", "wait 2");
        Assert.True(Find("player0").activeSelf);
        Assert.Equal("Bouncer", Text("playerNameText"));
        Assert.True(Find("selectBtn").activeSelf);

        // Left from player 0 wraps to 5, which is locked, so its price of 300 and the lock button
        // show.
        Run("click MainMenu.Left");
        Assert.Equal(5, GameData.GetCurrentPlayer());
        Assert.True(Find("player5").activeSelf);
        Assert.False(Find("player0").activeSelf);
        Assert.Equal("Orbit", Text("playerNameText"));
        Assert.Equal("300", Text("playerPrice_T"));
        Assert.True(Find("lockBtn").activeSelf);

        // Right from 5 wraps back to 0, and the lock and price panel hides again.
        Run("click MainMenu.right");
        Assert.Equal(0, GameData.GetCurrentPlayer());
        Assert.False(Find("tweendisplayLock_Price").activeSelf);

        Run("click MainMenu.OnclickBackFromPlayerSelection", "wait 3");
        Assert.False(Find("player0").activeSelf);
        // Going back moves the selection background out to x 1600 and returns the life counter.
        Assert.Equal(1600, At("tween_PS_BG").x);
        Assert.Equal(Vector3.zero, At("tweenLife"));
    }

    [Fact]
    public void Buying_a_player_spends_bananas_or_opens_the_not_enough_pop_up_whose_video_gives_bananas()
    {
        Menu();
        GameData.SetBanana(50);
        // This click pushes the saved count of 50 into banana_T before buying.
        Run("click MainMenu.UpdateAllKindOfScores");
        Assert.Equal("50", Text("banana_T"));
        GameData.SetCurrentPlayer(1);
        // Player 1 costs all 50 bananas: the balance goes 50 to 0, its lock flag becomes 1 and the
        // select button shows.
        Run("click MainMenu.PurchasePalyer");
        Assert.Equal(0, GameData.GetBanana());
        Assert.Equal("0", Text("banana_T"));
        Assert.Equal(1, GameData.GetPlayerLock(1));
        Assert.True(Find("selectBtn").activeSelf);

        GameData.SetCurrentPlayer(5);
        // With 0 bananas player 5 stays locked, and the not-enough pop-up scales in to 1 within
        // 0.3 seconds.
        Run("click MainMenu.PurchasePalyer", "wait 0.3");
        Assert.Equal(0, GameData.GetPlayerLock(5));
        Assert.Equal(1, Scale("tweenBg"));
        // The rewarded video raises bananas from 0 to 5.
        string output = Run("click MainMenu.WatchVideo");
        Assert.Contains("AdMob: rewarded video shown", output);
        Assert.Equal("5", Text("banana_T"));
        // Closing scales the pop-up back to 0, and player 5 stays displayed.
        Run("click MainMenu.ClosePopUp", "wait 0.3");
        Assert.Equal(0, Scale("tweenBg"));
        Assert.True(Find("player5").activeSelf);
    }

    [Fact]
    public void Daily_reward_page_opens_and_goes_back_to_the_menu()
    {
        Menu();
        Run("wait 3.3", "click MainMenu.OnClickDailyReward", "wait 3.5");
        Assert.Equal(Vector3.zero, At("tweenDR_BackBtn"));
        // While the page is open the life counter sits off at x 1400.
        Assert.Equal(1400, At("tweenLife").x);
        Run("click MainMenu.OnclickBackFromDailyreward", "wait 3");
        Assert.Equal(1400, At("tweenDR_BackBtn").x);
        Assert.Equal(Vector3.zero, At("tweenLife"));
    }

    [Fact]
    public void Hourly_reward_videos_give_bananas_and_lives_from_admob_else_unity_ads()
    {
        Menu();
        Run("wait 3.3", "click MainMenu.OnclickHourlyReward", "wait 4");
        Assert.Equal(Vector3.zero, At("tweenHR_BackBtn"));
        Assert.Contains("AdMob: rewarded video shown", Run("click MainMenu.WatchVideo_Banana"));
        Assert.Equal(5, GameData.GetBanana());
        // The first life video reports AdMob even while offline and the second reports Unity Ads;
        // together they raise lives from 3 to 5.
        Assert.Contains("AdMob: rewarded video shown", Run("offline", "click MainMenu.WatchVideo_life", "online"));
        Assert.Contains("Unity Ads: rewardedVideo shown", Run("click MainMenu.WatchVideo_life"));
        Assert.Equal("5", Text("life_T"));
        Run("click MainMenu.OnclickBackFromHourlyreward", "wait 3");
        Assert.Equal(1400, At("tweenHR_BackBtn").x);
    }

    [Fact]
    public void Options_turn_music_and_sound_on_and_off_and_button_sounds_play_only_with_sound_on()
    {
        Menu();
        Run("wait 3.3", "click MainMenu.OnClickOptions", "wait 3.6");
        Assert.Equal(Vector3.zero, At("tweenOPBackBtn"));
        Run("click MainMenu.OnClickMusicOnOff");
        Assert.Equal(1, GameData.GetMusic());
        Assert.False(AudioManager.instance.BGM.activeSelf);
        Assert.Equal("off", Texture("YesnoBtnObj_Music"));
        Run("click MainMenu.OnClickMusicOnOff");
        Assert.Equal(0, GameData.GetMusic());
        Assert.True(AudioManager.instance.BGM.activeSelf);
        Assert.Equal("on", Texture("YesnoBtnObj_Music"));

        // Play calls are counted on this source, so the count shows which button clicks made a
        // sound.
        AudioSource click = AudioManager.instance.btnSound.GetComponent<AudioSource>();
        Run("click MainMenu.buttonSound");
        Assert.Equal(1, click.plays);
        // Sound is now 1, which means off, so buttonSound plays nothing and the count stays at 1.
        Run("click MainMenu.OnClicSoundOnOff", "click MainMenu.buttonSound");
        Assert.Equal(1, GameData.GetSound());
        Assert.Equal(1, click.plays);
        Run("click MainMenu.OnClickBackFromOptions", "wait 3");
        Assert.Equal(1400, At("tweenOPBackBtn").x);
    }

    [Fact]
    public void Exit_prompt_no_closes_it_with_an_ad_and_yes_quits()
    {
        Menu();
        // The exit background scales in to 1; No scales it back to 0 and shows an interstitial.
        Run("click MainMenu.TweenAreYouSurePage", "wait 0.3");
        Assert.Equal(1, Scale("tweenExitBg"));
        string output = Run("click MainMenu.NodontClose", "wait 0.3");
        Assert.Equal(0, Scale("tweenExitBg"));
        Assert.Contains("AdMob: interstitial shown", output);
        // Yes logs Application.Quit and sets Host.quit.
        Assert.Contains("Application.Quit", Run("click MainMenu.YesCloseGame"));
        Assert.True(Host.quit);
    }

    [Fact]
    public void Drop_down_toggles_and_the_banner_strip_holds_at_its_bounds()
    {
        Menu();
        // Opening drops the panel to y -230 and flips the arrow to y scale -1; a second click
        // restores both.
        Run("click MainMenu.OnClickDropDown", "wait 0.5");
        Assert.Equal(new Vector3(0, -230, 0), At("tweenDropDown"));
        Assert.Equal(-1, Find("dropDownBtn").transform.localScale.y);
        Run("click MainMenu.OnClickDropDown", "wait 0.5");
        Assert.Equal(Vector3.zero, At("tweenDropDown"));
        Assert.Equal(1, Find("animArrow").transform.localScale.y);

        // Three left clicks leave bannerNum at 2, so the third is ignored at the bound and the
        // strip rests at x -1040.
        Run("click MainMenu.OnClickLeftBanner", "click MainMenu.OnClickLeftBanner", "click MainMenu.OnClickLeftBanner", "wait 0.5");
        Assert.Equal(2, MainMenu.instance.bannerNum);
        Assert.Equal(-1040, At("bannerAds").x);
        // Going from 2 to -2 takes four right clicks; the fifth is ignored at that bound, leaving
        // the strip at x 1040.
        Run(Enumerable.Repeat("click MainMenu.OnClickRightBanner", 5).Append("wait 0.5").ToArray());
        Assert.Equal(-2, MainMenu.instance.bannerNum);
        Assert.Equal(1040, At("bannerAds").x);
        Assert.Contains("OpenURL", Run("click MainMenu.OnClickBannerAds"));
    }

    [Fact]
    public void Share_starts_a_send_intent_and_rate_and_the_offline_ads_open_store_pages()
    {
        Menu();
        string output = Run("click MainMenu.Share");
        Assert.Contains("startActivity android.content.Intent: setAction(android.content.Intent.ACTION_SEND), setType(text/plain), putExtra(android.content.Intent.EXTRA_SUBJECT", output);
        Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=", output);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Run("click MainMenu.Rate"));
        // Four offline-ad indices yield three OpenURL lines, all different, so one index opens
        // nothing.
        output = Run("click MainMenu.OfflineAd 0", "click MainMenu.OfflineAd 1", "click MainMenu.OfflineAd 2", "click MainMenu.OfflineAd 3");
        Assert.Equal(3, output.Split('\n').Where(l => l.StartsWith("OpenURL")).Distinct().Count());
        Assert.Equal(3, Count(output, "OpenURL"));
    }

    [Fact]
    public void Play_starts_with_the_saved_player_and_play_as_character_zero_saves_player_zero()
    {
        Menu();
        // Gameplay shows the model that matches saved player 3.
        GameData.SetCurrentPlayer(3);
        Run("click MainMenu.OnClickPlay", "wait 0.1");
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Assert.True(Find("Player/model3").activeSelf);
        // From scene 7, OnClickPlay1 overwrites the saved player 3 with 0 before gameplay starts.
        Run("scene 7", "click MainMenu.OnClickPlay1", "wait 0.1");
        Assert.Equal(0, GameData.GetCurrentPlayer());
        Assert.True(Find("Player/model0").activeSelf);
    }

    [Fact]
    public void Menu_ball_falls_by_its_own_gravity_and_bounces_once_per_landing()
    {
        Menu();
        var body = Find("Ball").GetComponent<Rigidbody>();
        var animator = Find("Ball").GetComponent<Animator>();
        // useGravity is off, so the fall checked below comes from the ball's own code.
        Assert.False(body.useGravity);
        float before = body.velocity.y;
        Run("wait 1");
        // One second of falling lowers the velocity by 9.8.
        Assert.Equal(before - 9.8f, body.velocity.y, 1);
        before = body.velocity.y;
        Run("collide Ball Ground", "wait 0.02");
        // The expected value adds 250 for the bounce and subtracts one 1/60-second step of
        // gravity.
        Assert.Equal(before + 250 - 9.8f / 60, body.velocity.y, 1);
        Assert.Equal(true, animator.values["Ground"]);
        before = body.velocity.y;
        // A second contact without leaving adds no bounce, only the gravity step, so the ball
        // bounces once per landing.
        Run("collide Ball Ground", "wait 0.02");
        Assert.Equal(before - 9.8f / 60, body.velocity.y, 1);
        // Leaving the ground clears the Ground animator flag.
        Run("leave Ball Ground");
        Assert.Equal(false, animator.values["Ground"]);
    }
}
