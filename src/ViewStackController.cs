/*
 * Holds the stack of top-level screens; Pop and Peek return null on an empty stack instead of
 * throwing. Clear hides and despawns each screen, whereas FetchClear only drops the references.
 */
using System.Collections.Generic;

public class ViewStackController : AbsSingleBase<ViewStackController>
{
	private Stack<GameUIView> pushStack;

	public ViewStackController()
	{
		this.pushStack = new Stack<GameUIView>();
	}

	public void Push(GameUIView stackView)
	{
		this.pushStack.Push(stackView);
	}

	public GameUIView Pop()
	{
		if (this.pushStack.Count > 0)
		{
			return this.pushStack.Pop();
		}
		return null;
	}

	public GameUIView Peek()
	{
		if (this.pushStack.Count > 0)
		{
			return this.pushStack.Peek();
		}
		return null;
	}

	public void Clear()
	{
		while (this.pushStack.Count > 0)
		{
			GameUIView gameUIView = this.pushStack.Pop();
			gameUIView.Hide();
			PrefabController.GetInstance().removePrefab(gameUIView.transform);
		}
	}

	public void FetchClear()
	{
		this.pushStack.Clear();
	}
}
