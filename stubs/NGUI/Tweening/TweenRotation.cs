// A small replacement for NGUI's TweenRotation, written from the project's callers: tweens its
// object's local rotation between two sets of Euler angles (in degrees, each angle moving
// evenly, so that 0 to 360 is a full turn).
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from = Vector3.zero;
	public Vector3 to = Vector3.zero;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localRotation = Quaternion.Euler(NGUIMath.Lerp(from, to, factor));
	}
}
