/*
 * Fades in each item object and then the total money label by handing EaseIn alpha tweens (0 to 1)
 * to the UIEffect base with delays.
 */
using UnityEngine;

public class SeasonInfoUIMyTeamAnimation : UIEffect
{
	public UILabel		TotalMoneyLabel;
	
	public GameObject[] arrItemObject;

	protected override void SetEffect()
	{
		appLog.Log(string.Format("SeasonInfoUIMyTeamAnimation - SetEffect()"));
		
		float fTime		= 0.3f;
		
		for( int i = 0; i < arrItemObject.Length; ++i)
		{
			appLog.LogWarning(arrItemObject[i].name);
			TweenAlpha	tweenAlpha				= arrItemObject[i].AddComponent<TweenAlpha>();
			tweenAlpha.method					= UITweener.Method.EaseIn;
			tweenAlpha.from						= 0f;
			tweenAlpha.to						= 1f;
			tweenAlpha.Reset();
			tweenAlpha.enabled					= true;

			// Delay grows with the index: 0, 0.3, 0.6 seconds and so on.
			AddEffect(fTime * i, tweenAlpha);
		}

		TweenAlphaEx	tweenTotalAlpha				= TotalMoneyLabel.gameObject.AddComponent<TweenAlphaEx>();
		tweenTotalAlpha.from						= 0f;
		tweenTotalAlpha.to							= 1f;
		tweenTotalAlpha.method						= UITweener.Method.EaseIn;
		tweenTotalAlpha.Reset();

		// The total label's fade is queued at a fixed 2 s delay.
		AddEffect(2f, tweenTotalAlpha);
	}

}
