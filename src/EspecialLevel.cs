/*
 * Holds a fixed table of five special-level records in a static dictionary keyed by strings "1001"
 * to "1005". Dic fills the table on its first call and returns the same dictionary on every later
 * call. Lis and Tem both call Dic first, so they never search an unfilled table. Lis matches by
 * key prefix, while Tem needs an exact key and returns null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class EspecialLevel
{
    protected static Dictionary<string,EspecialLevel> msData=new Dictionary<string,EspecialLevel>();
    /// <summary>
    /// Set the first time Dic runs, so the records are added only once.
    /// </summary>
    protected static bool msIsInit=false;
    public string key;
    public string leveltype;
    public string leveldata;
    public string picture1;
    public string picture2;
    public string text;
    public string startext;
    public int getgoldcount;
    public string saveskincondition;
    public string waittounlock;
    public string showicon;
    /// <summary>
    /// Returns every record whose key begins with the given keys joined as "a:b:", listed in
    /// dictionary enumeration order. With no keys the prefix is empty, so the whole table is
    /// returned.
    /// </summary>
    public static List<EspecialLevel> Lis(params object[] keys)
    {
        EspecialLevel.Dic();
        var strKey = String.Empty;
        foreach (var item in keys)
        {
            strKey += item.ToString() + ":";
        }
        List<EspecialLevel> checkList = new List<EspecialLevel>();
        foreach (var kvp in msData)
        {
            // Adding ":" to the stored key matches whole segments only. For example, Lis(1001)
            // builds "1001:", which matches "1001:". Lis(100) builds "100:", which does not match
            // "1001:".
            if ((kvp.Key + ":").StartsWith(strKey))
                checkList.Add(kvp.Value);
        }
        return checkList;
    }
    public static Dictionary<string,EspecialLevel> Dic()
    {
        if(!msIsInit)
        {
            msIsInit=true;
            EspecialLevel tmp;
            tmp=new EspecialLevel();
            tmp.key="1001";
            tmp.leveltype="7";
            tmp.leveldata="Level1001";
            tmp.picture1="Customer_Female01_B_1";
            tmp.picture2="Customer_Female01_B_2";
            tmp.text="I like it!";
            tmp.startext="You're doing great!";
            tmp.getgoldcount=10;
            tmp.saveskincondition="1|3|5";
            tmp.waittounlock="12:00";
            tmp.showicon="xishouye";
            // Dictionary.Add throws on a repeated key, so each record's key must be unique.
            msData.Add(tmp.key,tmp);
            tmp=new EspecialLevel();
            tmp.key="1002";
            tmp.leveltype="7";
            tmp.leveldata="Level1002";
            tmp.picture1="Customer_Female01_C_1";
            tmp.picture2="Customer_Female01_C_2";
            tmp.text="Good job!";
            tmp.startext="Hurry~ hurry!";
            tmp.getgoldcount=10;
            tmp.saveskincondition="2|4|5";
            tmp.waittounlock="12:00";
            tmp.showicon="waixingren";
            msData.Add(tmp.key,tmp);
            tmp=new EspecialLevel();
            tmp.key="1003";
            tmp.leveltype="7";
            tmp.leveldata="Level1003";
            tmp.picture1="Customer_Female04_A_1";
            tmp.picture2="Customer_Female04_A_2";
            tmp.text="Great!";
            tmp.startext="I can't wait to try some!";
            tmp.getgoldcount=10;
            tmp.saveskincondition="3|4|6";
            tmp.waittounlock="12:00";
            tmp.showicon="wanshengjie";
            msData.Add(tmp.key,tmp);
            tmp=new EspecialLevel();
            tmp.key="1004";
            tmp.leveltype="7";
            tmp.leveldata="Level1004";
            tmp.picture1="Male04_C_1";
            tmp.picture2="Male04_C_2";
            tmp.text="Awesome!";
            tmp.startext="It looks tasty!";
            tmp.getgoldcount=10;
            tmp.saveskincondition="4|5|6";
            tmp.waittounlock="12:00";
            tmp.showicon="dongwuyuan";
            msData.Add(tmp.key,tmp);
            tmp=new EspecialLevel();
            tmp.key="1005";
            tmp.leveltype="7";
            tmp.leveldata="Level1005";
            tmp.picture1="Female03_C_1";
            tmp.picture2="Female03_C_2";
            tmp.text="It's beautiful!";
            tmp.startext="It must be yummy!";
            tmp.getgoldcount=10;
            tmp.saveskincondition="1|2|3";
            tmp.waittounlock="12:00";
            tmp.showicon="chengshi";
            msData.Add(tmp.key,tmp);
        }
        return msData;
    }
    /// <summary>
    /// Joins the keys with ":" and no trailing colon, then looks that key up exactly. For example,
    /// Tem("1003") finds a record, but Tem(1, 2) builds "1:2" and returns null. Calling it with no
    /// keys throws at keys[0], and a null key throws when ToString is called on it.
    /// </summary>
    public static EspecialLevel Tem(params object[] keys)
    {
        EspecialLevel.Dic();
        StringBuilder sb=new StringBuilder(keys[0].ToString());
        if(keys.Length>1)
        {
            for(int i=1;i<keys.Length;i++)
            {
                sb.Append(":").Append(keys[i].ToString());
            }
        }
        string key=sb.ToString();
        if(msData.TryGetValue(key, out var value))
        {
            return value;
        };
        return null;
    }
}
