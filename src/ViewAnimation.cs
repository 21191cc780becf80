using DG.Tweening;
using UnityEngine;

/// <summary>
/// Base of the move-in/move-out tweens. MoveIn and MoveOut only set the direction; the subclass's
/// Start starts the tween and hands it to InitEvent, so the events are raised after the caller has
/// attached its handlers. Start runs once, so each move needs a fresh component.
/// </summary>
public abstract class ViewAnimation : MonoBehaviour, IViewAnimation
{
    public Vector3 startVector3;

    public Vector3 endVector3;

    public float moveInTime;

    public float moveOutTime;

    protected bool m_isMoveIn;

    public event DelegateConstant.OnStartHandler OnStartHandler;

    public event DelegateConstant.OnCompleteHandler OnCompleteHandler;

    public IViewAnimation MoveIn()
    {
        this.m_isMoveIn = true;
        return this;
    }

    public IViewAnimation MoveOut()
    {
        this.m_isMoveIn = false;
        return this;
    }

    /// <summary>
    /// Raises OnStartHandler now and OnCompleteHandler when the tween ends.
    /// </summary>
    protected void InitEvent(Tweener tween)
    {
        if (this.OnStartHandler != null)
        {
            this.OnStartHandler();
        }
        tween.OnComplete(() =>
        {
            if (this.OnCompleteHandler != null)
            {
                this.OnCompleteHandler();
            }
        });
    }
}
