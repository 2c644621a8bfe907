/*
 * Closes the loading screen. The loading bar fades out over 0.5 s while the tip panel slides left
 * to x -640 and fades out. The top background then slides up 384 units and the bottom down 640,
 * each over 0.25 s. Bar and tip are optional; both background parts are required.
 */
using UnityEngine;

public class UIEffectLoadingClose : UIEffect
{
	public GameObject gobBGTopSprite;
	public UISprite BGBottomSprite;
	public UIPanel LoadingBarPanel;
	public UIPanel TipPanel;
	
    protected override void SetEffect()
    {
		appLog.Log("UIEffectLoadingClose - SetEffect()");

		if(LoadingBarPanel != null)
		{
			TweenAlpha ta = LoadingBarPanel.gameObject.AddComponent<TweenAlpha>();
			ta.duration = 0.5f;

			ta.from = 1;
			ta.to = 0;
			AddEffect(0.0f, ta);
		}

        TweenPosition twTop = gobBGTopSprite.gameObject.AddComponent<TweenPosition>();
        twTop.duration = 0.25f;

        twTop.from = new Vector3(0, 0, 0);
        twTop.to = new Vector3(0, 384, 0);
        // The 0.5 passed here matches the 0.5 s fade of the bar registered at 0.0.
        AddEffect(0.5f, twTop);

        TweenPosition twBottom = BGBottomSprite.gameObject.AddComponent<TweenPosition>();
        twBottom.duration = 0.25f;

        twBottom.from = new Vector3(0, 0, 10);
        twBottom.to = new Vector3(0, -640, 10);
        AddEffect(0.5f, twBottom);
		
		if(TipPanel != null)
		{
			TweenPosition td = TipPanel.gameObject.AddComponent<TweenPosition>();
			td.duration = 0.25f;

			td.from = new Vector3(18, -485, 0);
			td.to = new Vector3(-640.0f, -485, 0);
			AddEffect(0.0f, td);				
		
			TweenAlpha tad = TipPanel.gameObject.AddComponent<TweenAlpha>();
			tad.duration = 0.5f;

			tad.from = 1;
			tad.to = 0;
			AddEffect(0.0f, tad);
		}
    }	
}
