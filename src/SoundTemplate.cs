/*
 * Keeps eleven sound records in a static dictionary built once by Dic, each stored under a
 * two-part key of the form "Common:name". Tem joins its arguments with ':' for an exact lookup and
 * returns null when nothing matches. Lis returns every record under a ':'-ended prefix, so
 * Lis("Common") yields all of them. Both lookups call Dic first and share msData, so they see the
 * same record instances.
 */
using System.Collections.Generic;
using System.Text;

public class SoundTemplate 
{
    #region 属性

    /// <summary>
    /// Two parts separated by ':'. Tem("Common", "star") and Tem("Common:star") build the same
    /// string "Common:star" and so find the same record.
    /// </summary>
    public string key;
    /// <summary>
    /// Empty for every record except Common:water, which names its own key here.
    /// </summary>
    public string MutexSoundID;
    public string MutexAndStopSoundID;
    public string Name;
    /// <summary>
    /// Every record sets Delay to 0 and Volume to 1, and only Common:bg sets IsLoop to true.
    /// </summary>
    public float Delay;
    public bool IsLoop;
    public float Volume;

    #endregion // 属性

    #region 方法

    protected static Dictionary<string, SoundTemplate> msData = new Dictionary<string, SoundTemplate>();
    protected static bool msIsInit = false;

    public static List<SoundTemplate> Lis(params object[] keys)
    {
        Dic();

        // With keys ("Common") the prefix is "Common:". Each stored key gets ':' appended before
        // the StartsWith test, so "Common:star:" matches, while Lis("Com") builds "Com:" and
        // matches nothing.
        var inKeyRoot = string.Empty;
        foreach (var k in keys)
        {
            inKeyRoot += k.ToString() + ":";
        }

        var ret = new List<SoundTemplate>();
        foreach (var item in msData)
        {
            var key = item.Key + ":";
            if (key.StartsWith(inKeyRoot))
            {
                ret.Add(item.Value);
            }
        }
        return ret;
    }

    public static Dictionary<string, SoundTemplate> Dic()
    {
        if(msIsInit == false)
        {
            // Set before the Adds, so a later call never refills the table. A repeated key in an
            // Add below would throw ArgumentException.
            msIsInit = true;


            SoundTemplate rData = new SoundTemplate();
            rData.key = "Common:star";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "star";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:bg";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "bg";
            rData.Delay = 0f;
            rData.IsLoop = true;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:win";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "win";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:button";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "button";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:love";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "love";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:ding";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "ding";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:unlock";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "unlock";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:bing";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "bing";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:water";
            rData.MutexSoundID = "Common:water";
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "water";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:gou";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "gou";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);
            rData = new SoundTemplate();
            rData.key = "Common:baoxiang";
            rData.MutexSoundID = string.Empty;
            rData.MutexAndStopSoundID = string.Empty;
            rData.Name = "baoxiang";
            rData.Delay = 0f;
            rData.IsLoop = false;
            rData.Volume = 1f;
            msData.Add(rData.key, rData);

        }
        // Returns the shared dictionary itself, so edits made through it reach Tem and Lis.
        return msData;
    }

    public static SoundTemplate Tem(params object[] keys)
    {
        Dic();

        // Needs at least one argument, or keys[0] throws IndexOutOfRangeException. Tem("Common")
        // alone builds "Common", which is not a stored key, and returns null.
        var key = new StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                key.Append(":").Append(keys[i].ToString());
            }
        }

        SoundTemplate data;
        // A missing key yields null rather than an exception.
        if (msData.TryGetValue(key.ToString(), out data))
        {
            return data;
        }
        return null;
    } 

    #endregion // 方法
}
