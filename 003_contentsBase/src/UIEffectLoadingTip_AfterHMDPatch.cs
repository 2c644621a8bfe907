/*
 * Brings the tip panel back, sliding it from x -640 to x 18 at y -485 over 0.25 s while fading it
 * in over 0.5 s. It does nothing without a panel.
 */
using UnityEngine;

public class UIEffectLoadingTip_AfterHMDPatch : UIEffect
{
	public UIPanel TipPanel;
	
    protected override void SetEffect()
    {		
		if(TipPanel != null)
		{			
			TweenPosition t = TipPanel.gameObject.AddComponent<TweenPosition>();
			t.duration = 0.25f;

			t.from = new Vector3(-640.0f, -485, 0);
			t.to = new Vector3(18, -485, 0);
			AddEffect(0.0f, t);
			
			TweenAlpha td = TipPanel.gameObject.AddComponent<TweenAlpha>();
			td = TipPanel.gameObject.AddComponent<TweenAlpha>();
			td.duration = 0.5f;

			td.from = 0;
			td.to = 1;
			AddEffect(0.0f, td);
		}
    }	
}
