/*
 * Static, code-built table of card levels keyed by the strings 2001 to 2019, held in a lazily
 * filled shared dictionary. Dic populates the dictionary on its first call. Lis and Tem call Dic
 * before reading, so no separate setup step is needed. Tem returns the entry for an exact
 * colon-joined key or null, and Lis returns every entry whose colon-terminated key starts with the
 * colon-joined arguments. Each entry only carries display and reward values.
 */
using System.Collections.Generic;


/// <summary>
///  会员卡
/// </summary>
public class VipLevel
{
	/// <summary>
    ///  会员卡关卡ID
    /// </summary>
    public string key;
	
	/// <summary>
    ///  关卡类型
    /// </summary>
    public string leveltype;
	
	/// <summary>
    ///  关卡资源名
    /// </summary>
    public string leveldata;
	
	/// <summary>
    ///  会员卡Icon名
    /// </summary>
    public string showicon;
	
	/// <summary>
    ///  会员卡名字
    /// </summary>
    public string showname;
	
	/// <summary>
    ///  客人模型
    /// </summary>
    public string customermodel;
	
	/// <summary>
    ///  客人表情1
    /// </summary>
    public string picture1;
	
	/// <summary>
    ///  客人表情2
    /// </summary>
    public string picture2;
	
	/// <summary>
    ///  得分-1
    /// </summary>
    public string text;
	
	/// <summary>
    ///  开始-1
    /// </summary>
    public string startext;
	
	/// <summary>
    ///  通關獎勵會員卡數量
    /// </summary>
    public int getgoldcount;
	
	/// <summary>
	/// Sets nothing, so strings start null and getgoldcount starts at 0 until Dic assigns them.
	/// </summary>
	public VipLevel()
	{
		
	}
	
	/// <summary>
	/// Returns a new list of every entry whose key starts with the given segments. No key here
	/// contains a colon, so one argument matches at most one entry, two or more match none, and no
	/// arguments return all 19.
	/// </summary>
	public static List<VipLevel> Lis(params object[] keys)
	{
		Dic();
		string startKey = string.Empty;
		foreach (object key in keys)
		{
			// Builds a colon-terminated prefix: Lis(2001) gives "2001:". A null argument throws on
			// ToString.
			startKey += key.ToString() + ":";
		}
		
		List<VipLevel> list = new List<VipLevel>();
		foreach (KeyValuePair<string, VipLevel> keyValue in msData)
		{
			// With ":" appended, "2001:" matches only key 2001, while Lis(200) gives "200:", which
			// no "20xx:" key starts with, so partial IDs return an empty list. ToString on a
			// string key returns the same text.
			if ((keyValue.Key.ToString() + ":").StartsWith(startKey))
            {
				list.Add(keyValue.Value);
            }
		}
		return list;
	}

