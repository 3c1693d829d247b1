/*
 * Persists player progress and settings through PlayerPrefs, one key per getter and setter pair,
 * and holds session state in plain static fields. An integer key that was never written reads as
 * 0, and some getters map that 0 to a default. GetLevel turns 0 into level 1, and GetPlayerLock
 * always reports player 0 as unlocked. Any scene can call these methods without an instance, since
 * every member is static.
 */
using UnityEngine;
public class GameData : MonoBehaviour
{
    /// <summary>
    /// These static fields are not saved to PlayerPrefs. They last for the app session and are
    /// shared across scenes.
    /// </summary>
    public static int iconAd_no;
    public static string currentScene;
    public static string reward;
    public static string todaysDate;
    public static int fullScreenAd_no;
    public static int adsCounter;
    public static int countLevelFail_1;
    public static int countLevelFail_2;
    public static void SethourlyReward(int count)
    {
        PlayerPrefs.SetInt("hourlyReward", count);
    }
    public static int GethourlyReward()
    {
        return PlayerPrefs.GetInt("hourlyReward");
    }
    public static void SetLife(int life)
    {
        PlayerPrefs.SetInt("life", life);
    }

    public static int GetLife()
    {
        return PlayerPrefs.GetInt("life");
    }
    /// <summary>
    /// The banana count is stored under the key "Coins".
    /// </summary>
    public static void SetBanana(int coins)
    {
        PlayerPrefs.SetInt("Coins", coins);
    }
    public static int GetBanana()
    {
        return PlayerPrefs.GetInt("Coins");
    }
    public static void SetDailyRewardTwentyFour(int count)
    {
        PlayerPrefs.SetInt("DailyRewardTwentyFour", count);
    }
    public static int GetDailyRewardTwentyFour()
    {
        return PlayerPrefs.GetInt("DailyRewardTwentyFour");
    }
    public static int GetSound()
    {
        return PlayerPrefs.GetInt("sound");
    }
    public static void SetSound(int count)
    {
        PlayerPrefs.SetInt("sound", count);
    }
    public static int GetMusic()
    {
        return PlayerPrefs.GetInt("music");
    }
    public static void SetMusic(int count)
    {
        PlayerPrefs.SetInt("music", count);
    }
    public static void SetCurrentPlayer(int player)
    {
        PlayerPrefs.SetInt("Player", player);
    }
    public static int GetCurrentPlayer()
    {
        return PlayerPrefs.GetInt("Player");
    }
    /// <summary>
    /// Records an unlock as 1 under UnlockPlayer plus the index, so player 3 writes UnlockPlayer3.
    /// This method only ever writes 1.
    /// </summary>
    public static void SetPlayerLock(int player)
    {
        PlayerPrefs.SetInt("UnlockPlayer" + player, 1);
    }
    /// <summary>
    /// Player 0 returns 1 without reading prefs. Other players return 1 once SetPlayerLock has run
    /// for them, and 0 before that.
    /// </summary>
    public static int GetPlayerLock(int playerNum)
    {
        if (playerNum == 0)
        {
            return 1;
        }
        return PlayerPrefs.GetInt("UnlockPlayer" + playerNum);
    }
    public static void SetLevel(int level)
    {
        PlayerPrefs.SetInt("level", level);
    }
    public static int GetLevel()
    {
        // A stored 0, which is also what an unset key returns, is reported as level 1. A fresh
        // install therefore starts at level 1, and SetLevel(0) reads back as 1.
        if (PlayerPrefs.GetInt("level") == 0)
        {
            return 1;
        }
        else
            return PlayerPrefs.GetInt("level");
    }
    public static void SetScore(int score)
    {
        PlayerPrefs.SetInt("score", score);
    }
    public static int GetScore()
    {
        return PlayerPrefs.GetInt("score");
    }
    public static void SetBestScore(int bestScore)
    {
        PlayerPrefs.SetInt("best", bestScore);
    }
    public static int GetBestScore()
    {
        return PlayerPrefs.GetInt("best");
    }
    public static void SetOnce(int once)
    {
        PlayerPrefs.SetInt("once", once);
    }
    public static int Getonce()
    {
        return PlayerPrefs.GetInt("once");
    }
    public static void SetCountContinuePage(int count)
    {
        PlayerPrefs.SetInt("CountContinuePage", count);
    }
    public static int GetCountContinuePage()
    {
        return PlayerPrefs.GetInt("CountContinuePage");
    }
    public static void SetOwnAdNo(int adNo)
    {
        PlayerPrefs.SetInt("OwnAd", adNo);
    }
    public static int GetOwnAdNo()
    {
        return PlayerPrefs.GetInt("OwnAd");
    }
    public static void SetIsGameRated(string isRated)
    {
        PlayerPrefs.SetString("rategame", isRated);
    }
    /// <summary>
    /// GameManager.RateGame stores the string "true" here.
    /// </summary>
    public static string GetIsGameRated()
    {
        return PlayerPrefs.GetString("rategame");
    }
}
