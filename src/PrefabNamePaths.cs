/// <summary>
/// Constant resource paths for UI prefabs, models, materials and particle effects. UI paths are
/// passed to InstantiateController or PrefabController, which use the last segment as both pool key
/// and object name.
/// </summary>
public class PrefabNamePaths
{
	/// <summary>
	/// This exact path is the key in UIViewController.Dic_uiParameters, and its last segment
	/// "MainPage" is the name ViewController searches for when it unwinds the stack, so renaming it
	/// affects both.
	/// </summary>
	public const string UI_MAINPANEL = "Prefab/UI/MainPage";

	/// <summary>
	/// All UI entries sit under Prefab/UI; since pooling keys on the last segment, these final
	/// names must stay distinct from one another and from any other pooled asset.
	/// </summary>
	public const string UI_GAMEOVER_WIN = "Prefab/UI/GameFinishPanel";

	public const string UI_NEW_TIPS = "Prefab/UI/NewTips";

	public const string UI_NEW_TIPS_JIANTOU = "Prefab/UI/NewTipsXiangKuang";

	public const string UI_COMMON_ICECREAM_ICON = "Prefab/UI/CommonIcecreamIcon";

	public const string UI_COLLECT_TASTE_ITEM = "Prefab/UI/CollectTasteItem";

	public const string UI_COLLECT_CREAM_ITEM = "Prefab/UI/CollectCreamItem";

	public const string UI_COLLECT_ORNAMENT_ITEM = "Prefab/UI/CollectOrnamentItem";

	public const string UI_COLLECT_CUP_ITEM = "Prefab/UI/CollectCupItem";

	public const string UI_COMMON_CATEGORY_LEFT_ITEM = "Prefab/UI/CommonCategory_Left";

	public const string UI_COMMON_CATEGORY_RIGHT_ITEM = "Prefab/UI/CommonCategory_Right";

	public const string UI_COMMON_ESPECIALLEVEL_ITEM = "Prefab/UI/EspecialLevelItem";

	public const string UI_COMMON_ESPECIALLEVEL_COMESOON_ITEM = "Prefab/UI/EspecialLevelComeSoonItem";

	public const string UI_COMMON_MYSTICLEVEL_ITEM = "Prefab/UI/MysticLevelItem";

	public const string UI_COMMON_MYSTICLEVEL_COMESOON_ITEM = "Prefab/UI/MysticLevelComeSoonItem";

	public const string UI_ICECREAM_PROGRESS = "Prefab/UI/IceCreamLockProgress";

	public const string UI_ICECREAM_COLLECT_PANEL = "Prefab/UI/IceCreamCollect";

	public const string UI_ALL_COLLECT_PANEL = "Prefab/UI/AllIngiedientCollect";

	public const string UI_SKINSHOP_PANEL_PATH = "Prefab/UI/SkinShopPanel";

	public const string UI_SHOP_MAINSKIN_ITEM = "Prefab/UI/MianSkinItem";

	public const string UI_SHOP_SKININFO_ITEM = "Prefab/UI/SkinInfoItem";

	public const string UI_SHOP_BUYCONFIRM_PANEL = "Prefab/UI/BugSkinConfirmPanel";

	public const string UI_FIRSTLOGIN_UNLOCK_ESPECIAL = "Prefab/UI/FirstLoginToUnlockEspecialLevel";

	public const string UI_GET_LEVELEND_SKIN_PANEL = "Prefab/UI/GetLevelEndSkin";

	public const string UI_WATCHADS_TOGETGOLDCOIN_PANEL = "Prefab/UI/WatchAdsToGetGoldCoin";

	public const string UI_GOTGOLDCOIN_PANEL = "Prefab/UI/GotGoldCoinPanel";

	public const string UI_TIPSINFO_PANEL = "Prefab/UI/TipsInfoPanel";

	public const string UI_VIPLEVEL_START_PANEL = "Prefab/UI/VipLevelStart";

	public const string UI_VIPLEVEL_FINISH_PANEL = "Prefab/UI/VipLevelFinish";

	public const string UI_ESPECIAL_CUSTOM_FINISH_PANEL = "Prefab/UI/EspecialCustomFinish";

	public const string UI_LEVEL_FINISH_PANEL = "Prefab/UI/LevelFinish";

	public const string UI_GETTIPSMONEY_PANEL = "Prefab/UI/GetTipsMoney";

	public const string UI_DRINKCOLOR_TIPS_ITEM = "Prefab/UI/DrinkColorTips";

	public const string UI_SHOP_NEWTIPS_PANEL = "Prefab/UI/ShopNewTips";

	public const string UI_SHOP_CLOSE_NEWTIPS_PANEL = "Prefab/UI/ShopNewTipsClose";

