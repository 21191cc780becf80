/*
 * Base behaviour for a UI screen or dialog that opens and closes through ViewController. Open and
 * Close record the view's state and ask ViewController to push or pop it; for views that hide
 * their parent, they first wait for the shared loading overlay. ViewController then calls Show,
 * Hide and the move-in and move-out methods. isShowComplete gates OnUpdate and the back key. It
 * turns true when InitComplete closes the overlay or when a move-in finishes, and false after a
 * move-out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameUIView : MonoBehaviour
{
	public Image mask;

	public bool IsDialog;

	public GameUIView nextGameView;

	private bool isShowComplete;

	private GameViewState gameViewState;

	/// <summary>
	/// Set false in a subclass to make BackKey ignore the back key.
	/// </summary>
	protected bool escapeFlg = true;

	/// <summary>
	/// True until Start ends; while it is true, Show skips InitComplete because Start runs it once
	/// itself.
	/// </summary>
	private bool isFirstInitialize = true;

	/// <summary>
	/// ViewController does not pick a view with this set as the one to hide under a panel, so it
	/// stays visible.
	/// </summary>
	public bool isNoHideByChildPanel
	{
		get;
		protected set;
	}

	/// <summary>
	/// Makes a push hide the view beneath, and sends Open and Close through the loading overlay
	/// first.
	/// </summary>
	public bool isHideParentPanel
	{
		get;
		protected set;
	}

	/// <summary>
	/// Chooses the top screen's childViewStack over the main stack; Awake resets it to false, so
	/// set it after instantiation.
	/// </summary>
	public bool isChildPanel
	{
		get;
		set;
	}

	public Stack<GameUIView> childViewStack
	{
		get;
		private set;
	}

	public virtual void Show()
	{
		base.gameObject.SetActive(true);
		foreach (GameUIView current in this.childViewStack)
		{
			current.gameObject.SetActive(true);
		}
		if (!this.isFirstInitialize)
		{
			this.InitComplete();
		}
	}

	private void InitComplete()
	{
		// The overlay closes and updates and the back key are enabled only when no chained view is
		// set or that view is in the CLOSE state.
		if (this.nextGameView == null || this.nextGameView.gameViewState == GameViewState.CLOSE)
		{
			SceneConstant.changeLoading.Close();
			this.isShowComplete = true;
		}
	}

	public virtual void Hide()
	{
		base.gameObject.SetActive(false);
		foreach (GameUIView current in this.childViewStack)
		{
			current.gameObject.SetActive(false);
		}
	}

	public virtual void Open()
	{
		// When no view is chained, the view is deactivated while the overlay plays, and OnOpen
		// runs as the overlay's completion callback.
		if (this.isHideParentPanel && this.nextGameView == null)
		{
			base.gameObject.SetActive(false);
			SceneConstant.changeLoading.Show(new DelegateConstant.OnCompleteHandler(this.OnOpen));
		}
		else
		{
			this.OnOpen();
		}
	}

	private void OnOpen()
	{
		this.gameViewState = GameViewState.OPEN;
		ViewController.GetInstance().Show(this);
	}

	public virtual void Close()
	{
		this.gameViewState = GameViewState.CLOSE;
		if (this.isHideParentPanel)
		{
			SceneConstant.changeLoading.Show(new DelegateConstant.OnCompleteHandler(this.ViewControllerClose));
		}
		else
		{
			this.ViewControllerClose();
		}
	}

	private void ViewControllerClose()
	{
		ViewController.GetInstance().Close(this);
	}

	public void CloseAndBackMainpage()
	{
		this.gameViewState = GameViewState.CLOSE;
		if (this.isHideParentPanel)
		{
			SceneConstant.changeLoading.Show(new DelegateConstant.OnCompleteHandler(this.ViewControllerBack));
		}
		else
		{
			this.ViewControllerBack();
		}
	}

	private void ViewControllerBack()
	{
		ViewController.GetInstance().CloseAndBackMainPage(this);
	}

	/// <summary>
	/// Unlike Close, this sets no CLOSE state and skips the loading overlay.
	/// </summary>
	public void CloseAndNoMoveIn()
	{
		ViewController.GetInstance().CloseAndNoMoveInView(this);
	}

	public void CloseAllPanelExceptMainpage()
	{
		ViewController.GetInstance().CloseAllPanelExceptMainpage(this);
	}

	private void Awake()
	{
		this.childViewStack = new Stack<GameUIView>();
		this.isChildPanel = false;
		this.OnAwake();
	}

	protected virtual void OnAwake()
	{
		base.gameObject.SetActive(false);
	}

	private void Start()
	{
		this.OnStart();
		// A view with nextGameView deactivates itself at Start and opens the chained view instead.
		if (this.nextGameView != null)
		{
			base.gameObject.SetActive(false);
			this.nextGameView.Open();
		}
		this.isFirstInitialize = false;
		this.InitComplete();
	}

	protected virtual void OnStart()
	{
	}

	private void Update()
	{
		if (!this.isShowComplete)
		{
			return;
		}
		this.OnUpdate();
	}

	protected virtual void OnUpdate()
	{
	}

	public void BackKey()
	{
		if (!this.escapeFlg || !this.isShowComplete)
		{
			return;
		}
		this.OnBackKey();
	}

	protected virtual void OnBackKey()
	{
		this.Close();
	}

	/// <summary>
	/// With no animation, both hooks run at once and null is returned, so ViewController hides or
	/// despawns the view immediately.
	/// </summary>
	public virtual IViewAnimation PlayMoveInAnimation()
	{
		this.MoveInStart();
		this.MoveInComplete();
		return null;
	}

	protected IViewAnimation PlayMoveInAnimation(IViewAnimation viewAnimation)
	{
		viewAnimation.OnStartHandler += new DelegateConstant.OnStartHandler(this.MoveInStart);
		viewAnimation.OnCompleteHandler += new DelegateConstant.OnCompleteHandler(this.MoveInComplete);
		return viewAnimation.MoveIn();
	}

	public virtual IViewAnimation PlayMoveOutAnimation()
	{
		this.MoveOutStart();
		this.MoveOutComplete();
		return null;
	}

	protected IViewAnimation PlayMoveOutAnimation(IViewAnimation viewAnimation)
	{
		viewAnimation.OnStartHandler += new DelegateConstant.OnStartHandler(this.MoveOutStart);
		viewAnimation.OnCompleteHandler += new DelegateConstant.OnCompleteHandler(this.MoveOutComplete);
		return viewAnimation.MoveOut();
	}

	protected virtual void OnDestroy()
	{
		GameUIView childView = null;
		while (this.childViewStack.Count > 0)
		{
			childView = this.childViewStack.Pop();
			childView.Close();
		}
	}

	private void MoveOutComplete()
	{
		this.isShowComplete = false;
		if (this.mask != null)
		{
			this.mask.enabled = true;
		}
		this.OnMoveOutComplete();
	}

	private void MoveInComplete()
	{
		if (this.mask != null)
		{
			// A dialog's mask is re-enabled after its move-in; a dialog without a mask throws
			// here, before isShowComplete is set.
			if (this.IsDialog)
			{
				this.mask.enabled = true;
			}
		}
		else if (this.IsDialog)
		{
			throw new UnityException("mask is null.");
		}
		this.isShowComplete = true;
		this.OnMoveInComplete();
	}

	private void MoveInStart()
	{
		if (this.mask != null)
		{
			this.mask.enabled = false;
		}
		this.OnMoveInStart();
	}

	private void MoveOutStart()
	{
		if (this.mask != null)
		{
			this.mask.enabled = false;
		}
		this.OnMoveOutStart();
	}

	protected virtual void OnMoveOutComplete()
	{
	}

	protected virtual void OnMoveInComplete()
	{
	}

	protected virtual void OnMoveInStart()
	{
	}

	protected virtual void OnMoveOutStart()
	{
	}
}
