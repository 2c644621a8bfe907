/*
 * Shows a single-button confirmation with a title, description and button caption. Callers use
 * SetData, which stores the text and callbacks and then lays out the popup; the empty SetPopup
 * override means nothing is laid out without it. The OK and close handlers close the popup and
 * then forward optional callback messages. ClosePopupUI also moves a sponsor tutorial forward when
 * the player's sponsor is the tutorial one and the tutorial is at one of the listed steps.
 */
using UnityEngine;
using appMgr;
using utilCommon;

public class UIPopup_Confirm : UIPopupBasic
{
	public UILabel DescriptionLabel;

	public string m_strDescription;

	public UILabel OkayButtonTextLabel;

	public override void SetPopup()
	{

	}

	void OnOkayClick()
	{
		appLog.Log("OnOkayClick");

		base.ClosePopupUI();

		// Like OnCloseClick, this calls the base close directly, so the tutorial check in
		// ClosePopupUI is not run.
		if(null != OkayButtonEventObject && OkayButtonEventMethod != null && OkayButtonEventMethod.Length > 0)
		{
			OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	public override void ClosePopupUI()
	{
		appLog.Log("ClosePopupUI");

		base.ClosePopupUI();

		// 코치 스폰서 체크
		if(utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == true)
		{
			if((utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview 
				&& utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_OK)
				|| (utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview 
					&& utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_Stay_4)
				|| (utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Squad 
					&& utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Squad_Action_Stay_2)
				|| utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_FriendlyMatch)
			{
				utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
			}
		}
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

	public void SetData(string strTitle, string strDescription, appMgr.E_EffectSoundType eSoundType, string strButton, GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "")
	{
		TitleText = strTitle;
		m_strDescription = strDescription;
		m_eEffectSoundType = eSoundType;

		OkayButtonEventObject = objOKAfter;
		OkayButtonEventMethod = strOKAfter;
		// An empty caption falls back to a localization key; a null caption would throw at Length.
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

		// The OK button goes near the bottom-right: y = bg.y - height + 69, so with bg.y = 150 and
		// height 300, y = -81. Its z is taken from BottomSprite.
		OkayButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 112, -(-BGSprite.transform.localPosition.y + BGSprite.transform.localScale.y - 69), BottomSprite.transform.localPosition.z);

		OkayButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		OkayButtonObject.GetComponent<SendMessage>().strMethodName = "OnOkayClick";

		// 선택하는 팝업에서 사용
		if(CloseButtonObject != null)
		{
			CloseButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
			CloseButtonObject.GetComponent<SendMessage>().strMethodName = "OnCloseClick";
		}

		DescriptionLabel.transform.localPosition = new Vector3(DescriptionLabel.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), DescriptionLabel.transform.localPosition.y, DescriptionLabel.transform.localPosition.z);
		DescriptionLabel.text = m_strDescription;
	}
}
