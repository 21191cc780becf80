using UnityEngine;

public class CustomerController : MonoBehaviour {
    /// <summary>
    /// The 角色状态.
    /// </summary>
    public enum RoleState
    {
        /// <summary>
        /// The none
        /// </summary>
        None,
        /// <summary>
        /// 闲置
        /// </summary>
        Idle,  
        /// <summary>
        /// The enter尽头.
        /// </summary>
        EnterShop,
        /// <summary>
        /// The leave尽头.
        /// </summary>
        LeaveShop
    }
    /// <summary>
    /// The 客服用完前端后的回调
    /// </summary>

	public delegate void MoveFinishCallback ();

    /// <summary>
    /// 持杯子的节点
    /// </summary>
    public Transform tranCupNode;

    /// <summary>
    /// The 开始POS.
    /// </summary>
    private Vector3 startPos;
    /// <summary>
    /// The 住POS.
    /// </summary>
    private Vector3 stayPos;
    /// <summary>
    /// The 末POS.
    /// </summary>
    private Vector3 endPos;
    /// <summary>
    /// The 客户动画.
    /// </summary>
    private Animator customerAnimator;
    /// <summary>
    /// The 当前角色状态.
    /// </summary>
    private RoleState currentRoleState = RoleState.Idle;

    /// <summary>
    /// The 摘要speed.
    /// </summary>
    private float moveSpeed = 0.9f;

    /// <summary>
    /// The 完成回调.
    /// </summary>
    private MoveFinishCallback finishCallback;
	 private void Awake()
	    {
	        // SetData fetches the Animator again and sets speed 1.5. If Awake runs later, for
	        // example when an inactive object is activated, the speed goes back to 1.
	        customerAnimator = transform.GetComponent<Animator>();
	        customerAnimator.speed = 1f;
	    }

	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name="startPos">Start position.</param>
	/// <param name="stayPos">Stay position.</param>
	/// <param name="endPos">End position.</param>
    public void SetData(Vector3 startPos, Vector3 stayPos, Vector3 endPos)
    {
        this.startPos = startPos;
        this.stayPos = stayPos;
        this.endPos = endPos;
        customerAnimator = transform.GetComponent<Animator>();
        customerAnimator.speed = 1.5f;
    }

    /// <summary>
    /// The get cup in hand.
    /// </summary>
    public void GetCupInHand(GameObject cupGo)
    {
        GameObject cupCopy = null;

        // Clearing first keeps at most one cup under tranCupNode. The copy is placed at offset (0,
        // 0.06, 0) with a uniform scale of 0.029.
        ClearCupInHand();
        cupCopy = GameObject.Instantiate(cupGo.gameObject, tranCupNode);

        UT_Helper.SetActive(cupCopy, true);

        // Includes the copy's own root. Children that are inactive at this point are not returned
        // and keep their layer.
        Transform[] allChildren = cupCopy.GetComponentsInChildren<Transform>();
        for (int i = 0; i < allChildren.Length; i++)
        {
            allChildren[i].gameObject.layer = 8;
        }

        cupCopy.transform.localPosition = new Vector3(0, 0.06f, 0);
        cupCopy.transform.localScale = new Vector3(0.029f, 0.029f, 0.029f);

        PlayCupIdle();
    }

    /// <summary>
    /// The clear cup in hand.
    /// </summary>
    public void ClearCupInHand()
    {
        while (tranCupNode.childCount > 0)
        {
            // DestroyImmediate is required. Destroy is deferred to the end of the frame, so
            // childCount would never drop and this loop would not end.
            GameObject.DestroyImmediate(tranCupNode.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 随便说一个普通的待机
    /// </summary>
    public void PlayNormalIdle()
    {
        customerAnimator.SetBool("NormalWalk", false);
    }

    /// <summary>
    /// 我要握着gift待机
    /// </summary>
    public void PlayShakeHandIdle()
    {
        customerAnimator.SetBool("ShakeHandIdle", true);
    }

    /// <summary>
    /// 手扶杯子
    /// </summary>
    public void PlayCupIdle()
    {
        customerAnimator.SetBool("CupIdle", true);
    }

    /// <summary>
    /// 普通步骤
    /// </summary>
    public void PlayNormalWalk()
    {
        customerAnimator.SetBool("NormalWalk", true);
    }

    /// <summary>
    /// 手拿着步骤
    /// </summary>
    public void PlayCupWalk()
    {
        customerAnimator.SetBool("CupWalk", true);
    }

	/// <summary>
	/// Plaies the level finish get star.
	/// </summary>
	/// <param name="stars">Stars.</param>
    public void PlayLevelFinishGetStar(int stars)
    {
        // A star count outside 1 to 3 sets no animator flag.
        switch (stars)
        {
            case 1:

                customerAnimator.SetBool("GetLevelFinishStar01", true);
                break;
            case 2:

                customerAnimator.SetBool("GetLevelFinishStar02", true);
                break;
            case 3:

                customerAnimator.SetBool("GetLevelFinishStar03", true);
                break;
        }
    }

    /// <summary>
    /// The change finish get start.
    /// </summary>
    public void ChangeFinishGetStart()
    {
        // Clears all three star flags so the next PlayLevelFinishGetStar starts from a clean
        // state.
        customerAnimator.SetBool("GetLevelFinishStar01", false);
        customerAnimator.SetBool("GetLevelFinishStar02", false);
        customerAnimator.SetBool("GetLevelFinishStar03", false);
    }

    /// <summary>
    /// 播放特别的表演
    /// </summary>
    public void PlaySpecialShow()
    {
        // Starting the special show also clears any star flag still set.
        customerAnimator.SetBool("FinishShowSP", true);
        customerAnimator.SetBool("GetLevelFinishStar01", false);
        customerAnimator.SetBool("GetLevelFinishStar02", false);
        customerAnimator.SetBool("GetLevelFinishStar03", false);
    }

    /// <summary>
    /// The change special show.
    /// </summary>
    public void ChangeSpecialShow()
    {
        customerAnimator.SetBool("FinishShowSP", false);
    }

	/// <summary>
	/// Enters the shop.
	/// </summary>
	/// <param name="callback">Callback.</param>
    public void EnterShop(MoveFinishCallback callback)
    {
        // Replaces any callback stored by an earlier call.
        finishCallback = callback;
        currentRoleState = RoleState.EnterShop;
    }

    /// <summary>
    /// The leave shop.
    /// </summary>
    public void LeaveShop()
    {
        currentRoleState = RoleState.LeaveShop;
    }

    // Update is called once per frame
    void Update () {



    }
}
