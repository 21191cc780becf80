/*
 * Saves the player's progress and settings in Unity PlayerPrefs through static get/set pairs, each
 * keyed by one of the constants below. Every setter calls PlayerPrefs.Save at once. Flags are
 * stored as 1 or 0, reward indexes count from 1, times are stored as DateTime text, and sets of
 * IDs are stored as '|'-joined integers. Each list setter reads the list, appends a new ID and
 * writes the whole string back. Unlocking a VIP or mystic level also records its stars, and
 * completing mystic progress unlocks the current mystic level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// All members are static and nothing is cached, so every getter reads PlayerPrefs again and sees a
/// setter's write at once.
/// </summary>
public class GameData
{
    /// <summary>
    /// Holds the first-login time as DateTime text, compared by calendar day in SetFirstLoginTime
    /// and CheckIsFirstLogin.
    /// </summary>
    private const string UserData_First_Login_Data = "UserData_First_Login_Data";
    /// <summary>
    /// Holds the time the first-login reward was last taken; CheckIsCanGetFirstLoginReward allows
    /// one claim per calendar day.
    /// </summary>
    private const string UserData_GetFirstLogin_RewardTime = "UserData_GetFirstLogin_RewardTime";

    /// <summary>
    /// Gold total, never stored below zero because SetGoldCoin clamps it.
    /// </summary>
    private const string UserData_GoldCoin = "UserData_GoldCoin";

    /// <summary>
    /// Each of these unlock keys holds a '|'-joined list of integer IDs in unlock order, e.g.
    /// "1|4|7"; an unset key means nothing is unlocked.
    /// </summary>
    private const string UserData_UnlockDrinkCup = "UserData_UnlockDrinkCup";
    private const string UserData_UnlockCreamColor = "UserData_UnlockCreamColor";
    private const string UserData_UnlockSugar = "UserData_UnlockSugar";

    private const string UserData_LevelEndBoxRewardIndex = "UserData_LevelEndBoxRewardIndex"; // 完成关卡时宝箱奖励
    private const string UserData_GetTipsCupRewardIndex = "UserData_GetTipsCupRewardIndex"; //免费获取小费杯的奖励
    private const string UserData_BoxCreamColorRewardIndex = "UserData_BoxCreamColorRewardIndex"; //免费获取奶油颜色的奖励
    private const string UserData_BoxSugarRewardIndex = "UserData_BoxSugarRewardIndex"; //免费获取糖量的奖励
    private const string UserData_IsOpenedVipLevel = "UserData_IsOpenedVipLevel"; //是否解锁vip关卡
    private const string UserData_LastlyGetAndUseNotShowSkin = "UserData_LastlyGetAndUseNotShowSkin"; //获得或使用最新时装信息

    private const string UserData_GuideLevelFinish = "UserData_GuideLevelFinish"; //是否完成关卡走马灯引导
    private const string UserData_GuideSkinShopFinish = "UserData_GuideSkinShopFinish"; //是否完成时装商店走马灯引导
    private const string UserData_GuideClickStartFinish = "UserData_GuideClickStartFinish"; //是否完成开始制作饮料引导
    private const string UserData_GuideStageFinish = "UserData_GuideStageFinish"; //是否完成解锁vip关卡引导

    /// <summary>
    /// These are prefixes: the main skin key is appended, so each main skin has its own owned list
    /// and its own in-use ID.
    /// </summary>
    private const string UserData_OwnCarSkin = "UserData_OwnCarSkin"; //拥有的车模型时装
    private const string UserData_UseCarSkin = "UserData_UseCarSkin"; //在使用的车模型时装
    private const string UserData_OwnRoomSkin = "UserData_OwnRoomSkin"; //拥有的房间时装
    private const string UserData_UseRoomSkin = "UserData_UseRoomSkin"; //在使用的房间时装

    /// <summary>
    /// Prefix plus level ID, one int entry of stars per normal level.
    /// </summary>
    private const string UserData_UnlockNormalLevelInfo = "UserData_UnlockNormalLevelInfo"; //解锁的普通关卡的星星数记录
    private const string UserData_UnlockEspecialLevelIDs = "UserData_UnlockEspecialLevelIDs"; //解锁的vip关卡levelID记录
    private const string UserData_UnlockEspecialLevelInfo = "UserData_UnlockEspecialLevelInfo"; //解锁的vip关卡的信息记录
    /// <summary>
    /// Its getter returns -1 when unset, meaning no VIP level is unlocking.
    /// </summary>
    private const string UserData_CurrentUnlockEspecialLevelID = "UserData_CurrentUnlockEspecialLevelID"; //当前解锁中的vip关卡levelID
    /// <summary>
    /// Stored as DateTime text; the getter returns the current time when unset.
    /// </summary>
    private const string UserData_CurrentUnlockEspecialLevelStartTime = "UserData_CurrentUnlockEspecialLevelStartTime"; //当前解锁中的vip关卡开始解锁时的时间

    private const string UserData_UnlockMysticLevelIDs = "UserData_UnlockMysticLevelIDs"; //解锁的mystic关卡levelID记录
    private const string UserData_UnlockMysticLevelInfo = "UserData_UnlockMysticLevelInfo"; //解锁的mystic关卡的信息记录
    private const string UserData_CurrentUnlockMysticLevelID = "UserData_CurrentUnlockMysticLevelID"; //当前解锁中的mystic关卡levelID
    /// <summary>
    /// Progress value stored capped at 100 by SetCurrentUnlockMysticLevelProgress.
    /// </summary>
    private const string UserData_CurrentUnlockMysticLevelProgress = "UserData_CurrentUnlockMysticLevelProgress"; //当前解锁中的mystic关卡的解锁进度

    /// <summary>
    /// 完成关卡时宝箱奖励奖池index记录
    /// </summary>
    public static void SetLevelEndBoxRewardIndex(int nextIndex)
    {
        // Indexes run from 1 to the pool size, and any value above the count wraps back to 1. With
        // 5 entries, passing 6 stores 1. Values of 0 or below are stored as given.
        if (nextIndex > LevelEndBoxReward.Lis().Count)
        {
            nextIndex = 1;
        }
        PlayerPrefs.SetInt(UserData_LevelEndBoxRewardIndex, nextIndex);
        PlayerPrefs.Save();
    }
    public static int GetLevelEndBoxRewardIndex()
    {
        // Defaults to 1, the first pool entry, before anything is stored.
        return PlayerPrefs.GetInt(UserData_LevelEndBoxRewardIndex, 1);
    }

    /// <summary>
    /// 免费获取小费杯奖励奖池index记录
    /// </summary>
    public static void SetTipsCupRewardIndex(int nextIndex)
    {
        // Same wrap rule as the level-end box, sized by TubeTemplate.Lis().Count.
        if (nextIndex > TubeTemplate.Lis().Count)
        {
            nextIndex = 1;
        }
        PlayerPrefs.SetInt(UserData_GetTipsCupRewardIndex, nextIndex);
        PlayerPrefs.Save();
    }
    public static int GetTipsCupRewardIndex()
    {
        return PlayerPrefs.GetInt(UserData_GetTipsCupRewardIndex, 1);
    }

    /// <summary>
    /// 免费获取奶油颜色奖励奖池index记录
    /// </summary>
    public static void SetBoxCreamColorRewardIndex(int nextIndex)
    {
        // Same wrap rule, sized by ColorTemplate.Lis().Count.
        if (nextIndex > ColorTemplate.Lis().Count)
        {
            nextIndex = 1;
        }
        PlayerPrefs.SetInt(UserData_BoxCreamColorRewardIndex, nextIndex);
        PlayerPrefs.Save();
    }
    public static int GetBoxCreamColorRewardIndex()
    {
        return PlayerPrefs.GetInt(UserData_BoxCreamColorRewardIndex, 1);
    }

    /// <summary>
    /// 免费获取糖量奖励奖池index记录
    /// </summary>
    public static void SetBoxSugarRewardIndex(int nextIndex)
    {
        // Same wrap rule, sized by SugarTemplate.Lis().Count.
        if (nextIndex > SugarTemplate.Lis().Count)
        {
            nextIndex = 1;
        }
        PlayerPrefs.SetInt(UserData_BoxSugarRewardIndex, nextIndex);
        PlayerPrefs.Save();
    }
    public static int GetBoxSugarRewardIndex()
    {
        return PlayerPrefs.GetInt(UserData_BoxSugarRewardIndex, 1);
    }

    /// <summary>
    /// 是否解锁VIP关卡记录
    /// </summary>
    public static void SetIsOpenedVipLevel(bool isOpened)
    {
        PlayerPrefs.SetInt(UserData_IsOpenedVipLevel, (isOpened ? 1 : 0));
        PlayerPrefs.Save();
    }
    public static bool GetIsOpenedVipLevel()
    {
        // Only a stored 1 reads as true, and a missing key reads 0, so the VIP flag starts off.
        int isOpenedVipLevel = PlayerPrefs.GetInt(UserData_IsOpenedVipLevel, 0);        
        return isOpenedVipLevel == 1;
    }


    /// <summary>
    /// 首次登录时间
    /// </summary>
    public static void SetFirstLoginTime(DateTime loginTime)
    {
        // With nothing stored, the text parses as 1970-1-1, which will not share a calendar day
        // with a current login, so a first call writes.
        DateTime firstLoginTime = GetFirstLoginTime();

        //如果是同一天 则不再刷新首次登录日期，防止凌晨12点更改首次登录记录
        if (loginTime.Year == firstLoginTime.Year && loginTime.Month == firstLoginTime.Month && loginTime.Day == firstLoginTime.Day)
        {
            // On the same calendar day, a later time keeps the stored one, and an equal or earlier
            // time overwrites it. If 09:00 is stored, a login at 15:00 the same day keeps 09:00,
            // while a login the next day replaces it.
            if (DateTime.Compare(loginTime, firstLoginTime) > 0)
            {
                return;
            }
        }

        // Written with DateTime.ToString and read back with DateTime.Parse, so the text must parse
        // back in the same format.
        PlayerPrefs.SetString(UserData_First_Login_Data, loginTime.ToString());
        PlayerPrefs.Save();
    }
    public static DateTime GetFirstLoginTime()
    {
        return DateTime.Parse(PlayerPrefs.GetString(UserData_First_Login_Data, "1970-1-1"));
    }
    public static bool CheckIsFirstLogin(DateTime loginTime)
    {
        // Call this before SetFirstLoginTime for the same login. Once that login is stored,
        // checking it again finds the same day and an equal time and returns false.
        DateTime firstLoginTime = GetFirstLoginTime();

        //如果是同一天 则不再刷新首次登录日期，防止凌晨12点更改首次登录记录
        if (loginTime.Year == firstLoginTime.Year && loginTime.Month == firstLoginTime.Month && loginTime.Day == firstLoginTime.Day)
        {
            // Returns true only for a different calendar day, or an earlier time on the same day.
            // With 09:00 stored, a check at 08:00 the same day gives true and one at 10:00 gives
            // false.
            if (DateTime.Compare(loginTime, firstLoginTime) >= 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 首次登录送彩蛋时间
    /// </summary>
    public static void SetGetFirstLoginRewardTime(DateTime getTime)
    {
        // Overwritten unconditionally, unlike the first-login time.
        PlayerPrefs.SetString(UserData_GetFirstLogin_RewardTime, getTime.ToString());
        PlayerPrefs.Save();
    }
    public static DateTime GetFirstLoginRewardTime()
    {
        return DateTime.Parse(PlayerPrefs.GetString(UserData_GetFirstLogin_RewardTime, "1970-1-1"));
    }
    public static bool CheckIsCanGetFirstLoginReward(DateTime loginTime)
    {
        // An unset key gives 1970-1-1, so a claim is allowed until a reward time is stored.
        DateTime firstLoginTime = GetFirstLoginRewardTime();

        // Only the calendar day is compared, so a claim at any time yesterday allows another
        // today; any other day, earlier or later, returns true.
        if (loginTime.Year == firstLoginTime.Year && loginTime.Month == firstLoginTime.Month && loginTime.Day == firstLoginTime.Day)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 解锁新的杯子
    /// </summary>
    public static void SetUnlockDrinkCup(int cupID)
    {
        // The whole list is rebuilt from PlayerPrefs on each call, and an ID already present ends
        // the call without writing.
        List<int> hasUnlockCupList = GetUnlockDrinkCup();
        if (hasUnlockCupList.Contains(cupID))
        {
            return;
        }
        hasUnlockCupList.Add(cupID);

        // Joins with '|' and no trailing separator, so [3, 5] becomes "3|5", the form
        // GetUnlockDrinkCup splits.
        string unlockCupStr = string.Empty;
        for (int i = 0; i < hasUnlockCupList.Count; i++)
        {
            if (i == 0)
            {
                unlockCupStr += hasUnlockCupList[i].ToString();
            }
            else
            {
                unlockCupStr += "|" + hasUnlockCupList[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_UnlockDrinkCup, unlockCupStr);
        PlayerPrefs.Save();
    }

    public static List<int> GetUnlockDrinkCup()
    {
        List<int> unlockCupList = new List<int>();

        string unlockCupStr = PlayerPrefs.GetString(UserData_UnlockDrinkCup, string.Empty);

        // An unset or empty entry returns an empty list before splitting. Split would give one
        // empty piece, and Convert.ToInt32 throws on empty text.
        if (string.IsNullOrEmpty(unlockCupStr))
        {
            return unlockCupList;
        }

        string[] unlockCupArray = unlockCupStr.Split('|');
        for (int i = 0; i < unlockCupArray.Length; i++)
        {
            // Each piece must be integer text, or Convert.ToInt32 throws.
            unlockCupList.Add(Convert.ToInt32(unlockCupArray[i]));
        }

        return unlockCupList;
    }

    /// <summary>
    /// 解锁新的奶油颜色
    /// </summary>
    public static void SetUnlockCreamColor(int creamColorID)
    {
        // Same read, duplicate check, append and rewrite as SetUnlockDrinkCup, under the
        // cream-color key.
        List<int> hasUnlockCreamColorList = GetUnlockCreamColor();
        if (hasUnlockCreamColorList.Contains(creamColorID))
        {
            return;
        }
        hasUnlockCreamColorList.Add(creamColorID);

        string unlockCreamColorStr = string.Empty;
        for (int i = 0; i < hasUnlockCreamColorList.Count; i++)
        {
            if (i == 0)
            {
                unlockCreamColorStr += hasUnlockCreamColorList[i].ToString();
            }
            else
            {
                unlockCreamColorStr += "|" + hasUnlockCreamColorList[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_UnlockCreamColor, unlockCreamColorStr);
        PlayerPrefs.Save();
    }

    public static List<int> GetUnlockCreamColor()
    {
        List<int> unlockCreamColorList = new List<int>();

        string unlockCreamColorStr = PlayerPrefs.GetString(UserData_UnlockCreamColor, string.Empty);

        if (string.IsNullOrEmpty(unlockCreamColorStr))
        {
            return unlockCreamColorList;
        }

        string[] unlockCreamColorArray = unlockCreamColorStr.Split('|');
        for (int i = 0; i < unlockCreamColorArray.Length; i++)
        {
            unlockCreamColorList.Add(Convert.ToInt32(unlockCreamColorArray[i]));
        }

        return unlockCreamColorList;
    }

    /// <summary>
    /// 解锁新的糖量
    /// </summary>
    public static void SetUnlockSugar(int sugarID)
    {
        // Same pattern again, under the sugar key.
        List<int> hasUnlockSugarList = GetUnlockSugar();
        if (hasUnlockSugarList.Contains(sugarID))
        {
            return;
        }
        hasUnlockSugarList.Add(sugarID);

        string unlockSugarStr = string.Empty;
        for (int i = 0; i < hasUnlockSugarList.Count; i++)
        {
            if (i == 0)
            {
                unlockSugarStr += hasUnlockSugarList[i].ToString();
            }
            else
            {
                unlockSugarStr += "|" + hasUnlockSugarList[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_UnlockSugar, unlockSugarStr);
        PlayerPrefs.Save();
    }

    public static List<int> GetUnlockSugar()
    {
        List<int> unlockSugarList = new List<int>();

        string unlockSugarStr = PlayerPrefs.GetString(UserData_UnlockSugar, string.Empty);

        if (string.IsNullOrEmpty(unlockSugarStr))
        {
            return unlockSugarList;
        }

        string[] unlockSugarArray = unlockSugarStr.Split('|');
        for (int i = 0; i < unlockSugarArray.Length; i++)
        {
            unlockSugarList.Add(Convert.ToInt32(unlockSugarArray[i]));
        }

        return unlockSugarList;
    }

    /// <summary>
    /// 金币数量
    /// </summary>
    public static void SetGoldCoin(int count)
    {
        // A negative total is clamped to 0, so subtracting more coins than owned stores 0.
        if (count < 0)
        {
            count = 0;
        }
        PlayerPrefs.SetInt(UserData_GoldCoin, count);
        PlayerPrefs.Save();
    }
    public static int GetGoldCoin()
    {
        return PlayerPrefs.GetInt(UserData_GoldCoin, 0);
    }


    /// <summary>
    /// 获取或使用最新时装记录
    /// </summary>
    public static void SetLastlyGetAndUseNotShowSkinID(string mainSkinKey, string skinID)
    {
        // An empty key or ID clears the record to an empty string; otherwise the two are joined,
        // e.g. main key "A" and skin "3" give "A|3".
        if (string.IsNullOrEmpty(mainSkinKey) || string.IsNullOrEmpty(skinID))
        {
            PlayerPrefs.SetString(UserData_LastlyGetAndUseNotShowSkin, string.Empty);
        }
        else
        {
            PlayerPrefs.SetString(UserData_LastlyGetAndUseNotShowSkin, mainSkinKey + "|" + skinID);
        }
        
        PlayerPrefs.Save();
    }
    public static string GetLastlyGetAndUseNotShowSkinID()
    {
       // Returns the joined text as stored; callers split on '|' themselves, and an empty string
       // means no record.
       return PlayerPrefs.GetString(UserData_LastlyGetAndUseNotShowSkin, string.Empty);
    }

    /// <summary>
    /// 杯子走马灯引导是否完成
    /// </summary>
    public static void SetGuideLevelFinish(bool isFinish)
    {
        // Guide flags follow the VIP flag's rule: only a stored 1 reads true, and an unset key
        // reads false.
        PlayerPrefs.SetInt(UserData_GuideLevelFinish, (isFinish ? 1 : 0));
        PlayerPrefs.Save();
    }
    public static bool GetGuideLevelFinish()
    {
        int isGuideLevelFinish = PlayerPrefs.GetInt(UserData_GuideLevelFinish, 0);
        return isGuideLevelFinish == 1;
    }

    /// <summary>
    /// 时装商店走马灯引导是否完成
    /// </summary>
    public static void SetGuideSkinShopFinish(bool isFinish)
    {
        PlayerPrefs.SetInt(UserData_GuideSkinShopFinish, (isFinish ? 1 : 0));
        PlayerPrefs.Save();
    }
    public static bool GetGuideSkinShopFinish()
    {
        int isGuideSkinShopFinish = PlayerPrefs.GetInt(UserData_GuideSkinShopFinish, 0);
        return isGuideSkinShopFinish == 1;
    }

    /// <summary>
    /// 开始制作饮料引导是否完成
    /// </summary>
    public static void SetGuideClickStartFinish(bool isFinish)
    {
        PlayerPrefs.SetInt(UserData_GuideClickStartFinish, (isFinish ? 1 : 0));
        PlayerPrefs.Save();
    }
    public static bool GetGuideClickStartFinish()
    {
        int isGuideClickStartFinish = PlayerPrefs.GetInt(UserData_GuideClickStartFinish, 0);
        return isGuideClickStartFinish == 1;
    }

    /// <summary>
    /// 解锁vip关卡引导是否完成
    /// </summary>
    public static void SetGuideStageFinish(bool isFinish)
    {
        PlayerPrefs.SetInt(UserData_GuideStageFinish, (isFinish ? 1 : 0));
        PlayerPrefs.Save();
    }
    public static bool GetGuideStageFinish()
    {
        int isGuideStageFinish = PlayerPrefs.GetInt(UserData_GuideStageFinish, 0);
        return isGuideStageFinish == 1;
    }

    /// <summary>
    /// 拥有的车模型时装
    /// </summary>
    public static void SetOwnCarSkin(string mainCarSkinID, int skinID)
    {
        // The owned list belongs to one main skin, so the same skinID can be owned under one main
        // skin and not another.
        List<int> hasCarSkinIDs = GetOwnCarSkin(mainCarSkinID);
        if (hasCarSkinIDs.Contains(skinID))
        {
            return;
        }
        hasCarSkinIDs.Add(skinID);

        string carSkinIDs = string.Empty;
        for (int i = 0; i < hasCarSkinIDs.Count; i++)
        {
            if (i == 0)
            {
                carSkinIDs += hasCarSkinIDs[i].ToString();
            }
            else
            {
                carSkinIDs += "|" + hasCarSkinIDs[i].ToString();
            }
        }
        // The key is the prefix with mainCarSkinID appended directly, with no separator.
        PlayerPrefs.SetString(UserData_OwnCarSkin + mainCarSkinID, carSkinIDs);
        PlayerPrefs.Save();
    }

    public static List<int> GetOwnCarSkin(string mainCarSkinID)
    {
        List<int> carSkinIDsList = new List<int>();

        string carSkinIDsStr = PlayerPrefs.GetString(UserData_OwnCarSkin + mainCarSkinID, string.Empty);

        if (string.IsNullOrEmpty(carSkinIDsStr))
        {
            return carSkinIDsList;
        }

        string[] carSkinIDsArray = carSkinIDsStr.Split('|');
        for (int i = 0; i < carSkinIDsArray.Length; i++)
        {
            carSkinIDsList.Add(Convert.ToInt32(carSkinIDsArray[i]));
        }

        return carSkinIDsList;
    }

    /// <summary>
    /// 在使用的车模型时装
    /// </summary>
    public static void SetUseCarSkin(string mainCarSkinID, string skinID)
    {
        // Stored as text but read back as an int by GetUseCarSkin, so skinID must be numeric.
        PlayerPrefs.SetString(UserData_UseCarSkin + mainCarSkinID, skinID);
        PlayerPrefs.Save();
    }
    public static int GetUseCarSkin(string mainCarSkinID)
    {
        string carSkinIDsStr = PlayerPrefs.GetString(UserData_UseCarSkin + mainCarSkinID, string.Empty);
        if (string.IsNullOrEmpty(carSkinIDsStr))
        {
            // -1 means no skin is in use for this main skin; CheckSkinIsUse tests for it.
            return -1;
        }
        return Convert.ToInt32(carSkinIDsStr);
    }

    /// <summary>
    /// 拥有的房间时装
    /// </summary>
    public static void SetOwnRoomSkin(string mainRoomSkinID, int skinID)
    {
        // Same as SetOwnCarSkin, with the room prefix.
        List<int> hasRoomSkinIDs = GetOwnRoomSkin(mainRoomSkinID);
        if (hasRoomSkinIDs.Contains(skinID))
        {
            return;
        }
        hasRoomSkinIDs.Add(skinID);

        string roomSkinIDs = string.Empty;
        for (int i = 0; i < hasRoomSkinIDs.Count; i++)
        {
            if (i == 0)
            {
                roomSkinIDs += hasRoomSkinIDs[i].ToString();
            }
            else
            {
                roomSkinIDs += "|" + hasRoomSkinIDs[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_OwnRoomSkin + mainRoomSkinID, roomSkinIDs);
        PlayerPrefs.Save();
    }

    public static List<int> GetOwnRoomSkin(string mainRoomSkinID)
    {
        List<int> roomSkinIDsList = new List<int>();

        string roomSkinIDsStr = PlayerPrefs.GetString(UserData_OwnRoomSkin + mainRoomSkinID, string.Empty);

        if (string.IsNullOrEmpty(roomSkinIDsStr))
        {
            return roomSkinIDsList;
        }

        string[] roomSkinIDsArray = roomSkinIDsStr.Split('|');
        for (int i = 0; i < roomSkinIDsArray.Length; i++)
        {
            roomSkinIDsList.Add(Convert.ToInt32(roomSkinIDsArray[i]));
        }

        return roomSkinIDsList;
    }

    /// <summary>
    /// 在使用的房间时装
    /// </summary>
    public static void SetUseRoomSkin(string mainRoomSkinID, string skinID)
    {
        // Stored as text and read as an int, so skinID must be numeric.
        PlayerPrefs.SetString(UserData_UseRoomSkin + mainRoomSkinID, skinID);
        PlayerPrefs.Save();
    }
    public static int GetUseRoomSkin(string mainRoomSkinID)
    {
        string roomSkinIDsStr = PlayerPrefs.GetString(UserData_UseRoomSkin + mainRoomSkinID, string.Empty);
        if (string.IsNullOrEmpty(roomSkinIDsStr))
        {
            // -1 means no room skin is in use for this main skin.
            return -1;
        }
        return Convert.ToInt32(roomSkinIDsStr);
    }


    /// <summary>
    /// 判断是否已获得特定时装
    /// </summary>
    public static bool CheckSkinIsGot(ClientApp.MainSkinType skinType, string mainSkinKey, string skinItemKey)
    {
        //根据不同的类型来进行检测
        switch (skinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                // skinItemKey is parsed with Convert.ToInt32 before the lookup, so it must be
                // numeric text; "3" matches an owned list [1, 3].
                List<int> carSkinIDsList = GameData.GetOwnCarSkin(mainSkinKey);
                if (carSkinIDsList != null && carSkinIDsList.Count > 0)
                {
                    if (carSkinIDsList.Contains(Convert.ToInt32(skinItemKey)))
                    {
                        return true;
                    }
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                List<int> roomSkinIDsList = GameData.GetOwnRoomSkin(mainSkinKey);
                if (roomSkinIDsList != null && roomSkinIDsList.Count > 0)
                {
                    if (roomSkinIDsList.Contains(Convert.ToInt32(skinItemKey)))
                    {
                        return true;
                    }
                }
                break;
            // Any other skin type falls through to false.
            default:
                break;
        }

        return false;
    }
    /// <summary>
    /// 判断特定时装是否在使用中
    /// </summary>
    public static bool CheckSkinIsUse(ClientApp.MainSkinType skinType, string mainSkinKey, string skinItemKey)
    {
        switch (skinType)
        {
            case ClientApp.MainSkinType.CarSkinType:
                int useCarSkinID = GameData.GetUseCarSkin(mainSkinKey);
                // With no skin in use, it returns false without parsing skinItemKey.
                if (useCarSkinID == -1)
                {
                    return false;
                }
                else
                {
                    if (useCarSkinID == Convert.ToInt32(skinItemKey))
                    {
                        return true;
                    }
                }
                break;

            case ClientApp.MainSkinType.RoomSkinType:
                int useRoomSkinID = GameData.GetUseRoomSkin(mainSkinKey);
                if (useRoomSkinID == -1)
                {
                    return false;
                }
                else
                {
                    if (useRoomSkinID == Convert.ToInt32(skinItemKey))
                    {
                        return true;
                    }
                }
                break;

            default:
                break;
        }
        
        return false;
    }

    /// <summary>
    /// 解锁普通关卡信息
    /// </summary>
    public static void SetUnlockNormalLevelInfo(string levelID, int getStars)
    {
        // Keeps the best result: a new count is written only when there is no record yet or it
        // beats the stored one. With 2 stored, a new 3 writes 3, while 1 or 2 leaves 2. With no
        // record, even 0 is written, which creates the key.
        if (PlayerPrefs.HasKey(UserData_UnlockNormalLevelInfo + levelID))
        {
            int hasGetStars = GetUnlockNormalLevelInfo(levelID);
            if (hasGetStars >= getStars)
            {
                return;
            }
        }

        PlayerPrefs.SetInt(UserData_UnlockNormalLevelInfo + levelID, getStars);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 获得特定的普通关节信息
    /// </summary>
    public static int GetUnlockNormalLevelInfo(string levelID)
    {
        // Returns 0 for a level with no record, the same as a record of 0 stars.
        return PlayerPrefs.GetInt(UserData_UnlockNormalLevelInfo + levelID, 0);
    }

    /// <summary>
    /// 解锁Vip关卡的ID
    /// </summary>
    public static void SetUnlockEspecialLevelID(int levelID, int getStars)
    {
        // An ID already unlocked returns here before SetEspecialLevelInfo, so repeat calls never
        // raise its stars; call SetEspecialLevelInfo directly for that.
        List<int> hasUnlockEspecialLevelIDs = GetUnlockEspecialLevelIDs();
        if (hasUnlockEspecialLevelIDs.Contains(levelID))
        {
            return;
        }
        hasUnlockEspecialLevelIDs.Add(levelID);

        //关卡信息
        SetEspecialLevelInfo(levelID, getStars);

        // The star record has already been saved by this point; the ID list is written after it.
        string hasUnlockEspecialLevelIDStr = string.Empty;
        for (int i = 0; i < hasUnlockEspecialLevelIDs.Count; i++)
        {
            if (i == 0)
            {
                hasUnlockEspecialLevelIDStr += hasUnlockEspecialLevelIDs[i].ToString();
            }
            else
            {
                hasUnlockEspecialLevelIDStr += "|" + hasUnlockEspecialLevelIDs[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_UnlockEspecialLevelIDs, hasUnlockEspecialLevelIDStr);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 获取Vip关卡的ID
    /// </summary>
    public static List<int> GetUnlockEspecialLevelIDs()
    {
        List<int> hasUnlockEspecialLevelIDs = new List<int>();

        string unlockEspecialLevelIDStr = PlayerPrefs.GetString(UserData_UnlockEspecialLevelIDs, string.Empty);

        if (string.IsNullOrEmpty(unlockEspecialLevelIDStr))
        {
            return hasUnlockEspecialLevelIDs;
        }

        string[] unlockEspecialLevelIDsArray = unlockEspecialLevelIDStr.Split('|');
        for (int i = 0; i < unlockEspecialLevelIDsArray.Length; i++)
        {
            hasUnlockEspecialLevelIDs.Add(Convert.ToInt32(unlockEspecialLevelIDsArray[i]));
        }
        return hasUnlockEspecialLevelIDs;
    }


    /// <summary>
    /// 解锁Vip关卡的信息
    /// </summary>
    public static void SetEspecialLevelInfo(int levelID, int getStars)
    {
        // Same best-star rule as normal levels, keyed by the VIP prefix plus levelID.
        if (PlayerPrefs.HasKey(UserData_UnlockEspecialLevelInfo + levelID.ToString()))
        {
            int hasGetStars = GetEspecialLevelInfo(levelID);
            if (hasGetStars >= getStars)
            {
                return;
            }
        }

        PlayerPrefs.SetInt(UserData_UnlockEspecialLevelInfo + levelID.ToString(), getStars);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 获取Vip关卡的信息
    /// </summary>
    public static int GetEspecialLevelInfo(int levelID)
    {
        return PlayerPrefs.GetInt(UserData_UnlockEspecialLevelInfo + levelID.ToString(), 0);
    }

    /// <summary>
    /// 当前解锁进度的Vip关卡
    /// </summary>
    public static void SetCurrentUnlockEspecialLevel(int levelID)
    {
        PlayerPrefs.SetInt(UserData_CurrentUnlockEspecialLevelID, levelID);
        PlayerPrefs.Save();
    }
    public static int GetCurrentUnlockEspecialLevel()
    {
        // -1 means no VIP level is being unlocked.
        return PlayerPrefs.GetInt(UserData_CurrentUnlockEspecialLevelID, -1);
    }

    /// <summary>
    /// 当前解锁的Vip关卡开始解锁时的时间
    /// </summary>
    public static void SetCurrentUnlockEspecialLevelStartTime(DateTime startTime)
    {
        PlayerPrefs.SetString(UserData_CurrentUnlockEspecialLevelStartTime, startTime.ToString());
        PlayerPrefs.Save();
    }
    public static DateTime GetCurrentUnlockEspecialLevelStartTime()
    {
        string startTime = PlayerPrefs.GetString(UserData_CurrentUnlockEspecialLevelStartTime, string.Empty);
        if (string.IsNullOrEmpty(startTime))
        {
            // With no start time stored it returns the current time, so an elapsed time measured
            // from it comes out near zero.
            return DateTime.Now;
        }
        else
        {
            return DateTime.Parse(PlayerPrefs.GetString(UserData_CurrentUnlockEspecialLevelStartTime));
        }        
    }

    /// <summary>
    /// 解锁Mystic关卡的ID
    /// </summary>
    public static void SetUnlockMysticLevelID(int levelID, int getStars)
    {
        // Same guard as the VIP path: an ID already in the list keeps its stored stars.
        List<int> hasUnlockMysticLevelIDs = GetUnlockMysticLevelIDs();
        if (hasUnlockMysticLevelIDs.Contains(levelID))
        {
            return;
        }
        hasUnlockMysticLevelIDs.Add(levelID);

        //关卡信息
        SetMysticLevelInfo(levelID, getStars);

        string hasUnlockMysticLevelIDStr = string.Empty;
        for (int i = 0; i < hasUnlockMysticLevelIDs.Count; i++)
        {
            if (i == 0)
            {
                hasUnlockMysticLevelIDStr += hasUnlockMysticLevelIDs[i].ToString();
            }
            else
            {
                hasUnlockMysticLevelIDStr += "|" + hasUnlockMysticLevelIDs[i].ToString();
            }
        }
        PlayerPrefs.SetString(UserData_UnlockMysticLevelIDs, hasUnlockMysticLevelIDStr);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 获取Mystic关卡的ID
    /// </summary>
    public static List<int> GetUnlockMysticLevelIDs()
    {
        List<int> hasUnlockMysticLevelIDs = new List<int>();

        string unlockMysticLevelIDStr = PlayerPrefs.GetString(UserData_UnlockMysticLevelIDs, string.Empty);

        if (string.IsNullOrEmpty(unlockMysticLevelIDStr))
        {
            return hasUnlockMysticLevelIDs;
        }

        string[] unlockMysticLevelIDsArray = unlockMysticLevelIDStr.Split('|');
        for (int i = 0; i < unlockMysticLevelIDsArray.Length; i++)
        {
            hasUnlockMysticLevelIDs.Add(Convert.ToInt32(unlockMysticLevelIDsArray[i]));
        }
        return hasUnlockMysticLevelIDs;
    }
    /// <summary>
    /// 解锁Mystic关卡的信息
    /// </summary>
    public static void SetMysticLevelInfo(int levelID, int getStars)
    {
        // Same best-star rule, keyed by the mystic prefix plus levelID.
        if (PlayerPrefs.HasKey(UserData_UnlockMysticLevelInfo + levelID.ToString()))
        {
            int hasGetStars = GetMysticLevelInfo(levelID);
            if (hasGetStars >= getStars)
            {
                return;
            }
        }

        PlayerPrefs.SetInt(UserData_UnlockMysticLevelInfo + levelID.ToString(), getStars);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 获取Mystic关卡的信息
    /// </summary>
    public static int GetMysticLevelInfo(int levelID)
    {
        return PlayerPrefs.GetInt(UserData_UnlockMysticLevelInfo + levelID.ToString(), 0);
    }

    /// <summary>
    /// 当前解锁进度的Mystic关卡
    /// </summary>
    public static void SetCurrentUnlockMysticLevel(int levelID)
    {
        PlayerPrefs.SetInt(UserData_CurrentUnlockMysticLevelID, levelID);
        PlayerPrefs.Save();
    }
    public static int GetCurrentUnlockMysticLevel()
    {
        // -1 means no mystic level is being unlocked.
        return PlayerPrefs.GetInt(UserData_CurrentUnlockMysticLevelID, -1);
    }
    /// <summary>
    /// 当前解锁的mystic关卡的解锁进度
    /// </summary>
    public static void SetCurrentUnlockMysticLevelProgress(int currentProgress)
    {
        // Reaching 100 unlocks the ID last stored by SetCurrentUnlockMysticLevel, with 0 stars, so
        // that ID must be set before progress completes. A repeat unlock is ignored by the
        // duplicate check.
        if (currentProgress >= 100)
        {
            SetUnlockMysticLevelID(GetCurrentUnlockMysticLevel(), 0);
        }
        // Stores progress capped at 100: 130 unlocks the level and saves 100, while 60 saves 60.
        PlayerPrefs.SetInt(UserData_CurrentUnlockMysticLevelProgress, (currentProgress > 100 ? 100 : currentProgress));
        PlayerPrefs.Save();
    }
    public static int GetCurrentUnlockMysticLevelProgress()
    {
        // Defaults to 0 before any progress is stored.
        return PlayerPrefs.GetInt(UserData_CurrentUnlockMysticLevelProgress, 0);
    }

}
