// Stand-in for the A/B-test remote configuration: no server here, so every key answers its default.
using UnityEngine;

public static class RemoteConfig
{
    public static int GetInt(string key, int defaultValue)
    {
        Debug.Log("RemoteConfig " + key + " = " + defaultValue + " (default)");
        return defaultValue;
    }
}
