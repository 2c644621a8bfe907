/*
 * Plays an intro animation for a finance summary panel by attaching NGUI tweens to its objects and
 * handing each one to AddEffect with a time value. The whole panel fades in first. Three rows then
 * slide in from the left at 0.2, 0.3 and 0.4. At 3 a stamp and its label shrink while the stamp's
 * parent fades up. At 3.5 and 3.75 the state and description labels slide and fade in, and the
 * description tweens name OnAnimationEnd as their finish callback.
 */
using UnityEngine;

public class SeasonInfoUIFinanceAnimation : UIEffect
{
	/// <summary>
	/// Public references filled in from the scene; SetEffect uses several of them only to find the
	/// GameObject or parent that a tween is attached to.
	/// </summary>
	public UILabel StampLabel;

	public UISprite StampSprite;

	public UILabel RetentionMoneyLabel;

	public UISprite RetentionMoneySprite;

	public UILabel GiftRetentionMoneyLabel;

	public UISprite GiftRetentionMoneySprite;

	public UILabel ExpectedIncomeMoneyLabel;

	public UISprite ExpectedIncomeMoneySprite;

	public UILabel ExpendMoneyByOneYearLabel;

	public UISprite ExpendMoneyByOneYearSprite;

	public UILabel TotalMoneyLabel;

	public UILabel FinanceStateLabel;

	public UILabel FinanceStateDescriptionLabel;

	protected override void SetEffect()
	{
		// Fades the object three parents above TotalMoneyLabel, so reordering that hierarchy
		// changes what fades; no duration is set here, so the component's default applies.
		TweenAlphaEx tweenAlphaEx = TotalMoneyLabel.transform.parent.parent.parent.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.method = UITweener.Method.EaseIn;
		tweenAlphaEx.Reset();
		AddEffect(0f, tweenAlphaEx);
		// Each row starts 165 units left of its local origin and eases to zero over 0.2, so with
		// times 0.2, 0.3 and 0.4 consecutive rows overlap by 0.1.
		TweenPosition tweenPosition = RetentionMoneyLabel.transform.parent.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(-165f, 0f, 0f);
		tweenPosition.to = Vector3.zero;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.duration = 0.2f;
		tweenPosition.Reset();
		AddEffect(0.2f, tweenPosition);
		tweenPosition = ExpectedIncomeMoneyLabel.transform.parent.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(-165f, 0f, 0f);
		tweenPosition.to = Vector3.zero;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.duration = 0.2f;
		tweenPosition.Reset();
		AddEffect(0.3f, tweenPosition);
		tweenPosition = ExpendMoneyByOneYearLabel.transform.parent.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(-165f, 0f, 0f);
		tweenPosition.to = Vector3.zero;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.duration = 0.2f;
		tweenPosition.Reset();
		AddEffect(0.4f, tweenPosition);
		// Both shrink by a factor of three (366x222 to 122x74, and 48 to 16), so the stamp and its
		// text keep their proportions.
		TweenScale tweenScale = StampSprite.gameObject.AddComponent<TweenScale>();
		tweenScale.from = new Vector3(366f, 222f, 1f);
		tweenScale.to = new Vector3(122f, 74f, 1f);
		tweenScale.method = UITweener.Method.EaseOut;
		tweenScale.duration = 0.25f;
		AddEffect(3f, tweenScale);
		TweenScale tweenStampLabelScale = StampLabel.gameObject.AddComponent<TweenScale>();
		tweenStampLabelScale.from = new Vector3(48f, 48f, 1f);
		tweenStampLabelScale.to = new Vector3(16f, 16f, 1f);
		tweenStampLabelScale.method = UITweener.Method.EaseOut;
		tweenStampLabelScale.duration = 0.25f;
		AddEffect(3f, tweenStampLabelScale);
		// Raises the stamp group from half to full opacity over the same 0.25 as the shrink.
		TweenAlpha tweenAlpha = StampLabel.transform.parent.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.from = 0.5f;
		tweenAlpha.to = 1f;
		tweenAlpha.duration = 0.25f;
		tweenAlpha.method = UITweener.Method.EaseIn;
		tweenAlpha.Reset();
		AddEffect(3f, tweenAlpha);
		// The start point is read from the label's current local position, 30 units to the right,
		// so the label must already sit at its resting position when SetEffect runs.
		TweenPosition tweenStatePosition = FinanceStateLabel.gameObject.AddComponent<TweenPosition>();
		tweenStatePosition.from = new Vector3(FinanceStateLabel.transform.localPosition.x + 30f, FinanceStateLabel.transform.localPosition.y, FinanceStateLabel.transform.localPosition.z);
		tweenStatePosition.to = FinanceStateLabel.transform.localPosition;
		tweenStatePosition.duration = 0.5f;
		tweenStatePosition.method = UITweener.Method.EaseIn;
		tweenStatePosition.Reset();
		AddEffect(3.5f, tweenStatePosition);
		TweenAlpha tweenStateAlpha = FinanceStateLabel.gameObject.AddComponent<TweenAlpha>();
		tweenStateAlpha.from = 0f;
		tweenStateAlpha.to = 1f;
		tweenStateAlpha.duration = 0.5f;
		tweenStateAlpha.method = UITweener.Method.EaseIn;
		tweenStateAlpha.Reset();
		AddEffect(3.5f, tweenStateAlpha);
		TweenPosition tweenDescriptionPosition = FinanceStateDescriptionLabel.gameObject.AddComponent<TweenPosition>();
		tweenDescriptionPosition.from = new Vector3(FinanceStateDescriptionLabel.transform.localPosition.x + 30f, FinanceStateDescriptionLabel.transform.localPosition.y, FinanceStateDescriptionLabel.transform.localPosition.z);
		tweenDescriptionPosition.to = FinanceStateDescriptionLabel.transform.localPosition;
		tweenDescriptionPosition.duration = 0.5f;
		tweenDescriptionPosition.method = UITweener.Method.EaseIn;
		// Both description tweens name OnAnimationEnd on this object, so a receiver there is
		// reached from each of them.
		tweenDescriptionPosition.eventReceiver = base.gameObject;
		tweenDescriptionPosition.callWhenFinished = "OnAnimationEnd";
		tweenDescriptionPosition.Reset();
		AddEffect(3.75f, tweenDescriptionPosition);
		TweenAlpha tweenDescriptionAlpha = FinanceStateDescriptionLabel.gameObject.AddComponent<TweenAlpha>();
		tweenDescriptionAlpha.from = 0f;
		tweenDescriptionAlpha.to = 1f;
		tweenDescriptionAlpha.duration = 0.5f;
		tweenDescriptionAlpha.method = UITweener.Method.EaseIn;
		tweenDescriptionAlpha.eventReceiver = base.gameObject;
		tweenDescriptionAlpha.callWhenFinished = "OnAnimationEnd";
		tweenDescriptionAlpha.Reset();
		AddEffect(3.75f, tweenDescriptionAlpha);
	}

	/// <summary>
	/// Defers entirely to UIEffect's version of this method.
	/// </summary>
	public void OnEndEffect()
	{
		base.OnEndEffect();
	}
}
