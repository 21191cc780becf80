/*
 * Static helpers used across the client: layer and activation changes on GameObjects, a UI hide
 * that shifts a Transform far along x instead of deactivating it, splitting seconds into days,
 * hours and minutes, an in-place quicksort, Vector3 and string conversion, and loading
 * LevelDataInfo JSON from a path or from Resources through LitJson. The shop helpers walk
 * CarMainSkin or RoomMainSkin rows, split each canuseskins list on '|', and ask GameData and
 * SkinInfo about ownership and price. The class keeps no state of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.IO;
using UnityEngine.UI;

public class UT_Helper {
    /// <summary>
    /// 设置层级 并适用于所有子节点
    /// </summary>
    public static void SetLayer(GameObject go, int layer) {
        go.layer = layer;
        Transform t = go.transform;

        // childCount is read once and the recursion goes depth first, so every descendant gets the
        // layer.
        for (int i = 0, c = t.childCount; i < c; i++) {
            Transform child = t.GetChild(i);
            SetLayer(child.gameObject, layer);
        }
    }

    /// <summary>
    /// 设置 GameObject 是否激活
    /// </summary>
    public static void SetActive(GameObject go, bool state) {
        // Null is ignored, and SetActive is skipped when activeSelf already equals state.
        if (go != null && go.activeSelf != state) {
            go.SetActive(state);
        }
    }

    /// <summary>
    /// The input is in seconds: 90061 gives day 1, hour 1, minute 1, and
    /// the leftover second is dropped. Zero or negative yields all zeros.
    /// </summary>
    public static void GetTimeByTotalSeconds(int time, out int day, out int hour, out int minute) {
        if (time <= 0) {
            day = 0;
            hour = 0;
            minute = 0;
        } else {
            day = time / 86400;
            hour = (time % 86400) / 3600;
            // time % 3600 gives the right minutes because 86400 is a multiple of 3600, so it
            // equals the remainder left after days and hours.
            minute = (time % 3600) / 60;
        }
    }

    /// <summary>
    /// 1.快 速 排 序
    /// </summary>
    /// <param name="listIn">需要排序的集合</param>
    /// <param name="low">low 表示数列的低位指针它最初等于0（排序范围从第一个位置开始）</param>
    /// <param name="high">high 表示数列的高位指针它最初等于listIn.Count-1（排序范围到最后一个位置结束）</param>
    public static void QuickSort(List<int> listIn, int low, int high) {
        if (listIn == null) {//如果没有数据返回空
            return;
        }
        if (low >= high) {
            return;
        }
        int left = low;
        int right = high;
        // The first element is the pivot, and its slot becomes a hole the two scans fill in turn.
        // Trace [3,1,2]: right stops at 2, giving [2,1,2]; left runs up to index 2, the pivot
        // lands there as [2,1,3], then (0,1) and (3,2) recurse.
        int key = listIn[low];
        while (left < right) { // 从左右两边交替扫描，直到left = right 
            // Both scans pass over values equal to the pivot (>= and <=), so such values stay on
            // whichever side they were found.
            while (left < right && listIn[right] >= key)
                right--;
            listIn[left] = listIn[right]; // 终于找到比key小的关键字 
            while (left < right && listIn[left] <= key)
                left++;
            listIn[right] = listIn[left]; // 找到比key大的关键字 
        }
        listIn[left] = key; // 枢轴记录到位 
        UT_Helper.QuickSort(listIn, low, left - 1);
        UT_Helper.QuickSort(listIn, left + 1, high);
    }

    /// <summary>
    /// 字符串拼接
    /// </summary>
    public static string AppendString(params object[] args) {
        if (args == null || args.Length == 0) {
            return string.Empty;
        }
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        for (int i = 0, iLen = args.Length; i < iLen; i++) {
            // Each argument is appended in its string form with no separator, so AppendString("a",
            // 1) gives "a1".
            s.Append(args[i]);
        }
        return s.ToString();
    }

    /// <summary>
    /// 设置UIAllDeption是否激活
    /// </summary>
    public static void SetActiveEx(Transform trans, bool state) {
        if (trans != null) {
            if (state) {
                if (!trans.gameObject.activeSelf) {
                    UT_Helper.SetActive(trans.gameObject, true);
                }
                // Showing both activates the object and undoes the hide shift: a hidden x of
                // -999950 becomes 50.
                Vector3 v = trans.localPosition;
                if (v.x < -100000) {
                    v.x += 1000000f;
                    trans.localPosition = v;
                }
            } else {
                Vector3 v = trans.localPosition;
                // Hiding leaves the object active and moves x down by 1000000; the -100000
                // threshold marks it as already hidden, so hiding twice shifts only once. An x of
                // 50 becomes -999950.
                if (v.x > -100000) {
                    v.x -= 1000000f;
                    trans.localPosition = v;
                }
            }
        }
    }

    public static Vector2 GetPreferredSize(RectTransform rect) {
        // The rebuild runs first so LayoutUtility reads sizes from the current content rather than
        // the last layout pass.
        LayoutRebuilder.ForceRebuildLayoutImmediate(rect);//强制刷新Rect
        return new Vector2(HandleSelfFittingAlongAxis(0, rect), HandleSelfFittingAlongAxis(1, rect));
    }

    static float HandleSelfFittingAlongAxis(int axis, RectTransform rect) {
        ContentSizeFitter fitter = rect.GetComponent<ContentSizeFitter>();
        // A ContentSizeFitter must be on rect, since its mode is read directly; any mode other
        // than MinSize, Unconstrained included, uses the preferred size.
        ContentSizeFitter.FitMode fitting = (axis == 0 ? fitter.horizontalFit : fitter.verticalFit);
        if (fitting == ContentSizeFitter.FitMode.MinSize) {//如果是Min模式
            return LayoutUtility.GetMinSize(rect, axis);
        } else {//如果是Preferred模式
            return LayoutUtility.GetPreferredSize(rect, axis);
        }
    }


    /// <summary>
    /// 格式转换至客户端（键|数值）
    /// </summary>
    public static string ParseVector3ToString(Vector3 vector) {
        // Each axis gets three decimals, joined by '|': (1, 2.5, 0) becomes "1.000|2.500|0.000",
        // which ParseStringToVector3 reads back. Both use the current culture's number format.
        return (vector.x.ToString("f3") + "|" + vector.y.ToString("f3") + "|" + vector.z.ToString("f3"));
    }

    /// <summary>
    /// 字符串形式（键|数值）转换成Vector3
    /// </summary>
    public static Vector3 ParseStringToVector3(string text) {
        if (string.IsNullOrEmpty(text)) {
            return Vector3.zero;
        }
        // At least three parts are needed; extra parts are ignored, and fewer throw
        // IndexOutOfRangeException.
        string[] array = text.Split('|');
        return new Vector3(float.Parse(array[0]), float.Parse(array[1]), float.Parse(array[2]));
    }

    /// <summary>
    /// 读本地  fileName代表文件的目录地址，返回读取到的关卡数据
    /// </summary>
    public static LevelDataInfo LoadDataFromLevelInfo(string fileName) {
        // fileName here is a file-system path, while GetData takes a Resources path; both return
        // null when nothing is found.
        if (!File.Exists(fileName)) {
            Debug.Log("没有找到数据文件");
            return null;
        }
        string s = File.ReadAllText(fileName);
        return JsonMapper.ToObject<LevelDataInfo>(s);
    }

    /// <summary>
    /// 读指定目录下数据
    /// </summary>
    public static LevelDataInfo GetData(string fileName) {
        TextAsset ta = Resources.Load(fileName) as TextAsset;
        if (ta == null) {
            Debug.Log("Sorry:无此关卡：" + fileName);
            return null;
        }
        string s = ta.text;
        return JsonMapper.ToObject<LevelDataInfo>(s);
    }

    /// <summary>
    /// 计算两点距离
    /// </summary>
    public static float CalculateDistance(Vector2 p1, Vector2 p2) {
        // Power 0.5 is the square root, giving the straight-line distance: (0,0) to (3,4) gives 5.
        return (float)System.Math.Pow((p1.x - p2.x) * (p1.x - p2.x) + (p1.y - p2.y) * (p1.y - p2.y), 0.5f);
    }

    public static string ConvertBigNumber(int number) {
        string str = number.ToString();
        // The length test counts digits and any minus sign: 12345 gives "12k" because integer
        // division drops the rest, 9999 stays "9999", and -1234 gives "-1k".
        if (number.ToString().Length >= 5) {
            str = (number / 1000) + "k";
        }
        return str;
    }

    /// <summary>
    /// shop中付费模式 获取最便宜的皮肤
    /// </summary>
    public static int GetCheapestNoOwnSkinByShop() {
        // -1 means nothing found; skins priced 0 or less are skipped, and the strict < keeps the
        // first of equally cheap skins in table order.
        int minPrice = -1;
        string minSkinMainKey = string.Empty;
        string minSkinKey = string.Empty;
        // Any other skin type matches no case, so the method returns -1.
        switch (ClientApp.CurrentMainSkinType) {
            case ClientApp.MainSkinType.CarSkinType:
                for (int i = 0; i < CarMainSkin.Lis().Count; i++) {
                    CarMainSkin carMainSkinData = CarMainSkin.Lis()[i];
                    string[] skinIds = carMainSkinData.canuseskins.Split('|');
                    for (int j = 0; j < skinIds.Length; j++) {
                        if (!GameData.CheckSkinIsGot(ClientApp.MainSkinType.CarSkinType, CarMainSkin.Lis()[i].key, skinIds[j])) {
                            if (SkinInfo.Tem(skinIds[j]).soldgoldcount <= 0) {
                                continue;
                            }
                            if (minPrice == -1) {
                                minPrice = SkinInfo.Tem(skinIds[j]).soldgoldcount;
                                minSkinMainKey = carMainSkinData.key;
                                minSkinKey = skinIds[j];

                            } else if (SkinInfo.Tem(skinIds[j]).soldgoldcount < minPrice) {
                                minPrice = SkinInfo.Tem(skinIds[j]).soldgoldcount;
                                minSkinMainKey = carMainSkinData.key;
                                minSkinKey = skinIds[j];
                            }
                        }
                    }
                }
                break;
            case ClientApp.MainSkinType.RoomSkinType:
                for (int i = 0; i < RoomMainSkin.Lis().Count; i++) {
                    RoomMainSkin roomMainSkinData = RoomMainSkin.Lis()[i];
                    string[] skinIds = roomMainSkinData.canuseskins.Split('|');
                    for (int j = 0; j < skinIds.Length; j++) {
                        if (!GameData.CheckSkinIsGot(ClientApp.MainSkinType.RoomSkinType, RoomMainSkin.Lis()[i].key, skinIds[j])) {
                            if (SkinInfo.Tem(skinIds[j]).soldgoldcount <= 0) {
                                continue;
                            }
                            if (minPrice == -1) {
                                minPrice = SkinInfo.Tem(skinIds[j]).soldgoldcount;
                                minSkinMainKey = roomMainSkinData.key;
                                minSkinKey = skinIds[j];

                            } else if (SkinInfo.Tem(skinIds[j]).soldgoldcount < minPrice) {
                                minPrice = SkinInfo.Tem(skinIds[j]).soldgoldcount;
                                minSkinMainKey = roomMainSkinData.key;
                                minSkinKey = skinIds[j];
                            }
                        }
                    }
                }
                break;
        }
        if (minPrice != -1) {
            // Only the skin id is returned, converted from its string form.
            return System.Convert.ToInt32(minSkinKey);
        }
        return -1;
    }

    public static bool CheckIsCanBuySkin(int skinID) {
        SkinInfo skinData = SkinInfo.Tem(skinID);
        // Gold equal to the price counts as affordable.
        if (GameData.GetGoldCoin() >= skinData.soldgoldcount) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 读取静态文本
    /// </summary>
    public static void LoadStaticText(GameObject go) {
        Text[] texts = go.GetComponentsInChildren<Text>(true);
        foreach (Text txt in texts) {
            // Inactive children are included, and only Text objects whose name starts with '@' are
            // filled, using the full name, '@' included, as the key.
            if (txt.name.StartsWith("@")) {
                txt.text = Common.GetString(txt.name);
            }
        }
    }
}
