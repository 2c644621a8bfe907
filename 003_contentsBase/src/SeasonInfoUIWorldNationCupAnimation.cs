/*
 * Intro fade for the World Nation Cup page; SetEffect registers two alpha tweens at time zero.
 */
using UnityEngine;

public class SeasonInfoUIWorldNationCupAnimation : UIEffect
{
    protected override void SetEffect()
    {
        // This zero-length tween holds alpha at 0; the next one fades from 0 to 1 over 0.5 seconds
        // and then calls OnEndEffect on this object.
        TweenAlphaEx pAlpha = gameObject.AddComponent<TweenAlphaEx>();
        pAlpha.from = 0f;
        pAlpha.to = 0f;
        pAlpha.duration = 0f;
        pAlpha.Reset();
        AddEffect(0f, pAlpha);

        pAlpha = gameObject.AddComponent<TweenAlphaEx>();
        pAlpha.from = 0f;
        pAlpha.to = 1f;
        pAlpha.duration = 0.5f;
        pAlpha.Reset();
        pAlpha.eventReceiver = gameObject;
        pAlpha.callWhenFinished = "OnEndEffect";
        AddEffect(0f, pAlpha);
    }
}
