using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared helpers: localized strings, sound effects, and the device services (haptics, ads, rating,
/// notifications).
/// </summary>
public static class Common
{
    /// <summary>
    /// Resources folder of the sound clips; a SoundTemplate's Name is the clip's file name.
    /// </summary>
    private const string SOUND_PATH = "Sound/";

    /// <summary>
    /// Kept over scene loads; holds the AudioSources, several per key so that a sound can overlap
    /// itself.
    /// </summary>
    private static GameObject soundObject;

    private static readonly Dictionary<string, List<AudioSource>> soundSources = new Dictionary<string, List<AudioSource>>();

    /// <summary>
    /// The StringsTemplate text in the device language, or the English text when that one is
    /// empty. Null for an unknown key.
    /// </summary>
    public static string GetString(string key)
    {
        StringsTemplate tem = StringsTemplate.Tem(key);
        if (tem == null)
        {
            return null;
        }
        string text;
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
                text = tem.text_zh;
                break;
            case SystemLanguage.ChineseTraditional:
                text = tem.text_cht;
                break;
            case SystemLanguage.Japanese:
                text = tem.text_jp;
                break;
            case SystemLanguage.Korean:
                text = tem.text_kr;
                break;
            case SystemLanguage.French:
                text = tem.text_fr;
                break;
            case SystemLanguage.German:
                text = tem.text_de;
                break;
            case SystemLanguage.Russian:
                text = tem.text_ru;
                break;
            case SystemLanguage.Spanish:
                text = tem.text_es;
                break;
            case SystemLanguage.Portuguese:
                text = tem.text_pt;
                break;
            case SystemLanguage.Arabic:
                text = tem.text_ar;
                break;
            default:
                text = tem.text_en;
                break;
        }
        return string.IsNullOrEmpty(text) ? tem.text_en : text;
    }

    /// <summary>
    /// Plays the SoundTemplate entry with its volume, delay and loop. It is not played while its
    /// MutexSoundID sound is playing.
    /// </summary>
    public static void PlaySoundEffect(string key)
    {
        SoundTemplate sound = SoundTemplate.Tem(key);
        if (sound == null)
        {
            return;
        }
        if (soundObject == null)
        {
            // A new object starts with no sources (the old one and its sources are gone).
            soundObject = new GameObject("SoundEffect");
            Object.DontDestroyOnLoad(soundObject);
            soundSources.Clear();
        }
        if (!string.IsNullOrEmpty(sound.MutexSoundID) && IsSoundPlaying(sound.MutexSoundID))
        {
            return;
        }
        List<AudioSource> sources = GetSoundSources(key);
        AudioSource source = sources.Find(s => !s.isPlaying);
        if (source == null)
        {
            source = soundObject.AddComponent<AudioSource>();
            sources.Add(source);
        }
        source.clip = ResourcesManage.LoadAudioClip(SOUND_PATH + sound.Name);
        source.volume = sound.Volume;
        source.loop = sound.IsLoop;
        source.PlayDelayed(sound.Delay);
    }

    public static void StopSoundEffect(string key)
    {
        foreach (AudioSource source in GetSoundSources(key))
        {
            source.Stop();
        }
    }

    private static bool IsSoundPlaying(string key)
    {
        return GetSoundSources(key).Exists(s => s.isPlaying);
    }

    private static List<AudioSource> GetSoundSources(string key)
    {
        List<AudioSource> sources;
        if (!soundSources.TryGetValue(key, out sources))
        {
            sources = new List<AudioSource>();
            soundSources.Add(key, sources);
        }
        return sources;
    }

    /// <summary>
    /// Haptic feedback of the given style, when the player's vibration option is on.
    /// </summary>
    public static void PlayVibrator(int style)
    {
        if (Voice.GetVibrator())
        {
            WJUtils.PlayUIImpactFeedback(style);
        }
    }

    public static void PlayVibrator(VibrateType type)
    {
        PlayVibrator((int)type);
    }

    public static void ShowInterstitial()
    {
        WJUtils.ShowInterstitial();
    }

    /// <summary>
    /// App-rating prompt: the platform layer has none here, so it is only logged.
    /// </summary>
    public static void ShowFirstTimeRate()
    {
        Debug.Log("Common.ShowFirstTimeRate");
    }

    /// <summary>
    /// Local notifications: the platform layer has none here, so it is only logged.
    /// </summary>
    public static void ShowRegisterNotification()
    {
        Debug.Log("Common.ShowRegisterNotification");
    }
}
