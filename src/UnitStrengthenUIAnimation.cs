/*
 * Slides two targets on Start with fixed times, 0.3 s in and 0.2 s out, overriding configured
 * values. Moving in, each goes from its start position to zero; moving out, it goes from zero back
 * there. Only VTarget's tween reaches InitEvent.
 */
using UnityEngine;
using DG.Tweening;

public class UnitStrengthenUIAnimation : ViewAnimation
{
	public Transform VTarget;

	public Transform HTarget;

	public Vector3 vStartPos = Vector3.zero;

	public Vector3 hStartPos = Vector3.zero;

	private void Start()
	{
		this.moveInTime = 0.3f;
		this.moveOutTime = 0.2f;
		this.VTarget.localPosition = Vector3.zero;
		this.HTarget.localPosition = Vector3.zero;
		if (this.m_isMoveIn)
		{
			base.InitEvent(this.VTarget.DOLocalMove(this.vStartPos, this.moveInTime, false).From<Tweener>());
			this.HTarget.DOLocalMove(this.hStartPos, this.moveInTime, false).From<Tweener>();
		}
		else
		{
			base.InitEvent(this.VTarget.DOLocalMove(this.vStartPos, this.moveOutTime, false));
			this.HTarget.DOLocalMove(this.hStartPos, this.moveOutTime, false);
		}
	}
}
