using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh world with fresh PlayerPrefs, and boots the game from its first scene
/// as the start program does.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        NewWorld(null);
    }

    /// <summary>
    /// A new world over the given PlayerPrefs file (null: a fresh one).
    /// </summary>
    protected static void NewWorld(string prefsFile)
    {
        SingleClassManager.DestroyAll();
        Host.Reset(prefsFile);
        WJUtils.InterstitialReady = false;
        WJUtils.RewardVideoReady = false;
        WJUtils.RewardVideoCompletes = false;
        ClientApp.isABTestDataFinish = false;
        ClientApp.isEnterGameToMainScene = false;
    }

    protected static GameController Game
    {
        get { return SingleMono<GameController>.GetInstance(); }
    }

    /// <summary>
    /// Runs the first scene until the main page is up.
    /// </summary>
    protected static MainPage Boot()
    {
        GameScenes.StartFirstScene();
        Assert.True(Host.RunUntil(() => Game != null && Game.mainPage != null, 10f));
        Host.Run(0.5f);
        NoErrors();
        return Game.mainPage;
    }

    protected static void NoErrors()
    {
        Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors));
    }

    protected static void Tap(UnityEngine.UI.Button button)
    {
        button.onClick.Invoke();
    }

    protected static T Find<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }
}
