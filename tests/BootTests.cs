/*
 * Checks the boot and the services every screen relies on by driving the game through the test
 * host. Tests start from a fresh world, call Boot or the first scene, and move game time with
 * Host.Frame, Host.Run and Host.RunUntil. Wall-clock values such as the especial-level start time
 * are set directly instead of waited out. Calling NewWorld again with the same prefs path reloads
 * what the earlier world saved, which is how saved progress is tested.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The start, the boot, saved progress, especial and mystic levels, and the services under every
// screen: texts, sounds, pooled prefabs, screens and the back key.
public class BootTests : GameTest
{
    // A screen that hides the one below, so it opens and closes behind the cover (src has none).
    class CoveredView : GameUIView
    {
        protected override void OnAwake()
        {
            // The flag is set ahead of base.OnAwake so that it already holds when the base setup
            // runs.
            isHideParentPanel = true;
            base.OnAwake();
        }
    }

    static int[] Sorted(System.Collections.Generic.List<int> list)
    {
        // Returns an ascending copy, so unlock lists compare equal whatever order they were stored
        // in.
        return list.OrderBy(i => i).ToArray();
    }

    [Fact]
    public void FirstLoadingPageFillsShowsLogoByLanguageThenEntersTheGame()
    {
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        FirstLoadingPage page = GameScenes.StartFirstScene();
        // At 0.4 s the bar sits between 0.1 and 0.15 and ClientApp does not exist yet; by 1 s it
        // does.
        Host.Run(0.4f);
        Assert.True(page.gameObjLogo_cn.activeSelf);
        Assert.False(page.gameObjLogo_en.activeSelf);
        Assert.InRange(page.imageProgress.fillAmount, 0.1f, 0.15f);
        Assert.Null(Find<ClientApp>());
        Host.Run(0.6f);
        Assert.NotNull(Find<ClientApp>());
        // The game is ready long before the bar is full; the page waits for the bar.
        Host.Run(1.9f);
        Assert.True(ClientApp.isEnterGameToMainScene);
        Assert.True(page != null && page.imageProgress.fillAmount < 1f);
        Assert.Null(Game.mainPage);
        // page == null turns true once the page object is destroyed, through the engine's object
        // equality; RunUntil gives it at most 1 s more.
        Assert.True(Host.RunUntil(() => page == null, 1f));
        Assert.NotNull(Game.mainPage);
        NoErrors();

        // In a world without a prefs path, the Chinese setting made above no longer holds, so the
        // English logo shows.
        NewWorld(null);
        page = GameScenes.StartFirstScene();
        Host.Frame();
        Assert.False(page.gameObjLogo_cn.activeSelf);
        Assert.True(page.gameObjLogo_en.activeSelf);
        NoErrors();
    }

    [Fact]
    public void BootUnlocksDefaultsAppliesPendingSkinAndOpensTapToStart()
    {
        // A skin that was got but not yet shown: the boot makes 111 the used skin of car 103 and
        // clears the pending value to an empty string.
        GameData.SetLastlyGetAndUseNotShowSkinID("103", "111");
        Boot();
        Assert.Equal(new[] { 401, 402, 403, 404 }, Sorted(GameData.GetUnlockDrinkCup()));
        Assert.Equal(new[] { 801, 803, 806, 811 }, Sorted(GameData.GetUnlockCreamColor()));
        Assert.Equal(new[] { 401, 402, 403, 416 }, Sorted(GameData.GetUnlockSugar()));
        Assert.Equal(111, GameData.GetUseCarSkin("103"));
        Assert.Equal(string.Empty, GameData.GetLastlyGetAndUseNotShowSkinID());
        ClientApp app = SingleMono<ClientApp>.GetInstance();
        // A fresh boot unlocks only the -1 entry of the ice-cream table; no positive key is
        // unlocked.
        Assert.True(app.m_kUnLockedIcecreamDic[-1]);
        Assert.DoesNotContain(app.m_kUnLockedIcecreamDic, p => p.Key > 0 && p.Value);
        // The guide is unfinished, so the boot ends in TapToStartScene with the game camera.
        Assert.Equal("TapToStartScene", Host.SceneName);
        Assert.Equal(app.gameSceneSceneCameraFieldOfView, SceneConstant.SceneCamera.fieldOfView);
        Assert.Same(SceneConstant.LoadingPage, SceneConstant.changeLoading);
        NoErrors();
    }

    [Fact]
    public void SavedProgressSurvivesANewWorld()
    {
        // A unique temp file per run keeps parallel tests from sharing saves; it is deleted only
        // if every assert passes.
        string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "boot-save-" + Guid.NewGuid().ToString("N") + ".json");
        NewWorld(prefs);
        Boot();
        ClientApp.CurrentLevelID = 6;
        ClientApp.UnlockedMaxLevel = 8;
        ClientApp.CurrentMainLevelID = 2;
        ClientApp.CurrentSmallLevelIndex = 3;
        GameData.SetGoldCoin(130);
        GameData.SetGuideLevelFinish(true);
        GameData.SetCurrentUnlockMysticLevelProgress(40);

        // Same path, so the second world loads what the first one saved.
        NewWorld(prefs);
        Boot();
        Assert.Equal(6, ClientApp.CurrentLevelID);
        Assert.Equal(8, ClientApp.UnlockedMaxLevel);
        Assert.Equal(2, ClientApp.CurrentMainLevelID);
        Assert.Equal(3, ClientApp.CurrentSmallLevelIndex);
        Assert.Equal(130, GameData.GetGoldCoin());
        // A second boot keeps the mystic progress and, the guide done, opens the main scene.
        Assert.Equal(40, GameData.GetCurrentUnlockMysticLevelProgress());
        Assert.Equal("ShowSceneCar", Host.SceneName);
        ClientApp app = SingleMono<ClientApp>.GetInstance();
        // Level 6 is unlocked and level 8 is not, although UnlockedMaxLevel is 8.
        Assert.True(app.m_kUnLockedIcecreamDic[6] && !app.m_kUnLockedIcecreamDic[8]);
        NoErrors();
        System.IO.File.Delete(prefs);
    }

    [Fact]
    public void LevelPropertiesClampAndWrap()
    {
        int levels = LevelTemplate.Lis().Count;
        int mainLevels = MainLevelTemplate.Lis().Count;
        // Setting the level wraps at both ends: levels + 1 becomes 1 and 0 becomes levels. A raw
        // stored value of levels + 5 instead reads back clamped to levels.
        ClientApp.CurrentLevelID = levels + 1;
        Assert.Equal(1, ClientApp.CurrentLevelID);
        ClientApp.CurrentLevelID = 0;
        Assert.Equal(levels, ClientApp.CurrentLevelID);
        GameSetting.SetConfig("CurrentLevelID", levels + 5);
        Assert.Equal(levels, ClientApp.CurrentLevelID);

        ClientApp.CurrentMainLevelID = mainLevels + 1;
        Assert.Equal(1, ClientApp.CurrentMainLevelID);
        ClientApp.CurrentMainLevelID = 0;
        Assert.Equal(mainLevels, ClientApp.CurrentMainLevelID);

        // The highest unlocked level only rises, and stops one past the last level.
        ClientApp.UnlockedMaxLevel = 5;
        ClientApp.UnlockedMaxLevel = 3;
        Assert.Equal(5, ClientApp.UnlockedMaxLevel);
        // With, say, 30 levels, setting 50 stores 31.
        ClientApp.UnlockedMaxLevel = levels + 20;
        Assert.Equal(levels + 1, ClientApp.UnlockedMaxLevel);
    }

    [Fact]
    public void EspecialLevelsOpenAfterLevelTenWithATwelveHourWait()
    {
        Boot();
        // With both values at 10 nothing opens; a current level of 11 opens especial level 1001 in
        // place of -1, and it does so only once.
        ClientApp.UnlockedMaxLevel = 10;
        ClientApp.CurrentLevelID = 10;
        Assert.False(ClientApp.OpenEspecialLevelFunction());
        Assert.Equal(-1, GameData.GetCurrentUnlockEspecialLevel());
        ClientApp.CurrentLevelID = 11;
        Assert.True(ClientApp.OpenEspecialLevelFunction());
        Assert.Equal(1001, GameData.GetCurrentUnlockEspecialLevel());
        Assert.False(ClientApp.OpenEspecialLevelFunction());

        // The first-login panel counts down what is left of the 12 h from the saved start.
        GameData.SetCurrentUnlockEspecialLevelStartTime(DateTime.Now.AddHours(-1));
        FirstLoginToUnlockEspecialLevel panel = ResourcesManage.LoadPrefab<FirstLoginToUnlockEspecialLevel>(PrefabNamePaths.UI_FIRSTLOGIN_UNLOCK_ESPECIAL,
            SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);
        Host.Frame();
        // The text is NEXT GIFT: followed by a TimeSpan. With the start 1 h back, 12 h − 1 h =
        // 39600 s remain, and the lower bound of 39597 allows 3 s of test time.
        TimeSpan left = TimeSpan.Parse(panel.textTips.text.Substring("NEXT GIFT:".Length));
        Assert.InRange(left.TotalSeconds, 10 * 3600 + 3597, 11 * 3600);
        Host.Run(1.1f);
        // After 1.1 s the countdown is exactly one second lower, so it ticks once per second of
        // game time.
        Assert.Equal(left.TotalSeconds - 1, TimeSpan.Parse(panel.textTips.text.Substring("NEXT GIFT:".Length)).TotalSeconds);

        // An item of a locked level shows the lock; the ad on the panel unlocks the level and starts the next wait.
        EspecialLevelItem item = ResourcesManage.LoadPrefab<EspecialLevelItem>(PrefabNamePaths.UI_COMMON_ESPECIALLEVEL_ITEM,
            SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);
        // Level 1001 is still locked here, so the icon ends in /suo and the button is disabled.
        item.SetItemInfo(EspecialLevel.Tem("1001"), null);
        Assert.EndsWith("/suo", item.imageItemIcon.sprite.name);
        Assert.False(item.buttonItem.enabled);
        WJUtils.RewardVideoReady = true;
        WJUtils.RewardVideoCompletes = true;
        Tap(panel.buttonOpen);
        Assert.Equal(new[] { 1001 }, GameData.GetUnlockEspecialLevelIDs().ToArray());
        Assert.Equal(1002, GameData.GetCurrentUnlockEspecialLevel());
        Assert.InRange((DateTime.Now - GameData.GetCurrentUnlockEspecialLevelStartTime()).TotalSeconds, 0, 2);
        // SetItemInfo is called again so that the item redraws with the unlocked state.
        item.SetItemInfo(EspecialLevel.Tem("1001"), null);
        Assert.EndsWith("/" + EspecialLevel.Tem("1001").showicon, item.imageItemIcon.sprite.name);
        Assert.True(item.buttonItem.enabled);
        NoErrors();
    }

    [Fact]
    public void EspecialWaitOverShowsZeroAndUnlockedMaxAloneOpens()
    {
        Boot();
        ClientApp.UnlockedMaxLevel = 11;
        Assert.True(ClientApp.OpenEspecialLevelFunction());
        // 13 h back is past the 12 h wait, and the countdown stops at zero rather than going
        // negative.
        GameData.SetCurrentUnlockEspecialLevelStartTime(DateTime.Now.AddHours(-13));
        FirstLoginToUnlockEspecialLevel panel = ResourcesManage.LoadPrefab<FirstLoginToUnlockEspecialLevel>(PrefabNamePaths.UI_FIRSTLOGIN_UNLOCK_ESPECIAL,
            SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.one);
        Host.Run(1.1f);
        Assert.Equal("NEXT GIFT:00:00:00", panel.textTips.text);
        NoErrors();
    }

    [Fact]
    public void MysticLevelIsSeededAtBootAndUnlocksOnceAtFullProgress()
    {
        Boot();
        Assert.Equal(2001, GameData.GetCurrentUnlockMysticLevel());
        Assert.Equal(0, GameData.GetCurrentUnlockMysticLevelProgress());
        // Progress of 95 unlocks nothing; setting 130 and then 100 leaves 2001 listed once and the
        // progress reading 100.
        GameData.SetCurrentUnlockMysticLevelProgress(95);
        Assert.Empty(GameData.GetUnlockMysticLevelIDs());
        GameData.SetCurrentUnlockMysticLevelProgress(130);
        GameData.SetCurrentUnlockMysticLevelProgress(100);
        Assert.Equal(100, GameData.GetCurrentUnlockMysticLevelProgress());
        Assert.Equal(new[] { 2001 }, GameData.GetUnlockMysticLevelIDs().ToArray());
        NoErrors();
    }

    [Fact]
    public void BackKeyClosesTheTopScreenOncePerPress()
    {
        Boot();
        // Escape is pressed with no screen open: one frame down, one frame up, and nothing may
        // fail.
        Host.SetKey(KeyCode.Escape, true);
        Host.Frame();
        Host.SetKey(KeyCode.Escape, false);
        Host.Frame();
        NoErrors();

        GameUIView lower = InstantiateController.GetInstance().InstantiateGameView<GameUIView>("Prefab/UI/LowerView");
        GameUIView upper = InstantiateController.GetInstance().InstantiateGameView<GameUIView>("Prefab/UI/UpperView");
        lower.Open();
        upper.Open();
        Host.Frame();
        Assert.Same(upper, ViewController.GetInstance().Peek());
        // Escape stays down for 0.2 s, which is many frames, yet only the top screen closes and
        // the lower one is on top again.
        Host.SetKey(KeyCode.Escape, true);
        Host.Run(0.2f);
        Assert.False(upper.gameObject.activeSelf);
        Assert.Same(lower, ViewController.GetInstance().Peek());
        Assert.True(lower.gameObject.activeSelf);
        // Releasing and pressing again makes a new press, which closes the lower screen and
        // empties the stack.
        Host.SetKey(KeyCode.Escape, false);
        Host.Frame();
        Host.SetKey(KeyCode.Escape, true);
        Host.Frame();
        Assert.Null(ViewController.GetInstance().Peek());
        NoErrors();
    }

    [Fact]
    public void ScreensOpenAndCloseBehindTheCover()
    {
        Boot();
        LoadingPage cover = SceneConstant.changeLoading;
        CoveredView first = InstantiateController.GetInstance().InstantiateGameView<CoveredView>("Prefab/UI/FirstView");
        first.Open();
        Host.Frame();
        // Opening first raises the cover and keeps the screen hidden; the screen shows after 0.2 s
        // and the cover lifts by 0.5 s.
        Assert.True(cover.gameObject.activeSelf);
        Assert.False(first.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(first.gameObject.activeSelf);
        Assert.Same(first, ViewController.GetInstance().Peek());
        Host.Run(0.3f);
        Assert.False(cover.gameObject.activeSelf);

        CoveredView second = InstantiateController.GetInstance().InstantiateGameView<CoveredView>("Prefab/UI/SecondView");
        second.Open();
        Host.Run(0.5f);
        // Within 0.5 s the second screen is up, the first is hidden and the cover is down again.
        Assert.True(second.gameObject.activeSelf);
        Assert.False(first.gameObject.activeSelf);
        Assert.False(cover.gameObject.activeSelf);

        // Closing waits for the cover, then brings the screen below back and lifts the cover.
        second.Close();
        Host.Frame();
        // One frame after Close, the screen is still shown under the raised cover.
        Assert.True(second.gameObject.activeSelf);
        Assert.True(cover.gameObject.activeSelf);
        Host.Run(0.5f);
        Assert.False(second.gameObject.activeSelf);
        Assert.True(first.gameObject.activeSelf);
        Assert.Same(first, ViewController.GetInstance().Peek());
        Assert.False(cover.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void StaticTextsAndSpritesFollowTheDeviceLanguage()
    {
        Boot();
        GameObject panel = new GameObject("Panel");
        // Texts are localized by object name: @1001 is a known key, @9999 is not, and Title has no
        // key. The known text starts inactive to show that inactive children are filled too.
        Text known = new GameObject("@1001").AddComponent<Text>();
        Text unknown = new GameObject("@9999").AddComponent<Text>();
        Text plain = new GameObject("Title").AddComponent<Text>();
        known.transform.SetParent(panel.transform, false);
        unknown.transform.SetParent(panel.transform, false);
        plain.transform.SetParent(panel.transform, false);
        known.gameObject.SetActive(false);
        plain.text = "Title";

        UT_Helper.LoadStaticText(panel);
        Assert.Equal("Never Mind~!", known.text);
        Assert.Null(Common.GetString("@9999"));
        // An unknown key has no string, and the text becomes empty rather than null or the key
        // itself.
        Assert.Equal(string.Empty, unknown.text);
        Assert.Equal("Title", plain.text);
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        UT_Helper.LoadStaticText(panel);
        Assert.Equal("一般吧~", known.text);
        // No French text: English.
        Application.systemLanguage = SystemLanguage.French;
        UT_Helper.LoadStaticText(panel);
        Assert.Equal("Never Mind~!", known.text);

        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        // UGUILocalization swaps the image's sprite by key and language after a frame; for
        // Chinese, @1020 gives Atlas/Game/btn_star_ch.
        GameObject button = new GameObject("StartButton");
        Image image = button.AddComponent<Image>();
        button.AddComponent<UGUILocalization>().key = "@1020";
        Host.Frame();
        Assert.Equal("Atlas/Game/btn_star_ch", image.sprite.name);
        NoErrors();
    }

    [Fact]
    public void SoundEffectsPlayStopLoopAndWaterDoesNotStack()
    {
        Boot();
        // Playing water twice keeps one source while playing star twice makes two, giving three
        // sources in all with water first.
        Common.PlaySoundEffect("Common:water");
        Common.PlaySoundEffect("Common:water");
        Common.PlaySoundEffect("Common:star");
        Common.PlaySoundEffect("Common:star");
        AudioSource[] sources = GameObject.Find("SoundEffect").GetComponentsInChildren<AudioSource>();
        Assert.Equal(3, sources.Length);
        Assert.All(sources, s => Assert.True(s.isPlaying));
        Assert.Equal("Sound/water", sources[0].clip.name);
        Common.StopSoundEffect("Common:water");
        Assert.False(sources[0].isPlaying);
        Assert.True(sources[1].isPlaying);

        Common.PlaySoundEffect("Common:bg");
        Host.Run(1f);
        // The background sound is taken as the fourth child, an index that relies on sources
        // keeping their creation order; it loops.
        AudioSource bg = GameObject.Find("SoundEffect").GetComponentsInChildren<AudioSource>()[3];
        Assert.True(bg.loop && bg.isPlaying);
        NoErrors();
    }

    [Fact]
    public void PooledPrefabsSpawnDespawnAndAreReused()
    {
        Boot();
        PrefabController prefabs = PrefabController.GetInstance();
        Transform pool = PathologicalGames.PoolManager.Pools["Prefabs"].transform;
        Transform first = prefabs.GetPrefab("Prefab/Common/CreateWaterLineItem");
        Transform second = prefabs.GetPrefab("Prefab/Common/CreateWaterLineItem");
        Assert.NotSame(first, second);
        Assert.True(first.gameObject.activeSelf);
        // Despawning deactivates the transform and moves it under the pool; the next request for
        // the same path hands back that instance, reactivated.
        prefabs.removePrefab(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(pool, first.parent);
        Assert.Same(first, prefabs.GetPrefab("Prefab/Common/CreateWaterLineItem"));
        Assert.True(first.gameObject.activeSelf);

        // The placed object is named after the last path segment, parented to the given transform,
        // and given the scale as its local scale.
        GameObject placed = InstantiateController.GetInstance().InstantiateGameObject("Prefab/UI/SomePanel", new Vector3(1, 2, 0), Vector3.one * 2, SceneConstant.UIContainer.transform);
        Assert.Equal("SomePanel", placed.name);
        Assert.Same(SceneConstant.UIContainer.transform, placed.transform.parent);
        Assert.Equal(Vector3.one * 2, placed.transform.localScale);
        NoErrors();
    }
}
