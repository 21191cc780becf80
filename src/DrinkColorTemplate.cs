/*
 * Holds a fixed table of drink color records, written out in code, and offers two ways to look
 * them up. Each record is a set of asset names and color strings. Dic fills one shared static
 * dictionary on its first call and hands back that same object on every call. Lis and Tem both
 * start by calling Dic, so the table is built on first use whichever of the three is called first,
 * and no setup call is needed. Tem joins its arguments with ':' and does one exact key lookup,
 * returning null on a miss. Lis keeps every record whose key, with ':' appended, starts with the
 * arguments each followed by ':'.
 */
using System.Collections.Generic;
using System.Text;
/// <summary>
/// A plain data record with public string fields and no checks on what they hold. The records that
/// Dic, Lis and Tem return are the very objects built inside Dic, not copies, so a field written by
/// one caller is seen by every later lookup.
/// </summary>
public class DrinkColorTemplate
{
	/// <summary> 关键字 </summary>
	public string key;
	/// <summary> 资源类型 </summary>
	public string resourcestype;
	/// <summary> 奶茶图片 </summary>
	public string picture;
	/// <summary> 奶茶颜色(外部) </summary>
	public string drinkcolor;
	/// <summary> 奶茶颜色(内部) </summary>
	public string drinkwatercolor;
	/// <summary> 选择颜色按钮的图片 </summary>
	public string selectdrinkbtn;
	/// <summary> 咖啡小人的奶茶颜色 </summary>
	public string coffeedrinkicon;

	/// <summary>
	/// Leaves all seven fields null. Dic sets every field right after it builds each record, so no
	/// record in the table has a null field. A record built anywhere else keeps nulls until its
	/// fields are assigned.
	/// </summary>
	public DrinkColorTemplate()
	{
	}

	/// <summary>
	/// Returns a new list on each call, so the caller may add to or clear it without touching the
	/// table, but the records inside it are shared. With no arguments the prefix is empty and every
	/// key matches, so Lis() returns all 128 records. No key in this table contains ':', so one
	/// argument yields at most one record, and two or more arguments yield an empty list.
	/// </summary>
	public static List<DrinkColorTemplate> Lis(params object[] keys)
	{
		// Goes through Dic rather than reading the field directly, so the table gets filled even
		// when Lis is the first call made.
		var msData = Dic();
		// Starts empty so that a call with no arguments leaves an empty prefix, and StartsWith
		// with an empty string is true for every key.
		var key = string.Empty;
		// Each argument is turned to text by string concatenation and then followed by ':', so an
		// int acts like its digits: Lis(401) builds "401:". Lis("401", "x") builds "401:x:", which
		// no key here can match. A null argument adds only ":".
		foreach (var k in keys) key += k + ":";
		var result = new List<DrinkColorTemplate>();
		// Walks the whole table on every call, so the cost grows with the number of records. The
		// result order is the dictionary's enumeration order, which Dictionary does not promise to
		// be insertion order.
		foreach (var d in msData)
		{
			// Appending ':' to the stored key as well makes the match stop at segment boundaries.
			// With the prefix "401:", key "401" becomes "401:" and matches. Key "4011" becomes
			// "4011:" and fails, because its fourth character is '1', not ':'.
			var dkey = d.Key + ":";
			// Only matching records are added, and the same record object that sits in the table
			// goes into the list.
			if (dkey.StartsWith(key)) result.Add(d.Value);
		}
		// When nothing matches, the result is an empty list, never null, so callers can iterate it
		// without a null check.
		return result;
	}

