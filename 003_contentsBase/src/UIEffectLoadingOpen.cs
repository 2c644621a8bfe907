/*
 * Reverses the close effect by sliding the top background down from y 384 and the bottom up from y
 * -640 to the origin. Both take m_fDurationBigDoor seconds. If present, the loading bar is held at
 * alpha 0, then faded in over 0.5 s.
 */
using UnityEngine;

public class UIEffectLoadingOpen : UIEffect
{
	public GameObject gobBGTopSprite;
	public UISprite BGBottomSprite;
	public UIPanel LoadingBarPanel;
	public UIPanel TipPanel;
	public float m_fDurationBigDoor = 1.0f;
	
    protected override void SetEffect()
    {
		appLog.Log(string.Format("UIEffectLoadingOpen - SetEffect(), duration: {0}", m_fDurationBigDoor));
		
        TweenPosition twTop = gobBGTopSprite.gameObject.AddComponent<TweenPosition>();
        twTop.duration = m_fDurationBigDoor;

        twTop.from = new Vector3(0, 384, 0);
        twTop.to = new Vector3(0,0,0);
        AddEffect(0.0f, twTop);

        TweenPosition twBottom = BGBottomSprite.gameObject.AddComponent<TweenPosition>();
        twBottom.duration = m_fDurationBigDoor;

        twBottom.from = new Vector3(0, -640, 10);
        twBottom.to = new Vector3(0,0,10);
        AddEffect(0.0f, twBottom);
		
		if(LoadingBarPanel != null)
		{
			TweenAlpha ta = LoadingBarPanel.gameObject.AddComponent<TweenAlpha>();
			// A zero-length 0-to-0 tween keeps the bar hidden until the later fade-in.
			ta.duration = 0.0f;
			
			ta.from = 0;
			ta.to = 0;
			AddEffect(0.0f, ta);
			
			ta = LoadingBarPanel.gameObject.AddComponent<TweenAlpha>();
			ta.duration = 0.5f;
			
			ta.from = 0;
			ta.to = 1;
			// Registered with 0.75 rather than 0.0, unlike the door tweens.
			AddEffect(0.75f, ta);
		}
    }
}
