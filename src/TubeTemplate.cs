/*
 * Static lookup table of container templates, built in code and keyed by string. Dic fills one
 * shared dictionary on its first call and returns it. Lis and Tem each call Dic first, so the
 * table is ready whichever entry point runs first. Tem joins its arguments with colons and returns
 * one exact match or null, while Lis joins them into a prefix and returns every entry whose
 * colon-terminated key starts with it. Templates are plain field holders with no behaviour of
 * their own.
 */
using System.Collections.Generic;


/// <summary>
///  瓶子(可以生产出冰淇淋或者饮料的容器)
/// </summary>
public class TubeTemplate
{
    /// <summary>
    /// Used as the msData key; since Tem and Lis treat ":" as a segment separator, a key containing
    /// ":" would be read as several segments.
    /// </summary>
    public string key;
	
	/// <summary>
    ///  类型 1:冰淇凌，2:饮料，3:其他，5:ice cream floats，6：smoothy，7疯狂沙冰，8宋芬旋度，9：珍珠奶茶，10：多乐冰，11:珍珠牛奶，12：班戟，13咔霸炫
    /// </summary>
    public string resourcestype;
	
	/// <summary>
    ///  资源文件名
    /// </summary>
    public string resources;
	
	/// <summary>
    ///  指引图片
    /// </summary>
    public string picture;
	
	/// <summary>
    ///  选择界面图片
    /// </summary>
    public string tipspicture;
	
	/// <summary>
    ///  资源Y轴
    /// </summary>
    public float resourcesposY;
	
	/// <summary>
    ///  缩放值
    /// </summary>
    public float resourcesscale;
	
	/// <summary>
    ///  是否随机:1奖励，0非奖励，2默认生成
    /// </summary>
    public int isinrandom;
	
	/// <summary>
    ///  关卡类型:1饮品造型，2金币
    /// </summary>
    public int useinleveltype;
	
	/// <summary>
	/// Leaves every field at its default, null for strings and 0 for numbers, so Dic sets each
	/// field explicitly after construction.
	/// </summary>
	public TubeTemplate()
	{
		
	}
	
	/// <summary>
	/// Returns all templates whose key begins with the given segments, as a new list on each call;
	/// with no arguments the prefix is empty and every template is returned.
	/// </summary>
	public static List<TubeTemplate> Lis(params object[] keys)
	{
		Dic();
		string prefix = string.Empty;
		foreach (object key in keys)
		{
			// Each key gets a trailing colon, so Lis(4, 0) builds the prefix "4:0:"; a null
			// argument throws here on ToString.
			prefix += key.ToString() + ":";
		}
		
		List<TubeTemplate> list = new List<TubeTemplate>();
		foreach (KeyValuePair<string, TubeTemplate> keyValue in msData)
		{
			// Appending ":" to the stored key makes matching whole-segment. Lis("401") gives
			// prefix "401:" and matches key "401:", but Lis("40") gives "40:", which "401:" does
			// not start with, so it returns an empty list. This StartsWith overload compares using
			// the current culture.
			if ((keyValue.Key + ":").StartsWith(prefix))
            {
				list.Add(keyValue.Value);
            }
		}
		return list;
	}

