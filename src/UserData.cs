/*
 * Keeps score, high score and level progress as integers in PlayerPrefs. Every property reads or
 * writes its own key at once, and Save writes them all to storage.
 */
using UnityEngine;

public static class UserData {

    static int score;
    static int bestScore;
    static int lastLevelPlayed;
    static int highestLevelPlayed;

    public static int Score
    {
        // A key that was never written reads as 0.
        get { return PlayerPrefs.GetInt("score"); }
        set { PlayerPrefs.SetInt("score", value); }
    }

    public static int HighScore
    {
        get { return PlayerPrefs.GetInt("HighScore"); }
        set { PlayerPrefs.SetInt("HighScore", value); }
    }

    public static int LastLevelPlayed
    {
        get { return PlayerPrefs.GetInt("LastLevelPlayed"); }
        set { PlayerPrefs.SetInt("LastLevelPlayed", value); }
    }

    public static int HighestLevelPlayed
    {
        get { return PlayerPrefs.GetInt("HighestLevelPlayed"); }
        set { PlayerPrefs.SetInt("HighestLevelPlayed", value); }
    }

    
    /// <summary>
    /// Writes pending PlayerPrefs changes to disk now instead of waiting for the application to
    /// quit.
    /// </summary>
    public static void Save()
    {
        PlayerPrefs.Save();
    }

}
