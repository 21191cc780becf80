/*
 * Keeps a fixed table of six room skin entries, keyed "201" to "206". Each entry names a scene
 * path, a weight, a pipe-separated list of skin ids, an effect flag, a finish message and an icon
 * name. Dic builds the shared dictionary on first use and returns it. Tem and Lis call Dic before
 * doing an exact colon-joined lookup or a colon-terminated prefix scan.
 */
using System;
using System.Collections.Generic;


public class RoomMainSkin{
	public string key;
	public string showskincenterrotation;
	/// <summary>
	/// Every path in the table ends with a slash.
	/// </summary>
	public string skinpath;
	public int weight;
	/// <summary>
	/// Two pipe-separated ids per entry, for example "501|502"; this class keeps them as one
	/// string.
	/// </summary>
	public string canuseskins;
	/// <summary>
	/// Stored as an int: entry 201 has 0 and the other five entries have 1.
	/// </summary>
	public int isshowchangeeffect;
	public string gamefinishshowtext;
	public string partsimage;

	public RoomMainSkin()
	{
	}

	/// <summary>
	/// Lis(20) builds "20:" and matches no key, since "201:" does not begin with "20:". Lis(201)
	/// returns just that entry, and a call with no arguments returns all six.
	/// </summary>
	public static List<RoomMainSkin> Lis(params object[] keys)
	{
		Dic();
		string startKey = string.Empty;
		foreach(object key in keys)
		{
			startKey += key.ToString () + ":";
		}
		List<RoomMainSkin> res = new List<RoomMainSkin> ();
		foreach(KeyValuePair<string, RoomMainSkin> pair in msData)
		{
			string keystr = pair.Key.ToString () + ":";
			if (keystr.StartsWith (startKey))
				res.Add (pair.Value);
		}
		return res;
	}

	protected static Dictionary<string, RoomMainSkin> msData = new Dictionary<string, RoomMainSkin>();
	protected static bool msIsInit = false;
	public static Dictionary<string, RoomMainSkin> Dic()
	{
		if (!msIsInit) {
			// Every entry added below has weight 1 and an empty showskincenterrotation.
			msIsInit = true;
			RoomMainSkin roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "201";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_bg/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "501|502";
			roomMainSkin.isshowchangeeffect = 0;
			roomMainSkin.gamefinishshowtext = "Use the unlocked counter.";
			roomMainSkin.partsimage = "icon01_beijing";
			msData.Add(roomMainSkin.key, roomMainSkin);
			roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "202";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_Ting02/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "521|522";
			roomMainSkin.isshowchangeeffect = 1;
			roomMainSkin.gamefinishshowtext = "Use the unlocked refrigerator.";
			roomMainSkin.partsimage = "icon01_bingxiang";
			msData.Add(roomMainSkin.key, roomMainSkin);
			roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "203";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_Ting03/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "531|532";
			roomMainSkin.isshowchangeeffect = 1;
			roomMainSkin.gamefinishshowtext = "Use the unlocked stool.";
			roomMainSkin.partsimage = "icon01_yizi";
			msData.Add(roomMainSkin.key, roomMainSkin);
			roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "204";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_Ting05/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "551|552";
			roomMainSkin.isshowchangeeffect = 1;
			roomMainSkin.gamefinishshowtext = "Use the unlocked board.";
			roomMainSkin.partsimage = "icon01_kanban";
			msData.Add(roomMainSkin.key, roomMainSkin);
			roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "205";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_Ting06/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "561|562";
			roomMainSkin.isshowchangeeffect = 1;
			roomMainSkin.gamefinishshowtext = "Use the unlocked clock.";
			roomMainSkin.partsimage = "icon01_zhong";
			msData.Add(roomMainSkin.key, roomMainSkin);
			roomMainSkin = new RoomMainSkin();
			roomMainSkin.key = "206";
			roomMainSkin.showskincenterrotation = string.Empty;
			roomMainSkin.skinpath = "MainSceneRootRoom/Map01_Ting07/";
			roomMainSkin.weight = 1;
			roomMainSkin.canuseskins = "571|572";
			roomMainSkin.isshowchangeeffect = 1;
			roomMainSkin.gamefinishshowtext = "Use the unlocked toplight.";
			roomMainSkin.partsimage = "icon01_deng";
			msData.Add(roomMainSkin.key, roomMainSkin);
		}
		// Returns the live shared dictionary rather than a copy.
		return msData;
	}

	/// <summary>
	/// Tem(205) returns the clock entry. A missing key returns null, and a null argument or an
	/// empty argument list throws before the lookup.
	/// </summary>
	public static RoomMainSkin Tem(params object[] keys)
	{
		Dic();
		System.Text.StringBuilder str = new System.Text.StringBuilder (keys[0].ToString());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				str.Append (":").Append (keys[i].ToString());
			}
		}
		RoomMainSkin res;
		if (msData.TryGetValue (str.ToString(), out res))
			return res;
		else
			return null;
	}

}
