/*
 * Holds a fixed table of 24 skin records in a static dictionary, which is filled in code the first
 * time Dic runs. Dic fills the table once and hands it back. Both lookup methods call Dic first,
 * so callers need no setup step. Tem joins its arguments with ':' into one exact key and returns
 * the matching record or null. Lis builds a ':'-ended prefix and returns every record whose key
 * starts with it. All members share msData and msIsInit, so every caller sees the same record
 * instances.
 */
using System.Collections.Generic;
using System.Text;

public class SkinInfo 
{
    #region 属性

    /// <summary>
    /// Lookup key in msData. Dic stores each record under this exact string, and Tem and Lis treat
    /// ':' as the separator between key parts. The keys here contain no ':', so each is a single
    /// part.
    /// </summary>
    public string key;
    /// <summary>
    /// Every record built by Dic sets this to 1.
    /// </summary>
    public int skintype;
    public string skinname;
    public string skinicon;
    /// <summary>
    /// Within each group of four keys this rises with the last digit and starts at 0, e.g. 101 → 0,
    /// 102 → 70, 103 → 450, 104 → 800.
    /// </summary>
    public int soldgoldcount;
    public string skinmodel;
    /// <summary>
    /// Position, rotation and scale are kept as text of three '|'-separated numbers. Every record
    /// here uses 0|0|0 for position and rotation and 1|1|1 for scale.
    /// </summary>
    public string modelpos;
    public string modelrotation;
    public string modelscale;

    #endregion // 属性

    #region 方法

    /// <summary>
    /// Shared by all callers and filled once by Dic. Records are only ever added here, never
    /// removed. Dic returns this same instance, so changes made through the returned dictionary are
    /// seen by Tem and Lis.
    /// </summary>
    protected static Dictionary<string, SkinInfo> msData = new Dictionary<string, SkinInfo>();
    /// <summary>
    /// Guards the one-time fill in Dic; once true, Dic returns msData without adding anything.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Returns every record whose key equals the given parts or extends them by further
    /// ':'-separated parts, in the dictionary's enumeration order rather than sorted order. With no
    /// arguments the prefix is empty and all 24 records come back. A null argument throws
    /// NullReferenceException at ToString.
    /// </summary>
    public static List<SkinInfo> Lis(params object[] keys)
    {
        Dic();

        // Each part is followed by ':', so Lis(101) builds the prefix "101:".
        var inKeyRoot = string.Empty;
        foreach (var k in keys)
        {
            inKeyRoot += k.ToString() + ":";
        }

        var ret = new List<SkinInfo>();
        foreach (var item in msData)
        {
            // Appending ':' to the stored key makes the match end on a part boundary. "101:"
            // starts with "101:" and matches, but Lis(10) builds "10:", which "101:" does not
            // start with. So a partial key returns an empty list instead of every 10x record.
            var key = item.Key.ToString() + ":";
            if (key.StartsWith(inKeyRoot))
            {
                ret.Add(item.Value);
            }
        }
        return ret;
    }

