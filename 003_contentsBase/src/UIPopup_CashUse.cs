/*
 * Asks the player to confirm spending cash and shows the current fund and cash totals from the
 * team data. The OK button is placed at the background's bottom-right corner and, once wired,
 * calls OnYesClick, which sends the caller's callback and then closes.
 */
using UnityEngine;
using appMgr;
using utilCommon;

public class UIPopup_CashUse : UIPopupBasic
{
	public UISprite m_sprUseCash;
	public UILabel m_lblUseCash;
	public UILabel m_lblDescTitle;
	public UILabel m_lblDescription;
	public UILabel m_lblYesButtonCaption;

	public UILabel DollarLabel;
	public UILabel GoldLabel;

	public override void SetPopup()
	{
		base.SetPopup();

		OkayButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 112, BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y + 68, OkayButtonObject.transform.localPosition.z);

		// TeamBasic을 조회했을때
		if(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData == null)
		{
			// With no team data, the money labels and the OK button wiring are both skipped.
			return;
		}

		// Money
		DollarLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund, true);
		GoldLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash, true);
		
		OkayButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		OkayButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";
	}

	public void OnYesClick()
	{
		// Here the callback is sent before the popup closes, the reverse of the other popups'
		// handlers.
		if(OkayButtonEventMethod != null)
		{
			OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}

		ClosePopupUI();
	}
}
