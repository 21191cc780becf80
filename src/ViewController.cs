/*
 * Drives screen transitions over ViewStackController's stack of top-level screens and each
 * screen's own childViewStack. Show pushes a view, as a child of the top screen when isChildPanel
 * is set, and picks which view, if any, to hide beneath it. The close methods pop and pick which
 * view to bring back. AnimateIn only hides the outgoing view, while AnimateOut also despawns it to
 * the prefab pool.
 */
using System;
using UnityEngine;

public class ViewController : AbsSingleBase<ViewController>
{
	private void Push(GameUIView moveInStackView)
	{
		GameUIView moveOutStackView = null;
		if (moveInStackView.isChildPanel)
		{
			moveOutStackView = this.PushChildPanel(moveInStackView);
		}
		else
		{
			moveOutStackView = this.PushParentPanel(moveInStackView);
		}
		this.AnimateIn(moveOutStackView, moveInStackView);
	}

	private GameUIView PushParentPanel(GameUIView moveInStackView)
	{
		GameUIView result = null;
		if (moveInStackView.isHideParentPanel)
		{
			// Peek runs before the push, so it returns the screen about to be covered.
			result = this.Peek();
			if (result != null && result.isNoHideByChildPanel)
			{
				result = null;
			}
		}
		ViewStackController.GetInstance().Push(moveInStackView);
		return result;
	}

	private GameUIView PushChildPanel(GameUIView moveInStackView)
	{
		GameUIView result = null;
		GameUIView topView = this.Peek();
		if (topView == null)
		{
			// With no screen to attach to, a child panel is treated as a top-level screen instead.
			moveInStackView.isChildPanel = false;
			result = this.PushParentPanel(moveInStackView);
			return result;
		}
		if (moveInStackView.isHideParentPanel)
		{
			// For a child, the top child of that screen is the one covered, not the screen itself.
			result = topView.childViewStack.Peek();
			if (result != null && result.isNoHideByChildPanel)
			{
				result = null;
			}
		}
		moveInStackView.transform.parent = topView.transform;
		topView.childViewStack.Push(moveInStackView);
		return result;
	}

	public void Show(GameUIView moveInStackView)
	{
		if (moveInStackView == null)
		{
			return;
		}
		this.Push(moveInStackView);
	}

	public void Close(GameUIView moveOutStackView)
	{
		GameUIView moveInStackView = null;
		if (moveOutStackView.isChildPanel)
		{
			moveInStackView = this.CloseChildPanel();
		}
		else
		{
			moveInStackView = this.CloseParentPanel();
		}
		// The pop removes whatever is on top of the stack, so the closing view must be that top
		// entry.
		this.AnimateOut(moveOutStackView, moveInStackView);
	}

	public void CloseAndBackMainPage(GameUIView moveOutStackView)
	{
		ViewStackController.GetInstance().Pop();
		GameUIView gameUIView = ViewStackController.GetInstance().Peek();
		// Every screen above the one whose name contains "MainPage" is popped and despawned
		// at once, with no tween. Such a screen must be on the stack. Only the closing screen
		// plays a move-out, and the main page moves back in.
		while (!gameUIView.name.Contains("MainPage"))
		{
			this.OnMoveOutCompleteHandler(ViewStackController.GetInstance().Pop());
			gameUIView = ViewStackController.GetInstance().Peek();
		}
		this.AnimateOut(moveOutStackView, gameUIView);
	}

	public void CloseAndNoMoveInView(GameUIView moveOutStackView)
	{
		ViewStackController.GetInstance().Pop();
		// Pops without revealing anything; the view below is left as it is.
		this.AnimateOut(moveOutStackView, null);
	}

	public void CloseAllPanelExceptMainpage(GameUIView moveOutStackView)
	{
		ViewStackController.GetInstance().Pop();
		GameUIView gameUIView = ViewStackController.GetInstance().Peek();
		while (!gameUIView.name.Contains("MainPage"))
		{
			this.OnMoveOutCompleteHandler(ViewStackController.GetInstance().Pop());
			gameUIView = ViewStackController.GetInstance().Peek();
		}
		// Same unwinding as CloseAndBackMainPage, but the main page is not moved back in.
		this.AnimateOut(moveOutStackView, null);
	}

	private GameUIView CloseParentPanel()
	{
		GameUIView closedView = ViewStackController.GetInstance().Pop();
		GameUIView result = null;
		if (closedView.isHideParentPanel)
		{
			// After the pop, Peek gives the screen the closed panel had hidden, which is moved
			// back in.
			result = this.Peek();
			if (result != null && result.isNoHideByChildPanel)
			{
				result = null;
			}
		}
		return result;
	}

	private GameUIView CloseChildPanel()
	{
		GameUIView topView = this.Peek();
		GameUIView result = null;
		GameUIView closedChild = topView.childViewStack.Pop();
		if (closedChild.isHideParentPanel)
		{
			result = topView.childViewStack.Peek();
			if (result != null && result.isNoHideByChildPanel)
			{
				result = null;
			}
		}
		return result;
	}

	private void AnimateIn(GameUIView moveOutStackView, GameUIView moveInStackView)
	{
		if (moveOutStackView != null)
		{
			IViewAnimation viewAnimation = moveOutStackView.PlayMoveOutAnimation();
			if (viewAnimation != null)
			{
				// An animated move-out hides the view only on completion, while the incoming view
				// shows at once, so both animations overlap.
				viewAnimation.OnCompleteHandler += delegate
				{
					moveOutStackView.Hide();
				};
			}
			else
			{
				moveOutStackView.Hide();
			}
		}
		if (moveInStackView != null)
		{
			moveInStackView.Show();
			moveInStackView.PlayMoveInAnimation();
		}
	}

	private void AnimateOut(GameUIView moveOutStackView, GameUIView moveInStackView)
	{
		if (moveOutStackView != null)
		{
			IViewAnimation viewAnimation = moveOutStackView.PlayMoveOutAnimation();
			if (viewAnimation != null)
			{
				viewAnimation.OnCompleteHandler += delegate
				{
					this.OnMoveOutCompleteHandler(moveOutStackView);
				};
			}
			else
			{
				this.OnMoveOutCompleteHandler(moveOutStackView);
			}
		}
		if (moveInStackView != null)
		{
			moveInStackView.Show();
			moveInStackView.PlayMoveInAnimation();
		}
	}

	private void OnMoveOutCompleteHandler(GameUIView stackView)
	{
		// Hide runs before despawning, so the instance and its children return to the pool
		// inactive.
		stackView.Hide();
		PrefabController.GetInstance().removePrefab(stackView.transform);
	}

	public GameUIView Peek()
	{
		return ViewStackController.GetInstance().Peek();
	}

	/// <summary>
	/// Hides and despawns every stacked screen, then calls Destroy on the prefab controller.
	/// </summary>
	public void Clear()
	{
		ViewStackController.GetInstance().Clear();
		PrefabController.GetInstance().Destroy();
	}

	/// <summary>
	/// The back key goes to the top child panel if there is one, otherwise to the top screen. With
	/// no screen on the stack it does nothing.
	/// </summary>
	public void OnBackKey()
	{
		GameUIView gameUIView = this.Peek();
		if (gameUIView == null)
		{
			return;
		}
		if (gameUIView.childViewStack.Count > 0)
		{
			gameUIView = gameUIView.childViewStack.Peek();
		}
		gameUIView.BackKey();
	}
}
