/*
 * Wraps Unity Ads rewarded video. Start stores the shared instance and initializes the SDK.
 * ShowRewardedAd plays the "rewardedVideo" placement when it is ready, and the result callback
 * grants the reward named by GameData.reward, which callers set before showing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class unityads : MonoBehaviour {

    public static unityads instance;
    public string androidGameId = "YOUR_UNITY_ADS_GAME_ID";

	// Use this for initialization
	void Start () {

        instance = this;
        // The second argument turns on test mode.
        Advertisement.Initialize(androidGameId, true);
    }
	
	public void ShowRewardedAd()
    {
        // If the placement is not ready, nothing is shown and no callback fires, so no reward is
        // granted.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    public void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                print("Rewarded");
                // "Life_1" adds one life and "banana" adds five bananas, and the main menu
                // counters refresh only when a menu instance exists.
                if (GameData.reward == "Life_1")
                {
                    GameData.SetLife(GameData.GetLife() + 1);
                    if (MainMenu.instance != null)
                    {
                        MainMenu.instance.UpdateScores();
                    }
                }
                else if (GameData.reward == "banana")
                {
                    GameData.SetBanana(GameData.GetBanana() + 5);
                    if (MainMenu.instance != null)
                    {
                        MainMenu.instance.UpdateScores();
                    }
                }
                else if (GameData.reward == "continue")
                {
                    // The crashed run resumes: the granted life is spent on the continue.
                    GameData.SetLife(GameData.GetLife() + 1);
                    GameManager.instance.ContinueDeTweenGameOver();
                }


                break;
            // Skipped and failed views grant nothing and only log.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
