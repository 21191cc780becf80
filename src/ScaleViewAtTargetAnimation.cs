/*
 * On Start, tweens the assigned target's scale from startVector3 to endVector3, timed by
 * direction, and passes the tween to InitEvent; target must be set first.
 */
using DG.Tweening;
using UnityEngine;

public class ScaleViewAtTargetAnimation : ViewAnimation
{
	public Transform target;

	private void Start()
	{
		this.target.localScale = this.startVector3;
		if (this.m_isMoveIn)
		{
			base.InitEvent(this.target.DOScale(this.endVector3, this.moveInTime));
		}
		else
		{
			base.InitEvent(this.target.DOScale(this.endVector3, this.moveOutTime));
		}
	}
}
