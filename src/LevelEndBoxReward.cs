/*
 * Keeps a fixed table of level-end box rewards in memory and answers lookups into it by string
 * key. Dic fills the shared static dictionary msData on its first call and returns it, and Lis and
 * Tem both call Dic first, so whichever of them runs first builds the table. Tem joins its
 * arguments with ":" and looks up one exact key. Lis turns its arguments into a prefix and
 * collects every entry whose key starts with it. The stored instances themselves are returned to
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Text;
/// <summary>
/// One row of the table: a string key plus four skin ids, all held as strings.
/// </summary>
public class LevelEndBoxReward
{
 public string key;//(键) 
 public string carmainskinid;//开宝箱获得赛车家族皮肤id 
 public string carskinid;//开宝箱获得赛车个体皮肤id 
 public string roommainskinid;//开宝箱获得场地家族皮肤id 
 public string roomskinid;//开宝箱获得场地个体皮肤id 
 /// <summary>
 /// Returns every entry whose key matches the given parts as a prefix, in the dictionary's
 /// enumeration order. With no arguments the prefix is empty and all 24 entries come back. When
 /// nothing matches, the result is an empty list, not null.
 /// </summary>
 public static List<LevelEndBoxReward> Lis(params object[] keys)
{
	Dic();
	string key = string.Empty;
	// Each part gets a trailing ":", so Lis(1) builds "1:" and Lis(1, 2) builds "1:2:"; a null
	// part throws on ToString.
	foreach (var k in keys) {
		key += k.ToString() + ":";
	}
	List<LevelEndBoxReward> myList = new List<LevelEndBoxReward>();
	foreach(var kv in msData){
	 // Adding ":" to the entry key makes matching stop at part boundaries: for prefix "1:", key
	 // "1" becomes "1:" and matches, but key "10" becomes "10:" and does not, so Lis(1) returns
	 // only entry 1 and not entries 10 to 19.
	 if((kv.Key.ToString()+":").StartsWith(key))
	 {
		 myList.Add(kv.Value);
	 }
	}
	return myList;
}
	
	// load if needed
	public static Dictionary<string, LevelEndBoxReward> Dic() {
		// The flag is set before the entries are added, so later calls go straight to returning
		// msData; without it a second pass would make Dictionary.Add throw on the repeated keys.
		if (!msIsInit) {
			msIsInit = true;
			// Keys run "1" to "24". carmainskinid cycles 101 to 106 and roommainskinid cycles 201
			// to 206 every six keys, and roomskinid repeats every twelve keys (keys 1 and 13 both
			// give 501).
			LevelEndBoxReward l_template = null;
			l_template = new LevelEndBoxReward();
			l_template.key="1";
			l_template.carmainskinid="101";
			l_template.carskinid="131";
			l_template.roommainskinid="201";
			l_template.roomskinid="501";
			// Add throws on a duplicate key, so any new row needs a key not used above.
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="2";
			l_template.carmainskinid="102";
			l_template.carskinid="121";
			l_template.roommainskinid="202";
			l_template.roomskinid="521";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="3";
			l_template.carmainskinid="103";
			l_template.carskinid="101";
			l_template.roommainskinid="203";
			l_template.roomskinid="531";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="4";
			l_template.carmainskinid="104";
			l_template.carskinid="111";
			l_template.roommainskinid="204";
			l_template.roomskinid="551";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="5";
			l_template.carmainskinid="105";
			l_template.carskinid="141";
			l_template.roommainskinid="205";
			l_template.roomskinid="561";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="6";
			l_template.carmainskinid="106";
			l_template.carskinid="151";
			l_template.roommainskinid="206";
			l_template.roomskinid="571";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="7";
			l_template.carmainskinid="101";
			l_template.carskinid="132";
			l_template.roommainskinid="201";
			l_template.roomskinid="502";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="8";
			l_template.carmainskinid="102";
			l_template.carskinid="122";
			l_template.roommainskinid="202";
			l_template.roomskinid="522";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="9";
			l_template.carmainskinid="103";
			l_template.carskinid="102";
			l_template.roommainskinid="203";
			l_template.roomskinid="532";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="10";
			l_template.carmainskinid="104";
			l_template.carskinid="112";
			l_template.roommainskinid="204";
			l_template.roomskinid="552";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="11";
			l_template.carmainskinid="105";
			l_template.carskinid="142";
			l_template.roommainskinid="205";
			l_template.roomskinid="562";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="12";
			l_template.carmainskinid="106";
			l_template.carskinid="152";
			l_template.roommainskinid="206";
			l_template.roomskinid="572";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="13";
			l_template.carmainskinid="101";
			l_template.carskinid="133";
			l_template.roommainskinid="201";
			l_template.roomskinid="501";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="14";
			l_template.carmainskinid="102";
			l_template.carskinid="123";
			l_template.roommainskinid="202";
			l_template.roomskinid="521";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="15";
			l_template.carmainskinid="103";
			l_template.carskinid="103";
			l_template.roommainskinid="203";
			l_template.roomskinid="531";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="16";
			l_template.carmainskinid="104";
			l_template.carskinid="113";
			l_template.roommainskinid="204";
			l_template.roomskinid="551";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="17";
			l_template.carmainskinid="105";
			l_template.carskinid="143";
			l_template.roommainskinid="205";
			l_template.roomskinid="561";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="18";
			l_template.carmainskinid="106";
			l_template.carskinid="153";
			l_template.roommainskinid="206";
			l_template.roomskinid="571";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="19";
			l_template.carmainskinid="101";
			l_template.carskinid="134";
			l_template.roommainskinid="201";
			l_template.roomskinid="502";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="20";
			l_template.carmainskinid="102";
			l_template.carskinid="124";
			l_template.roommainskinid="202";
			l_template.roomskinid="522";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="21";
			l_template.carmainskinid="103";
			l_template.carskinid="104";
			l_template.roommainskinid="203";
			l_template.roomskinid="532";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="22";
			l_template.carmainskinid="104";
			l_template.carskinid="114";
			l_template.roommainskinid="204";
			l_template.roomskinid="552";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="23";
			l_template.carmainskinid="105";
			l_template.carskinid="144";
			l_template.roommainskinid="205";
			l_template.roomskinid="562";
			msData.Add(l_template.key, l_template);
			l_template = new LevelEndBoxReward();
			l_template.key="24";
			l_template.carmainskinid="106";
			l_template.carskinid="154";
			l_template.roommainskinid="206";
			l_template.roomskinid="572";
			msData.Add(l_template.key, l_template);
		}
		// The live shared dictionary is returned, so changes a caller makes through it are seen by
		// Lis and Tem.
		return msData;
	}

	// Get template by key
	public static LevelEndBoxReward Tem(params object[] keys) {
		// At least one argument is required, because keys[0] is read directly and an empty call
		// throws IndexOutOfRangeException.
		Dic();
		StringBuilder builder = new StringBuilder(keys[0].ToString());
		// Parts are joined with ":" and no trailing separator, so Tem(5) looks up "5" and Tem(1,
		// 2) looks up "1:2", which this table lacks.
		if(keys.Length > 1) {
			for(int i = 1; i < keys.Length; i++) {
				builder.Append(":").Append(keys[i].ToString());
			}
		}
		LevelEndBoxReward tem = null;
		if(msData.TryGetValue(builder.ToString(), out tem)) {
			return tem;
		}
		// A missing key gives null rather than an exception, so callers must check the result.
		return null;
	}
	/// <summary>
	/// Shared by all three static methods and filled only through Dic.
	/// </summary>
	protected static Dictionary<string, LevelEndBoxReward> msData = new Dictionary<string, LevelEndBoxReward>();
	protected static bool msIsInit = false;
}
