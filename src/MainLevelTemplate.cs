/*
 * Holds a fixed table of main-level groups, each giving a string key, a start level, an end level
 * and a display name. The table is built in code the first time any of the three static methods
 * runs. Dic fills the shared dictionary once and returns it, and Lis and Tem call Dic first, so
 * either can be the first call. Tem joins its arguments with colons into one exact key. Lis joins
 * them into a colon-terminated prefix and returns every entry whose key begins with it.
 */
using System;
using System.Collections.Generic;


public class MainLevelTemplate{
	public string key;
	/// <summary>
	/// Level bounds are stored as strings. Each entry's start is the previous entry's end plus one,
	/// so the 22 groups run from 1 to 90 with no gaps or overlaps.
	/// </summary>
	public string slevelstart;
	public string slevelend;
	public string levelname;

	public MainLevelTemplate()
	{
	}

	/// <summary>
	/// Each argument goes through ToString and gets a trailing colon, and each stored key also gets
	/// a trailing colon before the StartsWith test, so a prefix matches only whole colon-separated
	/// parts. For example, Lis(1) builds "1:", which matches key "1" but not "10" or "11". With no
	/// arguments the prefix is empty and every entry is returned, in the dictionary's enumeration
	/// order.
	/// </summary>
	public static List<MainLevelTemplate> Lis(params object[] keys)
	{
		Dic ();
		string startKey = string.Empty;
		foreach(object key in keys)
		{
			// A null element throws here, because ToString is called on it.
			startKey += key.ToString () + ":";
		}
		List<MainLevelTemplate> res = new List<MainLevelTemplate> ();
		foreach(KeyValuePair<string, MainLevelTemplate> pair in msData)
		{
			string keystr = pair.Key + ":";
			if (keystr.StartsWith (startKey))
				res.Add (pair.Value);
		}
		return res;
	}

	/// <summary>
	/// Shared by every caller and filled only by Dic; each entry is stored under its own key field.
	/// </summary>
	protected static Dictionary<string, MainLevelTemplate> msData = new Dictionary<string, MainLevelTemplate>();
	protected static bool msIsInit = false;
	public static Dictionary<string, MainLevelTemplate> Dic()
	{
		if (!msIsInit) {
			// The flag is set before the Add calls, and Dictionary.Add throws on a duplicate key,
			// so each key below must stay unique.
			msIsInit = true;
			// Each block creates a new instance and reassigns the same local, so every dictionary
			// value is a separate object. For example, key "3" gets start "6" and end "9", right
			// after key "2", which ends at "5".
			MainLevelTemplate mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "1";
			mainLevelTemplate.slevelstart = "1";
			mainLevelTemplate.slevelend = "2";
			mainLevelTemplate.levelname = "DAY1";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "2";
			mainLevelTemplate.slevelstart = "3";
			mainLevelTemplate.slevelend = "5";
			mainLevelTemplate.levelname = "DAY2";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "3";
			mainLevelTemplate.slevelstart = "6";
			mainLevelTemplate.slevelend = "9";
			mainLevelTemplate.levelname = "DAY3";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "4";
			mainLevelTemplate.slevelstart = "10";
			mainLevelTemplate.slevelend = "14";
			mainLevelTemplate.levelname = "DAY4";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "5";
			mainLevelTemplate.slevelstart = "15";
			mainLevelTemplate.slevelend = "17";
			mainLevelTemplate.levelname = "DAY5";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "6";
			mainLevelTemplate.slevelstart = "18";
			mainLevelTemplate.slevelend = "22";
			mainLevelTemplate.levelname = "DAY6";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "7";
			mainLevelTemplate.slevelstart = "23";
			mainLevelTemplate.slevelend = "26";
			mainLevelTemplate.levelname = "DAY7";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "8";
			mainLevelTemplate.slevelstart = "27";
			mainLevelTemplate.slevelend = "31";
			mainLevelTemplate.levelname = "DAY8";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "9";
			mainLevelTemplate.slevelstart = "32";
			mainLevelTemplate.slevelend = "34";
			mainLevelTemplate.levelname = "DAY9";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "10";
			mainLevelTemplate.slevelstart = "35";
			mainLevelTemplate.slevelend = "39";
			mainLevelTemplate.levelname = "DAY10";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "11";
			mainLevelTemplate.slevelstart = "40";
			mainLevelTemplate.slevelend = "43";
			mainLevelTemplate.levelname = "DAY11";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "12";
			mainLevelTemplate.slevelstart = "44";
			mainLevelTemplate.slevelend = "48";
			mainLevelTemplate.levelname = "DAY12";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "13";
			mainLevelTemplate.slevelstart = "49";
			mainLevelTemplate.slevelend = "51";
			mainLevelTemplate.levelname = "DAY13";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "14";
			mainLevelTemplate.slevelstart = "52";
			mainLevelTemplate.slevelend = "56";
			mainLevelTemplate.levelname = "DAY14";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "15";
			mainLevelTemplate.slevelstart = "57";
			mainLevelTemplate.slevelend = "60";
			mainLevelTemplate.levelname = "DAY15";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "16";
			mainLevelTemplate.slevelstart = "61";
			mainLevelTemplate.slevelend = "65";
			mainLevelTemplate.levelname = "DAY16";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "17";
			mainLevelTemplate.slevelstart = "66";
			mainLevelTemplate.slevelend = "68";
			mainLevelTemplate.levelname = "DAY17";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "18";
			mainLevelTemplate.slevelstart = "69";
			mainLevelTemplate.slevelend = "73";
			mainLevelTemplate.levelname = "DAY18";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "19";
			mainLevelTemplate.slevelstart = "74";
			mainLevelTemplate.slevelend = "77";
			mainLevelTemplate.levelname = "DAY19";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "20";
			mainLevelTemplate.slevelstart = "78";
			mainLevelTemplate.slevelend = "82";
			mainLevelTemplate.levelname = "DAY20";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "21";
			mainLevelTemplate.slevelstart = "83";
			mainLevelTemplate.slevelend = "85";
			mainLevelTemplate.levelname = "DAY21";
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
			mainLevelTemplate = new MainLevelTemplate();
			mainLevelTemplate.key = "22";
			mainLevelTemplate.slevelstart = "86";
			mainLevelTemplate.slevelend = "90";
			mainLevelTemplate.levelname = "DAY22";
			// The last group ends at "90", which closes the sequence.
			msData.Add(mainLevelTemplate.key, mainLevelTemplate);
		}
		// This is the live shared dictionary, not a copy, so edits made by a caller are seen by
		// every later lookup.
		return msData;
	}

	/// <summary>
	/// Builds an exact key by joining the arguments with colons, so Tem(4) and Tem("4") both look
	/// up "4". Every key in this table has a single part. A call with two or more arguments, such
	/// as Tem(1, 2) giving "1:2", therefore returns null.
	/// </summary>
	public static MainLevelTemplate Tem(params object[] keys)
	{
		Dic();
		// keys[0] is read without a check, so a call with no arguments throws
		// IndexOutOfRangeException.
		System.Text.StringBuilder key = new System.Text.StringBuilder (keys[0].ToString());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				key.Append (":").Append (keys[i].ToString());
			}
		}
		MainLevelTemplate res;
		// A missing key gives null rather than an exception, so callers must check the result.
		if (msData.TryGetValue (key.ToString(), out res))
			return res;
		else
			return null;
	}

}
