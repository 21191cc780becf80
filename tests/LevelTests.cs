using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Levels: start, play, stars, finish, restart, continue and the first-run guide, on the shipped layouts.
/// </summary>
public class LevelTests : GameTest
{
    /// <summary>Boots a player past the first level and the shop guide, at level 1.</summary>
    static MainPage BootReturning()
    {
        GameData.SetGuideLevelFinish(true);
        GameData.SetGuideSkinShopFinish(true);
        GameData.SetGuideStageFinish(true);
        return Boot();
    }

    [Fact]
    public void TapToStartLoadsTheGuideLevelWithUnlockedPicks()
    {
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        GameController g = Game;
        Assert.True(Host.RunUntil(() => g.drinkColorHandle01.gameObject.activeInHierarchy, 5f));
        Assert.Equal(1, g.currentLevelID);
        Assert.Equal((int)LevelType.CreamCoffee, g.saveLevel.levelType);
        Assert.True(page.gamePanel.activeSelf);
        // The guide picks the level's cup itself; the cup page is not offered.
        Assert.False(page.selectCupPage.activeSelf);
        Assert.Equal("2", page.textSmallLevel.text);
        // The level's cup is slot 0; its 0 slots get distinct picks from the unlocked lists.
        int[] cups = { g.danTongHandle01.danTongID, g.danTongHandle02.danTongID, g.danTongHandle03.danTongID };
        int[] creams = { g.createIceCreamHandle01.iceCreamID, g.createIceCreamHandle02.iceCreamID, g.createIceCreamHandle03.iceCreamID };
        int[] sugars = { g.tangLiHandle01.tangLiID, g.tangLiHandle02.tangLiID, g.tangLiHandle03.tangLiID };
        Assert.Equal(401, cups[g.rightCupIndex]);
        Assert.Subset(new HashSet<int> { 401, 402, 403 }, new HashSet<int>(cups));
        Assert.Subset(new HashSet<int>(GameData.GetUnlockCreamColor()), new HashSet<int>(creams));
        Assert.Subset(new HashSet<int>(GameData.GetUnlockSugar()), new HashSet<int>(sugars));
        Assert.All(new[] { cups, creams, sugars }, ids => Assert.Equal(3, new HashSet<int>(ids).Count));
        NoErrors();
    }

    [Fact]
    public void PlayerMakesTheAskedDessert()
    {
        MainPage page = BootReturning();
        Tap(page.buttonTapToStart);
        Play();
        GameController g = Game;
        // The cup is full of the asked drink, every cream point is piped, cup, cream and topping match.
        Assert.Equal(1024, Poured(401));
        Assert.Equal(g.currentLevelAllPointInfo.Count, g.currentCreateIndex);
        Assert.Equal(100, g.CalculateDecorationScore());
        Assert.Equal("5", page.textSmallLevel.text);
        NoErrors();
    }

    [Fact]
    public void LevelOneHintLeavesTheCupOnceOneIsPicked()
    {
        MainPage page = BootReturning();
        Tap(page.buttonTapToStart);
        GameController g = Game;
        Assert.True(Host.RunUntil(() => !g.tranCustomerContent.gameObject.activeSelf && page.selectCupPage.activeSelf, 5f));
        // The cup is picked before its hint shows: no hint comes back over the hidden cups.
        Tap(new[] { page.cupSelectBtn01, page.cupSelectBtn02, page.cupSelectBtn03 }[g.rightCupIndex]);
        Host.Run(1f);
        Assert.Null(GameObject.Find("NewTips(Clone)"));
        NoErrors();
    }

    [Fact]
    public void StarsAndGoldFollowTheScores()
    {
        MainPage page = BootReturning();
        Tap(page.buttonTapToStart);
        // Wrong cup and wrong drink: no score reaches 100, still one star and 30 gold.
        GameFinishPanel panel = Play(rightCup: false, rightDrink: 0f);
        Assert.Equal(0, Game.CalculateFlavorScore());
        Assert.Equal(70, Game.CalculateDecorationScore());
        Assert.Equal(1, Game.CurrentLevelGetStarCount());
        Assert.Contains(panel.levelFinishText.text, Game.LevelFinishShowTextsByGetStarDic[1]);
        Assert.Equal(30, GameData.GetGoldCoin());
        // 85% of the asked drink is full skill; a wrong topping costs the decoration star: 40 gold.
        Tap(panel.restartBtn);
        panel = Play(rightDrink: 0.85f, rightTopping: false);
        Assert.Equal(100, Game.CalculateSkillScore());
        Assert.Equal(65, Game.CalculateDecorationScore());
        Assert.Equal(2, Game.CurrentLevelGetStarCount());
        Assert.Equal(70, GameData.GetGoldCoin());
        NoErrors();
    }

