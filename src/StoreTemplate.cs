/*
 * Holds six store records in a static dictionary filled once by Dic and shared by both lookups.
 * Tem returns the record whose key equals its ':'-joined arguments, or null. Lis returns the
 * records whose key starts with a ':'-ended prefix. The keys have a single part, so Lis with one
 * argument returns at most one record and Lis with none returns all six.
 */
using System.Collections.Generic;
using System.Text;

public class StoreTemplate 
{
    #region 属性

    public string key;
    public string Icon;
    public string IapId;
    /// <summary>
    /// Every record has a positive value except NoAds, which sets GetCoin to 0.
    /// </summary>
    public int GetCoin;

    #endregion // 属性

    #region 方法

    protected static Dictionary<string, StoreTemplate> msData = new Dictionary<string, StoreTemplate>();
    protected static bool msIsInit = false;

    public static List<StoreTemplate> Lis(params object[] keys)
    {
        Dic();

        var inKeyRoot = string.Empty;
        foreach (var k in keys)
        {
            inKeyRoot += k.ToString() + ":";
        }

        var ret = new List<StoreTemplate>();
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

    public static Dictionary<string, StoreTemplate> Dic()
    {
        if(msIsInit == false)
        {
            // Set before the Adds so the table is built at most once. Each key must be unique or
            // Dictionary.Add throws ArgumentException.
            msIsInit = true;


            StoreTemplate rData = new StoreTemplate();
            rData.key = "GetAll";
            rData.Icon = "Store_Get All";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_GETALL";
            rData.GetCoin = 500;
            msData.Add(rData.key, rData);
            rData = new StoreTemplate();
            rData.key = "Game";
            rData.Icon = "Store_Get All Games";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_GETGAMES";
            rData.GetCoin = 250;
            msData.Add(rData.key, rData);
            rData = new StoreTemplate();
            rData.key = "Item";
            rData.Icon = "Store_Get All Items";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_GETITEMS";
            rData.GetCoin = 150;
            msData.Add(rData.key, rData);
            rData = new StoreTemplate();
            rData.key = "NoAds";
            rData.Icon = "Store_ads";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_REMOVEADS";
            rData.GetCoin = 0;
            msData.Add(rData.key, rData);
            rData = new StoreTemplate();
            rData.key = "Dress";
            rData.Icon = "Store_Get All Decorates";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_GETCOSTUMES";
            rData.GetCoin = 150;
            msData.Add(rData.key, rData);
            rData = new StoreTemplate();
            rData.key = "Pony";
            rData.Icon = "Store_Get All Pony";
            rData.IapId = "YOUR_IAP_PRODUCT_ID_GETPONY";
            rData.GetCoin = 250;
            msData.Add(rData.key, rData);

        }
        // The returned dictionary is the shared one, not a copy.
        return msData;
    }

    public static StoreTemplate Tem(params object[] keys)
    {
        Dic();

        // A call with no arguments throws IndexOutOfRangeException here. Tem("NoAds") builds
        // "NoAds" and finds that record.
        var key = new StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                key.Append(":").Append(keys[i].ToString());
            }
        }

        StoreTemplate data;
        if (msData.TryGetValue(key.ToString(), out data))
        {
            return data;
        }
        return null;
    } 

    #endregion // 方法
}
