/*
 * Result popup with a single OK button placed at a fixed offset from the popup's top-left corner.
 * Pressing OK destroys the popup. If the main lobby is up and RankHistoryMgr has alarm entries
 * queued, it also shows one of them and removes it from the queue.
 */
using UnityEngine;

public class UIRewardPopupResult : UIPopupBasic
{
	public enum REWARDTYPE
	{
		NORMAL,
		EVENT
	};
	public REWARDTYPE eType = REWARDTYPE.EVENT;

	public GameObject m_goBtnOk;
	public GameObject m_goBtnNo;

	public UILabel m_lblOkBtn;
	public UILabel m_lblDescription;

	private void RecvOkBtn()
	{
		appLog.Log("UIRewardPopupResult::RecvOkBtn()");
		switch (eType)
		{
			case REWARDTYPE.NORMAL:
				break;
			case REWARDTYPE.EVENT:
				break;
		}

		// Unity defers the actual destruction to the end of the frame, so the code below still
		// runs.
		Object.DestroyObject(gameObject);

		if(null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby) &&
            null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby).GetComponent<RenewalMainRobby>() &&
            null != utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo)
		{
			appLog.Log("RankHistoryMgr.Instance.m_dicLoginAlramInfo : " + utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Count);
            if (0 < utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Count)
            { 
				foreach(System.Collections.Generic.KeyValuePair<int, LoginAaramPopupInfo> data in utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo)
				{
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby).GetComponent<RenewalMainRobby>().EventAlramPopupDraw(data.Value.eType, data.Value.eReason);
					// Removing one entry and then breaking shows at most one queued alarm per OK
					// press, and leaves the loop before the changed dictionary would be enumerated
					// again.
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Remove(data.Key);
					break;
				}
			}
		}
	}

	public override void SetPopup()
	{
		base.SetPopup();
		BGSprite.transform.localScale = new Vector3(m_PopupSize.x, m_PopupSize.y, BGSprite.transform.localScale.z);

		Vector2 vResolution = new Vector2(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_Resoulution.fWidth, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_Resoulution.fHeight);
		Vector2 vLeftTopPosition;

		if (m_IsUseCustomPosition)
		{
			vLeftTopPosition = m_PopupPosition;
		}
		else
		{
			// Centers the popup in the stored resolution: 960x640 with a 600x400 popup gives a
			// top-left of (180, -120) and puts the OK button at (360, -460).
			vLeftTopPosition = new Vector2((vResolution.x - m_PopupSize.x) / 2f, -(vResolution.y - m_PopupSize.y) / 2f);
		}

		m_goBtnOk.transform.localPosition = new Vector3(vLeftTopPosition.x + 180f, vLeftTopPosition.y - 340f, -100f);

		m_goBtnNo.SetActive(false);
	}

	public void SetTitleAndDescription(string sTitle, string sDescription)
	{
		TitleLabel.text = sTitle;
		m_lblDescription.text = sDescription;
	}
}
