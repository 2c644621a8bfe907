/*
 * Same single-button confirmation flow as the one-description confirm popup, but with two
 * description labels that are each shifted and filled during Initialize. SetData stores the title,
 * texts, sound and callbacks, then lays out the popup; the empty SetPopup override leaves layout
 * to that call. The OK and close handlers close first and then send their callbacks; this
 * ClosePopupUI override only logs and closes.
 */
using UnityEngine;
using appMgr;

public class UIPopup_Confirm_2Text : UIPopupBasic
{
	public UILabel Description1Label;
	public UILabel Description2Label;

	public string m_strDescription1;
	public string m_strDescription2;

	public UILabel OkayButtonTextLabel;

	public override void SetPopup()
	{
		
	}

	void OnOkayClick()
	{
		appLog.Log("OnOkayClick");
		
		base.ClosePopupUI();
		
		// The OK callback is sent only when the target is set and the method name is not empty.
		if(null != OkayButtonEventObject && OkayButtonEventMethod != null && OkayButtonEventMethod.Length > 0)
		{
			OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	public override void ClosePopupUI()
	{
		appLog.Log("ClosePopupUI");
		
		base.ClosePopupUI();
	}
	
	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick");
		
		base.ClosePopupUI();
		
		if(null != CloseButtonEventObject && CloseButtonEventMethod != null && CloseButtonEventMethod.Length > 0)
		{
			CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SetData(string strTitle, string strDescription1, string strDescription2, appMgr.E_EffectSoundType eSoundType, string strButton, GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "")
	{
		TitleText = strTitle;
		m_strDescription1 = strDescription1;
		m_strDescription2 = strDescription2;
		m_eEffectSoundType = eSoundType;

		OkayButtonEventObject = objOKAfter;
		OkayButtonEventMethod = strOKAfter;

		// An empty caption uses the default localization key; a null caption would throw.
		if(strButton.Length <= 0)
		{
			OkayButtonTextLabel.text = "$KeyString:UI_Test_pop_4"; // "확인";
		}
		else
		{
			OkayButtonTextLabel.text = strButton;
		}

		// 선택하는 팝업에서 사용
		if(objCloseAfter != null)
		{
			CloseButtonEventObject = objCloseAfter;
			CloseButtonEventMethod = strCloseAfter;
		}
		
		Initialize();
	}
	
	void Initialize()
	{
		// setpopup
		base.SetPopup();
		
		// The OK button's y is bg.y - height + 69; with bg.y = 100 and height 250 that gives -81.
		OkayButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 112, -(-BGSprite.transform.localPosition.y + BGSprite.transform.localScale.y - 69), BottomSprite.transform.localPosition.z);
		
		OkayButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		OkayButtonObject.GetComponent<SendMessage>().strMethodName = "OnOkayClick";
		
		// 선택하는 팝업에서 사용
		if(CloseButtonObject != null)
		{
			CloseButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
			CloseButtonObject.GetComponent<SendMessage>().strMethodName = "OnCloseClick";
		}
		
		// Both labels get the same horizontal shift as the background's right edge minus 480, so
		// they stay lined up with each other.
		Description1Label.transform.localPosition = new Vector3(Description1Label.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), Description1Label.transform.localPosition.y, Description1Label.transform.localPosition.z);
		Description1Label.text = m_strDescription1;
		
		Description2Label.transform.localPosition = new Vector3(Description2Label.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), Description2Label.transform.localPosition.y, Description2Label.transform.localPosition.z);
		Description2Label.text = m_strDescription2;
	}
}