	/// <summary>
	/// One table shared by all callers and by any subclass. Dic returns this very object, so an
	/// Add, Remove or Clear done by a caller changes what Lis and Tem find from then on.
	/// </summary>
	protected static Dictionary<string, DrinkColorTemplate> msData = new Dictionary<string, DrinkColorTemplate>();
	/// <summary>
	/// False until the first Dic call. Once it is true, Dic never fills the table again, even if
	/// the table has since been emptied by a caller.
	/// </summary>
	protected static bool msIsInit = false;
	/// <summary>
	/// Lazy loader and accessor in one. The first call adds 128 records: four groups of 32 keys.
	/// Every later call goes straight to the return.
	/// </summary>
	public static Dictionary<string, DrinkColorTemplate> Dic()
	{
		if (!msIsInit)
		{
			// Set before the first Add. Dictionary.Add throws ArgumentException when a key is
			// already present, so every key below must stay unique. If an Add threw, the flag
			// would already be true, and later calls would return a table holding only the records
			// added before the throw.
			msIsInit = true;
			// One variable is reused for every record. Each block creates a new object, sets all
			// seven fields, then adds it, so t must be reassigned before the next block writes
			// fields, or those writes would overwrite the record just stored.
			DrinkColorTemplate t = null;
			// Keys 401 to 432 form the first group of 32 records. Three more groups follow that
			// repeat these records in the same order, with a fourth digit 1, 2 or 3 appended to
			// each key: 401 comes back as 4011, 4012 and 4013.
			t = new DrinkColorTemplate();
			t.key = "401";
			// Every record in the table has resourcestype "3" and picture "caomei". Only the key,
			// the color strings, the button name and the icon name vary from record to record.
			t.resourcestype = "3";
			t.picture = "caomei";
			// Each color string is three integers from 0 to 255 joined by '|'. In every record,
			// drinkwatercolor holds the same string as drinkcolor.
			t.drinkcolor = "255|145|148";
			t.drinkwatercolor = "255|145|148";
			// Every selectdrinkbtn value in the table ends in "1_". In this record the part before
			// it is the same text as coffeedrinkicon, but that pairing does not hold for every
			// record.
			t.selectdrinkbtn = "caomei1_";
			t.coffeedrinkicon = "caomei";
			// Stored under its own key field, so Tem("401") and Lis("401") return this object
			// itself, not a copy.
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "402";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "150|186|2";
			t.drinkwatercolor = "150|186|2";
			// The button name and the icon name need not share a stem: here "mochalv1_" goes with
			// the icon "mocha".
			t.selectdrinkbtn = "mochalv1_";
			t.coffeedrinkicon = "mocha";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "403";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "66|31|23";
			t.drinkwatercolor = "66|31|23";
			t.selectdrinkbtn = "qiaokeli1_";
			t.coffeedrinkicon = "qiaokeli";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "404";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "117|65|0";
			t.drinkwatercolor = "117|65|0";
			t.selectdrinkbtn = "kafei1_";
			t.coffeedrinkicon = "kafei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "405";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|212|29";
			t.drinkwatercolor = "255|212|29";
			t.selectdrinkbtn = "mangguo1_";
			t.coffeedrinkicon = "mangguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "406";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "130|3|148";
			t.drinkwatercolor = "130|3|148";
			t.selectdrinkbtn = "xiangyu1_";
			t.coffeedrinkicon = "xiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "407";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "lanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "408";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|71|71";
			t.drinkwatercolor = "255|71|71";
			t.selectdrinkbtn = "xigua1_";
			t.coffeedrinkicon = "xigua";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "409";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|142|56";
			t.drinkwatercolor = "255|142|56";
			t.selectdrinkbtn = "xiangcheng1_";
			t.coffeedrinkicon = "xiangcheng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "410";
			t.resourcestype = "3";
			t.picture = "caomei";
			// This color string also appears on key 421, which has a different button and icon, so
			// color alone does not identify a record.
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "qingpingguo1_";
			t.coffeedrinkicon = "qingpingguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "411";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "35|149|219";
			t.drinkwatercolor = "35|149|219";
			t.selectdrinkbtn = "zhenlanmei1_";
			t.coffeedrinkicon = "zhenlanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "412";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|255";
			t.drinkwatercolor = "255|255|255";
			t.selectdrinkbtn = "niunai1_";
			t.coffeedrinkicon = "niunai";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "413";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|120";
			t.drinkwatercolor = "255|255|120";
			t.selectdrinkbtn = "ningmeng1_";
			t.coffeedrinkicon = "ningmeng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "414";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "huaban";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "415";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "206|143|249";
			t.drinkwatercolor = "206|143|249";
			t.selectdrinkbtn = "zhenxiangyu1_";
			t.coffeedrinkicon = "zhenxiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "416";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "209|250|142";
			t.drinkwatercolor = "209|250|142";
			t.selectdrinkbtn = "qingning1_";
			t.coffeedrinkicon = "qingning";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "417";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "250|223|142";
			t.drinkwatercolor = "250|223|142";
			t.selectdrinkbtn = "buding1_";
			t.coffeedrinkicon = "buding";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "418";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "190|250|194";
			t.drinkwatercolor = "190|250|194";
			// The button stem "qincai" and the icon "boheye" differ here, and all three copies of
			// this record (4181, 4182, 4183) keep the same pair.
			t.selectdrinkbtn = "qincai1_";
			t.coffeedrinkicon = "boheye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "419";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "160|222|232";
			t.drinkwatercolor = "160|222|232";
			t.selectdrinkbtn = "xishouye1_";
			t.coffeedrinkicon = "xishouye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "420";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "48|48|48";
			t.drinkwatercolor = "48|48|48";
			t.selectdrinkbtn = "wanshengjie1_";
			t.coffeedrinkicon = "wanshengjie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "421";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "dongwuyuan1_";
			t.coffeedrinkicon = "dongwuyuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "422";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "204|204|204";
			t.drinkwatercolor = "204|204|204";
			t.selectdrinkbtn = "waixingren1_";
			t.coffeedrinkicon = "waixingren";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "423";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|116|116";
			t.drinkwatercolor = "255|116|116";
			t.selectdrinkbtn = "chengshi1_";
			t.coffeedrinkicon = "chengshi";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "424";
			t.resourcestype = "3";
			t.picture = "caomei";
			// Key 424 has the same color and button ("lanmei1_") as 407, and differs from it only
			// in its icon, "taiyang".
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "taiyang";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "425";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "101|170|240";
			t.drinkwatercolor = "101|170|240";
			t.selectdrinkbtn = "shatan1_";
			t.coffeedrinkicon = "shatan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "426";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "28|36|99";
			t.drinkwatercolor = "28|36|99";
			t.selectdrinkbtn = "jiaotong1_";
			// The icon here is "huojian", while the copies 4261, 4262 and 4263 use "jiaotong".
			// This is the only field anywhere that differs between a base record and its copies.
			t.coffeedrinkicon = "huojian";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "427";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "yundong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "428";
			t.resourcestype = "3";
			t.picture = "caomei";
			// Color and button "huaban1_" are the same as on 414. The icon "chengbao" is what sets
			// this record apart.
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "chengbao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "429";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|13|77";
			t.drinkwatercolor = "161|13|77";
			t.selectdrinkbtn = "yingtao1_";
			t.coffeedrinkicon = "yingtao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "430";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|242|251";
			t.drinkwatercolor = "255|242|251";
			t.selectdrinkbtn = "rusuan1_";
			t.coffeedrinkicon = "rusuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "431";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "173|139|104";
			t.drinkwatercolor = "173|139|104";
			t.selectdrinkbtn = "natie1_";
			t.coffeedrinkicon = "natie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "432";
			t.resourcestype = "3";
			t.picture = "caomei";
			// Key 432 shares color and button "yundong1_" with 427. The icon "juzi" is the field
			// that differs.
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "juzi";
			// Last record of the first group. The next Add starts the second group, whose keys
			// begin with the same three digits as the ones above.
			msData.Add(t.key, t);

			// Second group, keys 4011 to 4321, in the same order as 401 to 432. Lis("401") does
			// not return 4011, because the trailing ':' blocks the match, so these records are
			// reached only by their full four-digit key.
			t = new DrinkColorTemplate();
			// "4011" starts with "401", which is why Lis appends ':' before matching. A plain
			// prefix test on "401" would also return this record and its two later copies, 4012
			// and 4013.
			t.key = "4011";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|145|148";
			t.drinkwatercolor = "255|145|148";
			t.selectdrinkbtn = "caomei1_";
			t.coffeedrinkicon = "caomei";
			// A distinct key from 401, so this Add does not throw even though every other field
			// value is identical to that record.
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4021";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "150|186|2";
			t.drinkwatercolor = "150|186|2";
			t.selectdrinkbtn = "mochalv1_";
			t.coffeedrinkicon = "mocha";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4031";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "66|31|23";
			t.drinkwatercolor = "66|31|23";
			t.selectdrinkbtn = "qiaokeli1_";
			t.coffeedrinkicon = "qiaokeli";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4041";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "117|65|0";
			t.drinkwatercolor = "117|65|0";
			t.selectdrinkbtn = "kafei1_";
			t.coffeedrinkicon = "kafei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4051";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|212|29";
			t.drinkwatercolor = "255|212|29";
			t.selectdrinkbtn = "mangguo1_";
			t.coffeedrinkicon = "mangguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4061";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "130|3|148";
			t.drinkwatercolor = "130|3|148";
			t.selectdrinkbtn = "xiangyu1_";
			t.coffeedrinkicon = "xiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4071";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "lanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4081";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|71|71";
			t.drinkwatercolor = "255|71|71";
			t.selectdrinkbtn = "xigua1_";
			t.coffeedrinkicon = "xigua";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4091";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|142|56";
			t.drinkwatercolor = "255|142|56";
			t.selectdrinkbtn = "xiangcheng1_";
			t.coffeedrinkicon = "xiangcheng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4101";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "qingpingguo1_";
			t.coffeedrinkicon = "qingpingguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4111";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "35|149|219";
			t.drinkwatercolor = "35|149|219";
			t.selectdrinkbtn = "zhenlanmei1_";
			t.coffeedrinkicon = "zhenlanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4121";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|255";
			t.drinkwatercolor = "255|255|255";
			t.selectdrinkbtn = "niunai1_";
			t.coffeedrinkicon = "niunai";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4131";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|120";
			t.drinkwatercolor = "255|255|120";
			t.selectdrinkbtn = "ningmeng1_";
			t.coffeedrinkicon = "ningmeng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4141";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "huaban";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4151";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "206|143|249";
			t.drinkwatercolor = "206|143|249";
			t.selectdrinkbtn = "zhenxiangyu1_";
			t.coffeedrinkicon = "zhenxiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4161";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "209|250|142";
			t.drinkwatercolor = "209|250|142";
			t.selectdrinkbtn = "qingning1_";
			t.coffeedrinkicon = "qingning";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4171";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "250|223|142";
			t.drinkwatercolor = "250|223|142";
			t.selectdrinkbtn = "buding1_";
			t.coffeedrinkicon = "buding";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4181";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "190|250|194";
			t.drinkwatercolor = "190|250|194";
			t.selectdrinkbtn = "qincai1_";
			t.coffeedrinkicon = "boheye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4191";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "160|222|232";
			t.drinkwatercolor = "160|222|232";
			t.selectdrinkbtn = "xishouye1_";
			t.coffeedrinkicon = "xishouye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4201";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "48|48|48";
			t.drinkwatercolor = "48|48|48";
			t.selectdrinkbtn = "wanshengjie1_";
			t.coffeedrinkicon = "wanshengjie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4211";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "dongwuyuan1_";
			t.coffeedrinkicon = "dongwuyuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4221";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "204|204|204";
			t.drinkwatercolor = "204|204|204";
			t.selectdrinkbtn = "waixingren1_";
			t.coffeedrinkicon = "waixingren";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4231";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|116|116";
			t.drinkwatercolor = "255|116|116";
			t.selectdrinkbtn = "chengshi1_";
			t.coffeedrinkicon = "chengshi";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4241";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "taiyang";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4251";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "101|170|240";
			t.drinkwatercolor = "101|170|240";
			t.selectdrinkbtn = "shatan1_";
			t.coffeedrinkicon = "shatan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4261";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "28|36|99";
			t.drinkwatercolor = "28|36|99";
			t.selectdrinkbtn = "jiaotong1_";
			// In this group, key 4261 has the icon "jiaotong", whereas base key 426 has "huojian".
			// Tem(426) and Tem(4261) therefore return records that differ in that one field.
			t.coffeedrinkicon = "jiaotong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4271";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "yundong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4281";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "chengbao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4291";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|13|77";
			t.drinkwatercolor = "161|13|77";
			t.selectdrinkbtn = "yingtao1_";
			t.coffeedrinkicon = "yingtao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4301";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|242|251";
			t.drinkwatercolor = "255|242|251";
			t.selectdrinkbtn = "rusuan1_";
			t.coffeedrinkicon = "rusuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4311";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "173|139|104";
			t.drinkwatercolor = "173|139|104";
			t.selectdrinkbtn = "natie1_";
			t.coffeedrinkicon = "natie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4321";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "juzi";
			// Last record of the second group. With the 32 base records, 64 are in the table at
			// this point.
			msData.Add(t.key, t);

			// Third group, keys 4012 to 4322, again copying 401 to 432 in the same order with the
			// digit 2 appended. Tem("4012") finds this record; Tem(401, 2) builds "401:2" and does
			// not.
			t = new DrinkColorTemplate();
			t.key = "4012";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|145|148";
			t.drinkwatercolor = "255|145|148";
			t.selectdrinkbtn = "caomei1_";
			t.coffeedrinkicon = "caomei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4022";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "150|186|2";
			t.drinkwatercolor = "150|186|2";
			t.selectdrinkbtn = "mochalv1_";
			t.coffeedrinkicon = "mocha";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4032";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "66|31|23";
			t.drinkwatercolor = "66|31|23";
			t.selectdrinkbtn = "qiaokeli1_";
			t.coffeedrinkicon = "qiaokeli";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4042";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "117|65|0";
			t.drinkwatercolor = "117|65|0";
			t.selectdrinkbtn = "kafei1_";
			t.coffeedrinkicon = "kafei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4052";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|212|29";
			t.drinkwatercolor = "255|212|29";
			t.selectdrinkbtn = "mangguo1_";
			t.coffeedrinkicon = "mangguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4062";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "130|3|148";
			t.drinkwatercolor = "130|3|148";
			t.selectdrinkbtn = "xiangyu1_";
			t.coffeedrinkicon = "xiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4072";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "lanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4082";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|71|71";
			t.drinkwatercolor = "255|71|71";
			t.selectdrinkbtn = "xigua1_";
			t.coffeedrinkicon = "xigua";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4092";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|142|56";
			t.drinkwatercolor = "255|142|56";
			t.selectdrinkbtn = "xiangcheng1_";
			t.coffeedrinkicon = "xiangcheng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4102";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "qingpingguo1_";
			t.coffeedrinkicon = "qingpingguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4112";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "35|149|219";
			t.drinkwatercolor = "35|149|219";
			t.selectdrinkbtn = "zhenlanmei1_";
			t.coffeedrinkicon = "zhenlanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4122";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|255";
			t.drinkwatercolor = "255|255|255";
			t.selectdrinkbtn = "niunai1_";
			t.coffeedrinkicon = "niunai";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4132";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|120";
			t.drinkwatercolor = "255|255|120";
			t.selectdrinkbtn = "ningmeng1_";
			t.coffeedrinkicon = "ningmeng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4142";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "huaban";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4152";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "206|143|249";
			t.drinkwatercolor = "206|143|249";
			t.selectdrinkbtn = "zhenxiangyu1_";
			t.coffeedrinkicon = "zhenxiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4162";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "209|250|142";
			t.drinkwatercolor = "209|250|142";
			t.selectdrinkbtn = "qingning1_";
			t.coffeedrinkicon = "qingning";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4172";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "250|223|142";
			t.drinkwatercolor = "250|223|142";
			t.selectdrinkbtn = "buding1_";
			t.coffeedrinkicon = "buding";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4182";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "190|250|194";
			t.drinkwatercolor = "190|250|194";
			t.selectdrinkbtn = "qincai1_";
			t.coffeedrinkicon = "boheye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4192";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "160|222|232";
			t.drinkwatercolor = "160|222|232";
			t.selectdrinkbtn = "xishouye1_";
			t.coffeedrinkicon = "xishouye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4202";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "48|48|48";
			t.drinkwatercolor = "48|48|48";
			t.selectdrinkbtn = "wanshengjie1_";
			t.coffeedrinkicon = "wanshengjie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4212";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "dongwuyuan1_";
			t.coffeedrinkicon = "dongwuyuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4222";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "204|204|204";
			t.drinkwatercolor = "204|204|204";
			t.selectdrinkbtn = "waixingren1_";
			t.coffeedrinkicon = "waixingren";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4232";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|116|116";
			t.drinkwatercolor = "255|116|116";
			t.selectdrinkbtn = "chengshi1_";
			t.coffeedrinkicon = "chengshi";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4242";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "taiyang";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4252";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "101|170|240";
			t.drinkwatercolor = "101|170|240";
			t.selectdrinkbtn = "shatan1_";
			t.coffeedrinkicon = "shatan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4262";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "28|36|99";
			t.drinkwatercolor = "28|36|99";
			t.selectdrinkbtn = "jiaotong1_";
			// The third-group copy of 426 also uses the icon "jiaotong", the same as 4261.
			t.coffeedrinkicon = "jiaotong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4272";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "yundong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4282";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "chengbao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4292";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|13|77";
			t.drinkwatercolor = "161|13|77";
			t.selectdrinkbtn = "yingtao1_";
			t.coffeedrinkicon = "yingtao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4302";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|242|251";
			t.drinkwatercolor = "255|242|251";
			t.selectdrinkbtn = "rusuan1_";
			t.coffeedrinkicon = "rusuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4312";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "173|139|104";
			t.drinkwatercolor = "173|139|104";
			t.selectdrinkbtn = "natie1_";
			t.coffeedrinkicon = "natie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4322";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "juzi";
			// End of the third group. 96 records are in the table at this point.
			msData.Add(t.key, t);

			// Fourth and last group, keys 4013 to 4323, the third set of copies of 401 to 432,
			// this time with the digit 3 appended.
			t = new DrinkColorTemplate();
			t.key = "4013";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|145|148";
			t.drinkwatercolor = "255|145|148";
			t.selectdrinkbtn = "caomei1_";
			t.coffeedrinkicon = "caomei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4023";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "150|186|2";
			t.drinkwatercolor = "150|186|2";
			t.selectdrinkbtn = "mochalv1_";
			t.coffeedrinkicon = "mocha";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4033";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "66|31|23";
			t.drinkwatercolor = "66|31|23";
			t.selectdrinkbtn = "qiaokeli1_";
			t.coffeedrinkicon = "qiaokeli";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4043";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "117|65|0";
			t.drinkwatercolor = "117|65|0";
			t.selectdrinkbtn = "kafei1_";
			t.coffeedrinkicon = "kafei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4053";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|212|29";
			t.drinkwatercolor = "255|212|29";
			t.selectdrinkbtn = "mangguo1_";
			t.coffeedrinkicon = "mangguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4063";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "130|3|148";
			t.drinkwatercolor = "130|3|148";
			t.selectdrinkbtn = "xiangyu1_";
			t.coffeedrinkicon = "xiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4073";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "lanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4083";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|71|71";
			t.drinkwatercolor = "255|71|71";
			t.selectdrinkbtn = "xigua1_";
			t.coffeedrinkicon = "xigua";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4093";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|142|56";
			t.drinkwatercolor = "255|142|56";
			t.selectdrinkbtn = "xiangcheng1_";
			t.coffeedrinkicon = "xiangcheng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4103";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "qingpingguo1_";
			t.coffeedrinkicon = "qingpingguo";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4113";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "35|149|219";
			t.drinkwatercolor = "35|149|219";
			t.selectdrinkbtn = "zhenlanmei1_";
			t.coffeedrinkicon = "zhenlanmei";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4123";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|255";
			t.drinkwatercolor = "255|255|255";
			t.selectdrinkbtn = "niunai1_";
			t.coffeedrinkicon = "niunai";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4133";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|255|120";
			t.drinkwatercolor = "255|255|120";
			t.selectdrinkbtn = "ningmeng1_";
			t.coffeedrinkicon = "ningmeng";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4143";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "huaban";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4153";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "206|143|249";
			t.drinkwatercolor = "206|143|249";
			t.selectdrinkbtn = "zhenxiangyu1_";
			t.coffeedrinkicon = "zhenxiangyu";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4163";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "209|250|142";
			t.drinkwatercolor = "209|250|142";
			t.selectdrinkbtn = "qingning1_";
			t.coffeedrinkicon = "qingning";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4173";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "250|223|142";
			t.drinkwatercolor = "250|223|142";
			t.selectdrinkbtn = "buding1_";
			t.coffeedrinkicon = "buding";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4183";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "190|250|194";
			t.drinkwatercolor = "190|250|194";
			t.selectdrinkbtn = "qincai1_";
			t.coffeedrinkicon = "boheye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4193";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "160|222|232";
			t.drinkwatercolor = "160|222|232";
			t.selectdrinkbtn = "xishouye1_";
			t.coffeedrinkicon = "xishouye";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4203";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "48|48|48";
			t.drinkwatercolor = "48|48|48";
			t.selectdrinkbtn = "wanshengjie1_";
			t.coffeedrinkicon = "wanshengjie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4213";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|219|35";
			t.drinkwatercolor = "161|219|35";
			t.selectdrinkbtn = "dongwuyuan1_";
			t.coffeedrinkicon = "dongwuyuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4223";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "204|204|204";
			t.drinkwatercolor = "204|204|204";
			t.selectdrinkbtn = "waixingren1_";
			t.coffeedrinkicon = "waixingren";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4233";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|116|116";
			t.drinkwatercolor = "255|116|116";
			t.selectdrinkbtn = "chengshi1_";
			t.coffeedrinkicon = "chengshi";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4243";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "0|219|205";
			t.drinkwatercolor = "0|219|205";
			t.selectdrinkbtn = "lanmei1_";
			t.coffeedrinkicon = "taiyang";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4253";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "101|170|240";
			t.drinkwatercolor = "101|170|240";
			t.selectdrinkbtn = "shatan1_";
			t.coffeedrinkicon = "shatan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4263";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "28|36|99";
			t.drinkwatercolor = "28|36|99";
			t.selectdrinkbtn = "jiaotong1_";
			// The icon "jiaotong" here, as in 4261 and 4262, is the one copied value that differs
			// from base key 426.
			t.coffeedrinkicon = "jiaotong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4273";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "yundong";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4283";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|122|246";
			t.drinkwatercolor = "255|122|246";
			t.selectdrinkbtn = "huaban1_";
			t.coffeedrinkicon = "chengbao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4293";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "161|13|77";
			t.drinkwatercolor = "161|13|77";
			t.selectdrinkbtn = "yingtao1_";
			t.coffeedrinkicon = "yingtao";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4303";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "255|242|251";
			t.drinkwatercolor = "255|242|251";
			t.selectdrinkbtn = "rusuan1_";
			t.coffeedrinkicon = "rusuan";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4313";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "173|139|104";
			t.drinkwatercolor = "173|139|104";
			t.selectdrinkbtn = "natie1_";
			t.coffeedrinkicon = "natie";
			msData.Add(t.key, t);

			t = new DrinkColorTemplate();
			t.key = "4323";
			t.resourcestype = "3";
			t.picture = "caomei";
			t.drinkcolor = "247|86|3";
			t.drinkwatercolor = "247|86|3";
			t.selectdrinkbtn = "yundong1_";
			t.coffeedrinkicon = "juzi";
			// The final Add brings the table to 128 records. Nothing adds to the table after this
			// point except callers writing into the object that Dic returns.
			msData.Add(t.key, t);

		}
		// Returns the shared instance itself, not a copy, on the first call and on every call
		// after it.
		return msData;
	}
	/// <summary>
	/// Exact lookup. The arguments are joined with ':' between them and with no trailing ':',
	/// unlike in Lis, and then one key is read. Tem("4011") or Tem(4011) returns the 4011 record.
	/// Tem(401, 1) builds "401:1", which is not a key here, so it returns null.
	/// </summary>
	public static DrinkColorTemplate Tem(params object[] keys)
	{
		// Calling Dic here fills the table if Tem is the first call made, and does nothing extra
		// on later calls.
		var msData = Dic();
		// keys[0] is read without a check. Tem() with no arguments throws
		// IndexOutOfRangeException, and a null first argument throws NullReferenceException from
		// ToString.
		StringBuilder sb = new StringBuilder(keys[0].ToString());
		if(keys.Length > 1)
		{
			// Appends each later argument after a ':' separator. With a single argument the key is
			// just keys[0] as text. A null later argument throws NullReferenceException here, the
			// same as a null first argument.
			for(int i = 1; i < keys.Length; i++)
			{
				sb.Append(":" + keys[i].ToString());
			}
		}
		DrinkColorTemplate template;
		// TryGetValue reports a miss through its return value, where the indexer would throw
		// KeyNotFoundException. The default string comparer makes the match exact and
		// case-sensitive, so " 401" or "401 " would not be found.
		if(msData.TryGetValue(sb.ToString(), out template))
		{
			// This is the stored record, so writing to its fields changes it for every later Tem,
			// Lis or Dic caller.
			return template;
		}
		// A missing key gives null, not an exception, so callers must check for null before
		// reading any field.
		return null;
	}
}
