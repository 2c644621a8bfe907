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
		
        TweenPosition t = gobBGTopSprite.gameObject.AddComponent<TweenPosition>();
        t.duration = m_fDurationBigDoor;

        t.from = new Vector3(0, 384, 0);
        t.to = new Vector3(0,0,0);
        AddEffect(0.0f, t);

        TweenPosition t2 = BGBottomSprite.gameObject.AddComponent<TweenPosition>();
        t2.duration = m_fDurationBigDoor;

        t2.from = new Vector3(0, -640, 10);
        t2.to = new Vector3(0,0,10);
        AddEffect(0.0f, t2);
		
		if(LoadingBarPanel != null)
		{
			TweenAlpha ta = LoadingBarPanel.gameObject.AddComponent<TweenAlpha>();
			ta.duration = 0.0f;
			
			ta.from = 0;
			ta.to = 0;
			AddEffect(0.0f, ta);
			
			ta = LoadingBarPanel.gameObject.AddComponent<TweenAlpha>();
			ta.duration = 0.5f;
			
			ta.from = 0;
			ta.to = 1;
			AddEffect(0.75f, ta);
		}
    }
}
