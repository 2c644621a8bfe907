/*
 * Base behavior for talk items. SetAnimation fades the object in after delayTime, then scales
 * gobAnimation to 1.05 and back. On completion, EndAnimation adds drag support and messages
 * gobEventTarget with strMethodName2; clicks message it with strMethodName.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;

public class RealTimeMultiTalkBase : MonoBehaviour 
{
	public UILabel	comName;
	public TextureFromBundle	comImg;
	public UITexture	comImg_sns;
	public UISprite	comEmoticon;
	
	public GameObject gobAnimation;
	public GameObject gobFrame;
	
	public GameObject gobEventTarget;
	
	public TalkItemType e_TalkItemType;
	
	/// <summary>
	/// Default names match RealTimeMultiTalk's handlers. With DontRequireReceiver, a wrong name
	/// fails silently.
	/// </summary>
	public string strMethodName = "TalkItemClicked";
    public string strMethodName2 = "TalkItemEndAnimation";

	public float delayTime = 1;
	public float aplhaDurationTime = 0.5f;
	public float scaleDurationTime = 0.25f;
	
	public enum TalkItemType
	{
		None,
		Left,
		Right
	}
	
	protected void SetAnimation()
	{
		TweenAlphaEx pTweenAlpha = gameObject.AddComponent<TweenAlphaEx>();
		pTweenAlpha.delay = delayTime;
		pTweenAlpha.duration = aplhaDurationTime;
		pTweenAlpha.from = 0;
		pTweenAlpha.to = 1;
		
		// Timeline with the defaults of 1, 0.5 and 0.25: fade from 1.0 to 1.5 s, grow to 1.05
		// until 1.75 s, shrink back until 2.0 s, then EndAnimation.
		iTween.ScaleTo(gobAnimation, iTween.Hash("delay", delayTime + aplhaDurationTime, "isLocal", true, "time", scaleDurationTime, "x", 1.05f, "y", 1.05f , "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(gobAnimation, iTween.Hash("delay", delayTime + aplhaDurationTime + scaleDurationTime, "isLocal", true, "time", scaleDurationTime, "x", 1.0f, "y", 1.0f , "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject, "oncomplete", "EndAnimation"));
	}
	
	protected virtual void EndAnimation()
	{
		// Added only once the animation ends, so the item can drag its scroll panel only after it
		// has settled.
		gameObject.AddComponent<UIDragPanelContents>();
		gobEventTarget.SendMessage(strMethodName2, SendMessageOptions.DontRequireReceiver);
	}
	
	protected virtual void OnClick()
	{
		gobEventTarget.SendMessage(strMethodName, SendMessageOptions.DontRequireReceiver);
	}
	
	protected void SetBaseData(string strSpriteName, string strEmoticon, string strPlayerName)
	{
		appLog.Log("strSpriteName :: " + strSpriteName);
		appLog.Log("strEmoticon :: " + strEmoticon);
		appLog.Log("strPlayerName :: " + strPlayerName);

		// Falls back to a fixed placeholder texture when the requested one cannot be set.
		if( !comImg.SetTextureRuntime( strSpriteName ) )
		{
			comImg.SetTextureRuntime( "player_small_imagine_ing" );
		}

		comName.text = theManagerBaseData.Instance.Method.ToLocal( strPlayerName );
		SetEmoticon(strEmoticon);
	}
	
	protected void SetEmoticon(string strName)
	{
		appLog.Log("하단에요1");
		// Treats "emotion_none", empty and the literal text "null" alike as no emoticon.
		if ("emotion_none" == strName || string.Empty == strName || "null" == strName)
		{
			appLog.Log("하단에요2");
			return;
		}
		appLog.Log("하단에요3");
	}
	
	void Update()
	{
	}
}
