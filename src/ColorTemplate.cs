/// <summary>
/// 颜色基础数据
/// </summary>
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 颜色基础数据
/// </summary>
public class ColorTemplate {

	/// <summary>
	/// 皮肤
	/// </summary>
	public string key;

	/// <summary>
	/// 皮肤品质
	/// </summary>
	public int quality;

	/// <summary>
	/// 纸杯图片
	/// </summary>
	public string resources;

	/// <summary>
	/// 资源类型（1.通用；2.特殊）
	/// </summary>
	public string resourcestype;

	/// <summary>
	/// 绳子渲染图片
	/// </summary>
	public string renderResources;

	/// <summary>
	/// 绳子渲染图片大小
	/// </summary>
	public float renderRadius;

	/// <summary>
	/// 按钮图片
	/// </summary>
	public string buttonResources;

	/// <summary>
	/// 商店图标
	/// </summary>
	public string picture;

	/// <summary>
	/// 是否在随机组中
	/// </summary>
	public int isinrandom;

	/// <summary>
	/// 使用玩法
	/// </summary>
	public int useinleveltype;

	/// <summary>
	/// 原数据列表
	/// </summary>
	protected static Dictionary<string, ColorTemplate> msData = new Dictionary<string, ColorTemplate>();

	/// <summary>
	/// 是否已经初始化
	/// </summary>
	protected static bool msIsInit = false;

	/// <summary>
	/// 数据列表
	/// </summary>
	/// <param name="keys">The keys.</param>
	public static System.Collections.Generic.List<ColorTemplate> Lis(params System.Object[] keys) {
		// Dic() fills the table on first use, so the scan below never sees an unfilled dictionary.
		ColorTemplate.Dic();
		string keyStr = string.Empty;
		foreach (System.Object key in keys) {
			// A ':' follows each key: Lis(801) builds "801:", and Lis() keeps keyStr empty so
			// every row matches.
			keyStr += $"{key.ToString()}:";
		}
		System.Collections.Generic.List<ColorTemplate> result = new System.Collections.Generic.List<ColorTemplate>();
		foreach (var item in ColorTemplate.msData) {
			// Matching against the key plus ':' keeps prefixes whole: Lis("8") builds "8:", and
			// "801:" does not start with it, so the result is empty rather than every 8xx row.
			// With these colon-free keys, one argument yields at most one row.
			if ($"{item.Key}:".StartsWith(keyStr)) {
				result.Add(item.Value);
			}
		}
		// The list is new on each call but holds the shared row objects, in dictionary enumeration
		// order.
		return result;
	}