	/// <summary>
	/// Shared by every caller and by Lis and Tem; Dic returns this same instance, so any change a
	/// caller makes to it is seen by all later lookups.
	/// </summary>
	protected static Dictionary<string, TubeTemplate> msData = new Dictionary<string, TubeTemplate>();
	/// <summary>
	/// Becomes true on the first Dic call and is never reset, so the entries are added only once.
	/// </summary>
	protected static bool msIsInit = false;
	public static Dictionary<string, TubeTemplate> Dic()
	{
		if(!msIsInit)
		{
			// The flag is raised before any entry is added, so a second Dic call never adds the
			// same keys again; Dictionary.Add would throw ArgumentException on a repeated key.
			msIsInit = true;
			TubeTemplate data;

			// Entries 401 to 424 share resourcestype "3", resourcesposY -3.2 and resourcesscale
			// 0.6; the type is a string, so comparisons must use "3", not the number 3.
			data = new TubeTemplate();
			data.key = "401";
			data.resourcestype = "3";
			data.resources = "Cf_Ting01";
			data.picture = "icon_beizi01";
			data.tipspicture = "beizi_01";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "402";
			data.resourcestype = "3";
			data.resources = "Cf_Ting02";
			data.picture = "icon_beizi02";
			data.tipspicture = "beizi_02";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "403";
			data.resourcestype = "3";
			data.resources = "Cf_Ting03";
			data.picture = "icon_beizi03";
			data.tipspicture = "beizi_03";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "404";
			data.resourcestype = "3";
			data.resources = "Cf_Ting04";
			data.picture = "icon_beizi04";
			data.tipspicture = "beizi_04";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			// 404 is one of the entries with isinrandom 2, along with 420 and 421 to 424; every
			// other entry in this table uses 1, and none uses 0.
			data.isinrandom = 2;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "405";
			data.resourcestype = "3";
			data.resources = "Cf_Ting18";
			data.picture = "icon_beizi18";
			data.tipspicture = "beizi_18";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "406";
			data.resourcestype = "3";
			data.resources = "Cf_Ting22";
			data.picture = "icon_beizi22";
			data.tipspicture = "beizi_22";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "407";
			data.resourcestype = "3";
			data.resources = "Cf_Ting19";
			data.picture = "icon_beizi19";
			data.tipspicture = "beizi_19";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "408";
			data.resourcestype = "3";
			data.resources = "Cf_Ting13";
			data.picture = "icon_beizi13";
			data.tipspicture = "beizi_13";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "409";
			data.resourcestype = "3";
			data.resources = "Cf_Ting07";
			data.picture = "icon_beizi07";
			data.tipspicture = "beizi_07";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "410";
			data.resourcestype = "3";
			data.resources = "Cf_Ting23";
			data.picture = "icon_beizi23";
			data.tipspicture = "beizi_23";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "411";
			data.resourcestype = "3";
			data.resources = "Cf_Ting06";
			data.picture = "icon_beizi06";
			data.tipspicture = "beizi_06";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "412";
			data.resourcestype = "3";
			data.resources = "Cf_Ting20";
			data.picture = "icon_beizi20";
			data.tipspicture = "beizi_20";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "413";
			data.resourcestype = "3";
			data.resources = "Cf_Ting11";
			data.picture = "icon_beizi11";
			data.tipspicture = "beizi_11";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "414";
			data.resourcestype = "3";
			data.resources = "Cf_Ting14";
			data.picture = "icon_beizi14";
			data.tipspicture = "beizi_14";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "415";
			data.resourcestype = "3";
			data.resources = "Cf_Ting08";
			data.picture = "icon_beizi08";
			data.tipspicture = "beizi_08";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "416";
			data.resourcestype = "3";
			data.resources = "Cf_Ting15";
			data.picture = "icon_beizi15";
			data.tipspicture = "beizi_15";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "417";
			data.resourcestype = "3";
			data.resources = "Cf_Ting09";
			data.picture = "icon_beizi09";
			data.tipspicture = "beizi_09";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "418";
			data.resourcestype = "3";
			data.resources = "Cf_Ting17";
			data.picture = "icon_beizi17";
			data.tipspicture = "beizi_17";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "419";
			data.resourcestype = "3";
			data.resources = "Cf_Ting10";
			data.picture = "icon_beizi10";
			data.tipspicture = "beizi_10";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 1;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "420";
			data.resourcestype = "3";
			data.resources = "Cf_Ting05";
			data.picture = "icon_beizi05";
			data.tipspicture = "beizi_05";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 2;
			data.useinleveltype = 1;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "421";
			data.resourcestype = "3";
			data.resources = "Cf_Ting24";
			data.picture = "icon_beizi27";
			data.tipspicture = "beizi_27";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 2;
			// 421 to 424 are the only entries with useinleveltype 2; every earlier one uses 1.
			data.useinleveltype = 2;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "422";
			data.resourcestype = "3";
			data.resources = "Cf_Ting25";
			data.picture = "icon_beizi26";
			data.tipspicture = "beizi_26";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 2;
			data.useinleveltype = 2;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "423";
			data.resourcestype = "3";
			data.resources = "Cf_Ting26";
			data.picture = "icon_beizi25";
			data.tipspicture = "beizi_25";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 2;
			data.useinleveltype = 2;
			msData.Add(data.key, data);
			
			data = new TubeTemplate();
			data.key = "424";
			data.resourcestype = "3";
			data.resources = "Cf_Ting27";
			data.picture = "icon_beizi24";
			data.tipspicture = "beizi_24";
			data.resourcesposY = -3.2f;
			data.resourcesscale = 0.6f;
			data.isinrandom = 2;
			data.useinleveltype = 2;
			msData.Add(data.key, data);
			
		}
		// Returned whether or not this call did the fill, so callers always get the populated
		// shared dictionary.
		return msData;
	}

	/// <summary>
	/// Looks up one template by an exact key built from the arguments; Tem("401") and Tem(401) both
	/// find key "401", since each argument goes through ToString.
	/// </summary>
	public static TubeTemplate Tem(params object[] keys)
	{
		Dic();
		// keys[0] is read unconditionally, so calling Tem with no arguments throws
		// IndexOutOfRangeException, and a null first argument throws on ToString.
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1)
		{
			for(int i=1; i<keys.Length; ++i)
			{
				// Later arguments are joined with ":", so Tem(4, "01") builds "4:01", which no key
				// in this table matches.
				key.Append(":").Append(keys[i].ToString());
			}
		}
		TubeTemplate template;
		if (msData.TryGetValue(key.ToString(), out template))
       	{
			return template;
		}

		// A missing key yields null rather than an exception, so callers must check the result.
		return null;
	}
}
