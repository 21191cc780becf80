/*
 * Keeps a fixed table of thirteen end-of-level text entries, each holding a star count and a text
 * string. Dic builds the table lazily into the static msData. Callers read it through Tem for one
 * exact key or through Lis for a key prefix.
 */
using System;
using System.Collections.Generic;
using System.Text;
public class LevelFinishShowTextTemplate
{
 public string key;//(键) 
 public int getstars;//获得星星数 
 public string text;//结算的话 
 /// <summary>
 /// Lis("1000") builds the prefix "1000:" and matches nothing, because entry "10001" is compared as
 /// "10001:"; only whole key parts match, and Lis() with no arguments returns every entry.
 /// </summary>
 public static List<LevelFinishShowTextTemplate> Lis(params object[] keys)
{
	Dic();
	string key = string.Empty;
	foreach (var k in keys) {
		key += k.ToString() + ":";
	}
	List<LevelFinishShowTextTemplate> result = new List<LevelFinishShowTextTemplate>();
	foreach(var kv in msData){
	 if((kv.Key+":").StartsWith(key))
	 {
		 result.Add(kv.Value);
	 }
	}
	return result;
}
	
	// load if needed
	public static Dictionary<string, LevelFinishShowTextTemplate> Dic() {
		// The flag is set first, so later calls return msData at once instead of re-adding keys,
		// which Dictionary.Add would reject.
		if (!msIsInit) {
			msIsInit = true;
			LevelFinishShowTextTemplate l_template = null;
			l_template = new LevelFinishShowTextTemplate();
			// Keys run "10001" to "10013". getstars is 1 for the first four, 2 for the next four
			// and 3 for the last five, so several rows share each star count.
			l_template.key="10001";
			l_template.getstars=1;
			l_template.text="@1001";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10002";
			l_template.getstars=1;
			l_template.text="@1002";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10003";
			l_template.getstars=1;
			l_template.text="@1003";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10004";
			l_template.getstars=1;
			l_template.text="@1004";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10005";
			l_template.getstars=2;
			l_template.text="@1005";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10006";
			l_template.getstars=2;
			l_template.text="@1006";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10007";
			l_template.getstars=2;
			l_template.text="@1007";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10008";
			l_template.getstars=2;
			l_template.text="@1008";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10009";
			l_template.getstars=3;
			l_template.text="@1009";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10010";
			l_template.getstars=3;
			l_template.text="@1010";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10011";
			l_template.getstars=3;
			l_template.text="@1011";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10012";
			l_template.getstars=3;
			l_template.text="@1012";
			msData.Add(l_template.key, l_template);
			l_template = new LevelFinishShowTextTemplate();
			l_template.key="10013";
			l_template.getstars=3;
			l_template.text="@1013";
			msData.Add(l_template.key, l_template);
		}
		return msData;
	}

	// Get template by key
	public static LevelFinishShowTextTemplate Tem(params object[] keys) {
		Dic();
		// At least one argument is needed, since keys[0] is read directly; Tem(10005) looks up
		// "10005".
		StringBuilder builder = new StringBuilder(keys[0].ToString());
		if(keys.Length > 1) {
			for(int i = 1; i < keys.Length; i++) {
				builder.Append(":").Append(keys[i].ToString());
			}
		}
		LevelFinishShowTextTemplate template = null;
		// A key not in the table falls through to null instead of throwing.
		if(msData.TryGetValue(builder.ToString(), out template)) {
			return template;
		}
		return null;
	}
	/// <summary>
	/// Returned live by Dic, so a caller's edits change later Tem and Lis results.
	/// </summary>
	protected static Dictionary<string, LevelFinishShowTextTemplate> msData = new Dictionary<string, LevelFinishShowTextTemplate>();
	protected static bool msIsInit = false;
}