	/// <summary>
	/// 数据列表
	/// </summary>
	public static Dictionary<string, ColorTemplate> Dic() {
		// Dic is both accessor and lazy loader; Lis and Tem call it first, so no separate init
		// step is needed before any lookup.
		if (!ColorTemplate.msIsInit) {
			// The flag is set first so the fill runs once; later calls return the same table at
			// once. A repeated key in the Add calls below would make Dictionary.Add throw.
			ColorTemplate.msIsInit = true;
			ColorTemplate _item = null;
			_item = new ColorTemplate();
			// Every row below sets the same renderResources, renderRadius 0.5 and resourcestype
			// "3"; rows differ only in key, quality, the three image names, isinrandom and
			// useinleveltype.
			_item.key = "801";
			// Across all rows quality is either 1 or 2.
			_item.quality = 1;
			_item.resources = "zb_naiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			// In every row buttonResources ends with '_', while resources starts with "zb_" and
			// picture with "ny_"; keep these exact forms when adding rows.
			_item.buttonResources = "niunai_";
			_item.picture = "ny_naiyou";
			// Rows 801 to 813 all pair isinrandom 1 with useinleveltype 1; the first row with 2 in
			// both is 814.
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			// Each row is a fresh object stored under its own key; assigning to _item again
			// without new would overwrite the row already stored.
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "802";
			_item.quality = 1;
			_item.resources = "zb_xiangjiao";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mangguo_";
			_item.picture = "ny_xiangjiao";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "803";
			_item.quality = 1;
			_item.resources = "zb_kafeiqiaokeli";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "qiaokeli_";
			_item.picture = "ny_kafeiqiaokeli";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "804";
			_item.quality = 1;
			_item.resources = "zb_mochalv";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mochalv_";
			_item.picture = "ny_mochalv";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Keys are not contiguous: 805 is absent, as are 807 and 819 further down, so stepping
			// through ids by one and calling Tem gives null at those gaps.
			_item.key = "806";
			_item.quality = 1;
			_item.resources = "zb_huabannaiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "caomei_";
			_item.picture = "ny_huabannaiyou";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "808";
			_item.quality = 1;
			_item.resources = "zb_caomeimangguo";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "caomeimangguo_";
			_item.picture = "ny_caomeimangguo";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "809";
			_item.quality = 1;
			_item.resources = "zb_caomeiniunai";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "niunaicaomei_";
			_item.picture = "ny_caomeiniunai";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "810";
			_item.quality = 1;
			_item.resources = "zb_kafeiniunai";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "kafeiniunai_";
			_item.picture = "ny_kafeiniunai";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "811";
			_item.quality = 1;
			_item.resources = "zb_mochanaiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mochaniunai_";
			_item.picture = "ny_mochanaiyou";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "812";
			_item.quality = 1;
			_item.resources = "zb_qiaokelicaomei";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "caomeiqiaokeli_";
			_item.picture = "ny_qiaokelicaomei";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "813";
			_item.quality = 1;
			_item.resources = "zb_xiangcheng";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "xiangcheng_";
			_item.picture = "ny_xiangcheng";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "814";
			// Row 814 is the first with quality 2; quality and the two group fields are set
			// independently, as rows 816 and 821 show.
			_item.quality = 2;
			_item.resources = "zb_xishouyeyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "xishouyeyt_";
			_item.picture = "ny_xishouyeyt";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "815";
			_item.quality = 2;
			_item.resources = "zb_waixingrenyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "waixingren_";
			_item.picture = "ny_waixingrenyt";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "816";
			_item.quality = 1;
			// Row 816 keeps quality 1 while isinrandom and useinleveltype are 2, so quality alone
			// cannot pick out the rows in group 2.
			_item.resources = "zb_wanshengjieyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "wanshengjieyt_";
			_item.picture = "ny_wanshengjieyt";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "817";
			_item.quality = 2;
			_item.resources = "zb_dongwuyuanyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "dongwuyuanyt_";
			_item.picture = "ny_dongwuyuanyt";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "818";
			_item.quality = 2;
			_item.resources = "zb_chengshiyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "chengshiyt_";
			_item.picture = "ny_chengshiyt";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "820";
			// Row 820 returns to quality 1 with both group fields at 1, after the run 814 to 818
			// that all have 2 in both.
			_item.quality = 1;
			_item.resources = "zb_bohe";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "bohe_";
			_item.picture = "ny_bohe";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "821";
			// Row 821 has quality 2 but isinrandom 1 and useinleveltype 1, the reverse of row 816.
			_item.quality = 2;
			_item.resources = "zb_heibai";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "heibai_";
			_item.picture = "ny_heibai";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "822";
			_item.quality = 2;
			_item.resources = "zb_heihong";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "heihong_";
			_item.picture = "ny_heihong";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "823";
			_item.quality = 1;
			_item.resources = "zb_jiuhonghuangse";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "jiuhonghuangse_";
			_item.picture = "ny_jiuhonghuangse";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "824";
			_item.quality = 1;
			_item.resources = "zb_lanmeixiangyumocha";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "lanmeixiangyumocha_";
			_item.picture = "ny_lanmeixiangyumocha";
			// Row 824 is the one row where the two fields differ: isinrandom is 2 while
			// useinleveltype stays 1.
			_item.isinrandom = 2;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "825";
			_item.quality = 2;
			_item.resources = "zb_lvhong";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "lvhong_";
			_item.picture = "ny_lvhong";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "826";
			_item.quality = 1;
			_item.resources = "zb_niunaiqiaokeliyt";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "niunaiqiaokeli_";
			_item.picture = "ny_niunaiqiaokeliyt";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "827";
			// Rows 821, 822, 825, 827, 828 and 830 are quality 2 yet have 1 in both group fields,
			// so the quality 2 rows are split across both groups.
			_item.quality = 2;
			_item.resources = "zb_sanse";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "sanse_";
			_item.picture = "ny_sanse";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "828";
			_item.quality = 2;
			_item.resources = "zb_shise";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "shise_";
			_item.picture = "ny_shise";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "829";
			_item.quality = 1;
			_item.resources = "zb_shuangselv";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "shuangselv_";
			_item.picture = "ny_shuangselv";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "830";
			_item.quality = 2;
			_item.resources = "zb_wucaise01";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "wucaise_";
			_item.picture = "ny_wucaise01";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			_item.key = "831";
			_item.quality = 1;
			_item.resources = "zb_putaoniunai";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "putaoniunai_";
			_item.picture = "ny_putaoniunai";
			_item.isinrandom = 1;
			_item.useinleveltype = 1;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 832 repeats the resources, buttonResources and picture of row 801 but sets
			// isinrandom and useinleveltype to 2; rows are keyed by id, so both stay separate
			// entries and a search by image name would not tell them apart.
			_item.key = "832";
			_item.quality = 1;
			_item.resources = "zb_naiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "niunai_";
			_item.picture = "ny_naiyou";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 833 carries the same three image names as row 803, with both group fields at 2.
			_item.key = "833";
			_item.quality = 1;
			_item.resources = "zb_kafeiqiaokeli";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "qiaokeli_";
			_item.picture = "ny_kafeiqiaokeli";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 834 matches row 811's image names, again with both group fields at 2.
			_item.key = "834";
			_item.quality = 1;
			_item.resources = "zb_mochanaiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mochaniunai_";
			_item.picture = "ny_mochanaiyou";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 835 matches row 809's image names.
			_item.key = "835";
			_item.quality = 1;
			_item.resources = "zb_caomeiniunai";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "niunaicaomei_";
			_item.picture = "ny_caomeiniunai";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 836 matches row 802's image names.
			_item.key = "836";
			_item.quality = 1;
			_item.resources = "zb_xiangjiao";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mangguo_";
			_item.picture = "ny_xiangjiao";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 837 matches row 804's image names.
			_item.key = "837";
			_item.quality = 1;
			_item.resources = "zb_mochalv";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "mochalv_";
			_item.picture = "ny_mochalv";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 838 matches row 806's image names.
			_item.key = "838";
			_item.quality = 1;
			_item.resources = "zb_huabannaiyou";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "caomei_";
			_item.picture = "ny_huabannaiyou";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			ColorTemplate.msData.Add(_item.key, _item);
			_item = new ColorTemplate();
			// Row 839 matches row 813 and is the last row; from 832 to 839 every row has
			// isinrandom 2 and useinleveltype 2.
			_item.key = "839";
			_item.quality = 1;
			_item.resources = "zb_xiangcheng";
			_item.resourcestype = "3"; //3是类型，
			_item.renderResources = "CreamCoffeeRopeRenderMaHuaNiuQu";
			_item.renderRadius = 0.5f;
			_item.buttonResources = "xiangcheng_";
			_item.picture = "ny_xiangcheng";
			_item.isinrandom = 2;
			_item.useinleveltype = 2;
			// To add a row, copy one block with a new key; Add rejects a key already present.
			ColorTemplate.msData.Add(_item.key, _item);
		}
		// The live table is returned, so edits by a caller change what every later Lis and Tem
		// call sees.
		return ColorTemplate.msData;
	}

	/// <summary>
	/// 无列表
	/// </summary>
	public static ColorTemplate Tem(params System.Object[] keys) {
		// This call ensures the table is filled even when Tem is the first access.
		ColorTemplate.Dic();
		// keys[0] is read unconditionally, so Tem() with no argument throws
		// IndexOutOfRangeException; extra keys are joined by ':' with no trailing colon, so
		// Tem(801) looks up "801" and Tem(8, 1) looks up "8:1", which no row has.
		System.Text.StringBuilder keyStr = new System.Text.StringBuilder(keys[0].ToString());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				keyStr.Append(":").Append(keys[i].ToString());
			}
		}
		ColorTemplate result;
		// TryGetValue avoids KeyNotFoundException; an unknown id such as 805 returns null, which
		// callers must check.
		if (ColorTemplate.msData.TryGetValue(keyStr.ToString(), out result)) {
			return result;
		}
		return null;
	}
}