    /// <summary>
    /// Builds the table on the first call and returns the same dictionary on every call. The
    /// records come in six groups of four keys (101–104, 111–114, up to 151–154). Records in a
    /// group share skinname and model path stem and differ in icon and model suffix. The first
    /// record of each group has soldgoldcount 0.
    /// </summary>
    public static Dictionary<string, SkinInfo> Dic()
    {
        if(msIsInit == false)
        {
            // The flag is set before the entries are added, so any later call skips this block
            // even if an Add below throws partway through.
            msIsInit = true;


            // One variable is reused: each record is filled, added, then replaced by a fresh
            // instance, so no two keys share one object.
            SkinInfo rData = new SkinInfo();
            rData.key = "101";
            rData.skintype = 1;
            rData.skinname = "@1014";
            rData.skinicon = "icon_12";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_bg02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            // Dictionary.Add throws ArgumentException on a repeated key, so every new entry needs
            // a key not used above.
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "102";
            rData.skintype = 1;
            rData.skinname = "@1014";
            rData.skinicon = "icon_11";
            rData.soldgoldcount = 70;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_bg03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "103";
            rData.skintype = 1;
            rData.skinname = "@1014";
            rData.skinicon = "icon_13";
            rData.soldgoldcount = 450;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_bg04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "104";
            rData.skintype = 1;
            rData.skinname = "@1014";
            rData.skinicon = "icon_14";
            rData.soldgoldcount = 800;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_bg05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "111";
            rData.skintype = 1;
            rData.skinname = "@1015";
            rData.skinicon = "icon_01";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting01_02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "112";
            rData.skintype = 1;
            rData.skinname = "@1015";
            rData.skinicon = "icon_02";
            rData.soldgoldcount = 90;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting01_03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "113";
            rData.skintype = 1;
            rData.skinname = "@1015";
            rData.skinicon = "icon_15";
            rData.soldgoldcount = 600;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting01_04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "114";
            rData.skintype = 1;
            rData.skinname = "@1015";
            rData.skinicon = "icon_16";
            rData.soldgoldcount = 1000;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting01_05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "121";
            rData.skintype = 1;
            rData.skinname = "@1016";
            rData.skinicon = "icon_09";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting02_02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "122";
            rData.skintype = 1;
            rData.skinname = "@1016";
            rData.skinicon = "icon_10";
            rData.soldgoldcount = 50;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting02_03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "123";
            rData.skintype = 1;
            rData.skinname = "@1016";
            rData.skinicon = "icon_17";
            rData.soldgoldcount = 300;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting02_04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "124";
            rData.skintype = 1;
            rData.skinname = "@1016";
            rData.skinicon = "icon_18";
            rData.soldgoldcount = 600;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting02_05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "131";
            rData.skintype = 1;
            rData.skinname = "@1017";
            rData.skinicon = "icon_07";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting03_02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "132";
            rData.skintype = 1;
            rData.skinname = "@1017";
            rData.skinicon = "icon_08";
            rData.soldgoldcount = 30;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting03_03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "133";
            rData.skintype = 1;
            rData.skinname = "@1017";
            rData.skinicon = "icon_19";
            rData.soldgoldcount = 150;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting03_04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "134";
            rData.skintype = 1;
            rData.skinname = "@1017";
            rData.skinicon = "icon_20";
            rData.soldgoldcount = 400;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting03_05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "141";
            rData.skintype = 1;
            rData.skinname = "@1018";
            rData.skinicon = "icon_06";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting06_02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "142";
            rData.skintype = 1;
            rData.skinname = "@1018";
            rData.skinicon = "icon_05";
            rData.soldgoldcount = 110;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting06_03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "143";
            rData.skintype = 1;
            rData.skinname = "@1018";
            rData.skinicon = "icon_21";
            rData.soldgoldcount = 750;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting06_04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "144";
            rData.skintype = 1;
            rData.skinname = "@1018";
            rData.skinicon = "icon_22";
            rData.soldgoldcount = 1200;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting06_05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "151";
            rData.skintype = 1;
            rData.skinname = "@1019";
            rData.skinicon = "icon_03";
            rData.soldgoldcount = 0;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting07_02";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "152";
            rData.skintype = 1;
            rData.skinname = "@1019";
            rData.skinicon = "icon_04";
            rData.soldgoldcount = 130;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting07_03";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "153";
            rData.skintype = 1;
            rData.skinname = "@1019";
            rData.skinicon = "icon_23";
            rData.soldgoldcount = 900;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting07_04";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);
            rData = new SkinInfo();
            rData.key = "154";
            rData.skintype = 1;
            rData.skinname = "@1019";
            rData.skinicon = "icon_24";
            rData.soldgoldcount = 1400;
            rData.skinmodel = "Up_Ting/Prefabs/Map02/Map02_Ting07_05";
            rData.modelpos = "0|0|0";
            rData.modelrotation = "0|0|0";
            rData.modelscale = "1|1|1";
            msData.Add(rData.key, rData);

        }
        // Callers get the live shared dictionary, not a copy.
        return msData;
    }

    /// <summary>
    /// Looks up one record by exact key. The arguments are converted with ToString and joined by
    /// ':' with no trailing separator, so Tem(101) and Tem("101") both look up "101". Returns null
    /// when the key is absent.
    /// </summary>
    public static SkinInfo Tem(params object[] keys)
    {
        Dic();

        // keys[0] is read unconditionally. Calling Tem with no arguments throws
        // IndexOutOfRangeException, and a null first argument throws NullReferenceException.
        var key = new StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                key.Append(":").Append(keys[i].ToString());
            }
        }

        SkinInfo data;
        // TryGetValue avoids the KeyNotFoundException an indexer would throw. For example,
        // Tem(101, 2) builds "101:2", finds nothing and gets null.
        if (msData.TryGetValue(key.ToString(), out data))
        {
            return data;
        }
        return null;
    } 

    #endregion // 方法
}
