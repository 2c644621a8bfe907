using UnityEngine;
using contentsBase;
using dataCommon;
using appMgr;
using utilCommon;

/// <summary>
/// Fades this object in over 0.5 s and then ends the effect.
/// </summary>
public class SeasonInfoUIContractRetireAnimation : UIEffect
{
	protected override void SetEffect()
	{
		// This zero-length tween pins alpha at 0 at start, so the object never flashes visible
		// before the fade.
		TweenAlphaEx tweenAlpha2 = gameObject.AddComponent<TweenAlphaEx>();
		tweenAlpha2.from = 0f;
		tweenAlpha2.to = 0f;
		tweenAlpha2.duration = 0f;
		tweenAlpha2.Reset();
		
		AddEffect(0.0f, tweenAlpha2 );
		
		tweenAlpha2 = gameObject.AddComponent<TweenAlphaEx>();
		tweenAlpha2.from = 0f;
		tweenAlpha2.to = 1f;
		tweenAlpha2.duration = 0.5f;
		tweenAlpha2.Reset();
		tweenAlpha2.eventReceiver = gameObject;
		// OnEndEffect is called by name when the fade finishes.
		tweenAlpha2.callWhenFinished = "OnEndEffect";
		AddEffect( 0.0f, tweenAlpha2 );
	}
}
