/*
 * Covers scenes outside the menu flow, the Unity Ads reward callback, helix gap generation, the
 * test-scene restart and the device id screen. Rewards depend on GameData.reward being set before
 * HandleShowResult runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : Session
{
    [Fact]
    public void Unity_ads_video_grants_what_the_reward_names_and_nothing_when_skipped_or_failed()
    {
        Menu();
        // The reward "banana" adds 5 bananas to both the saved value and banana_T.
        GameData.reward = "banana";
        Assert.Contains("Unity Ads: rewardedVideo shown", Run("click unityads.ShowRewardedAd"));
        Assert.Equal(5, GameData.GetBanana());
        Assert.Equal("5", Text("banana_T"));
        GameData.reward = "Life_1";
        // Skipped and Failed grant nothing, so lives stay at 3; Finished with "Life_1" raises them
        // to 4.
        unityads.instance.HandleShowResult(ShowResult.Skipped);
        unityads.instance.HandleShowResult(ShowResult.Failed);
        Assert.Equal(3, GameData.GetLife());
        unityads.instance.HandleShowResult(ShowResult.Finished);
        Assert.Equal(4, GameData.GetLife());
        Assert.Equal("4", Text("life_T"));
    }

    [Fact]
    public void Helix_hides_one_gap_of_min_to_max_gap_segments_and_a_second_from_twenty_on()
    {
        for (int seed = 1; seed <= 20; seed++)
        {
            // Seeds 1 to 20 make each generation reproducible while still covering several
            // layouts.
            Random.InitState(seed);
            Run("scene Test", "wait 0.05");
            // A segment counts as hidden when its MeshRenderer is disabled.
            int[] hidden = Enumerable.Range(0, 40).Where(i => !Find("Helix/segment" + i).GetComponent<MeshRenderer>().enabled).ToArray();
            // Across every seed, the first gap starts by segment 20, the last hidden segment lies
            // between 22 and 33, at least one sits at 20 or above, and 4 to 10 segments are hidden
            // in total.
            Assert.InRange(hidden.Min(), 0, 20);
            Assert.InRange(hidden.Max(), 22, 33);
            Assert.Contains(hidden, i => i >= 20);
            Assert.InRange(hidden.Length, 4, 10);
        }
    }

    [Fact]
    public void Test_scene_restarts()
    {
        Run("scene Test", "wait 0.05");
        HelixContoller before = Find("Helix").GetComponent<HelixContoller>();
        // NotSame shows the restart really reloaded the Test scene and built a new HelixContoller.
        Run("click SetAngle.Restart", "wait 0.05");
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        Assert.NotSame(before, Find("Helix").GetComponent<HelixContoller>());
    }

    [Fact]
    public void Device_id_screen_shows_the_android_id_only_on_android_and_goes_to_gameplay()
    {
        Run("scene Dummy", "wait 0.05");
        Assert.Equal("", Text("id"));
        // The android command sets the device id, and reloading Dummy shows it in id.
        Run("android 5f2a9c", "scene Dummy", "wait 0.05");
        Assert.Equal("5f2a9c", Text("id"));
        Run("click Dummy.GamePlayUi");
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
    }
}
