/*
 * Holds a fixed table of icon rows built in code, stored by string key, and answers lookups on it.
 * Nothing needs to be set up first, because Lis and Tem both call Dic before they look anything
 * up, and Dic fills the table on its first call. Tem joins its arguments with ":" and does an
 * exact dictionary lookup, returning null when the key is missing. Lis joins its arguments the
 * same way but adds a trailing ":", then scans every row and keeps those whose key, with ":"
 * appended, starts with that prefix. The static msData dictionary and the msIsInit flag are shared
 * by all callers, and every caller gets the same row objects.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Each instance is one row of the table, and every column is a string, so numeric-looking columns
/// such as percentage or relationlevel must be parsed by the caller. Rows are created only inside
/// Dic here.
/// </summary>
public class IconTemplate
    {
        /// <summary>
        /// The dictionary key the row is stored under. Tem matches it exactly and Lis matches it by
        /// segment prefix. In the rows shown it is a decimal integer from "-3" to "90" and never
        /// contains ":".
        /// </summary>
        public string key;
        /// <summary>
        /// Groups rows: consecutive keys share one number and one picture, e.g. keys "11", "12" and
        /// "13" all have number "6" and picture "niunai". It is not the same as the key.
        /// </summary>
        public string number;
        /// <summary>
        /// Is "1" for keys "-3" through "75" and "-1" for keys "76" through "90".
        /// </summary>
        public string unlocktype;
        public string picture;
        /// <summary>
        /// titlebg and titletext are set to String.Empty in every row, so readers get an empty
        /// string rather than null.
        /// </summary>
        public string titlebg;
        public string titletext;
        /// <summary>
        /// An integer in text, from "20" to "100" in the rows shown. Within a number group it never
        /// falls as the key rises, and the group's last row holds "100", e.g. number "3" runs "40",
        /// "80", "100".
        /// </summary>
        public string percentage;
        /// <summary>
        /// Either "-1" or the key of another row, and every value other than "-1" here names a key
        /// that exists, so it can be passed to Tem. This class never follows the link itself. Often
        /// it names the first key of the next number group (key "13" gives "14"), but keys "4", "5"
        /// and "6" all give "7".
        /// </summary>
        public string relationlevel;

        // 用于存放解析获得的数据
        protected static Dictionary< string, IconTemplate> msData = new Dictionary<string,IconTemplate>();
        // 用于表示数据是否初始化过
        protected static bool msIsInit = false;

        /// <summary>
        ///  @note 解析所有的Key是如下形式的Key值，将相同前缀(除了最后一个value)的数据放到一个数组中
        ///           当"key"= "100:1"，"key"="100:2"时，
        ///           Lis(“100”)中的第0个值为"100:1"对应的数据，Lis("100")中的第1个值为"100:2"对应的数据
        ///           Lis("100","1") 获取key = 100:1对应的数据
        ///           因为采用的是String.StartsWith()函数来匹配，因此慎重定义Key
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<IconTemplate> Lis(params object[] keys)
        {
            // Called for its side effect of filling msData on first use. Without it, a Lis call
            // made before any Dic or Tem call would scan an empty dictionary and return an empty
            // list.
            Dic();
            // With no arguments the loop below adds nothing and the prefix stays empty. Since
            // every string starts with the empty string, Lis() then returns all rows.
            string prefix = string.Empty;
            foreach( object obj in keys )
            {
                // Each argument is turned into text and followed by ":", so Lis("1") builds "1:"
                // and Lis("1","2") builds "1:2:". A null argument throws NullReferenceException at
                // ToString.
                prefix += obj.ToString() + ":";
            }

            List<IconTemplate>  result = new List<IconTemplate >();
            // The scan visits every entry, so its cost grows with the table. The result follows
            // the dictionary's enumeration order and is not sorted by key.
            foreach( var pair in msData)
            {
                // Appending ":" to the stored key makes the prefix match whole segments only. For
                // Lis("1") the prefix is "1:": key "1" becomes "1:" and matches, while key "10"
                // becomes "10:" and does not. Without the appended ":", key "1" itself would fail,
                // since "1" does not start with "1:". No stored key contains ":", so with this
                // table any call with two or more arguments matches nothing.
                if( (pair.Key + ":").StartsWith( prefix) )
                {
                    result.Add( pair.Value );
                }
            }
            // The list is new on each call but holds the same objects as msData, so editing a
            // field on a returned row changes it for later Lis, Tem and Dic callers. When nothing
            // matches the list is empty, never null.
            return result;
        }

        /// <summary>
        ///  解析获取所有数据，只在第一次调用时初始化
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, IconTemplate> Dic()
        {
            // msIsInit is the only guard: once it is true, every later call goes straight to
            // returning msData.
            if (!msIsInit)
            {
                // The flag is set before any row is added, so the fill block runs at most once
                // even if it stops partway, such as when Add throws. A later call then returns
                // whatever rows were added up to that point.
                msIsInit = true;

                // Only the first row object is created here; each later row gets its own object
                // after the previous one is stored.
                IconTemplate item = new IconTemplate() ;



                // ======================================= 解析的数据 =========================================

item.key = "-3";
// Among the negative keys, number runs opposite to the key: key "-3" has number "-1" and key "-1"
// has number "-3".
item.number = "-1";
item.unlocktype = "1";
item.picture = "qiaokeli";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
// Dictionary.Add throws ArgumentException when the key is already present, so any new row must use
// a key not used above. Because the dictionary key is taken from item.key, the field and the
// stored key always agree for rows added this way.
msData.Add(item.key, item);
// A fresh instance is needed for each row because msData keeps the reference passed to Add.
// Setting the next row's fields on the old object would overwrite the row just stored and leave
// several keys pointing at the same values.
item = new IconTemplate();
item.key = "-2";
item.number = "-2";
item.unlocktype = "1";
item.picture = "caomei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "-1";
item.number = "-3";
item.unlocktype = "1";
item.picture = "kafei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
// Key "-1" links to key "1", the first positive row, through relationlevel.
item.relationlevel = "1";
msData.Add(item.key, item);
item = new IconTemplate();
// The three rows above have negative keys, each alone in its number group. From here the positive
// keys start at "1" and run without gaps up to "90".
item.key = "1";
item.number = "1";
item.unlocktype = "1";
item.picture = "mocha";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "2";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "2";
item.number = "2";
item.unlocktype = "1";
item.picture = "lanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "50";
item.relationlevel = "3";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "3";
item.number = "2";
item.unlocktype = "1";
item.picture = "lanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "4";
msData.Add(item.key, item);
item = new IconTemplate();
// Example group: keys "4", "5" and "6" share number "3" and picture "mangguo", with percentage
// "40", "80" and "100". All three carry relationlevel "7", which is the first key with number "4".
item.key = "4";
item.number = "3";
item.unlocktype = "1";
item.picture = "mangguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "40";
item.relationlevel = "7";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "5";
item.number = "3";
item.unlocktype = "1";
item.picture = "mangguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "80";
item.relationlevel = "7";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "6";
item.number = "3";
item.unlocktype = "1";
item.picture = "mangguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "7";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "7";
item.number = "4";
item.unlocktype = "1";
item.picture = "zhenxiangyu";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "8";
item.number = "4";
item.unlocktype = "1";
item.picture = "zhenxiangyu";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "9";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "9";
item.number = "5";
item.unlocktype = "1";
item.picture = "xiangcheng";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "10";
item.number = "5";
item.unlocktype = "1";
item.picture = "xiangcheng";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "11";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "11";
item.number = "6";
item.unlocktype = "1";
item.picture = "niunai";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "12";
item.number = "6";
item.unlocktype = "1";
item.picture = "niunai";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "13";
item.number = "6";
item.unlocktype = "1";
item.picture = "niunai";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "14";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "14";
item.number = "7";
item.unlocktype = "1";
item.picture = "xigua";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "15";
item.number = "7";
item.unlocktype = "1";
item.picture = "xigua";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "16";
item.number = "7";
item.unlocktype = "1";
item.picture = "xigua";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "17";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "17";
item.number = "8";
item.unlocktype = "1";
item.picture = "qingning";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "18";
item.number = "8";
item.unlocktype = "1";
item.picture = "qingning";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "19";
item.number = "8";
item.unlocktype = "1";
item.picture = "qingning";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "20";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "20";
item.number = "9";
item.unlocktype = "1";
item.picture = "ningmeng";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "21";
item.number = "9";
item.unlocktype = "1";
item.picture = "ningmeng";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "22";
item.number = "9";
item.unlocktype = "1";
item.picture = "ningmeng";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "23";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "23";
item.number = "10";
item.unlocktype = "1";
item.picture = "huaban";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "25";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "24";
item.number = "10";
item.unlocktype = "1";
item.picture = "huaban";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "50";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "25";
item.number = "10";
item.unlocktype = "1";
item.picture = "huaban";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "75";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "26";
item.number = "10";
item.unlocktype = "1";
item.picture = "huaban";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "27";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "27";
item.number = "11";
item.unlocktype = "1";
item.picture = "zhenlanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "25";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "28";
item.number = "11";
item.unlocktype = "1";
item.picture = "zhenlanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "50";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "29";
item.number = "11";
item.unlocktype = "1";
item.picture = "zhenlanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "75";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "30";
item.number = "11";
item.unlocktype = "1";
item.picture = "zhenlanmei";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "31";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "31";
item.number = "12";
item.unlocktype = "1";
item.picture = "buding";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "20";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "32";
item.number = "12";
item.unlocktype = "1";
item.picture = "buding";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "40";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "33";
item.number = "12";
item.unlocktype = "1";
item.picture = "buding";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "34";
item.number = "12";
item.unlocktype = "1";
item.picture = "buding";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "80";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "35";
item.number = "12";
item.unlocktype = "1";
item.picture = "buding";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "36";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "36";
item.number = "13";
item.unlocktype = "1";
item.picture = "boheye";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "20";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "37";
item.number = "13";
item.unlocktype = "1";
item.picture = "boheye";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "40";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "38";
item.number = "13";
item.unlocktype = "1";
item.picture = "boheye";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "39";
item.number = "13";
item.unlocktype = "1";
item.picture = "boheye";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "80";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "40";
item.number = "13";
item.unlocktype = "1";
item.picture = "boheye";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "41";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "41";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "20";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "42";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "43";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "45";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "44";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "65";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "45";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "85";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "46";
item.number = "14";
item.unlocktype = "1";
item.picture = "natie";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "47";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "47";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "20";
// Unlike most rows below "100" percent, which hold "-1", this one points at "48", the next key
// inside its own number "15" group.
item.relationlevel = "48";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "48";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "35";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "49";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "45";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "50";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "55";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "51";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "65";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "52";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "75";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "53";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "85";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "54";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "95";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "55";
item.number = "15";
item.unlocktype = "1";
item.picture = "qingpingguo";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "56";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "56";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "40";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "57";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "50";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "58";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "59";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "70";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "60";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "80";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "61";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "90";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "62";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "95";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "63";
item.number = "16";
item.unlocktype = "1";
item.picture = "yingtao";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "64";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "64";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "65";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "40";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "66";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "50";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "67";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "60";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "68";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "70";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "69";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "80";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "70";
item.number = "17";
item.unlocktype = "1";
item.picture = "rusuan";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "71";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "71";
item.number = "18";
item.unlocktype = "1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "30";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "72";
item.number = "18";
item.unlocktype = "1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "45";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "73";
item.number = "18";
item.unlocktype = "1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "65";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "74";
item.number = "18";
item.unlocktype = "1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "85";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "75";
item.number = "18";
item.unlocktype = "1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
// Key "75", the last row of number "18", links to key "76", where the run of unlocktype "-1" rows
// begins.
item.relationlevel = "76";
msData.Add(item.key, item);
item = new IconTemplate();
// From key "76" to "90" every row has number "20", unlocktype "-1", the same picture as number
// "18", percentage "100" and relationlevel "-1".
item.key = "76";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "77";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "78";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "79";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "80";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "81";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "82";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "83";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "84";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "85";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "86";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "87";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "88";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "89";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
msData.Add(item.key, item);
item = new IconTemplate();
item.key = "90";
item.number = "20";
item.unlocktype = "-1";
item.picture = "juzi";
item.titlebg = string.Empty;
item.titletext = string.Empty;
item.percentage = "100";
item.relationlevel = "-1";
// After this Add the table holds 93 rows: three negative keys plus keys "1" to "90".
msData.Add(item.key, item);

                    // ==========================================================================================
            
            }

            // Returns the live static dictionary, not a copy. A caller that adds, removes or edits
            // entries changes what Lis and Tem see for the rest of the process.
            return msData;
        }

        

        /// <summary>
        ///  通过Key获取数据
        ///  Tem(’100‘)会返回key=100的数据，会出现混淆
        ///  Tem(”100“，”1“)可以正确获取到key=100：1的数据
        /// </summary>
        /// <param name="keys"> Key值 </param>
        /// <returns></returns>
        public static IconTemplate Tem(params object[] keys)
        {

            // The same lazy fill as in Lis, so a first call to Tem fills the table before the
            // lookup.
            Dic();
            // keys[0] is read without a check: Tem() with no arguments throws
            // IndexOutOfRangeException, and a null first argument throws NullReferenceException at
            // ToString. Non-string arguments are turned into text, so Tem(1) builds "1" and finds
            // key "1".
            StringBuilder builderKey = new StringBuilder(keys[0].ToString());
            // Later arguments are joined with ":" and no trailing separator, so Tem("100","1")
            // builds "100:1". That differs from the trailing-":" form Lis builds, which is what
            // lets Tem match exactly while Lis matches by segment.
            if (keys.Length > 1)
            {
                for (int i = 1; i < keys.Length; i++)
                {
                    builderKey.Append(":").Append(keys[i].ToString());
                }
            }
   

            IconTemplate value;
            // An exact lookup with no trimming or number formatting, so Tem("01") or Tem(" 1")
            // misses key "1".
            if( msData.TryGetValue(builderKey.ToString(), out value ) )
            {
                return value;

            }
            else
            {
                // A miss returns null instead of throwing, so callers must check for it. With this
                // table every call with two or more arguments ends here, because no key contains
                // ":".
                return null;
            }
        }

  
    }
