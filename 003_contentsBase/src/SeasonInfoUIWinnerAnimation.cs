/*
 * Animates the current winner object onto the screen when the UIEffect runs, registering a
 * slide-in and a fade-in with the base effect list.
 */
using utilCommon;
using UnityEngine;

public class SeasonInfoUIWinnerAnimation : UIEffect
{
	public GameObject CurrentWinnerObject;

	protected override void SetEffect()
	{
		appLog.Log(string.Format("SeasonInfoUIWinnerAnimation - SetEffect()", new object[0]));
		// Each call adds new tween components to the winner object rather than reusing earlier
		// ones.
		TweenPosition tweenPosition = this.CurrentWinnerObject.gameObject.AddComponent<TweenPosition>();
		tweenPosition.duration = 0.5f;
		// Slides from x 800 to x 0 over 0.5 seconds, keeping the object's current y and z.
		tweenPosition.from = new Vector3(800f, this.CurrentWinnerObject.transform.localPosition.y, this.CurrentWinnerObject.transform.localPosition.z);
		tweenPosition.to = new Vector3(0f, this.CurrentWinnerObject.transform.localPosition.y, this.CurrentWinnerObject.transform.localPosition.z);
		tweenPosition.method = UITweener.Method.EaseIn;
		tweenPosition.Reset();
		base.AddEffect(0f, tweenPosition);
		TweenAlphaEx tweenAlphaEx = this.CurrentWinnerObject.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.duration = 1f;
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.method = UITweener.Method.EaseIn;
		tweenAlphaEx.Reset();
		// Both tweens start at time 0, and when the one second fade finishes it sends
		// OnAnimationEnd to this game object.
		tweenAlphaEx.eventReceiver = base.gameObject;
		tweenAlphaEx.callWhenFinished = "OnAnimationEnd";
		base.AddEffect(0f, tweenAlphaEx);
	}

	public void OnEndEffect()
	{
		base.OnEndEffect();
	}
}
