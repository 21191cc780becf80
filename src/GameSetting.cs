using UnityEngine;

/// <summary>
/// Settings store over PlayerPrefs. Keys have no prefix (GameData uses "UserData_").
/// </summary>
public static class GameSetting
{
    public static int GetConfig_Int(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static void SetConfig(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }
}
