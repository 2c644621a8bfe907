/*
 * Fades this object in. An instant 0-to-0 alpha tween and a 0.5-second 0-to-1 tween are both
 * scheduled at time 0 through AddEffect, and the second calls OnEndEffect by name when it
 * finishes.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appMgr;
using utilCommon;

public class SeasonInfoUIContractRetireAnimation : UIEffect
{
	protected override void SetEffect()
	{
		TweenAlphaEx tweenAlpha = gameObject.AddComponent<TweenAlphaEx>();
		tweenAlpha.from = 0f;
		tweenAlpha.to = 0f;
		tweenAlpha.duration = 0f;
		tweenAlpha.Reset();
		
		AddEffect(0.0f, tweenAlpha );
		
		tweenAlpha = gameObject.AddComponent<TweenAlphaEx>();
		tweenAlpha.from = 0f;
		tweenAlpha.to = 1f;
		tweenAlpha.duration = 0.5f;
		tweenAlpha.Reset();
		tweenAlpha.eventReceiver = gameObject;
		tweenAlpha.callWhenFinished = "OnEndEffect";
		AddEffect( 0.0f, tweenAlpha );
	}
}
