/*
 * Plays whole game scenarios through the commands Session's Run accepts ("tap", "wait", "drag",
 * "trigger", "click", "key", "scene", "offline" and "online") and checks the scene, the saved
 * GameData and the text the commands print. Each test first reaches a known state through Play,
 * Fall or Crash. It then drives the game with Run and asserts on objects looked up by path. Run
 * returns the printed output, so side effects such as "Vibrate", "OpenURL" and the ad lines are
 * matched as text. Values set straight on GameData, such as the best score, the lives or the
 * own-ad number, are in force for the commands that follow.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : Session
{
    /// <summary>
    /// Read again on every use, so after a scene reload it gives the agent of the new scene, not
    /// the old one.
    /// </summary>
    static PlayerController Ball => PlayerController.agent;
    /// <summary>
    /// Reads the plays counter of the object's AudioSource; an object without one makes
    /// GetComponent give null and this throw.
    /// </summary>
    static int Plays(GameObject sound) => sound.GetComponent<AudioSource>().plays;

    [Fact]
    public void Gameplay_opens_closed_on_the_first_ring_and_a_tap_starts_a_fall_capped_at_fifty()
    {
        Play();
        Assert.Equal("3", Text("life_T"));
        Assert.Equal("0", Text("banana_T"));
        // Every segment of the first ring starts shown, so the opening ring has no gap to fall
        // through.
        Assert.All(Rings(1), r => Assert.True(r.enabled));
        Run("wait 1");
        // Exact float compare: after a second with no tap the ball must still sit at height 2.
        Assert.Equal(2, Find("Player").transform.position.y);
        float spin = Find("Player/model0").transform.eulerAngles.x;
        Run("tap", "wait 0.5");
        // The tap must set the model spinning about x within half a second.
        Assert.NotEqual(spin, Find("Player/model0").transform.eulerAngles.x);
        Run("wait 1.5");
        Assert.All(Rings(1), r => Assert.False(r.enabled));
        Assert.False(Find("tapToPlay").activeSelf);
        // By then the fall value must have reached its cap of fifty and stay there.
        Assert.Equal(50, Ball.JumpVal);
        Vector3 ball = Find("Player").transform.position;
        Assert.True(ball.y < -50);
        // Vector3 has no Equals of its own, so this compares x, y and z exactly: the camera must
        // sit at exactly (0, 4, -10) from the ball.
        Assert.Equal(ball + new Vector3(0, 4, -10), Find("Camera").transform.position);
        Material tube = Find("circleTube").GetComponent<MeshRenderer>().material;
        // The tube's texture offset must have scrolled along x, and the glow colour must have been
        // set on the material.
        Assert.True(((Vector2)tube.values["_MainTex"]).x > 0);
        Assert.True(tube.values.ContainsKey("_MKGlowColor"));
        Run("drag 2");
        // Precision 0 rounds to whole degrees; a turn of -3 degrees reads back as 357 because
        // Transform wraps angles: ((-3 % 360) + 360) % 360 = 357.
        Assert.Equal(357, Find("Player").transform.eulerAngles.y, 0);
    }

    [Fact]
    public void Every_ring_but_the_first_has_a_gap_by_its_twelfth_segment_also_when_recycled()
    {
        // With these seeds a ring draws no gap of its own: at the start (1231) or when recycled (161).
        foreach (int seed in new[] { 1, 161, 1231 })
        {
            UnityEngine.Random.InitState(seed);
            // Each seed reloads build index 8, so the rings are laid out again from that seed.
            Run("scene 8", "wait 0.05");
            // Rings 2 to 5 only: the first ring opens closed, as the test above requires.
            for (int p = 2; p <= 5; p++)
            {
                Assert.Contains(Rings(p), r => !r.enabled);
                // Sending a platform to PullPlatforms recycles it; its ring must still have at
                // least one hidden segment after that.
                Run("trigger PullPlatforms Platform" + p);
                Assert.Contains(Rings(p), r => !r.enabled);
            }
        }
    }

    [Fact]
    public void Passing_rings_scores_saves_the_best_and_restarts_the_power_up_count()
    {
        Fall();
        // Best is set to 1 so that the score of 2 after two rings has to replace it.
        GameData.SetBestScore(1);
        Run("trigger Player Platform1/score", "trigger Player Platform2/score");
        Assert.Equal("2", Text("score_T"));
        Assert.Equal(2, GameData.GetBestScore());
        Assert.Equal(2, GameManager.instance.countPlatform);
        Run("trigger Player Platform3/score");
        // The third ring sets the power-up count back to 0, while the best score keeps following
        // the score, now 3.
        Assert.Equal(0, GameManager.instance.countPlatform);
        Assert.Equal(3, GameData.GetBestScore());
    }

    [Fact]
    public void Banana_adds_five_hides_itself_and_its_pop_up_goes_after_two_seconds()
    {
        Fall();
        Run("trigger Player Platform2/coins/banana_coin");
        // One banana is worth 5, shown both in the data and in banana_T.
        Assert.Equal(5, GameData.GetBanana());
        Assert.Equal("5", Text("banana_T"));
        Assert.False(Find("Platform2/coins/banana_coin").GetComponent<MeshRenderer>().enabled);
        Assert.False(Find("Platform2/coins/banana_coin").GetComponent<BoxCollider>().enabled);
        Assert.Equal("+5", Text("AnimBananaScore/label"));
        Assert.Equal(1, Plays(AudioManager.instance.dimondSound));
        // Find throws ArgumentException for a path that is not in the scene, so this bare Find
        // checks the pop-up is still there at 1.9 s; at 2.1 s it must be gone.
        Run("wait 1.9");
        Find("AnimBananaScore");
        Run("wait 0.2");
        Assert.Throws<ArgumentException>(() => Find("AnimBananaScore"));
    }

    [Fact]
    public void Score_pop_up_destroyer_removes_the_whole_pop_up()
    {
        Fall();
        // Clicking the destroyer must remove the pop-up at once, with no wait.
        Run("trigger Player Platform2/coins/banana_coin", "click ScoreAnimDestroyer.DestroyScoreAnim");
        Assert.Throws<ArgumentException>(() => Find("AnimBananaScore"));
    }

    [Fact]
    public void Power_up_speeds_the_fall_for_five_seconds_with_no_crash_and_a_draining_bar()
    {
        Fall();
        float yaw = Find("powerHolder").transform.eulerAngles.y;
        Run("trigger Player Platform3/power");
        Assert.Equal(1, Ball.isInPower);
        Assert.False(Find("powerHolder").activeSelf);
        // The holder must have been turned even though it is hidden at the same time.
        Assert.NotEqual(yaw, Find("powerHolder").transform.eulerAngles.y);
        Assert.True(Find("powerEffect").activeSelf);
        Run("wait 1");
        // One second into a five-second power-up the bar reads 1 - 1/5 = 0.8, compared to 2
        // decimals.
        Assert.Equal(0.8f, Find("powerProgress/bar").GetComponent<Image>().fillAmount, 2);
        // A shown segment hit during a power-up gives no vibration, and the fall goes on.
        Assert.DoesNotContain("Vibrate", Run("trigger Player " + Segment(2, true)));
        Assert.True(Ball.playerFall);
        // At 1 + 3.5 = 4.5 s the power-up is still on but its speed is already 0; by 5.1 s it has
        // ended and its bar and effect are hidden.
        Run("wait 3.5");
        Assert.Equal(1, Ball.isInPower);
        Assert.Equal(0, Ball.powerSpeed);
        Run("wait 0.6");
        Assert.Equal(0, Ball.isInPower);
        Assert.Equal(0, Ball.powerSpeed);
        Assert.False(Find("powerProgress").activeSelf);
        Assert.False(Find("powerEffect").activeSelf);
    }

    [Fact]
    public void Recycled_platform_drops_200_with_new_gaps_bananas_back_and_turned_coins()
    {
        Fall();
        Run("trigger Player Platform2/coins/banana_coin");
        float yaw = Find("Platform2/coins").transform.eulerAngles.y;
        Run("trigger PullPlatforms Platform2");
        // Exact position after recycling; the ring must also gap at the twelfth segment again.
        Assert.Equal(-240, Find("Platform2").transform.position.y);
        Assert.Equal(12, Find("Platform2/wheel").GetComponent<WheelHandler>().checkGap);
        // Each hidden segment must hide its mesh too, and each shown one show it.
        Assert.All(Rings(2), r => Assert.Equal(r.enabled, r.transform.GetChild(0).GetComponent<MeshRenderer>().enabled));
        Assert.True(Find("Platform2/coins/banana_coin").GetComponent<MeshRenderer>().enabled);
        Assert.True(Find("Platform2/coins/banana_coin").GetComponent<BoxCollider>().enabled);
        // Recycling brings the eaten banana back, both mesh and collider, and turns the coin
        // holder to a new yaw.
        Assert.NotEqual(yaw, Find("Platform2/coins").transform.eulerAngles.y);
    }

    [Fact]
    public void Crash_on_a_shown_segment_counts_down_the_continue_page_then_shows_the_game_over_panels()
    {
        Fall();
        // Passing the first ring first makes the score 1, which the game-over panel must show.
        Run("trigger Player Platform1/score");
        // Segment(2, false) is a hidden segment of ring 2: touching it must not count as a crash.
        Assert.DoesNotContain("Vibrate", Run("trigger Player " + Segment(2, false)));
        string output = Run("trigger Player " + Segment(2, true));
        Assert.Contains("Vibrate", output);
        Assert.False(Ball.playerFall);
        Assert.True(Find("crackParticles").activeSelf);
        Assert.False(Find("Player/model0").activeSelf);
        Assert.Equal(1, Plays(AudioManager.instance.crashSound));
        // 1.1 s after the crash the continue page is on screen, its countdown at 5.
        Run("wait 1.1");
        Assert.Equal(0, At("continuePage").x);
        Assert.Equal("5", Text("timetext"));
        // Five seconds later the count is at 0 and exactly one output line ends in "shown", one ad
        // for the countdown.
        output = Run("wait 5");
        Assert.Equal("0", Text("timetext"));
        Assert.Single(output.Split('\n'), l => l.EndsWith("shown"));
        Run("wait 3");
        // Three seconds on, the continue page is back at x 1244, both game-over panels are at the
        // origin, and the move sound has played 3 times.
        Assert.Equal(1244, At("continuePage").x);
        Assert.Equal(Vector3.zero, At("tweenScore"));
        Assert.Equal(Vector3.zero, At("tweenHome"));
        Assert.Equal("Score  : 1", Text("tweenScore/score"));
        Assert.Equal("Best Score  : 1", Text("tweenScore/best"));
        Assert.Equal(3, Plays(AudioManager.instance.moveSound));
    }

    [Fact]
    public void Continue_with_a_life_brings_back_the_ball_and_both_counters_and_does_nothing_at_zero_lives()
    {
        Crash();
        // Continuing spends one of the 3 lives, and both life counters must show the new value.
        Run("click GameManager.ContinueDeTweenGameOver");
        Assert.Equal(2, GameData.GetLife());
        Assert.Equal("2", Text("life_T"));
        Assert.Equal("2", Text("life_text"));
        Assert.True(Find("tapToPlay").activeSelf);
        Assert.True(Find("Player/model0").activeSelf);
        Run("tap", "wait 0.5");
        Assert.True(Ball.playerFall);
        Assert.Equal(1244, At("continuePage").x);
        // After continuing, no ad is shown and the score panel stays at x -1600 for 6 s.
        Assert.DoesNotContain("shown", Run("wait 6"));
        Assert.Equal(-1600, At("tweenScore").x);

        Run("trigger Player " + Segment(3, true), "wait 1.1");
        Assert.Equal(0, At("continuePage").x);
        // With 0 lives the same click must neither show tap-to-play nor bring back the model.
        GameData.SetLife(0);
        Run("click GameManager.ContinueDeTweenGameOver");
        Assert.False(Find("tapToPlay").activeSelf);
        Assert.False(Find("Player/model0").activeSelf);
        Assert.Single(Run("click GameManager.Nothanks", "wait 6").Split('\n'), l => l.EndsWith("shown"));
    }

    [Fact]
    public void Continue_video_tries_audience_network_then_admob_then_unity_ads_then_restarts()
    {
        Crash();
        // Offline and online are switched by Run; the test expects each video to continue the run
        // without spending a life, lives staying 3.
        Assert.Contains("Audience Network: rewarded video shown", Run("offline", "click GameManager.Watchvideo"));
        Assert.Equal(3, GameData.GetLife());
        Assert.True(Find("tapToPlay").activeSelf);
        Assert.True(Find("Player/model0").activeSelf);
        Assert.Contains("AdMob: rewarded video shown", Run("click GameManager.Watchvideo"));
        Assert.Equal(3, GameData.GetLife());
        Run("tap", "wait 0.1", "trigger Player " + Segment(3, true), "wait 1.1");
        Assert.Contains("Unity Ads: video shown", Run("online", "click GameManager.Watchvideo", "wait 0.5"));
        Assert.Equal(3, GameData.GetLife());
        Assert.True(Find("tapToPlay").activeSelf);
        Assert.Equal(1244, At("continuePage").x);
        GameManager before = GameManager.instance;
        // The test expects this fourth video request, offline, to reload the GamePlay scene: a new
        // GameManager whose score is 0.
        Assert.Contains("scene GamePlay", Run("offline", "click GameManager.Watchvideo", "wait 0.1"));
        Assert.NotSame(before, GameManager.instance);
        Assert.Equal(0, GameManager.instance.score);
    }

    [Fact]
    public void Continue_page_no_thanks_hides_it_with_an_ad_and_its_video_continues_the_run()
    {
        Crash();
        Run("wait 0.5");
        // The continue page's own video button must continue the run as GameManager's does, lives
        // unchanged at 3.
        Assert.Contains("AdMob: rewarded video shown", Run("click ContinueGame.Watchvideo"));
        Assert.True(Find("tapToPlay").activeSelf);
        Assert.Equal(3, GameData.GetLife());
        Run("wait 0.5");
        Assert.Equal(1244, At("continuePage").x);
        // No thanks on the continue page shows an interstitial and deactivates the page.
        string output = Run("click ContinueGame.TweenContinue_Page", "wait 0.5", "click ContinueGame.Nothanks", "wait 0.5");
        Assert.Contains("AdMob: interstitial shown", output);
        Assert.False(Find("continuePage").activeSelf);
    }

    [Fact]
    public void Game_over_rate_pop_up_sends_three_stars_to_feedback_and_five_to_the_store()
    {
        Crash();
        // Three stars fill the first three star images; Rate then swaps the rate pop-up for the
        // feedback one and leaves the game unrated.
        Run("click GameManager.TweenRate", "wait 0.6", "click GameManager.OnClickStars 3");
        Assert.Equal(1, Scale("ratePopUp"));
        Assert.Equal(new[] { "filledStar", "filledStar", "filledStar", "emptyStar", "emptyStar" },
            Enumerable.Range(1, 5).Select(i => Find("star" + i).GetComponent<RawImage>().texture.name));
        Run("click GameManager.OnClickRate", "wait 0.6");
        Assert.Equal(0, Scale("ratePopUp"));
        Assert.Equal(1, Scale("feedBackPopUp"));
        Assert.Equal("", GameData.GetIsGameRated());
        // Five stars send Rate to the store by OpenURL and save the game as rated, "true".
        Assert.Contains("OpenURL", Run("click GameManager.OnClickStars 5", "click GameManager.OnClickRate"));
        Assert.Equal("true", GameData.GetIsGameRated());
    }

    [Fact]
    public void Game_over_own_ad_shows_the_next_of_twelve_images_offline_and_wraps()
    {
        Crash();
        // Starting at 11, the pop-up shows ownAd11; the next request wraps to ownAd0, so the
        // images are numbered 0 to 11.
        GameData.fullScreenAd_no = 11;
        Run("offline", "click GameManager.TweenOwnAd", "wait 0.6");
        Assert.Equal(1, Scale("showOwnAd"));
        Assert.Equal("ownAd11", Find("showOwnAd/image").GetComponent<RawImage>().texture.name);
        Run("click GameManager.TweenOwnAd");
        Assert.Equal("ownAd0", Find("showOwnAd/image").GetComponent<RawImage>().texture.name);
        Run("click GameManager.DetweenOwnAd", "wait 0.6");
        Assert.Equal(0, Scale("showOwnAd"));
    }

    [Fact]
    public void Game_over_retry_plays_again_and_home_goes_to_the_menu()
    {
        Crash();
        GameManager before = GameManager.instance;
        // Retry must reload the scene, giving a new GameManager, and Home must end on build index
        // 9.
        Run("click GameManager.Retry", "wait 0.1");
        Assert.NotSame(before, GameManager.instance);
        Assert.True(Find("tapToPlay").activeSelf);
        Run("click GameManager.Home", "wait 0.1");
        Assert.Equal(9, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Back_key_pauses_with_the_exit_pop_up_and_a_native_ad_or_offline_with_the_offline_panel()
    {
        Play();
        // Escape pauses with timeScale 0, shows the exit pop-up and a native ad; No removes both
        // and sets timeScale back to 1.
        Assert.Contains("AdMob: native ad shown", Run("key Escape"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("exitpop").activeSelf);
        Assert.Contains("AdMob: native ad removed", Run("click GameManager.No", "wait 0.1"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("exitpop").activeSelf);

        // Offline, Escape shows the offline panel instead of the exit pop-up, and Install opens a
        // URL.
        Run("offline", "key Escape");
        Assert.True(Find("offlinenative").activeSelf);
        Assert.False(Find("exitpop").activeSelf);
        Assert.Contains("OpenURL", Run("click GameManager.Install"));
    }

    [Fact]
    public void Pause_yes_opens_a_menu_whose_buttons_unlock()
    {
        Play();
        // Yes must lead to build index 7 within 3.5 s, with its life panel at the origin and its
        // share button taking clicks again.
        Run("key Escape", "click GameManager.Yes", "wait 3.5");
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(Vector3.zero, At("tweenLife"));
        Assert.True(Find("tweenShare/image").GetComponent<RawImage>().raycastTarget);
    }

    [Fact]
    public void Restart_after_a_pause_runs_the_game_again()
    {
        Play();
        // Restart must undo the pause, timeScale 1 and exit pop-up hidden, and a tap must start
        // the ball falling below 0.
        Run("key Escape", "click GamePlayUi.Restart", "wait 0.1", "tap", "wait 0.5");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("exitpop").activeSelf);
        Assert.True(Find("Player").transform.position.y < 0);
    }
}
