/*
 * Drives the skin shop, its buy-confirm panel, the level-end skin box, the ingredient collection
 * and the main scene through their own buttons, then checks the saved GameData and the on-screen
 * state. Each test boots the game, taps widgets, lets time pass with Host.Run or Host.Frame, and
 * reads the result. The helpers at the top prepare a player who has finished both guides and
 * locate shop cells by skin key. Panels that no button reaches are loaded straight from their
 * prefabs through Open and then fed their inputs. Most tests end with NoErrors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The skin shop, its buy-confirm panel, the level-end skin box, the collections and the main scene.
/// </summary>
public class ShopTests : GameTest
{
    /// <summary>
    /// Shorthand for the car skin type that every GameData ownership check below takes as its first
    /// argument.
    /// </summary>
    const ClientApp.MainSkinType Car = ClientApp.MainSkinType.CarSkinType;

    /// <summary>
    /// A player past the guide level and the shop guide boots into the main scene.
    /// </summary>
    static MainPage BootPastGuide(int gold)
    {
        // Both guide flags must be saved before Boot. Otherwise the first-run guide takes over, as
        // FirstRunShopGuidesOnePurchaseThenLetsThePlayerLeave shows with a plain Boot.
        GameData.SetGuideLevelFinish(true);
        GameData.SetGuideSkinShopFinish(true);
        GameData.SetGoldCoin(gold);
        return Boot();
    }

    static SkinShopPanel OpenShop(MainPage page)
    {
        // The panel is searched for only after a second of run time, once the tap has had time to
        // create it.
        Tap(page.buttonShop);
        Host.Run(1f);
        return Find<SkinShopPanel>();
    }

    static T Open<T>(string path) where T : Component
    {
        // Parents the prefab to the UI container, as the shop's own panels are. This lets a test
        // open panels that nothing in the shown flow opens.
        return ResourcesManage.LoadPrefab<T>(path, SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);
    }

    static string[] CellKeys(SkinShopPanel shop)
    {
        // Returns keys in grid order, so comparing them with a split canuseskins string also
        // checks that the cells keep the set's listed order.
        return shop.tranSkinInfoItemGrid.GetComponentsInChildren<SkinInfoItem>().Select(c => c.skinInfo.key).ToArray();
    }

    static SkinInfoItem Cell(SkinShopPanel shop, string key)
    {
        // First throws InvalidOperationException when no cell has the key, so a missing skin fails
        // the test at this call.
        return shop.tranSkinInfoItemGrid.GetComponentsInChildren<SkinInfoItem>().First(c => c.skinInfo.key == key);
    }

    static void TapCell(SkinShopPanel shop, string key)
    {
        Tap(Cell(shop, key).GetComponent<Button>());
        // Two seconds let a purchase, an equip or an ad prompt settle before the caller asserts.
        Host.Run(2f);
    }

    [Fact]
    public void ShopListsEverySetAndTheChosenSetsSkins()
    {
        SkinShopPanel shop = OpenShop(BootPastGuide(0));
        // One set item per CarMainSkin entry. The first set's skins are shown on opening.
        Assert.Equal(CarMainSkin.Lis().Count, shop.tranMainSkinItemGrid.childCount);
        Assert.Equal(CarMainSkin.Lis()[0].canuseskins.Split('|'), CellKeys(shop));

        MianSkinItem first = shop.tranMainSkinItemGrid.GetChild(0).GetComponent<MianSkinItem>();
        MianSkinItem second = shop.tranMainSkinItemGrid.GetChild(1).GetComponent<MianSkinItem>();
        // Choosing the second set replaces the skin grid and moves the checked mark from the first
        // item to it.
        Tap(second.GetComponent<Button>());
        Host.Run(0.5f);
        Assert.Equal(CarMainSkin.Lis()[1].canuseskins.Split('|'), CellKeys(shop));
        Assert.True(second.checkedGo.activeSelf);
        Assert.False(first.checkedGo.activeSelf);
        NoErrors();
    }

    [Fact]
    public void BuyingTakesThePriceDownToZeroOwnsAndEquipsElseOffersGold()
    {
        // 180 gold covers 132 at 30 and 133 at 150 exactly: 180 − 30 − 150 = 0. That leaves
        // nothing for 134 at 400.
        MainPage page = BootPastGuide(180);
        SkinShopPanel shop = OpenShop(page);
        Assert.Equal("180", page.textGoldCoinCount.text);
        Assert.True(Cell(shop, "131").videoMarkGo.activeSelf); // price 0: by ad

        TapCell(shop, "132"); // 30
        TapCell(shop, "133"); // 150: exactly what is left
        Assert.Equal(0, GameData.GetGoldCoin());
        Assert.Equal("0", page.textGoldCoinCount.text);
        Assert.True(GameData.CheckSkinIsGot(Car, "101", "132"));
        Assert.True(GameData.CheckSkinIsGot(Car, "101", "133"));
        // The last skin bought is the one equipped, and its cell shows the use mark with its price
        // hidden.
        Assert.Equal(133, GameData.GetUseCarSkin("101"));
        Assert.True(Cell(shop, "132").gotMarkGo.activeSelf);
        Assert.True(Cell(shop, "133").useMarkGo.activeSelf);
        Assert.False(Cell(shop, "133").textCostGlodCoinCount.gameObject.activeSelf);

        TapCell(shop, "134"); // 400
        // With too little gold the tap opens the gold offer, and gold and ownership are left
        // unchanged.
        Assert.NotNull(Find<WatchAdsToGetGoldCoin>());
        Assert.Equal(0, GameData.GetGoldCoin());
        Assert.False(GameData.CheckSkinIsGot(Car, "101", "134"));
        NoErrors();
    }

    [Fact]
    public void TappingAnOwnedSkinEquipsItInItsSetOnly()
    {
        // The skin is owned before boot, in set 102 only, so tapping it equips it without any
        // cost.
        GameData.SetOwnCarSkin("102", 123);
        SkinShopPanel shop = OpenShop(BootPastGuide(0));
        Tap(shop.tranMainSkinItemGrid.GetChild(1).GetComponent<Button>());
        Host.Run(0.5f);

        TapCell(shop, "123");
        Assert.Equal(123, GameData.GetUseCarSkin("102"));
        // -1 is what GetUseCarSkin returns here for set 101, where nothing has been equipped.
        Assert.Equal(-1, GameData.GetUseCarSkin("101"));
        Assert.False(GameData.CheckSkinIsGot(Car, "101", "123"));
        // Set 102's skin path in the scene holds exactly one child once a skin is equipped there.
        Assert.Equal(1, GameObject.Find(CarMainSkin.Tem("102").skinpath).transform.childCount);
        NoErrors();
    }

    [Fact]
    public void FreeSkinIsOwnedOnlyWhenTheAdCompletes()
    {
        SkinShopPanel shop = OpenShop(BootPastGuide(0));
        // An ad that is ready but never completes leaves the free skin unowned.
        WJUtils.RewardVideoReady = true;
        TapCell(shop, "131");
        Assert.False(GameData.CheckSkinIsGot(Car, "101", "131"));

        WJUtils.RewardVideoCompletes = true;
        TapCell(shop, "131");
        Assert.True(GameData.CheckSkinIsGot(Car, "101", "131"));
        Assert.Equal(131, GameData.GetUseCarSkin("101"));
        NoErrors();
    }

    [Fact]
    public void FirstRunShopGuidesOnePurchaseThenLetsThePlayerLeave()
    {
        // A plain Boot leaves both guide flags unset, and gold is set only afterwards. The guide
        // coroutine is then started directly.
        Boot();
        GameData.SetGoldCoin(40);
        SceneConstant.Coroutine.StartCoroutine(Game.FinishGuideLevelToContinue());
        Host.Run(1f);
        SkinShopPanel shop = Find<SkinShopPanel>();
        Assert.False(shop.buttonClose.gameObject.activeSelf);
        // While the guide runs, the close button is hidden and other sets cannot be chosen.
        Assert.False(shop.tranMainSkinItemGrid.GetChild(1).GetComponent<Button>().enabled);
        // Only the dearest skin the player can afford is open, with the pointer on it.
        Button[] cells = shop.tranSkinInfoItemGrid.GetComponentsInChildren<Button>();
        // With 40 gold, 131 (price 0) and the cells after 132 stay locked. Only 132 at 30 is
        // enabled.
        Assert.Equal(new[] { false, true, false, false }, cells.Select(b => b.enabled).ToArray());
        Assert.NotNull(Find<ShopNewTips>());

        TapCell(shop, "132");
        // 40 − 30 = 10. Buying the guided skin also marks the shop guide finished, removes the
        // pointer and unlocks leaving.
        Assert.Equal(10, GameData.GetGoldCoin());
        Assert.True(GameData.GetGuideSkinShopFinish());
        Assert.Null(Find<ShopNewTips>());
        Assert.True(shop.buttonClose.gameObject.activeSelf);
        Assert.True(shop.tranMainSkinItemGrid.GetChild(1).GetComponent<Button>().enabled);

        Tap(shop.buttonClose);
        Host.Run(1f);
        Assert.Null(Find<SkinShopPanel>());
        // Closing the shop returns to the main page, with its bottom bar showing.
        Assert.True(Game.mainPage.firstPageBottom.activeSelf);
        NoErrors();
    }

    // Nothing opens the confirm panel: it is tested through its own entry.
    [Fact]
    public void ConfirmPanelBuysWithEnoughGoldElseOffersGold()
    {
        BootPastGuide(200);
        bool bought = false;
        BugSkinConfirmPanel confirm = Open<BugSkinConfirmPanel>(PrefabNamePaths.UI_SHOP_BUYCONFIRM_PANEL);
        // The callback sets bought. This case checks that the callback runs on success, and the
        // next one that it does not on failure.
        confirm.SetBuyInfo(Car, "101", "133", 150, () => bought = true);
        // One frame passes so the panel takes in its buy info before the confirm tap.
        Host.Frame();
        Tap(confirm.buttonConfirm);
        Host.Run(1f);
        Assert.True(bought);
        // 200 − 150 = 50, and the panel removes itself after a successful buy.
        Assert.Equal(50, GameData.GetGoldCoin());
        Assert.True(GameData.CheckSkinIsGot(Car, "101", "133"));
        Assert.Null(Find<BugSkinConfirmPanel>());

        bought = false;
        confirm = Open<BugSkinConfirmPanel>(PrefabNamePaths.UI_SHOP_BUYCONFIRM_PANEL);
        confirm.SetBuyInfo(Car, "101", "134", 400, () => bought = true);
        Host.Frame();
        Tap(confirm.buttonConfirm);
        Host.Run(1f);
        // 50 gold is below 400, so the callback is skipped, gold stays 50 and the gold offer opens
        // instead.
        Assert.False(bought);
        Assert.Equal(50, GameData.GetGoldCoin());
        Assert.False(GameData.CheckSkinIsGot(Car, "101", "134"));
        Assert.NotNull(Find<WatchAdsToGetGoldCoin>());
        NoErrors();
    }

    // Nothing opens the lock progress: it is tested through its own entry, after a level is started.
    [Fact]
    public void LockProgressFillsThenOpensThePendingSkinBoxWhichGivesTheSkinByAd()
    {
        MainPage page = BootPastGuide(0);
        // A level is started first, and the pending end-box fields are set only after that.
        Tap(page.buttonTapToStart);
        Host.Run(2f);
        Game.currentLevelFinishHaveEndBox = true;
        Game.currentLevelFinishEndBoxMainSkinID = "102";
        Game.currentLevelFinishEndBoxSkinInfoID = "123";
        IceCreamLockProgress progress = Open<IceCreamLockProgress>(PrefabNamePaths.UI_ICECREAM_PROGRESS);
        progress.SetProgressInfo(5); // level 4 filled this flavour to 40 %, level 5 to 80 %
        Host.Run(2f);
        // Filling is checked after two seconds, against 0.8 with three decimal places of
        // tolerance.
        Assert.Equal(0.8f, progress.iconShow.fillAmount, 3);
        Assert.Equal("80%", progress.textPercent.text);

        Tap(progress.continueBtn);
        Host.Run(2f);
        GetLevelEndSkin box = Find<GetLevelEndSkin>();
        Assert.NotNull(box);
        // Continuing takes the pending box and clears the flag, so the same box is not offered
        // twice. The level-finish panel is present as well.
        Assert.False(Game.currentLevelFinishHaveEndBox);
        Assert.NotNull(Find<LevelFinish>());

        WJUtils.RewardVideoReady = true;
        WJUtils.RewardVideoCompletes = true;
        Tap(box.buttonShowAds);
        Host.Run(1f);
        // A completed ad gives skin 123 in set 102 and equips it. The shop shown afterwards lists
        // set 102's skins.
        Assert.True(GameData.CheckSkinIsGot(Car, "102", "123"));
        Assert.Equal(123, GameData.GetUseCarSkin("102"));
        Assert.Equal(CarMainSkin.Tem("102").canuseskins.Split('|'), CellKeys(Find<SkinShopPanel>()));
        NoErrors();
    }

    [Fact]
    public void CollectionShowsFlavoursCreamsToppingsAndCupsTabs()
    {
        MainPage page = Boot();
        Tap(page.buttonCollect);
        Host.Run(1f);
        AllIngiedientCollect collect = Find<AllIngiedientCollect>();
        Assert.True(collect.closeBtn.gameObject.activeSelf);
        Assert.False(collect.continueBtn.gameObject.activeSelf);
        Assert.True(collect.gameObjTastePanel.activeSelf);
        // The three starting flavours, and the four starting creams, toppings and cups.
        Assert.Equal("3/21", collect.textTasteProgressValue.text);
        Assert.Equal("4/23", collect.textCreamProgressValue.text);
        Assert.Equal("4/28", collect.textOrnamentProgressValue.text);
        Assert.Equal("4/20", collect.textCupProgressValue.text);

        // Tab switches are checked with no run time between tap and assert, so each switch takes
        // effect at once.
        Tap(collect.CreamBtn);
        Assert.True(collect.gameObjCreamPanel.activeSelf);
        Assert.False(collect.gameObjTastePanel.activeSelf);
        Tap(collect.OrnamentBtn);
        Assert.True(collect.gameObjOrnamentPanel.activeSelf);
        Tap(collect.cupBtn);
        Assert.True(collect.gameObjCupPanel.activeSelf);
        Assert.False(collect.gameObjOrnamentPanel.activeSelf);

        Tap(collect.closeBtn);
        Host.Run(1f);
        Assert.Null(Find<AllIngiedientCollect>());

        // A starting flavour with no level of its own ignores the tap; one tied to a level closes the collection.
        Tap(page.buttonCollect);
        Host.Run(1f);
        collect = Find<AllIngiedientCollect>();
        // Child 0 is a starting flavour with no level, so the collection stays open. Child 2 is
        // tied to a level and closes it.
        Tap(collect.tranTasteCollectGrid.GetChild(0).GetComponent<CollectTasteItem>().buttonItem);
        Host.Run(1f);
        Assert.NotNull(Find<AllIngiedientCollect>());
        Tap(collect.tranTasteCollectGrid.GetChild(2).GetComponent<CollectTasteItem>().buttonItem);
        Host.Run(1f);
        Assert.Null(Find<AllIngiedientCollect>());
        NoErrors();
    }

    [Fact]
    public void FlavoursOfClearedLevelsAreUnlockedAtBootAndOnClear()
    {
        // Set before Boot so the unlocked-flavour dictionary is built from levels cleared up to 8.
        ClientApp.UnlockedMaxLevel = 8;
        MainPage page = Boot();
        var flavours = SingleMono<ClientApp>.GetInstance().m_kUnLockedIcecreamDic;
        Assert.True(flavours[-3]);
        Assert.True(flavours[6]);
        Assert.False(flavours[8]);
        // Levels 7 and 9 get no key at all, while 8 is present as false until
        // AddNewUnLockedIcecream marks it.
        Assert.False(flavours.ContainsKey(7)); // 60 %: not a whole flavour

        SingleMono<ClientApp>.GetInstance().AddNewUnLockedIcecream(8);
        SingleMono<ClientApp>.GetInstance().AddNewUnLockedIcecream(9);
        Assert.True(flavours[8]);
        Assert.False(flavours.ContainsKey(9));

        Tap(page.buttonCollect);
        Host.Run(1f);
        // The count includes flavour 8, added after boot.
        Assert.Equal("7/21", Find<AllIngiedientCollect>().textTasteProgressValue.text);
        NoErrors();
    }

    // The collect popup's callers need a finished level: it is tested through its own entry.
    [Fact]
    public void CollectPopupClosesByItselfForAFlavourAndByTapForACup()
    {
        Boot();
        int closed = 0;
        IceCreamCollect taste = Open<IceCreamCollect>(PrefabNamePaths.UI_ICECREAM_COLLECT_PANEL);
        // The closed counter checks that each popup runs its callback exactly once.
        taste.SetCupInfo(IceCreamCollect.OpenPageType.TasteCollect, 6, () => closed++);
        Host.Run(1f);
        // A flavour popup hides its button. It has not closed after one second, but has after
        // three seconds in total.
        Assert.False(taste.collectBtn.gameObject.activeSelf);
        Assert.Equal(0, closed);
        Host.Run(2f);
        Assert.Equal(1, closed);
        Assert.Null(Find<IceCreamCollect>());

        IceCreamCollect cup = Open<IceCreamCollect>(PrefabNamePaths.UI_ICECREAM_COLLECT_PANEL);
        cup.SetCupInfo(IceCreamCollect.OpenPageType.CupCollect, 405, () => closed++);
        // A cup popup stays open after three seconds and closes only when collectBtn is tapped.
        Host.Run(3f);
        Assert.Equal(1, closed);
        Tap(cup.collectBtn);
        Host.Run(1f);
        Assert.Equal(2, closed);
        Assert.Null(Find<IceCreamCollect>());
        NoErrors();
    }

    [Fact]
    public void MainSceneShowsEquippedSkinsAndQueuedCustomers()
    {
        // Equipped skins are saved before boot, so the scene builds from them: set 101 shows one
        // model and set 102, with nothing equipped, shows none.
        GameData.SetUseCarSkin("101", "132");
        GameData.SetUseCarSkin("103", "102");
        BootPastGuide(0);
        Assert.Equal("ShowSceneCar", Host.SceneName);
        Assert.Equal(1, GameObject.Find(CarMainSkin.Tem("101").skinpath).transform.childCount);
        Assert.Equal(0, GameObject.Find(CarMainSkin.Tem("102").skinpath).transform.childCount);
        Assert.Equal(1, SingleMono<SceneModelContent>.GetInstance().tranBgContent.childCount);
        // Two customers are queued here. Compare LastLevelOfAStageQueuesOneCustomer, which changes
        // only the level index and gets one.
        Assert.Equal(2, GameObject.Find("MainSceneRootCar/Map01_Customer").transform.childCount);
        NoErrors();
    }

    [Fact]
    public void LastLevelOfAStageQueuesOneCustomer()
    {
        // Set before boot, so the customer queue is built for this level index.
        ClientApp.CurrentSmallLevelIndex = 1; // stage 1 holds levels 1 and 2
        BootPastGuide(0);
        Assert.Equal(1, GameObject.Find("MainSceneRootCar/Map01_Customer").transform.childCount);
        NoErrors();
    }
}
