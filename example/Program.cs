// The start: runs the game on the Unity stand-in from its first scene for a span of game time.
// Progress is saved in PlayerPrefs (PLAYERPREFS_FILE, else PlayerPrefs.json here), so a second run goes on
// from the first.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0]) : 8f;
        LogProgress("saved progress");
        GameScenes.StartFirstScene();
        Host.Run(seconds);
        GameController game = SingleMono<GameController>.GetInstance();
        Debug.Log("[Start] scene " + Host.SceneName + ", main page " + (game != null && game.mainPage != null) + ", errors " + Host.Errors.Count);
        LogProgress("progress now");
        return Host.Errors.Count == 0 ? 0 : 1;
    }

    static void LogProgress(string what)
    {
        Debug.Log("[Start] " + what + ": level " + ClientApp.CurrentLevelID + ", gold " + GameData.GetGoldCoin() + ", guide finished " + GameData.GetGuideLevelFinish()
            + ", unlocked cups " + GameData.GetUnlockDrinkCup().Count + ", creams " + GameData.GetUnlockCreamColor().Count + ", sugars " + GameData.GetUnlockSugar().Count);
    }
}
