/// <summary>
/// 页面主皮肤玩法
/// </summary>
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 页面主皮肤玩法
/// </summary>
public class CarMainSkin {

	/// <summary>
	/// 皮肤ID
	/// </summary>
	public string key;

	/// <summary>
	/// 皮肤进入选择页面时显示中部的视图 多个视图使用|分割 eg:MainSceneRootCar/ShowItem/Map01_Room2/Map01_Room2_bgEn3&MainSceneRootCar/ShowItem/Map01_Room2/Map01_Room2_bgEn3_2
	/// </summary>
	public string showskincenterrotation;

	/// <summary>
	/// 皮肤显示的节点(多个用|分割)(PS:如果真个皮肤是Render则用#分割) eg:MainSceneRootCar/DrivingArea/rangejiemian/A_Biandai_01
	/// </summary>
	public string skinpath;

	/// <summary>
	/// 使用权重,数字越大使用率概率越大
	/// </summary>
	public int weight;

	/// <summary>
	/// 关联免费皮肤的ID
	/// </summary>
	public string canuseskins;

	/// <summary>
	/// 是否显示升级效果 0:不显示(车) 1:显示(版.桌)
	/// </summary>
	public int isshowchangeeffect;

	/// <summary>
	/// 游戏结算时显示的文本
	/// </summary>
	public string gamefinishshowtext;

	/// <summary>
	/// 车部件的名字
	/// </summary>
	public string partsimage;

	/// <summary>
	/// 原数据列表
	/// </summary>
	protected static Dictionary<string, CarMainSkin> msData = new Dictionary<string, CarMainSkin>();

	/// <summary>
	/// 是否已经初始化
	/// </summary>
	protected static bool msIsInit = false;

	/// <summary>
	/// 数据列表
	/// </summary>
	/// <param name="keys">The keys.</param>
	public static System.Collections.Generic.List<CarMainSkin> Lis(params System.Object[] keys) {
		// Dic() runs first so the static table is filled before the scan; Lis, Tem and Dic all
		// share that one-time fill.
		CarMainSkin.Dic();
		string keyStr = string.Empty;
		foreach (System.Object ob in keys) {
			// Each key is followed by ':', so Lis("101") builds "101:", and Lis() leaves keyStr
			// empty, which every entry then matches, so all six rows come back.
			keyStr += $"{ob.ToString()}:";
		}
		System.Collections.Generic.List<CarMainSkin> rst = new System.Collections.Generic.List<CarMainSkin>();
		foreach (var item in CarMainSkin.msData) {
			// Adding ':' to each stored key makes matching stop at a segment boundary: with keyStr
			// "10:", key "101" becomes "101:" and does not match. The stored keys hold no ':', so
			// a single argument returns at most one row.
			if ($"{item.Key.ToString()}:".StartsWith(keyStr)) {
				rst.Add(item.Value);
			}
		}
		// A new list is built on each call, but its items are the shared table objects, in
		// dictionary enumeration order.
		return rst;
	}

	/// <summary>
	/// 数据列表
	/// </summary>
	public static Dictionary<string, CarMainSkin> Dic() {
		if (!CarMainSkin.msIsInit) {
			// The flag is raised before the rows are added, so later calls skip the block and
			// return the same dictionary instance; Add would throw on a repeated key.
			CarMainSkin.msIsInit = true;
			CarMainSkin _item = null;
			_item = new CarMainSkin();
			_item.key = "101";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map01_Ting03/";
			_item.weight = 1;
			// canuseskins is a '|'-separated list of ids; UT_Helper.GetCheapestNoOwnSkinByShop
			// splits it and looks each id up in SkinInfo.
			_item.canuseskins = "131|132|133|134";
			_item.isshowchangeeffect = 1;
			_item.gamefinishshowtext = "Use the unlocked board.";
			_item.partsimage = "icon_kanban";
			CarMainSkin.msData.Add(_item.key, _item);
			_item = new CarMainSkin();
			_item.key = "102";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map01_Ting02/";
			_item.weight = 1;
			_item.canuseskins = "121|122|123|124";
			_item.isshowchangeeffect = 1;
			_item.gamefinishshowtext = "Use the unlocked dining table.";
			_item.partsimage = "icon_zhuozi";
			CarMainSkin.msData.Add(_item.key, _item);
			_item = new CarMainSkin();
			_item.key = "103";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map01_bg/";
			_item.weight = 1;
			_item.canuseskins = "101|102|103|104";
			// Row 103 is the only row here with isshowchangeeffect 0; the other five use 1.
			_item.isshowchangeeffect = 0;
			_item.gamefinishshowtext = "Use the unlocked background.";
			_item.partsimage = "icon_beijing";
			CarMainSkin.msData.Add(_item.key, _item);
			_item = new CarMainSkin();
			_item.key = "104";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map01_Ting01/";
			_item.weight = 1;
			_item.canuseskins = "111|112|113|114";
			_item.isshowchangeeffect = 1;
			_item.gamefinishshowtext = "Use the unlocked vehicle painter.";
			_item.partsimage = "icon_qiche";
			CarMainSkin.msData.Add(_item.key, _item);
			_item = new CarMainSkin();
			_item.key = "105";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map02_Ting06/";
			_item.weight = 1;
			_item.canuseskins = "141|142|143|144";
			_item.isshowchangeeffect = 1;
			_item.gamefinishshowtext = "Use the unlocked serving hatch.";
			_item.partsimage = "icon_guitai";
			CarMainSkin.msData.Add(_item.key, _item);
			_item = new CarMainSkin();
			_item.key = "106";
			_item.showskincenterrotation = string.Empty;
			_item.skinpath = "MainSceneRootCar/Map02_Ting07/";
			_item.weight = 1;
			_item.canuseskins = "151|152|153|154";
			_item.isshowchangeeffect = 1;
			_item.gamefinishshowtext = "Use the unlocked top decoration.";
			_item.partsimage = "icon_zhuangshi";
			CarMainSkin.msData.Add(_item.key, _item);
		}
		// Callers get the live table, so any change they make to it is seen by every later Lis and
		// Tem call.
		return CarMainSkin.msData;
	}

	/// <summary>
	/// 无列表
	/// </summary>
	public static CarMainSkin Tem(params System.Object[] keys) {
		CarMainSkin.Dic();
		// keys[0] must exist, so Tem() with no arguments throws IndexOutOfRangeException. Further
		// keys are joined with ':' and no trailing colon, so Tem(101) looks up "101" and Tem(1, 2)
		// looks up "1:2".
		System.Text.StringBuilder keyStr = new System.Text.StringBuilder(keys[0].ToString());
		if (keys.Length > 1) {
			for (int i = 1; i < keys.Length; i++) {
				keyStr.Append(":").Append(keys[i].ToString());
			}
		}
		CarMainSkin rst;
		if (CarMainSkin.msData.TryGetValue(keyStr.ToString(), out rst)) {
			return rst;
		}
		// A missing key gives null rather than throwing, so callers must check before reading
		// fields.
		return null;
	}
}
