/*
 * Shows one speech bubble in a multi-talk conversation. SetData fills the base talk data and the
 * message, then ResizeImg stretches the left background to the label's line count and sizes this
 * object's collider to match. A left-side item also records the speaker's name in the shared main
 * data, and IsAnswer switches the inherited method name to RecvAnswerA. EndAnimation picks the
 * help topic for the interview or real-time event screen before the base handling runs, and Start
 * advances the tutorial the same way the answer bubble does.
 */
using UnityEngine;
using appCommon;

public class RealTimeMultiTalkItem : RealTimeMultiTalkBase
{
	public UILabel comTalkLabel;
	public GameObject gobTalkLeftBG;

	/// <summary>
	/// Extra height added below the background for this object's collider.
	/// </summary>
	float cellHeight = 60f;

	void ResizeImg()
	{
		Vector3 vcTalkBGScale = new Vector3();
		vcTalkBGScale = gobTalkLeftBG.transform.localScale;
		// A label under 4 lines gets a fixed 5-line background, and a longer one gets lines + 2.
		// Example: 6 lines at label scale 20 gives 160, a collider height of 220 and a centre at y
		// -110.
		if(comTalkLabel.relativeSize.y < 4)
		{
			vcTalkBGScale.y = 5f * comTalkLabel.transform.localScale.y;
		}
		else
		{
			vcTalkBGScale.y = (comTalkLabel.relativeSize.y + 2f) * comTalkLabel.transform.localScale.y;
		}

		gobTalkLeftBG.transform.localScale = vcTalkBGScale;

		Vector3 vcColliderSize = new Vector3();
		vcColliderSize = gameObject.GetComponent<BoxCollider>().size;
		vcColliderSize.y = vcTalkBGScale.y + cellHeight;
		gameObject.GetComponent<BoxCollider>().size = vcColliderSize;

		Vector3 vcColliderCenter = new Vector3();
		vcColliderCenter = gameObject.GetComponent<BoxCollider>().center;
		vcColliderCenter.y = -vcColliderSize.y/2f;
		gameObject.GetComponent<BoxCollider>().center = vcColliderCenter;
	}

	public void SetData(string strMessage , string strSpriteName , string strEmoticon , string strPlayerName , bool IsAnswer = false)
	{
		SetBaseData(strSpriteName , strEmoticon , strPlayerName);
		appLog.Log(gameObject.name + " : RealTimeMultiTalkItem 초기화파일");
		comTalkLabel.text = strMessage;
		ResizeImg();
	
		if(TalkItemType.Left == e_TalkItemType)
		{
			appDataMain dataMain = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			// Left-side items store the talker's name in the shared main data, replacing any
			// earlier value.
			dataMain.m_sRealEventPlayerName = strPlayerName;
		}


		if(IsAnswer)
		{
			// Answer items change the inherited method name to RecvAnswerA.
			strMethodName = "RecvAnswerA";
		}
	}

	protected override void EndAnimation()
	{
		appLog.Log("EndAnimation m_eCurUIType  : " + utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType.ToString());
		if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType == appMgr.eUIType.Interview)
		{
			UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_InterviewTalk;	
		}
		
		if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType == appMgr.eUIType.RealTimeEvent)
		{
			UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_ClubNewsTalk;	
		}

		base.EndAnimation();
	}

	void Start()
	{
		SetAnimation();

		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			if(utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Interview ||
			   utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_1 ||
			   utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_2)
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
			}
		}
	}
}
