/*
 * Builds the finance panel's entry effect from NGUI tweens, each handed to the UIEffect base
 * through AddEffect together with a step value from 0 to 3.75. The whole panel fades in first.
 * Three money rows then slide in from the left in turn. Near the end a stamp shrinks onto the
 * panel, and the finance state and its description slide in from the right while fading in. The
 * last pair of tweens names OnAnimationEnd as their finish callback.
 */
using UnityEngine;

public class SeasonInfoUIFinanceAnimation : UIEffect
{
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
		// Fades in the great-grandparent of TotalMoneyLabel, which holds the whole finance block.
		TweenAlphaEx tweenAlphaEx = TotalMoneyLabel.transform.parent.parent.parent.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.method = UITweener.Method.EaseIn;
		tweenAlphaEx.Reset();
		AddEffect(0f, tweenAlphaEx);
		// The rows start 165 units left of their rest position at zero and get step values 0.2,
		// 0.3 and 0.4, so they arrive one after another.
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
		// The stamp shrinks to a third of its size, 366×222 down to 122×74 and the label 48 down
		// to 16, over 0.25 s so it looks pressed onto the panel.
		TweenScale tweenScale = StampSprite.gameObject.AddComponent<TweenScale>();
		tweenScale.from = new Vector3(366f, 222f, 1f);
		tweenScale.to = new Vector3(122f, 74f, 1f);
		tweenScale.method = UITweener.Method.EaseOut;
		tweenScale.duration = 0.25f;
		AddEffect(3f, tweenScale);
		TweenScale tweenScale2 = StampLabel.gameObject.AddComponent<TweenScale>();
		tweenScale2.from = new Vector3(48f, 48f, 1f);
		tweenScale2.to = new Vector3(16f, 16f, 1f);
		tweenScale2.method = UITweener.Method.EaseOut;
		tweenScale2.duration = 0.25f;
		AddEffect(3f, tweenScale2);
		// The stamp's parent brightens from half to full alpha along with the shrink.
		TweenAlpha tweenAlpha = StampLabel.transform.parent.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.from = 0.5f;
		tweenAlpha.to = 1f;
		tweenAlpha.duration = 0.25f;
		tweenAlpha.method = UITweener.Method.EaseIn;
		tweenAlpha.Reset();
		AddEffect(3f, tweenAlpha);
		TweenPosition tweenPosition2 = FinanceStateLabel.gameObject.AddComponent<TweenPosition>();
		// The end position is read from the label's current localPosition when SetEffect runs, so
		// the labels must already be at rest then; each starts 30 units to the right of it.
		tweenPosition2.from = new Vector3(FinanceStateLabel.transform.localPosition.x + 30f, FinanceStateLabel.transform.localPosition.y, FinanceStateLabel.transform.localPosition.z);
		tweenPosition2.to = FinanceStateLabel.transform.localPosition;
		tweenPosition2.duration = 0.5f;
		tweenPosition2.method = UITweener.Method.EaseIn;
		tweenPosition2.Reset();
		AddEffect(3.5f, tweenPosition2);
		TweenAlpha tweenAlpha2 = FinanceStateLabel.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha2.from = 0f;
		tweenAlpha2.to = 1f;
		tweenAlpha2.duration = 0.5f;
		tweenAlpha2.method = UITweener.Method.EaseIn;
		tweenAlpha2.Reset();
		AddEffect(3.5f, tweenAlpha2);
		TweenPosition tweenPosition3 = FinanceStateDescriptionLabel.gameObject.AddComponent<TweenPosition>();
		tweenPosition3.from = new Vector3(FinanceStateDescriptionLabel.transform.localPosition.x + 30f, FinanceStateDescriptionLabel.transform.localPosition.y, FinanceStateDescriptionLabel.transform.localPosition.z);
		tweenPosition3.to = FinanceStateDescriptionLabel.transform.localPosition;
		tweenPosition3.duration = 0.5f;
		tweenPosition3.method = UITweener.Method.EaseIn;
		// The description's position and alpha tweens both name OnAnimationEnd on this object, so
		// it receives that callback from each of them.
		tweenPosition3.eventReceiver = base.gameObject;
		tweenPosition3.callWhenFinished = "OnAnimationEnd";
		tweenPosition3.Reset();
		AddEffect(3.75f, tweenPosition3);
		TweenAlpha tweenAlpha3 = FinanceStateDescriptionLabel.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha3.from = 0f;
		tweenAlpha3.to = 1f;
		tweenAlpha3.duration = 0.5f;
		tweenAlpha3.method = UITweener.Method.EaseIn;
		tweenAlpha3.eventReceiver = base.gameObject;
		tweenAlpha3.callWhenFinished = "OnAnimationEnd";
		tweenAlpha3.Reset();
		AddEffect(3.75f, tweenAlpha3);
	}

	public void OnEndEffect()
	{
		base.OnEndEffect();
	}
}