    [Fact]
    public void FinishingTheGuideLevelSavesGoldUnlockAndProgress()
    {
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        Play();
        Assert.Equal(3, Game.CurrentLevelGetStarCount());
        Assert.Equal(50, GameData.GetGoldCoin());
        // The counter runs up star by star to the saved total, never past it.
        Assert.Equal(50, shownGold);
        // The progress getters read the saved values.
        Assert.Equal(2, ClientApp.UnlockedMaxLevel);
        Assert.Equal(2, ClientApp.CurrentLevelID);
        Assert.Equal(1, ClientApp.CurrentMainLevelID);
        Assert.Equal(1, ClientApp.CurrentSmallLevelIndex);
        Assert.True(ClientApp.GetInstance().m_kUnLockedIcecreamDic[1]);
        NoErrors();
    }

    [Fact]
    public void RestartUndoesTheAdvanceAndReplays()
    {
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        GameFinishPanel panel = Play();
        Tap(panel.restartBtn);
        Assert.Equal(1, ClientApp.CurrentLevelID);
        Assert.Equal(1, ClientApp.CurrentMainLevelID);
        Assert.Equal(0, ClientApp.CurrentSmallLevelIndex);
        Assert.False(GameData.GetGuideLevelFinish());
        Assert.Equal(2, ClientApp.UnlockedMaxLevel);
        Assert.True(page.gamePanel.activeSelf);
        // The finished dessert hid the restart button; the replay brings it back.
        Assert.True(page.buttonRestart.gameObject.activeSelf);
        Play();
        Assert.Equal(2, ClientApp.CurrentLevelID);
        Assert.Equal(100, GameData.GetGoldCoin());
        NoErrors();
    }

    [Fact]
    public void ContinueShowsTheStageThenTheNextLevel()
    {
        MainPage page = BootReturning();
        Tap(page.buttonTapToStart);
        Tap(Play().continueBtn);
        // Level 1 completes its flavour icon: the collect page shows, then the stage summary.
        Assert.NotNull(Find<IceCreamCollect>());
        LevelFinish stage = Opened<LevelFinish>();
        Assert.True(stage.smallLevelItems[1].gameObject.activeSelf);
        Assert.False(stage.smallLevelItems[2].gameObject.activeSelf);
        Tap(stage.buttonNextStep);
        // Level 1 is not the last of its stage: the tap-to-start page serves level 2.
        Assert.True(Host.RunUntil(() => Game.currentLevelID == 2, 5f));
        Assert.True(page.tapToStartPanel.activeSelf);
        Assert.Null(Find<LevelFinish>());
        NoErrors();
    }

    [Fact]
    public void GuidePlaysTheFirstLevelThenOpensTheShop()
    {
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        Tap(Play().continueBtn);
        Assert.True(GameData.GetGuideLevelFinish());
        // The stage guide ends only with level 2.
        Assert.False(GameData.GetGuideStageFinish());
        Tap(Opened<LevelFinish>().buttonNextStep);
        Assert.True(Host.RunUntil(() => Find<SkinShopPanel>() != null, 5f));
        Assert.False(page.firstPageBottom.activeSelf);
        Assert.False(page.isEnableCameraHandle);
        NoErrors();
    }

    [Fact]
    public void LastSmallLevelMovesToTheNextMainLevelAndEndsTheStageGuide()
    {
        GameData.SetGuideLevelFinish(true);
        GameData.SetGuideSkinShopFinish(true);
        ClientApp.UnlockedMaxLevel = 2;
        ClientApp.CurrentLevelID = 2;
        ClientApp.CurrentSmallLevelIndex = 1;
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        GameFinishPanel panel = Play();
        Assert.True(GameData.GetGuideStageFinish());
        Assert.Equal(3, ClientApp.CurrentLevelID);
        Assert.Equal(2, ClientApp.CurrentMainLevelID);
        Assert.Equal(0, ClientApp.CurrentSmallLevelIndex);
        Tap(panel.restartBtn);
        Assert.False(GameData.GetGuideStageFinish());
        Assert.Equal(2, ClientApp.CurrentLevelID);
        Assert.Equal(1, ClientApp.CurrentMainLevelID);
        Assert.Equal(1, ClientApp.CurrentSmallLevelIndex);
        NoErrors();
    }

    [Fact]
    public void GoldNeverGoesBelowZero()
    {
        GameData.SetGoldCoin(20);
        GameData.SetGoldCoin(GameData.GetGoldCoin() - 50);
        Assert.Equal(0, GameData.GetGoldCoin());
    }
}
