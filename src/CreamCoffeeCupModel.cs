/*
 * Paints a drink's fill level into a 1024 by 1024 procedural texture that the materials of
 * meshRDrink and meshRDrinkGaizi share, where each texture row is one height step.
 * CreateDefaultTexture fills a preset cup from a list of colored row ranges. During play,
 * DrinkBtnPress selects a color, and CreateTexture, called repeatedly, paints up to 13 rows per
 * throttled step at currentHeightIndex. Each change of color index is recorded in
 * colorChangeStateDic by row and later painted as a 45-row blend. AddDrinkAndGaizi turns the
 * filled row count into the shader value _gaodu and moves tranGaiZi and the controller's water
 * lines to match.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class CreamCoffeeCupModel : MonoBehaviour
{

    public GameObject gameObjDrink;

    public MeshRenderer meshRDrink;
    public MeshRenderer meshRDrinkGaizi;

    public Transform tranGaiZi;

    /// <summary>
    /// Local Y of tranGaiZi for an empty and a full cup; AddDrinkAndGaizi interpolates linearly
    /// between them.
    /// </summary>
    public float gaiZiStartPosY;
    public float gaiZiEndPosY;

    /// <summary>
    /// Sampled with the fill fraction from 0 to 1 to give the X and Z scale of tranGaiZi.
    /// </summary>
    public AnimationCurve gaiZiScale;

    //是否可以按下
    private bool isCanPress = true;


    private Material currentDrinkMaterial;

    private Material currentDrinkGaiziMaterial;

    /// <summary>
    /// Real time of the last painted step and the minimum gap before the next one. waitSpaceTime is
    /// 0 until the first step, so the first call always paints.
    /// </summary>
    private float lastCreateTime;
    private float waitSpaceTime;

    /// <summary>
    /// Texture width and height in pixels, and also the row count at which the cup counts as full.
    /// </summary>
    private int widthHeight = 1024;

    private bool isCreate;

    /// <summary>
    /// Number of rows filled so far, which is also the next row to paint. It stops at widthHeight
    /// because each step is clamped to the rows left.
    /// </summary>
    private int currentHeightIndex;

    /// <summary>
    /// Pending color changes, keyed by the row where the blend starts. AddTransitionColor or
    /// DefaultTextureAddTransitionColor paints and removes them. Dictionary.Add throws if two
    /// changes fall on the same row.
    /// </summary>
    private Dictionary<int, ColorChangeInfo> colorChangeStateDic = new Dictionary<int, ColorChangeInfo>();

    /// <summary>
    /// Color index of the previous segment or press, -1 until the first one; it is not reset
    /// between CreateDefaultTexture and later presses.
    /// </summary>
    private int lastSelectColorType = -1;

    private int currentColorType = 1;

    private Texture2D proceduralTexture;

    /// <summary>
    /// Rows poured since the button was last released; once this exceeds 50, pending blends are
    /// painted during the pour.
    /// </summary>
    private int currentAddCount;

    private float gaiZiDeltaY;

    private List<DrinkCupColorInfo> drinkCupColorInfos;

    /// <summary>
    /// Rows painted by the latest step, from 1 to 13.
    /// </summary>
    private int oneStepCreateCount;

    /// <summary>
    /// The two blend endpoints as color indexes: list positions in CreateDefaultTexture, and button
    /// indexes into useDrinkColor during play.
    /// </summary>
    public class ColorChangeInfo
    {
        public int beforeColorType;
        public int afterColorType;
    }


    void Start()
    {
        // The materials are fetched here only if CreateDefaultTexture has not already set them,
        // since it can be called before Start.
        if (currentDrinkMaterial == null)
        {
            currentDrinkMaterial = meshRDrink.material;
        }

        if (currentDrinkGaiziMaterial == null)
        {
            currentDrinkGaiziMaterial = meshRDrinkGaizi.material;
        }

        // Until Start runs this is 0, so AddDrinkAndGaizi would leave tranGaiZi at gaiZiStartPosY.
        gaiZiDeltaY = gaiZiEndPosY - gaiZiStartPosY;
    }


    /// <summary>
    /// Builds a preset fill. Each entry paints rows startID through endID inclusive, across the
    /// full width, in its template color, and its row count is added to the controller's
    /// drinkCupShowTextureInfo under its colorID. For example, entries 0–99 and 100–199 with the
    /// same colorID add 200 under that ID. Each entry after the first records a blend at startID -
    /// 1, from the previous entry's index to its own.
    /// </summary>
    public void CreateDefaultTexture(List<DrinkCupColorInfo> drinkCupColorInfos)
    {
        // A null or empty list leaves the texture, the materials and the controller data
        // unchanged.
        if (drinkCupColorInfos == null || drinkCupColorInfos.Count <= 0)
        {
            return;
        }

        this.drinkCupColorInfos = drinkCupColorInfos;

        currentDrinkMaterial = meshRDrink.material;
        currentDrinkGaiziMaterial = meshRDrinkGaizi.material;

        // Cleared first so the counts describe only this list; entries that share a colorID add
        // up.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkCupShowTextureInfo.Clear();

        if (proceduralTexture == null)
        {
            proceduralTexture = new Texture2D(widthHeight, widthHeight);
        }

        for (int i = 0; i < drinkCupColorInfos.Count; i++)
        {
            if (SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkCupShowTextureInfo.ContainsKey(drinkCupColorInfos[i].colorID))
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkCupShowTextureInfo[drinkCupColorInfos[i].colorID] += drinkCupColorInfos[i].endID - drinkCupColorInfos[i].startID + 1;
            }
            else
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkCupShowTextureInfo.Add(drinkCupColorInfos[i].colorID, drinkCupColorInfos[i].endID - drinkCupColorInfos[i].startID + 1);
            }

            currentColorType = i;

            if (lastSelectColorType == -1)
            {
                lastSelectColorType = currentColorType;
            }
            if (lastSelectColorType != currentColorType)
            {
                colorChangeStateDic.Add(drinkCupColorInfos[i].startID - 1, new ColorChangeInfo() { beforeColorType = lastSelectColorType, afterColorType = currentColorType });
                lastSelectColorType = currentColorType;
            }

            // The template color is a '|'-separated string of three 0–255 values; "255|128|0"
            // would become (1, 0.502, 0) with alpha 1.
            string[] colorStr = DrinkColorTemplate.Tem(drinkCupColorInfos[i].colorID).drinkcolor.Split('|');
            Color useDrinkColor = new Color(Convert.ToSingle(colorStr[0]) / 255, Convert.ToSingle(colorStr[1]) / 255, Convert.ToSingle(colorStr[2]) / 255, 1);
            for (int j = drinkCupColorInfos[i].startID; j <= drinkCupColorInfos[i].endID; j++)
            {
                for (int k = 0; k < widthHeight; k++)
                {
                    proceduralTexture.SetPixel(k, j, useDrinkColor);
                }
            }
        }
        //应该还有渐变色的颜色纹理;
        DefaultTextureAddTransitionColor();

        // The blends were already painted over the solid rows by the call above; this Apply
        // uploads the combined texture.
        proceduralTexture.Apply();


        currentDrinkMaterial.SetTexture("_tex_color", proceduralTexture);
        currentDrinkGaiziMaterial.SetTexture("_tex_color", proceduralTexture);

        // The preset cup is shown as full: tranGaiZi moves to gaiZiEndPosY with the curve's scale
        // at 1, while _gaodu and currentHeightIndex stay as they were.
        tranGaiZi.localPosition = new Vector3(tranGaiZi.localPosition.x, gaiZiEndPosY, tranGaiZi.localPosition.z);
        float addScale = gaiZiScale.Evaluate(1);
        tranGaiZi.localScale = new Vector3(addScale, 1, addScale);
    }


    /// <summary>
    /// Paints each pending blend over 45 rows starting at its key, for every column. Row key+i
    /// mixes the two template colors with weights (45-i)/45 and i/45, so i=9 gives 80% before and
    /// 20% after. Rows past the top are skipped. The dictionary is cleared afterwards so no blend
    /// is painted twice.
    /// </summary>
    void DefaultTextureAddTransitionColor()
    {

        if (colorChangeStateDic == null || colorChangeStateDic.Count <= 0)
        {
            return;
        }
        //默认颜色添加渐变色的数据纹理；

        foreach (KeyValuePair<int, ColorChangeInfo> item in colorChangeStateDic)
        {
            int addLength = 45;

            string[] beforeColorStr = DrinkColorTemplate.Tem(drinkCupColorInfos[item.Value.beforeColorType].colorID).drinkcolor.Split('|');
            Color beforeDrinkColor = new Color(Convert.ToSingle(beforeColorStr[0]) / 255, Convert.ToSingle(beforeColorStr[1]) / 255, Convert.ToSingle(beforeColorStr[2]) / 255, 1);

            string[] afterColorStr = DrinkColorTemplate.Tem(drinkCupColorInfos[item.Value.afterColorType].colorID).drinkcolor.Split('|');
            Color afterDrinkColor = new Color(Convert.ToSingle(afterColorStr[0]) / 255, Convert.ToSingle(afterColorStr[1]) / 255, Convert.ToSingle(afterColorStr[2]) / 255, 1);

            for (int j = 0; j < widthHeight; j++)
            {
                for (int i = 0; i < addLength; i++)
                {
                    if (item.Key + i >= widthHeight)
                    {
                        break;
                    }

                    Color changeColor = new Color(beforeDrinkColor.r * (addLength - i) / addLength + afterDrinkColor.r * i / addLength,
                        beforeDrinkColor.g * (addLength - i) / addLength + afterDrinkColor.g * i / addLength
                        , beforeDrinkColor.b * (addLength - i) / addLength + afterDrinkColor.b * i / addLength);

                    proceduralTexture.SetPixel(j, item.Key + i, changeColor);

                }
            }
        }

        proceduralTexture.Apply();

        currentDrinkMaterial.SetTexture("_tex_color", proceduralTexture);
        currentDrinkGaiziMaterial.SetTexture("_tex_color", proceduralTexture);

        colorChangeStateDic.Clear();

    }

    public void ShowOrHideDrink(bool isShow)
    {
        UT_Helper.SetActive(gameObjDrink, isShow);
    }

    /// <summary>
    /// Starts or continues pouring color index index. If the cup is already full, it stops pouring
    /// for good instead, because isCanPress is never set back to true. It also tells the controller
    /// the drink is full and shows the full height.
    /// </summary>
    public void DrinkBtnPress(int index)
    {
        if (!isCanPress)
        {
            return;
        }

        currentColorType = index;

        isCreate = true;

        if (currentHeightIndex >= widthHeight)
        {
            isCanPress = false;
            isCreate = false;
            SingleMono<ClientApp>.GetInstance().m_kGameControler.SetCanCreateWaterLine(false);
            //告诉判定类 ，饮料.已经添加满了；每个方法里面需要判定是否已经已经都饮料满了，如果已经满了就不需要再次判断了；满了就立刻停止计算；
            SingleMono<ClientApp>.GetInstance().m_kGameControler.PourDrinkFull();

            AddDrinkAndGaizi(widthHeight);
            return;
        }

        if (lastSelectColorType == -1)
        {
            lastSelectColorType = currentColorType;
        }
        if (lastSelectColorType != currentColorType)
        {
            // The change is keyed at the current fill row, so its blend starts where the new color
            // begins.
            colorChangeStateDic.Add(currentHeightIndex, new ColorChangeInfo() { beforeColorType = lastSelectColorType, afterColorType = currentColorType });
            lastSelectColorType = currentColorType;
        }

        SingleMono<ClientApp>.GetInstance().m_kGameControler.SetWaterLineMaterial(currentColorType);

        CreateTexture();
    }

    /// <summary>
    /// Ends a pour: stops the sound and the water line, resets the per-pour count and paints any
    /// blends still pending from this pour.
    /// </summary>
    public void DrinkBtnUp()
    {
        isCreate = false;

        Common.StopSoundEffect("Common:water");


        SingleMono<ClientApp>.GetInstance().m_kGameControler.SetCanCreateWaterLine(false);
        currentAddCount = 0;
        AddTransitionColor();

        if (proceduralTexture == null)
        {
            return;
        }
    }

    /// <summary>
    /// Does at most one paint step per 0.04 s of real time; extra calls in between only keep the
    /// water line going. It does nothing unless a press is active, and once the cup is full it only
    /// turns the water line off.
    /// </summary>
    public void CreateTexture()
    {
        if (!isCreate)
        {
            return;
        }

        if (currentHeightIndex >= widthHeight)
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.SetCanCreateWaterLine(false);
            return;
        }

        SingleMono<ClientApp>.GetInstance().m_kGameControler.SetCanCreateWaterLine(true);

        // The water line is created on every call, before the throttle check.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.CreateWaterLine();

        if (Time.realtimeSinceStartup - lastCreateTime < waitSpaceTime)
        {
            return;
        }
        lastCreateTime = Time.realtimeSinceStartup;

        waitSpaceTime = 0.04f;

        if (proceduralTexture == null)
        {
            proceduralTexture = new Texture2D(widthHeight, widthHeight);
        }

        if (Voice.GetVibrator())
        {
            WJUtils.PlayUIImpactFeedback(1);
        }

        // Each column paints rows currentHeightIndex through +12 and stops at the top, so
        // oneStepCreateCount ends as the number of rows painted. At height 1020 only rows
        // 1020–1023 are painted, the count is 4 and the height reaches 1024.
        oneStepCreateCount = 0;

        for (int i = 0; i < widthHeight; i++)
        {
            proceduralTexture.SetPixel(i, currentHeightIndex, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 1;
            if (currentHeightIndex + 1 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 1, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 2;
            if (currentHeightIndex + 2 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 2, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 3;
            if (currentHeightIndex + 3 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 3, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 4;
            if (currentHeightIndex + 4 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 4, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 5;
            if (currentHeightIndex + 5 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 5, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 6;
            if (currentHeightIndex + 6 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 6, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 7;
            if (currentHeightIndex + 7 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 7, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 8;
            if (currentHeightIndex + 8 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 8, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 9;
            if (currentHeightIndex + 9 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 9, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 10;
            if (currentHeightIndex + 10 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 10, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 11;
            if (currentHeightIndex + 11 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 11, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 12;
            if (currentHeightIndex + 12 >= widthHeight)
            {
                continue;
            }

            proceduralTexture.SetPixel(i, currentHeightIndex + 12, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            oneStepCreateCount = 13;
        }
        currentHeightIndex += oneStepCreateCount;
        currentAddCount += oneStepCreateCount;

        // Paints ahead in the current color, from the row above the new level up to 29 rows
        // higher, clamped to the texture; at height 130 that is rows 131 to 159.
        for (int i = 0; i < widthHeight; i++)
        {
            for (int j = currentHeightIndex + 1; j < (((currentHeightIndex + 30) >= widthHeight) ? widthHeight : (currentHeightIndex + 30)); j++)
            {
                proceduralTexture.SetPixel(i, j, SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[currentColorType]);
            }
        }

        // Rows poured are added under the controller's currentSelectDrinkColorID, not under
        // currentColorType.
        if (SingleMono<ClientApp>.GetInstance().m_kGameControler.currentCreateDrinkCupTexture.ContainsKey(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentSelectDrinkColorID))
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentCreateDrinkCupTexture[SingleMono<ClientApp>.GetInstance().m_kGameControler.currentSelectDrinkColorID] += oneStepCreateCount;
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.currentCreateDrinkCupTexture.Add(SingleMono<ClientApp>.GetInstance().m_kGameControler.currentSelectDrinkColorID, oneStepCreateCount);
        }

        // Blends are painted after the paint-ahead rows so those rows do not cover them. At 13
        // rows per step, this first happens on the fourth step of a pour, at 52 rows.
        if (currentAddCount > 50)
        {
            //过渡颜色添加；
            AddTransitionColor();
        }

        proceduralTexture.Apply();

        currentDrinkMaterial.SetTexture("_tex_color", proceduralTexture);
        currentDrinkGaiziMaterial.SetTexture("_tex_color", proceduralTexture);

        AddDrinkAndGaizi(currentHeightIndex);
    }


    /// <summary>
    /// Converts a row count to a 0–1 fill fraction (512 gives 0.5) and sets it as _gaodu on both
    /// materials. It places tranGaiZi that fraction of the way from gaiZiStartPosY to gaiZiEndPosY
    /// and scales it from gaiZiScale.
    /// </summary>
    private void AddDrinkAndGaizi(int currentHeight)
    {
        float gaodu = currentHeight / (float)widthHeight;

        currentDrinkMaterial.SetFloat("_gaodu", gaodu);
        currentDrinkGaiziMaterial.SetFloat("_gaodu", gaodu);

        tranGaiZi.localPosition = new Vector3(tranGaiZi.localPosition.x, gaiZiStartPosY + gaiZiDeltaY * gaodu, tranGaiZi.localPosition.z);
        float addScale = gaiZiScale.Evaluate(gaodu);
        tranGaiZi.localScale = new Vector3(addScale, 1, addScale);


        // Null entries in the controller's list are skipped. Each water line's _penzhang follows
        // the tranGaiZi scale, and _xiaoshidian_pianyi follows its world height minus 0.6.
        for (int i = 0; i < SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkWaterLineTrans.Count; i++)
        {
            if (SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkWaterLineTrans[i] == null)
            {
                continue;
            }
            Material mat = SingleMono<ClientApp>.GetInstance().m_kGameControler.drinkWaterLineTrans[i].GetComponent<RopeRenderer>().Material;
            mat.SetFloat("_penzhang", 0.8f * addScale);
            mat.SetFloat("_xiaoshidian_pianyi", tranGaiZi.position.y - 0.6f);
        }


    }

    /// <summary>
    /// Same blend as DefaultTextureAddTransitionColor, but the colors come from the controller's
    /// useDrinkColor by index, so every stored index must be valid there.
    /// </summary>
    private void AddTransitionColor()
    {

        if (colorChangeStateDic == null || colorChangeStateDic.Count <= 0)
        {
            return;
        }
        //应该根据 判断颜色渐变的List决定要不要添加渐变色的纹理;
        foreach (KeyValuePair<int, ColorChangeInfo> item in colorChangeStateDic)
        {
            int addLength = 45;

            Color beforeDrinkColor = SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[item.Value.beforeColorType];
            Color afterDrinkColor = SingleMono<ClientApp>.GetInstance().m_kGameControler.useDrinkColor[item.Value.afterColorType];

            for (int j = 0; j < widthHeight; j++)
            {
                for (int i = 0; i < addLength; i++)
                {
                    if (item.Key + i >= widthHeight)
                    {
                        break;
                    }
                    Color changeColor = new Color(beforeDrinkColor.r * (addLength - i) / addLength + afterDrinkColor.r * i / addLength,
                        beforeDrinkColor.g * (addLength - i) / addLength + afterDrinkColor.g * i / addLength
                        , beforeDrinkColor.b * (addLength - i) / addLength + afterDrinkColor.b * i / addLength);

                    proceduralTexture.SetPixel(j, item.Key + i, changeColor);

                }
            }
        }

        proceduralTexture.Apply();

        currentDrinkMaterial.SetTexture("_tex_color", proceduralTexture);
        currentDrinkGaiziMaterial.SetTexture("_tex_color", proceduralTexture);

        colorChangeStateDic.Clear();

    }


}
