/*
 * Paints a 1024×1024 texture upward in horizontal stripes while one of three colour buttons is
 * held, and raises a lid transform in step with the painted height. PressDownCallback records
 * colour switches by row in colorChangeStateDic and calls CreateTexture, which writes at most one
 * 13-row stripe per call, spaced in time by lastCreateTime and waitSpaceTime. AddTransitionColor
 * overwrites each recorded switch row with a gradient band and empties the dictionary, on release
 * or once more than 50 rows were added in one hold. Reset and save act on the same texture, row
 * index and lid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class CreateTextureController : MonoBehaviour
{
    public Image showImage;
    public MeshRenderer showRender;

    public Transform tranGaiZi;

    public Button redBtn, greenBtn, blueBtn;

    public GameobjectPressHandle redPress;
    public GameobjectPressHandle greenPress;
    public GameobjectPressHandle bluePress;

    public SkinnedMeshRenderer drinkSkin;

    public Button resetBtn,saveBtn;
    public Button transitionBtn;

    /// <summary>
    /// Texture side in pixels and the number of rows the lid travels over; a row index at or above
    /// it means the texture is full.
    /// </summary>
    private int widthHeight = 1024;
    private Texture2D generatedTexture;
    private Material currentMaterial;
    private Vector2 centerPosition;//中心点

    /// <summary>
    /// Indexed by colour type minus one (types 1 to 3); Start replaces these entries with the
    /// colours of the three press objects' materials.
    /// </summary>
    private Color[] useColor = new Color[]
    {
        new Color(1,0,0,1),
        new Color(0,1,0,1),
        new Color(0,0,1,1)
    };

    private List<List<int>> usePointList = new List<List<int>>()
    {
        new List<int>()
        {
            1,2,3
        },
        new List<int>()
        {
            1,3,4,5
        },
        new List<int>()
        {
            1,3,4,5
        },
        new List<int>()
        {
            1,3,4,5
        },
        new List<int>()
        {
            1,3,4,5
        },
        new List<int>()
        {
            1,3,4,5
        },
        new List<int>()
        {
            1,3,4,5
        },
    };

    private Color redColor = new Color(1, 0, 0, 1);
    private Color greenColor = new Color(0, 1, 0, 1);
    private Color blueColor = new Color(0, 0, 1, 1);

    /// <summary>
    /// Pending colour switches, keyed by the row where the next stripe would start when the switch
    /// happened.
    /// </summary>
    private Dictionary<int, ColorChangeInfo> colorChangeStateDic = new Dictionary<int, ColorChangeInfo>();
    /// <summary>
    /// Colour type last chosen; 0 means none has been chosen since start or reset.
    /// </summary>
    private int lastSelectColorType;

    private float gaiZiStartY = -0.5f;
    private float gaiZiEndY = 0.5f;
    private float gaiZiOneStepAddY;

    private float lastCreateTime;
    /// <summary>
    /// Minimum seconds between stripes: 1 right after the first press or a colour switch, 0.05 once
    /// painting is under way.
    /// </summary>
    private float waitSpaceTime;
    private bool isCreate;
    private int currentColorType = 1;
    private int currentHeightIndex;

    private Texture2D proceduralTexture;
    /// <summary>
    /// Rows painted since the last release; above 50 it triggers the transition pass during the
    /// hold.
    /// </summary>
    private int currentAddCount;
    void Start()
    {
        redBtn.onClick.AddListener(RedCallback);
        greenBtn.onClick.AddListener(GreenCallback);
        blueBtn.onClick.AddListener(BlueCallback);

        redPress.colorType = 1;
        redPress.ModelButtonPressCallback = PressDownCallback;
        redPress.ModelButtonPointerUpCallback = PressUpCallback;

        greenPress.colorType = 2;
        greenPress.ModelButtonPressCallback = PressDownCallback;
        greenPress.ModelButtonPointerUpCallback = PressUpCallback;

        bluePress.colorType = 3;
        bluePress.ModelButtonPressCallback = PressDownCallback;
        bluePress.ModelButtonPointerUpCallback = PressUpCallback;

        resetBtn.onClick.AddListener(ResetBtnCallback);
        saveBtn.onClick.AddListener(SaveBtnCallback);

        transitionBtn.onClick.AddListener(AddTransitionColor);

        if (!currentMaterial)
        {
            // Unity's Renderer.material gives this renderer its own material instance, so setting
            // _MainTex leaves the shared asset untouched.
            currentMaterial = showRender.material;
            if (!currentMaterial)
            {
                Debug.LogWarning("Cannot find a material on : " + transform.name);
            }
        }

        colorChangeStateDic.Clear();

        // With the -0.5 to 0.5 range and 1024 rows this is 1/1024 ≈ 0.00098 per row, so a full
        // 13-row stripe lifts the lid about 0.0127 and all 1024 rows cover the whole 1.0.
        gaiZiOneStepAddY = Mathf.Abs(gaiZiStartY - gaiZiEndY) / widthHeight;

        useColor[0] = redPress.GetComponent<MeshRenderer>().material.color;
        useColor[1] = greenPress.GetComponent<MeshRenderer>().material.color;
        useColor[2] = bluePress.GetComponent<MeshRenderer>().material.color;
    }

    private void RedCallback()
    {
    }
    private void GreenCallback()
    {
    }
    private void BlueCallback()
    {
    }

    private void PressDownCallback(int index)
    {
        currentColorType = index;
        isCreate = true;
        if (currentHeightIndex >= widthHeight)
        {
            isCreate = false;
            return;
        }

        // First press since start or reset: this colour becomes the reference, no switch is
        // recorded, and the first stripe waits one second.
        if (lastSelectColorType == 0)
        {
            lastSelectColorType = currentColorType;
            waitSpaceTime = 1;
            lastCreateTime = Time.realtimeSinceStartup;
        }

        //1. 检查切换色料状态
        if (lastSelectColorType != currentColorType)
        {
            // A second switch at the same row keeps the colour painted below and takes the new one.
            ColorChangeInfo changeInfo;
            if (!colorChangeStateDic.TryGetValue(currentHeightIndex, out changeInfo))
            {
                changeInfo = new ColorChangeInfo { beforeColorType = lastSelectColorType };
                colorChangeStateDic.Add(currentHeightIndex, changeInfo);
            }
            changeInfo.afterColorType = currentColorType;
            lastSelectColorType = currentColorType;

            waitSpaceTime = 1;
            lastCreateTime = Time.realtimeSinceStartup;
        }

        CreateTexture();
    }

    private void PressUpCallback(int index)
    {
        // Release stops painting, restarts the added-row count and blends any switch from this
        // hold at once.
        isCreate = false;
        currentAddCount = 0;
        AddTransitionColor();
    }

    private void ResetBtnCallback()
    {
        // The material is left with no main texture; the next stripe creates a fresh one.
        Destroy(proceduralTexture);
        proceduralTexture = null;
        currentMaterial.SetTexture("_MainTex", proceduralTexture);

        currentHeightIndex = 0;

        tranGaiZi.localPosition = new Vector3(tranGaiZi.localPosition.x, gaiZiStartY, tranGaiZi.localPosition.z);

        colorChangeStateDic.Clear();

        // With no colour chosen, the next press waits one second again and records no switch.
        lastSelectColorType = 0;

        currentAddCount = 0;
    }

    private void SaveBtnCallback()
    {
        if (proceduralTexture == null)
        {
            return;
        }
        // Writes TestImage.png under Application.dataPath, replacing the previous save; nothing is
        // written before the first stripe.
        File.WriteAllBytes(Application.dataPath + "/TestImage.png", proceduralTexture.EncodeToPNG());
    }

    /// <summary>
    /// For each recorded switch, paints a 45-row band across the full width that blends linearly
    /// from the old colour to the new one, cut at the top row.
    /// </summary>
    private void AddTransitionColor()
    {
        if (colorChangeStateDic == null || colorChangeStateDic.Count <= 0)
        {
            return;
        }
        // A switch before the first stripe has nothing below it to blend from.
        if (proceduralTexture == null)
        {
            colorChangeStateDic.Clear();
            return;
        }
        int _pointCount = Random.Range(100,900);
        int _pointR = Random.Range(30, 80);
        int _pointG = Random.Range(30, 80);
        int _pointB = Random.Range(30, 80);
        int _pointA = Random.Range(30, 80);
        foreach (var change in colorChangeStateDic)
        {
            int lineWidth = 45;//渐变长度
            Color lastColor = useColor[change.Value.beforeColorType - 1];
            Color curColor = useColor[change.Value.afterColorType - 1];
            for (int w = 0; w < widthHeight; w++)
            {
                float deltaColorR = (curColor.r - lastColor.r) / lineWidth;//单步颜色变化值x
                float deltaColorG = (curColor.g - lastColor.g) / lineWidth;//单步颜色变化值y
                float deltaColorB = (curColor.b - lastColor.b) / lineWidth;//单步颜色变化值z
                // A switch at row 1014 gets only rows 1014 to 1023.
                for (int h = 0; h < lineWidth && change.Key + h < widthHeight; h++)
                {
                    // The new colour's weight grows by 1/45 per row. Red to green: h = 0 gives (1,
                    // 0, 0), h = 9 gives (0.8, 0.2, 0), h = 44 about (0.02, 0.98, 0); alpha is 1.
                    Color executeColor = new Color(lastColor.r * (lineWidth - h) / lineWidth + curColor.r * h / lineWidth,
                         lastColor.g * (lineWidth - h) / lineWidth + curColor.g * h / lineWidth,
                         lastColor.b * (lineWidth - h) / lineWidth + curColor.b * h / lineWidth);
                    // Rows change.Key to change.Key+44 overwrite the first stripes painted after the switch.
                    proceduralTexture.SetPixel(w,change.Key + h,executeColor);
                }
            }
        }
        proceduralTexture.Apply();
        currentMaterial.SetTexture("_MainTex", proceduralTexture);

        // Each switch is blended once; later calls stop at the empty check until a new switch is
        // recorded.
        colorChangeStateDic.Clear();
    }

    private void CreateTexture()
    {
        if (!isCreate)
        {
            return;
        }
        if (currentHeightIndex >= widthHeight)
        {
            return;
        }

        // Calls arriving sooner than waitSpaceTime after the last stripe or switch paint nothing.
        if (Time.realtimeSinceStartup - lastCreateTime < waitSpaceTime)
        {
            return;
        }
        lastCreateTime = Time.realtimeSinceStartup;

        waitSpaceTime = 0.05f;

        if(proceduralTexture == null)
        {
            proceduralTexture = new Texture2D(widthHeight, widthHeight);
        }

        // Writes a 13-row stripe from currentHeightIndex upward; the last one stops at the top row.
        int stripeRows = Mathf.Min(13, widthHeight - currentHeightIndex);
        // 1024 rows make 78 full stripes (1014 rows) and a last one of 10.
        for (var x = 0; x < widthHeight; x++)
        {
            for (var y = currentHeightIndex; y < currentHeightIndex + stripeRows; y++)
            {
                proceduralTexture.SetPixel(x, y, useColor[currentColorType - 1]);
            }
        }
        // The row and the lid move by the same rows so the lid keeps level with the painted
        // height.
        currentHeightIndex += stripeRows;

        currentAddCount += stripeRows;
        tranGaiZi.localPosition = new Vector3(tranGaiZi.localPosition.x, tranGaiZi.localPosition.y + gaiZiOneStepAddY * stripeRows, tranGaiZi.localPosition.z);
        proceduralTexture.Apply();
        currentMaterial.SetTexture("_MainTex", proceduralTexture);

        // With 13-row stripes this fires on the fourth stripe of a hold (52 rows); the count is
        // not reset here, so every later stripe in the hold calls it too, returning early when no
        // switch is pending.
        if (currentAddCount > 50)
        {
            AddTransitionColor();
        }
    }

    /// <summary>
    /// One colour switch: beforeColorType is the colour below the switch row, afterColorType the
    /// colour above it, both 1-based types.
    /// </summary>
    public class ColorChangeInfo
    {
        public int beforeColorType;
        public int afterColorType;
    }
}