	public const string UI_FIRST_LOADINGPAGE = "Prefab/UI/Loading";

	/// <summary>
	/// Paths ending in "/" are folder prefixes that a file name is appended to; the others name a
	/// single asset.
	/// </summary>
	public const string LIGHT_BASE_PATH = "Light/";

	public const string LIGHT_CREAMCOFFEE_BASE_PATH = "Cf_Ting/Cf_Light/";

	public const string MODEL_BASE_DANTONG_PATH = "Ting/Prefabs/danjuan/";

	/// <summary>
	/// Same value as MODEL_BASE_ZHIBEIDANGAOTANGLI_PATH and MODEL_BASE_ZHIBEIDANGAO_INSERTIN_PATH,
	/// so assets reached through all three share one folder and need distinct file names.
	/// </summary>
	public const string MODEL_BASE_ZHIBEIDANGAO_PATH = "Zb_Ting/Prefabs/";

	public const string MODEL_BASE_CREAMCOFFEE_PATH = "Cf_Ting/Prefabs/beizhi/";

	public const string MODEL_BASE_ICECREAMHANDLE_PATH = "Ting/Prefabs/chuliao/";

	public const string MODEL_BASE_ZHIBEIDANGAOHANDLE_PATH = "Zb_Ting/Prefabs/chuliao/";

	public const string MODEL_BASE_CREAMCOFFEEHANDLE_PATH = "Cf_Ting/Prefabs/chuliao/";

	public const string MODEL_BASE_BEIZI_PATH = "Ting/Prefabs/beizi/";

	public const string MODEL_BASE_ZHIBEIDANGAO_BEIZI_PATH = "Zb_Ting/Prefabs/beizi/";

	public const string MODEL_BASE_CREAMCOFFEE_BEIZI_PATH = "Cf_Ting/Prefabs/wan/";

	public const string MODEL_BASE_TANGLI_PATH = "Ting/Prefabs/tangli/";

	public const string MODEL_BASE_ZHIBEIDANGAOTANGLI_PATH = "Zb_Ting/Prefabs/";

	public const string MODEL_BASE_INSERTIN_PATH = "Ting/Prefabs/wujian/";

	public const string MODEL_BASE_ZHIBEIDANGAO_INSERTIN_PATH = "Zb_Ting/Prefabs/";

	/// <summary>
	/// This is the same folder as MODEL_BASE_INSERTIN_PATH, under Ting rather than Cf_Ting.
	/// </summary>
	public const string MODEL_BASE_CREAMCOFFEE_INSERTIN_PATH = "Ting/Prefabs/wujian/";

	/// <summary>
	/// A full path to one object, not a folder prefix.
	/// </summary>
	public const string MODEL_BASE_CREAMANDCOFFEE_RONGHE_PATH = "Cf_Ting/Prefabs/naiyou/foam_dummy_geo";

	public const string MODEL_BASE_MATERIAL_PATH = "Materials/";

	/// <summary>
	/// Material folders; the Zb_Ting and Cf_Ting entries each keep their own naiyou subfolder.
	/// </summary>
	public const string MODEL_BASE_NAIYOU_MATERIAL_PATH = "Zb_Ting/Materials/naiyou/";

	public const string MODEL_BASE_CREAMCOFFEE_NAIYOU_MATERIAL_PATH = "Cf_Ting/Materials/naiyou/";

	public const string MODEL_BASE_CREAMCOFFEE_JIANGZHI_PATH = "Cf_Ting/Materials/jiangzhi/";

	/// <summary>
	/// Folder prefix that also contains the drink water item named by
	/// MODEL_BASE_DRINKWATER_ITEM_PATH.
	/// </summary>
	public const string MODEL_BASE_ROPERENDER_PATH = "Prefab/Common/";

	/// <summary>
	/// Particle effect paths; if spawned through PrefabController, their last segments, such as
	/// "Confetti", become pool keys.
	/// </summary>
	public const string EFFECT_COLLECT_ICECREAM_FINISH = "Particles/baokai/xx";

	public const string EFFECT_GAMEOVER_WIN_LIHUA_PATH = "Particles/lahua/Confetti";

	public const string EFFECT_GAMEOVER_WIN_HEAD_HEART = "Particles/lovingheart/lovingheart";

	public const string MODEL_BASE_DRINKWATER_ITEM_PATH = "Prefab/Common/CreateWaterLineItem";

	/// <summary>
	/// Folder prefix for customer role models, joined with a role name.
	/// </summary>
	public const string MODEL_CUSTOMER_ROLE_PATH = "Ting/Prefabs/role/";

	public const string EFFECT_ADD_GOLDCOIN_PATH = "Particles/dianji/dianji";

	public const string EFFECT_ADD_GOLDCOIN_FLYEFFECT_PATH = "Particles/tuowei/tuowei";
}
