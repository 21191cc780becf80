/*
 * Keeps a fixed table of display texts in memory, one record per string key, each with a Chinese
 * and an English text and nine other language fields set to empty strings. Dic builds the shared
 * static dictionary on the first call made through any of the three static methods, and returns
 * that same instance on every later call; the msIsInit flag makes sure the fill runs only once.
 * Tem joins its arguments with ":" and looks up that exact key, returning null when the key is
 * absent. Lis joins its arguments the same way, adds a trailing ":", and gathers every record
 * whose key starts with that group prefix. After the first fill, this class never removes or
 * replaces an entry. Any later change comes from callers editing the dictionary that Dic returns,
 * or the records inside it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class represents a field in a class Strings in the game files.
/// </summary>
public class StringsTemplate
{
	/// <summary>
	/// Dic stores each record under the value of this field at the moment it is added. Tem and Lis
	/// match against the dictionary key, not this field, so changing it afterwards leaves the
	/// record under its old key.
	/// </summary>
	public string key;
	/// <summary>
	/// Chinese text. Every record built by Dic has a non-empty value here. Some values contain a
	/// {0} slot, which this class never fills in.
	/// </summary>
	public string text_zh;
	public string text_en;
	/// <summary>
	/// Dic assigns string.Empty to this field and the eight that follow in every record. Readers
	/// therefore get "" rather than the null that a fresh instance holds; only instances created
	/// outside Dic can have null in these fields.
	/// </summary>
	public string text_jp;
	public string text_kr;
	public string text_fr;
	public string text_de;
	public string text_ru;
	public string text_es;
	public string text_pt;
	public string text_ar;
	public string text_cht;

	/// <summary>
	/// Initializes a new instance of the class <see cref="StringsTemplate"/>.
	/// </summary>
	public StringsTemplate ()
	{
	}


	/// <summary>
	/// Shared store for all records, keyed by string. It is created empty when the class is first
	/// used and filled once by Dic. Dic returns this very object, so a caller that adds or removes
	/// entries changes what Tem and Lis find from then on.
	/// </summary>
	protected static Dictionary<string,StringsTemplate> msData = new Dictionary<string,StringsTemplate>();
	/// <summary>
	/// Becomes true at the start of the first Dic call and is never set back to false. The fill
	/// therefore runs at most once for the life of this static state.
	/// </summary>
	protected static bool msIsInit = false;

	/// <summary>
	/// This function gets all template fields whose key starts with the given keys.
	/// </summary>
	/// <param name="keys">The keys used to search in the data field.</param>
	/// <returns>
	/// A <see cref="List<StringsTemplate>"/> of the template fields found in the data field.
	/// if none is found, the list is empty.
	/// </returns>
	/// 
	public static List<StringsTemplate> Lis( params object[] keys )
	{
		// The call fills msData on first use, and the loop below reads msData directly.
		Dic();
		// The prefix gets a ":" after every argument, so Lis("a", 2) builds "a:2:". With no
		// arguments the prefix stays empty, and because every string starts with the empty string,
		// such a call returns every record.
		string prefix = string.Empty;
		// Arguments may be of any type; each one contributes its ToString result. For example, the
		// integer 2 and the string "2" produce the same prefix.
		foreach( object key in keys )
		{
			// A null argument throws here, because ToString is called on it with no null check.
			prefix += key.ToString() + ":";
		}
		// A new list is built on every call, so callers may add to it or clear it freely. Its
		// elements, however, are the shared records from msData, not copies.
		List<StringsTemplate> result = new List<StringsTemplate>();
		// Dictionary enumeration order is unspecified, so callers should not expect the result to
		// follow the order in which Dic added the entries.
		foreach( System.Collections.Generic.KeyValuePair<string,StringsTemplate> pair in msData )
		{
			// Adding ":" to the stored key makes a match stop at a segment boundary. With prefix
			// "a:2:", the keys "a:2" and "a:2:x" match, but "a:20" becomes "a:20:" and does not.
			// For the keys Dic adds, Lis("@1001") matches only "@1001", while Lis("@1") matches
			// nothing. StartsWith with one string argument compares using the current culture,
			// unlike the ordinal key lookup in Tem.
			if(( pair.Key + ":" ).StartsWith( prefix ) )
			{
				// A record is added once at most, because each dictionary key appears only once in
				// the loop.
				result.Add( pair.Value );
			}
		}
		// When nothing matches, the result is an empty list, never null.
		return result;
	}
	
	/// <summary>
	/// This function fills in the data field on first use and returns it.
	/// </summary>
	/// <returns>
	/// A <see cref="Dictionary<string,StringsTemplate>"/>The dictionary of all template fields by key.
	/// </returns>
	/// 
	public static Dictionary<string,StringsTemplate> Dic()
	{
		// Only the first call enters this block. Every later call goes straight to the return and
		// gets the dictionary that is already filled.
		if( !msIsInit )
		{
			// The flag is set before the first Add. If an Add below throws partway, the fill is
			// not tried again, and later calls return the records added up to that point.
			msIsInit = true;
			
			// One local variable is reused throughout. Each block below assigns it a new instance
			// before setting fields, so every record in msData is a separate object and no two
			// keys share one.
			StringsTemplate v_tmpTemplate;
			
			// Every block follows the same steps: create an instance, set the key, set the Chinese
			// and English texts, set the nine other languages to empty strings, then Add it under
			// its key.
			v_tmpTemplate = new StringsTemplate();
			// Every key in this method must be unique. Dictionary.Add throws ArgumentException on
			// a duplicate key, which would end the fill early.
			v_tmpTemplate.key = "nextday";
			// This value and the English one below each hold three messages separated by "|||". In
			// both languages the second and third parts repeat the texts of thirdday and
			// fourthday, so editing those two records does not change this one.
			v_tmpTemplate.text_zh = "新的一天，新的挑战！😄你还在等待什么？😄 |||朋友😄，来游戏中获得乐趣吧！😄|||繁忙的一天结束了😄，来游戏放松一下吧！😄";
			v_tmpTemplate.text_en = "A brand new day with brand new challenges!😄 What are you waiting for?😄|||Hey mate!😄 Come have some fun now!😄|||What a busy day!😄 Come on play and relax now!😄";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			// The record is added under the key just assigned. Setting the key and adding it must
			// stay in this order, or the record lands under the previous key and Add throws on the
			// duplicate.
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			// The text of this key reappears as the second "|||" part of nextday.
			v_tmpTemplate.key = "thirdday";
			v_tmpTemplate.text_zh = "朋友😄，来游戏中获得乐趣吧！😄";
			v_tmpTemplate.text_en = "Hey mate!😄 Come have some fun now!😄";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			// The text of this key reappears as the third "|||" part of nextday.
			v_tmpTemplate.key = "fourthday";
			v_tmpTemplate.text_zh = "繁忙的一天结束了😄，来游戏放松一下吧！😄";
			v_tmpTemplate.text_en = "What a busy day!😄 Come on play and relax now!😄";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			// From here the keys run from "@1001" to "@1055" in steps of one. Together with the
			// three day keys above, that makes 58 records. No key here contains ":", so Tem finds
			// them only when called with a single argument whose ToString gives the exact key.
			v_tmpTemplate.key = "@1001";
			v_tmpTemplate.text_zh = "一般吧~";
			v_tmpTemplate.text_en = "Never Mind~!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1002";
			v_tmpTemplate.text_zh = "有点小遗憾。";
			v_tmpTemplate.text_en = "What a pity.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1003";
			v_tmpTemplate.text_zh = "还行~";
			v_tmpTemplate.text_en = "Just so-so.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1004";
			v_tmpTemplate.text_zh = "没关系啦~";
			v_tmpTemplate.text_en = "It doesn't matter.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1005";
			v_tmpTemplate.text_zh = "做得不错~";
			v_tmpTemplate.text_en = "You did good!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1006";
			v_tmpTemplate.text_zh = "不错哦~";
			v_tmpTemplate.text_en = "Not bad!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1007";
			v_tmpTemplate.text_zh = "味道还行！";
			v_tmpTemplate.text_en = "Taste well.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1008";
			v_tmpTemplate.text_zh = "还可以~";
			v_tmpTemplate.text_en = "Good Drinks.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1009";
			v_tmpTemplate.text_zh = "我喜欢！";
			v_tmpTemplate.text_en = "I like it!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1010";
			v_tmpTemplate.text_zh = "真不错！";
			v_tmpTemplate.text_en = "Good job!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1011";
			v_tmpTemplate.text_zh = "好漂亮~";
			v_tmpTemplate.text_en = "It's beautiful!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1012";
			v_tmpTemplate.text_zh = "不可思议！";
			v_tmpTemplate.text_en = "Amazing！";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1013";
			v_tmpTemplate.text_zh = "哇~不错！";
			v_tmpTemplate.text_en = "Wow!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1014";
			v_tmpTemplate.text_zh = "背景";
			v_tmpTemplate.text_en = "BACKGROUND";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1015";
			v_tmpTemplate.text_zh = "车漆";
			v_tmpTemplate.text_en = "VEHICLE PAINTER";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1016";
			v_tmpTemplate.text_zh = "餐桌";
			v_tmpTemplate.text_en = "DINING TABLE";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1017";
			v_tmpTemplate.text_zh = "板子";
			v_tmpTemplate.text_en = "BOARD";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1018";
			v_tmpTemplate.text_zh = "出口";
			v_tmpTemplate.text_en = "SERVING HATCH";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1019";
			v_tmpTemplate.text_zh = "顶部装饰";
			v_tmpTemplate.text_en = "TOP DECORATION";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1020";
			// This value, its English counterpart and the two values of "@1054" are
			// identifier-like strings rather than sentences. Dic stores and returns them like any
			// other text.
			v_tmpTemplate.text_zh = "btn_star_ch";
			v_tmpTemplate.text_en = "btn_star_en";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1021";
			// The {0} here, and in "@1023", "@1029" and "@1048", is a composite-format slot. Tem
			// and Lis return the text with the slot still unfilled.
			v_tmpTemplate.text_zh = "第{0}天";
			v_tmpTemplate.text_en = "DAY{0}";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1022";
			v_tmpTemplate.text_zh = "开始";
			v_tmpTemplate.text_en = "START";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1023";
			v_tmpTemplate.text_zh = "第 {0} 关";
			v_tmpTemplate.text_en = "LEVEL {0}";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1024";
			v_tmpTemplate.text_zh = "口味";
			v_tmpTemplate.text_en = "FALVOR";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1025";
			v_tmpTemplate.text_zh = "技巧";
			v_tmpTemplate.text_en = "SKILL";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1026";
			v_tmpTemplate.text_zh = "装饰";
			v_tmpTemplate.text_en = "DECORATION";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1027";
			// "@1027", "@1028" and "@1031" share this same Chinese text but have different English
			// texts. A reverse lookup by Chinese text would not identify a single key.
			v_tmpTemplate.text_zh = "继  续";
			v_tmpTemplate.text_en = "CONTINUE";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1028";
			v_tmpTemplate.text_zh = "继  续";
			v_tmpTemplate.text_en = "NEXT";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1029";
			v_tmpTemplate.text_zh = "第{0}天完成!";
			v_tmpTemplate.text_en = "DAY{0} COMPLETE!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1030";
			v_tmpTemplate.text_zh = "新杯子";
			v_tmpTemplate.text_en = "NEW CUP";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1031";
			v_tmpTemplate.text_zh = "继  续";
			v_tmpTemplate.text_en = "COLLECT";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1032";
			v_tmpTemplate.text_zh = "跳 过";
			v_tmpTemplate.text_en = "SKIP TIPS";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1033";
			v_tmpTemplate.text_zh = "获得了新杯子";
			v_tmpTemplate.text_en = "NEW CUP UNLOCK!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1034";
			v_tmpTemplate.text_zh = "解锁了新口味";
			v_tmpTemplate.text_en = "NEW FALVOR UNLOCK!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1035";
			v_tmpTemplate.text_zh = "最好奖励";
			v_tmpTemplate.text_en = "BEST PRIZE";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1036";
			v_tmpTemplate.text_zh = "新";
			v_tmpTemplate.text_en = "NEW";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1037";
			v_tmpTemplate.text_zh = "打开";
			v_tmpTemplate.text_en = "OPEN";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1038";
			v_tmpTemplate.text_zh = "下一步";
			v_tmpTemplate.text_en = "I'M DONE";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1039";
			v_tmpTemplate.text_zh = "跳过VIP客人";
			v_tmpTemplate.text_en = "SKIP VIP CUSTOMER";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1040";
			v_tmpTemplate.text_zh = "网络未链接";
			v_tmpTemplate.text_en = "Internet connection failed.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1041";
			v_tmpTemplate.text_zh = "未准备就绪";
			v_tmpTemplate.text_en = "Ads are not ready yet.";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1042";
			v_tmpTemplate.text_zh = "免费";
			v_tmpTemplate.text_en = "FREE";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1043";
			v_tmpTemplate.text_zh = "取消";
			v_tmpTemplate.text_en = "NO";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1044";
			v_tmpTemplate.text_zh = "不，谢谢";
			v_tmpTemplate.text_en = "NO,THANKS";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1045";
			// "@1045" and "@1049" share this Chinese text, while their English texts are "OK" and
			// "YES".
			v_tmpTemplate.text_zh = "好的";
			v_tmpTemplate.text_en = "OK";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1046";
			v_tmpTemplate.text_zh = "获取";
			v_tmpTemplate.text_en = "GET";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1047";
			v_tmpTemplate.text_zh = "真棒！";
			v_tmpTemplate.text_en = "AWESOME!";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1048";
			v_tmpTemplate.text_zh = "你获得了{0}免费钞票";
			v_tmpTemplate.text_en = "YOU GOT {0} FREE MONEY";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1049";
			v_tmpTemplate.text_zh = "好的";
			v_tmpTemplate.text_en = "YES";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1050";
			// The English and Chinese texts here end without an object or closing punctuation.
			// This class adds nothing to them.
			v_tmpTemplate.text_zh = "想要观看视频获得";
			v_tmpTemplate.text_en = "WOULD YOU LIKE TO WATCH A VIDEO AND GET";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1051";
			v_tmpTemplate.text_zh = "钞票不够吗?";
			v_tmpTemplate.text_en = "NOT ENOUGH MONEY?";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1052";
			v_tmpTemplate.text_zh = "联系邮箱：care@support.example";
			v_tmpTemplate.text_en = "xxxx";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1053";
			v_tmpTemplate.text_zh = "给我一个惊喜~";
			v_tmpTemplate.text_en = "Can you give me a surprise?";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1054";
			v_tmpTemplate.text_zh = "logo_cn";
			v_tmpTemplate.text_en = "logo_en";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
			v_tmpTemplate = new StringsTemplate();
			v_tmpTemplate.key = "@1055";
			v_tmpTemplate.text_zh = "加载中…";
			v_tmpTemplate.text_en = "Loading...";
			v_tmpTemplate.text_jp = string.Empty;
			v_tmpTemplate.text_kr = string.Empty;
			v_tmpTemplate.text_fr = string.Empty;
			v_tmpTemplate.text_de = string.Empty;
			v_tmpTemplate.text_ru = string.Empty;
			v_tmpTemplate.text_es = string.Empty;
			v_tmpTemplate.text_pt = string.Empty;
			v_tmpTemplate.text_ar = string.Empty;
			v_tmpTemplate.text_cht = string.Empty;
			// Last entry of the fill. A record added after it with a new key, following the same
			// block pattern, is found by Tem and Lis with no other change needed.
			msData.Add(v_tmpTemplate.key, v_tmpTemplate);
		}
		
		// The return value is the live static dictionary itself, not a copy, on the first call and
		// every later one.
		return msData;
	}



	/// <summary>
	/// Gets a specific StringsTemplate.
	/// </summary>
	/// <param name="keys">
	/// A list of keys, to find Excel record.
	/// </param>
	/// <returns>
	/// A <see cref="StringsTemplate"/>, or NULL if not found.
	/// </returns>

	public static StringsTemplate Tem( params object[] keys )
	{
		// Going through Dic, rather than reading msData directly, is what triggers the one-time
		// fill when Tem is the first method called.
		Dictionary<string,StringsTemplate> templates = Dic();
		
		// keys must hold at least one element, because keys[0] is read without a length check. A
		// call to Tem() with no arguments throws IndexOutOfRangeException, and a null first
		// argument throws on ToString.
		System.Text.StringBuilder key = new System.Text.StringBuilder( keys[0].ToString() );
		// Later arguments are joined with ":" between them and no trailing ":". For example,
		// Tem("a", 2, "b") looks up "a:2:b", while a call with one argument uses only that
		// argument's text.
		if( keys.Length > 1 )
		{
			for( int i=1; i<keys.Length; i++ )
			{
				// A null argument at any position after the first also throws here on ToString.
				key.Append( ":" ).Append( keys[i].ToString() );
			}
		}
		
		// Stays null when TryGetValue finds no entry.
		StringsTemplate template;
		// The dictionary compares keys with the default string comparer, which is ordinal and
		// case-sensitive. "@1001" and " @1001" are therefore different keys, and no trimming or
		// case folding takes place.
		if( templates.TryGetValue( key.ToString(), out template ) )
		{
			// The record returned is the shared instance held in msData. Assigning to its fields
			// changes what every later Tem and Lis call returns for that key.
			return template;
		}
		// A missing key returns null rather than throwing, so callers need a null check before
		// reading any text field.
		return null;
	}
}
