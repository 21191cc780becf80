using System;
using UnityEngine;
using UnityEngine.UI;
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

    /// <summary>Taps a button as a player does: a hidden or disabled one takes no tap.</summary>
    protected static void Tap(UnityEngine.UI.Button button)
    {
        if (button.enabled && button.gameObject.activeInHierarchy)
        {
            button.onClick.Invoke();
        }
    }

    protected static T Find<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    static T Pick<T>(Func<T, bool> match, params T[] items)
    {
        return Array.Find(items, x => match(x));
    }

    /// <summary>Presses a handle until done, one frame more, then releases it.</summary>
    static void Hold(GameObject handle, Func<bool> done)
    {
        Host.MouseDown(handle);
        Assert.True(Host.RunUntil(done, 10f));
        Host.Frame();
        Host.MouseUp(handle);
    }

    /// <summary>Waits for a page to open and pop in, as a player waits before tapping it.</summary>
    protected static T Opened<T>() where T : Component
    {
        Assert.True(Host.RunUntil(() => Find<T>() != null, 10f));
        Host.Run(0.5f);
        return Find<T>();
    }

    protected static int Poured(int drink)
    {
        return Game.currentCreateDrinkCupTexture.TryGetValue(drink, out int rows) ? rows : 0;
    }

    /// <summary>The most gold the finish panel showed while its stars ran.</summary>
    protected static int shownGold;

    /// <summary>
    /// Makes the started level's dessert as a player does: taps a cup (when the cups are offered),
    /// pours the asked drink for a share of the cup and another drink for the rest, pipes the asked
    /// cream and taps a topping.
    /// </summary>
    protected static void MakeDessert(bool rightCup = true, float rightDrink = 1f, bool rightTopping = true)
    {
        GameController g = Game;
        MainPage page = g.mainPage;
        if (GameData.GetGuideStageFinish())
        {
            // The cups are offered once the customer has walked up and left the view.
            Assert.True(Host.RunUntil(() => !g.tranCustomerContent.gameObject.activeSelf && page.selectCupPage.activeSelf, 5f));
            Button[] cups = { page.cupSelectBtn01, page.cupSelectBtn02, page.cupSelectBtn03 };
            Tap(cups[rightCup ? g.rightCupIndex : (g.rightCupIndex + 1) % 3]);
        }
        int drink = g.saveLevel.drinkCupColorInfoList[0].colorID;
        DrinkColorHandle asked = Pick(h => h.drinkColorID == drink, g.drinkColorHandle01, g.drinkColorHandle02, g.drinkColorHandle03);
        DrinkColorHandle other = Pick(h => h.drinkColorID != drink, g.drinkColorHandle01, g.drinkColorHandle02, g.drinkColorHandle03);
        Assert.True(Host.RunUntil(() => asked.gameObject.activeInHierarchy, 5f));
        if (rightDrink > 0f)
        {
            Hold(asked.gameObject, () => rightDrink < 1f ? Poured(drink) >= rightDrink * 1024 : page.textSmallLevel.text == "3");
        }
        if (page.textSmallLevel.text != "3")
        {
            Hold(other.gameObject, () => page.textSmallLevel.text == "3");
        }
        int cream = g.saveLevel.iceCreamColorInfoList[0].materialColorID;
        CreateIceCreamHandle nozzle = Pick(h => h.iceCreamID == cream, g.createIceCreamHandle01, g.createIceCreamHandle02, g.createIceCreamHandle03);
        Assert.True(Host.RunUntil(() => nozzle.gameObject.activeInHierarchy, 5f));
        Hold(nozzle.gameObject, () => g.currentCreateIndex >= g.currentLevelAllPointInfo.Count);
        int sugar = g.saveLevel.tangLiList[0];
        TangLiHandle topping = Pick(h => (h.tangLiID == sugar) == rightTopping, g.tangLiHandle01, g.tangLiHandle02, g.tangLiHandle03);
        Assert.True(Host.RunUntil(() => topping.gameObject.activeInHierarchy, 5f));
        Host.MouseDown(topping.gameObject);
        Host.MouseUp(topping.gameObject);
    }

    /// <summary>Makes the dessert of a normal level and waits for the finish panel's buttons.</summary>
    protected static GameFinishPanel Play(bool rightCup = true, float rightDrink = 1f, bool rightTopping = true)
    {
        MakeDessert(rightCup, rightDrink, rightTopping);
        Assert.True(Host.RunUntil(() => Find<GameFinishPanel>() != null, 10f));
        GameFinishPanel panel = Find<GameFinishPanel>();
        // Start hides the buttons; they come back once the stars are shown.
        Host.Frame();
        shownGold = 0;
        Assert.True(Host.RunUntil(() =>
        {
            shownGold = Math.Max(shownGold, int.Parse(panel.currentGoldCoin.text));
            return panel.continueBtn.gameObject.activeSelf;
        }, 10f));
        return panel;
    }
}