	/// <summary>
	/// Single dictionary shared by all callers; Dic hands out this live instance, so entries a
	/// caller adds or removes change what Lis and Tem return.
	/// </summary>
	protected static Dictionary<string, VipLevel> msData = new Dictionary<string, VipLevel>();
	/// <summary>
	/// Set once by the first Dic call and never cleared.
	/// </summary>
	protected static bool msIsInit = false;
	public static Dictionary<string, VipLevel> Dic()
	{
		if(!msIsInit)
		{
			// Raised before the adds, so repeated Dic calls skip the block; each key must still be
			// unique, because Dictionary.Add throws ArgumentException on a duplicate.
			msIsInit = true;
			VipLevel data;

			// Every entry uses leveltype "7" and getgoldcount 200; leveltype is a string, so
			// compare it with "7", not 7.
			data = new VipLevel();
			data.key = "2001";
			data.leveltype = "7";
			data.leveldata = "Level1001";
			data.showicon = "shatan";
			data.showname = "Beautiful Beach";
			// Across the table, odd keys use role_01 and even keys use role_02.
			data.customermodel = "role_01";
			data.picture1 = "Female01_A_1";
			data.picture2 = "Female01_A_2";
			data.text = "I like it!";
			data.startext = "You're doing great!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2002";
			data.leveltype = "7";
			data.leveldata = "Level1002";
			data.showicon = "jiaotong";
			data.showname = "Silver Rocket";
			data.customermodel = "role_02";
			data.picture1 = "Male04_A_1";
			data.picture2 = "Male04_A_2";
			data.text = "Good job!";
			data.startext = "Hurry~ hurry!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2003";
			data.leveltype = "7";
			data.leveldata = "Level1003";
			data.showicon = "yundong";
			data.showname = "Sport Ground";
			data.customermodel = "role_01";
			data.picture1 = "Female03_B_1";
			data.picture2 = "Female03_B_2";
			data.text = "Great!";
			data.startext = "I can't wait to try some!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2004";
			data.leveltype = "7";
			data.leveldata = "Level1004";
			data.showicon = "chengbao";
			data.showname = "Fairytale Castle";
			data.customermodel = "role_02";
			data.picture1 = "Female01_B_1";
			data.picture2 = "Female01_B_2";
			data.text = "Awesome!";
			data.startext = "It looks tasty!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2005";
			data.leveltype = "7";
			data.leveldata = "Level1005";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_01";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2006";
			data.leveltype = "7";
			// leveldata is not unique: 2001, 2011 and 2012 all point at Level1001, and 2006 and
			// 2017 at Level2001, so only key identifies an entry.
			data.leveldata = "Level2001";
			data.showicon = "shatan";
			data.showname = "Beautiful Beach";
			data.customermodel = "role_02";
			data.picture1 = "Female01_A_1";
			data.picture2 = "Female01_A_2";
			data.text = "I like it!";
			data.startext = "You're doing great!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2007";
			data.leveltype = "7";
			data.leveldata = "Level2002";
			data.showicon = "jiaotong";
			data.showname = "Silver Rocket";
			data.customermodel = "role_01";
			data.picture1 = "Male04_A_1";
			data.picture2 = "Male04_A_2";
			data.text = "Good job!";
			data.startext = "Hurry~ hurry!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2008";
			data.leveltype = "7";
			data.leveldata = "Level2003";
			data.showicon = "yundong";
			data.showname = "Sport Ground";
			data.customermodel = "role_02";
			data.picture1 = "Female03_B_1";
			data.picture2 = "Female03_B_2";
			data.text = "Great!";
			data.startext = "I can't wait to try some!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2009";
			data.leveltype = "7";
			data.leveldata = "Level2004";
			data.showicon = "chengbao";
			data.showname = "Fairytale Castle";
			data.customermodel = "role_01";
			data.picture1 = "Female01_B_1";
			data.picture2 = "Female01_B_2";
			data.text = "Awesome!";
			data.startext = "It looks tasty!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2010";
			data.leveltype = "7";
			data.leveldata = "Level2005";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_02";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2011";
			data.leveltype = "7";
			data.leveldata = "Level1001";
			data.showicon = "shatan";
			data.showname = "Beautiful Beach";
			data.customermodel = "role_01";
			// showicon, showname, both picture names, text and startext move together: each
			// showicon in the table always appears with the same showname, faces and lines.
			data.picture1 = "Female01_A_1";
			data.picture2 = "Female01_A_2";
			data.text = "I like it!";
			data.startext = "You're doing great!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2012";
			data.leveltype = "7";
			data.leveldata = "Level1001";
			data.showicon = "jiaotong";
			data.showname = "Silver Rocket";
			data.customermodel = "role_02";
			data.picture1 = "Male04_A_1";
			data.picture2 = "Male04_A_2";
			data.text = "Good job!";
			data.startext = "Hurry~ hurry!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2013";
			data.leveltype = "7";
			data.leveldata = "Level1002";
			data.showicon = "yundong";
			data.showname = "Sport Ground";
			data.customermodel = "role_01";
			data.picture1 = "Female03_B_1";
			data.picture2 = "Female03_B_2";
			data.text = "Great!";
			data.startext = "I can't wait to try some!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2014";
			data.leveltype = "7";
			data.leveldata = "Level1003";
			data.showicon = "chengbao";
			data.showname = "Fairytale Castle";
			data.customermodel = "role_02";
			data.picture1 = "Female01_B_1";
			data.picture2 = "Female01_B_2";
			data.text = "Awesome!";
			data.startext = "It looks tasty!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			// Keys 2015 to 2019 all reuse the Sunny Day set with different leveldata.
			data = new VipLevel();
			data.key = "2015";
			data.leveltype = "7";
			data.leveldata = "Level1004";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_01";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2016";
			data.leveltype = "7";
			data.leveldata = "Level1005";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_02";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2017";
			data.leveltype = "7";
			data.leveldata = "Level2001";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_01";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2018";
			data.leveltype = "7";
			data.leveldata = "Level2002";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_02";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
			data = new VipLevel();
			data.key = "2019";
			data.leveltype = "7";
			data.leveldata = "Level2003";
			data.showicon = "taiyang";
			data.showname = "Sunny Day";
			data.customermodel = "role_01";
			data.picture1 = "Female03_C_1";
			data.picture2 = "Female03_C_2";
			data.text = "It's beautiful!";
			data.startext = "It must be yummy!";
			data.getgoldcount = 200;
			msData.Add(data.key, data);
			
		}
		// The same populated dictionary is returned on every call, holding 19 entries unless a
		// caller has changed it.
		return msData;
	}

	/// <summary>
	/// Exact-key lookup: arguments are converted with ToString and joined with ":", so Tem(2005)
	/// and Tem("2005") both find key 2005.
	/// </summary>
	public static VipLevel Tem(params object[] keys)
	{
		Dic();
		// keys[0] is read before any check, so a call with no arguments throws
		// IndexOutOfRangeException, and a null first argument throws NullReferenceException.
		System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1)
		{
			for(int i=1; i<keys.Length; ++i)
			{
				// Any second argument adds a segment, so Tem(2005, 1) builds "2005:1" and finds
				// nothing here.
				builder.Append(":").Append(keys[i].ToString());
			}
		}
		VipLevel level;
		if (msData.TryGetValue(builder.ToString(), out level))
       	{
			return level;
		}

		// An unknown key gives null, not an exception, so callers must test the result before
		// reading its fields.
		return null;
	}
}
