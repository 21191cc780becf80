// Stand-in for the analytics services (level, ads and reward tracking): each event is written to the log.
using System;
using UnityEngine;

/// <summary>
/// Each event method writes one Debug.Log line, "[Analytics] Name(arguments joined by ", ")": the
/// two helper classes go through the shared protected Track, while the two static classes build the
/// same text by hand, and nothing else is done with an event.
/// </summary>
public class MagicTavernHelper
{
    public enum LevelState { Levelout, LevelIn }

    public enum ADS_FAILED { None, NetworkNotReachable, Cooldown, NotReady, UserCancel }

    /// <summary>The level reported with events; nothing in the game sets it.</summary>
    public static int Level { get; set; } = 1;

    public static DateTime startAdsTime;
    public static DateTime endAdsTime;

    protected static void Track(string name, params object[] values)
    {
        Debug.Log("[Analytics] " + name + "(" + string.Join(", ", values) + ")");
    }

    public static void TrackADS(bool isRewardedVideo, string adType, int action, int placement, ADS_FAILED reason)
    {
        Track("TrackADS", isRewardedVideo, adType, action, placement, reason);
    }

    public static void LevelStart(int mode, string needCondition, string cupCreamSugarIDs, int vipLevelID)
    {
        Track("LevelStart", mode, needCondition, cupCreamSugarIDs, vipLevelID);
    }

    public static void GetCream(int id, int source)
    {
        Track("GetCream", id, source);
    }

    public static void GetSugar(int id, int source)
    {
        Track("GetSugar", id, source);
    }

    public static void UnlockLevel(int especialLevelID)
    {
        Track("UnlockLevel", especialLevelID);
    }
}

/// <summary>Newer name of the same helper; shares its LevelState and Level.</summary>
public class RenveVanHelper : MagicTavernHelper
{
    public static void LevelStart(int mode, string needCondition, string cupCreamSugarIDs)
    {
        Track("LevelStart", mode, needCondition, cupCreamSugarIDs);
    }

    public static void LevelEnd(int result, int stars, float score, string needCondition, string cupCreamSugarIDs, int vipLevelID)
    {
        Track("LevelEnd", result, stars, score, needCondition, cupCreamSugarIDs, vipLevelID);
    }

    public static void GetSkin(int skinID, int source)
    {
        Track("GetSkin", skinID, source);
    }

    public static void GetCup(int cupID, int source)
    {
        Track("GetCup", cupID, source);
    }

    public static void SaveSkin(int skinID)
    {
        Track("SaveSkin", skinID);
    }
}

public static class DeltaDNAEventHelper
{
    public static void TrackInterstitialEvent(int level, string section)
    {
        Debug.Log("[Analytics] TrackInterstitialEvent(" + level + ", " + section + ")");
    }

    public static void TrackRewardedVideoEvent(int level, string placement, string rewardType, int amount)
    {
        Debug.Log("[Analytics] TrackRewardedVideoEvent(" + level + ", " + placement + ", " + rewardType + ", " + amount + ")");
    }
}

public static class EventTrackingHelper
{
    public static void TrackLevelAchievedEvent(int level)
    {
        Debug.Log("[Analytics] TrackLevelAchievedEvent(" + level + ")");
    }
}
