/*
 * Checks what reward ads pay and when ads may run by driving the game as a player would. Each test
 * boots a returning player at a chosen level through BootAt and taps through to a reward panel.
 * WJUtils.RewardVideoReady and RewardVideoCompletes are switched on before a tap to let the
 * simulated video finish; with neither set, a tap only opens the @1041 tip and pays nothing.
 * Host.Frame and Host.Run advance frames and game time so that delayed closes finish before the
 * asserts.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Ads and their rewards: tips money, VIP level, especial boxes, not-enough-gold offer, interstitial gates.</summary>
public class AdsTests : GameTest
{
    /// <summary>Saves the progress of a player about to play the level.</summary>
    static void SaveProgress(int level)
    {
        // Takes the first stage in list order whose slevelend is at least level, so the stages
        // must be listed in ascending order; a level past every stage leaves stage null, and the
        // next lines throw. The small index is the offset from slevelstart: a stage starting at 1
        // puts level 2 at index 1.
        MainLevelTemplate stage = MainLevelTemplate.Lis().Find(m => level <= Convert.ToInt32(m.slevelend));
        ClientApp.UnlockedMaxLevel = level;
        ClientApp.CurrentLevelID = level;
        ClientApp.CurrentMainLevelID = Convert.ToInt32(stage.key);
        ClientApp.CurrentSmallLevelIndex = level - Convert.ToInt32(stage.slevelstart);
    }

    /// <summary>Boots a returning player (guides done) at the given level.</summary>
    static MainPage BootAt(int level)
    {
        // With the guides done, the boot goes to the main scene rather than to TapToStartScene as
        // it does for a new player.
        GameData.SetGuideLevelFinish(true);
        GameData.SetGuideSkinShopFinish(true);
        GameData.SetGuideClickStartFinish(true);
        GameData.SetGuideStageFinish(true);
        SaveProgress(level);
        return Boot();
    }

    /// <summary>Plays the saved level as a player does and taps continue on its finish panel.</summary>
    static void PlayAndContinue(MainPage page)
    {
        // The level saved by BootAt decides what continueBtn leads to: in these tests level 2
        // reaches LevelFinish, level 4 reaches VipLevelStart and level 7 reaches
        // EspecialCustomFinish.
        Tap(page.buttonTapToStart);
        Tap(Play().continueBtn);
    }

    static int OwnedCarSkins()
    {
        int n = 0;
        CarMainSkin.Lis().ForEach(m => n += GameData.GetOwnCarSkin(m.key).Count);
        return n;
    }

    static string Tip()
    {
        TipsInfoPanel tip = Find<TipsInfoPanel>();
        // Returns null when no TipsInfoPanel is open, which lets a test assert that a tap showed
        // no tip.
        return tip == null ? null : tip.textTips.text;
    }

    [Fact]
    public void NotEnoughGoldAdGivesThreeHundredOnce()
    {
        MainPage page = BootAt(2);
        Tap(page.buttonShop);
        Host.Frame();
        // Picks the first skin that has a gold price: the player has no gold, so tapping it cannot
        // buy the skin and opens the WatchAdsToGetGoldCoin offer instead.
        SkinInfoItem dear = Array.Find(Find<SkinShopPanel>().tranSkinInfoItemGrid.GetComponentsInChildren<SkinInfoItem>(), s => s.skinInfo.soldgoldcount > 0);
        Tap(dear.GetComponent<UnityEngine.UI.Button>());
        Host.Frame();
        WatchAdsToGetGoldCoin offer = Find<WatchAdsToGetGoldCoin>();
        Assert.Equal("300", offer.textGetGoldCount.text);

        Tap(offer.buttonWatchAds);
        Assert.Equal(Common.GetString("@1041"), Tip());
        Assert.Equal(0, GameData.GetGoldCoin());

        WJUtils.RewardVideoReady = true;
        WJUtils.RewardVideoCompletes = true;
        Tap(offer.buttonWatchAds);
        Host.Frame();
        Assert.Equal(300, GameData.GetGoldCoin());
        // The offer closes after paying, so it cannot be tapped for a second payment.
        Assert.Null(Find<WatchAdsToGetGoldCoin>());
        GotGoldCoinPanel got = Find<GotGoldCoinPanel>();
        Assert.Equal(string.Format(Common.GetString("@1048"), 300), got.textTips.text);

        Tap(got.buttonClose);
        Host.Run(3f);
        Assert.Null(Find<GotGoldCoinPanel>());
        Assert.Equal(UT_Helper.ConvertBigNumber(300), page.textGoldCoinCount.text);
        NoErrors();
    }

    [Fact]
    public void TipsAdGivesTwoHundredAndANewCup()
    {
        MainPage page = BootAt(2);
        PlayAndContinue(page);
        Tap(Opened<LevelFinish>().buttonNextStep);
        GetTipsMoney tips = Opened<GetTipsMoney>();
        Assert.Equal("200", tips.textGetMoneyCount.text);
        int cups = GameData.GetUnlockDrinkCup().Count;
        int gold = GameData.GetGoldCoin();

        WJUtils.RewardVideoReady = true;
        WJUtils.RewardVideoCompletes = true;
        Tap(tips.buttonWatchAds);
        Host.Frame();
        Assert.Equal(gold + 200, GameData.GetGoldCoin());
        Assert.Equal(cups + 1, GameData.GetUnlockDrinkCup().Count);
        Assert.NotNull(Find<IceCreamCollect>());
        NoErrors();
    }

    [Fact]
    public void VipLevelFirstFreeThenFinishGivesTwoHundredAndASkin()
    {
        MainPage page = BootAt(4);
        PlayAndContinue(page);
        // The first VIP level is free: no ad icon shows, and the start tap works with both video
        // flags still off.
        VipLevelStart start = Opened<VipLevelStart>();
        Assert.False(start.gameObjWatchAdsIcon.activeSelf);
        Tap(start.buttonWatchAdsToStart);
        Host.Run(0.5f);
        Assert.Null(Find<VipLevelStart>());
        Assert.Equal(2001, Game.currentVipLevelID);
        Assert.Equal(GameController.LevelHandleType.VIPLevel, Game.currentLevelHandleType);
        Assert.True(GameData.GetIsOpenedVipLevel());

        int gold = GameData.GetGoldCoin();
        int skins = OwnedCarSkins();
        MakeDessert();
        VipLevelFinish finish = Opened<VipLevelFinish>();
        Assert.Equal(gold + 200, GameData.GetGoldCoin());
        Assert.Equal(skins + 1, OwnedCarSkins());
        Assert.True(finish.gameObjSkinReward.activeSelf);
        // Collect is tapped after 3 s, and 4 s later the panel is gone; gold still reads gold +
        // 200, so collecting does not pay again.
        Host.Run(3f);
        Tap(finish.buttonCollect);
        Host.Run(4f);
        Assert.Null(Find<VipLevelFinish>());
        Assert.NotNull(Find<LevelFinish>());
        Assert.Equal(gold + 200, GameData.GetGoldCoin());
        NoErrors();
    }

    [Fact]
    public void EspecialBoxesFirstFreeThenByAd()
    {
        MainPage page = BootAt(7);
        int sugars = GameData.GetUnlockSugar().Count;
        PlayAndContinue(page);
        EspecialCustomFinish finish = Opened<EspecialCustomFinish>();
        int gold = GameData.GetGoldCoin();
        CustomRewardBox[] boxes = finish.rewardBoxs;

        // Level 7's best reward (a topping) comes out of the first box opened, which is free.
        Tap(boxes[1].buttonOpenAds);
        Assert.Equal(sugars + 1, GameData.GetUnlockSugar().Count);
        // After the free box has been opened, box 0 shows the ad icon and needs a video.
        Assert.True(boxes[0].gameObjOpenAdsIcon.activeSelf);

        Tap(boxes[0].buttonOpenAds);
        Assert.Equal(Common.GetString("@1041"), Tip());
        Assert.False(boxes[0].isOpenBox);

        WJUtils.RewardVideoReady = true;
        WJUtils.RewardVideoCompletes = true;
        // No frame passes between these taps and the asserts, so each video reward is paid within
        // the tap; the two ad boxes bring 100 gold together.
        Tap(boxes[0].buttonOpenAds);
        Tap(boxes[2].buttonOpenAds);
        Assert.Equal(gold + 100, GameData.GetGoldCoin());
        Assert.Equal(3, finish.currentOpenBoxCount);

        Host.Run(2.5f);
        Tap(finish.buttonSkip);
        Host.Frame();
        Assert.Null(Find<EspecialCustomFinish>());
        Assert.NotNull(Find<LevelFinish>());
        NoErrors();
    }

    [Fact]
    public void SkippingTipsGivesNothingAndGoesOn()
    {
        MainPage page = BootAt(2);
        PlayAndContinue(page);
        Tap(Opened<LevelFinish>().buttonNextStep);
        GetTipsMoney tips = Opened<GetTipsMoney>();
        // The skip button stays hidden for the first 3 s of the panel.
        Assert.False(tips.buttonSkipTips.gameObject.activeSelf);
        Host.Run(3f);
        Assert.True(tips.buttonSkipTips.gameObject.activeSelf);
        int cups = GameData.GetUnlockDrinkCup().Count;
        int gold = GameData.GetGoldCoin();
        // A second tap while the panel shrinks does not go on twice.
        int mainScenes = 0;
        // Counts loads of ShowSceneCar from the first skip tap until the handler is removed after
        // the wait.
        Action<string> loaded = scene => mainScenes += scene == "ShowSceneCar" ? 1 : 0;
        Host.SceneLoaded += loaded;
        Tap(tips.buttonSkipTips);
        Host.Frame();
        Tap(tips.buttonSkipTips);
        Host.Run(1f);
        Host.SceneLoaded -= loaded;
        Assert.Equal(1, mainScenes);
        Assert.Null(Find<GetTipsMoney>());
        Assert.Equal(gold, GameData.GetGoldCoin());
        Assert.Equal(cups, GameData.GetUnlockDrinkCup().Count);
        Assert.True(page.firstPanel.activeSelf && !page.tapToStartPanel.activeSelf);
        NoErrors();
    }

    [Fact]
    public void OpenedVipLevelStartsOnlyAfterAFinishedVideo()
    {
        // The flag is set before the boot so that the free first start is already spent and the
        // start button needs a video.
        GameData.SetIsOpenedVipLevel(true);
        MainPage page = BootAt(4);
        PlayAndContinue(page);
        VipLevelStart start = Opened<VipLevelStart>();
        Assert.True(start.gameObjWatchAdsIcon.activeSelf);

        // Each refusal is checked in turn: without network the tap shows @1040, and with network
        // but no ready video it shows @1041. The 2 s waits let those tips close, as the null Tip()
        // below shows.
        Application.internetReachability = NetworkReachability.NotReachable;
        Tap(start.buttonWatchAdsToStart);
        Assert.Equal(Common.GetString("@1040"), Tip());
        Host.Run(2f);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Tap(start.buttonWatchAdsToStart);
        Assert.Equal(Common.GetString("@1041"), Tip());
        Host.Run(2f);
        WJUtils.RewardVideoReady = true;
        // A ready video that does not complete shows no tip and does not start the level: the VIP
        // ID stays 0 and the panel stays open.
        Tap(start.buttonWatchAdsToStart);
        Host.Run(0.5f);
        Assert.Null(Tip());
        Assert.Equal(0, Game.currentVipLevelID);
        Assert.NotNull(Find<VipLevelStart>());

        WJUtils.RewardVideoCompletes = true;
        Tap(start.buttonWatchAdsToStart);
        Host.Run(0.5f);
        Assert.Equal(2001, Game.currentVipLevelID);
        Assert.Null(Find<VipLevelStart>());
        NoErrors();
    }

    [Fact]
    public void InterstitialNeedsLevelPastThreeNetworkAndCooldown()
    {
        BootAt(3);
        // Ads are allowed only past level 3: a current level of 4 is enough, and so is an unlocked
        // maximum of 4 while the current level is 3.
        Assert.False(ClientApp.IsCanPlayAds());
        ClientApp.CurrentLevelID = 4;
        Assert.True(ClientApp.IsCanPlayAds());
        ClientApp.CurrentLevelID = 3;
        ClientApp.UnlockedMaxLevel = 4;
        Assert.True(ClientApp.IsCanPlayAds());

        // The cooldown runs on the wall clock: the last-shown stamp is set rather than waited out.
        int closed = 0;
        Action onClose = () => closed++;
        WJUtils.InterstitialReady = true;
        // A stamp 15 s back is past the cooldown and a stamp 10 s back is not, so the limit lies
        // between the two; the ad is also refused without network.
        AdsManager.lastShowAdsTime = DateTime.Now.AddSeconds(-15);
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, onClose));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // A shown ad calls onClose before returning and leaves Time.timeScale at 1; it also renews
        // the stamp, so a call made right after is refused.
        Assert.True(AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, onClose));
        Assert.Equal(1, closed);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, onClose));
        AdsManager.lastShowAdsTime = DateTime.Now.AddSeconds(-10);
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, onClose));
        AdsManager.lastShowAdsTime = DateTime.Now.AddSeconds(-15);
        Assert.True(AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, onClose));
        Assert.Equal(2, closed);
        NoErrors();
    }
}
