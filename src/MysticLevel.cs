/*
 * Keeps a fixed table of five extra levels, keyed "2001" to "2005". Each entry carries level data,
 * display text and images, a gold count and a pipe-separated condition string, and the table is
 * built once on first use. Dic fills and returns the shared dictionary. Tem finds one entry by a
 * colon-joined key, and Lis returns entries by a colon-terminated prefix.
 */
using System;
using System.Collections.Generic;


public class MysticLevel{
	public string key;
	public string leveltype;
	public string leveldata;
	public string showicon;
	public string showname;
	public string picture1;
	public string picture2;
	public string text;
	public string startext;
	public int getgoldcount;
	/// <summary>
	/// Pipe-separated values such as "3|4|6"; nothing in this class splits or parses them.
	/// </summary>
	public string saveskincondition;

	public MysticLevel()
	{
	}

	/// <summary>
	/// Prefix matching works on whole colon-separated parts. Lis(2001) returns the 2001 entry, but
	/// Lis(2) returns an empty list, because "2001:" does not start with "2:". With no arguments,
	/// every entry is returned.
	/// </summary>
	public static List<MysticLevel> Lis(params object[] keys)
	{
		Dic();
		string startKey = string.Empty;
		foreach(object key in keys)
		{
			startKey += key.ToString () + ":";
		}
		List<MysticLevel> res = new List<MysticLevel> ();
		foreach(KeyValuePair<string, MysticLevel> pairs in msData)
		{
			string keystr = pairs.Key.ToString () + ":";
			if (keystr.StartsWith (startKey))
				res.Add (pairs.Value);
		}
		return res;
	}

	protected static Dictionary<string, MysticLevel> msData = new Dictionary<string, MysticLevel>();
	protected static bool msIsInit = false;
	public static Dictionary<string, MysticLevel> Dic()
	{
		if (!msIsInit) {
			// The flag is set before the Add calls, and a duplicate key would make Dictionary.Add
			// throw partway through the fill.
			msIsInit = true;
			MysticLevel mysticLevel = new MysticLevel();
			mysticLevel.key = "2001";
			mysticLevel.leveltype = "7";
			mysticLevel.leveldata = "Level2001";
			mysticLevel.showicon = "shatan";
			mysticLevel.showname = "Beautiful Beach";
			mysticLevel.picture1 = "Female01_A_1";
			mysticLevel.picture2 = "Female01_A_2";
			mysticLevel.text = "I like it!";
			mysticLevel.startext = "You're doing great!";
			// Every entry in this table has gold count 10 and level type "7".
			mysticLevel.getgoldcount = 10;
			mysticLevel.saveskincondition = "3|4|6";
			msData.Add(mysticLevel.key, mysticLevel);
			mysticLevel = new MysticLevel();
			mysticLevel.key = "2002";
			mysticLevel.leveltype = "7";
			mysticLevel.leveldata = "Level2002";
			mysticLevel.showicon = "jiaotong";
			mysticLevel.showname = "Silver Rocket";
			mysticLevel.picture1 = "Male04_A_1";
			mysticLevel.picture2 = "Male04_A_2";
			mysticLevel.text = "Good job!";
			mysticLevel.startext = "Hurry~ hurry!";
			mysticLevel.getgoldcount = 10;
			mysticLevel.saveskincondition = "1|3|5";
			msData.Add(mysticLevel.key, mysticLevel);
			mysticLevel = new MysticLevel();
			mysticLevel.key = "2003";
			mysticLevel.leveltype = "7";
			mysticLevel.leveldata = "Level2003";
			mysticLevel.showicon = "yundong";
			mysticLevel.showname = "Sport Ground";
			mysticLevel.picture1 = "Female03_B_1";
			mysticLevel.picture2 = "Female03_B_2";
			mysticLevel.text = "Great!";
			mysticLevel.startext = "I can't wait to try some!";
			mysticLevel.getgoldcount = 10;
			mysticLevel.saveskincondition = "1|2|3";
			msData.Add(mysticLevel.key, mysticLevel);
			mysticLevel = new MysticLevel();
			mysticLevel.key = "2004";
			mysticLevel.leveltype = "7";
			mysticLevel.leveldata = "Level2004";
			mysticLevel.showicon = "chengbao";
			mysticLevel.showname = "Fairytale Castle";
			mysticLevel.picture1 = "Female01_B_1";
			mysticLevel.picture2 = "Female01_B_2";
			mysticLevel.text = "Awesome!";
			mysticLevel.startext = "It looks tasty!";
			mysticLevel.getgoldcount = 10;
			mysticLevel.saveskincondition = "2|4|5";
			msData.Add(mysticLevel.key, mysticLevel);
			mysticLevel = new MysticLevel();
			mysticLevel.key = "2005";
			mysticLevel.leveltype = "7";
			mysticLevel.leveldata = "Level2005";
			mysticLevel.showicon = "taiyang";
			mysticLevel.showname = "Sunny Day";
			mysticLevel.picture1 = "Female03_C_1";
			mysticLevel.picture2 = "Female03_C_2";
			mysticLevel.text = "It's beautiful!";
			mysticLevel.startext = "It must be yummy!";
			mysticLevel.getgoldcount = 10;
			mysticLevel.saveskincondition = "4|5|6";
			msData.Add(mysticLevel.key, mysticLevel);
		}
		// Returns the shared dictionary itself, so edits by a caller affect all later lookups.
		return msData;
	}

	/// <summary>
	/// Exact lookup: Tem(2003) builds "2003" and returns the Sport Ground entry. An unknown key or
	/// a multi-part key returns null, and a call with no arguments throws because keys[0] is read
	/// first.
	/// </summary>
	public static MysticLevel Tem(params object[] keys)
	{
		Dic();
		System.Text.StringBuilder str = new System.Text.StringBuilder (keys[0].ToString());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				str.Append (":").Append (keys[i].ToString());
			}
		}
		MysticLevel res;
		if (msData.TryGetValue (str.ToString(), out res))
			return res;
		else
			return null;
	}

}
