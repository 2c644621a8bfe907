/*
 * Shows a small trade menu for the player on the detail info screen and decides which of three
 * option items appear and where. SetData reads the player from the PlayerDetailInfo UI and toggles
 * each item by player status, player kind and the current screen. It then activates the menu.
 * TradeItemClicked gets the clicked item's type as a boxed int. It then opens the transfer popup
 * or sends a cancel-registration packet, triggers the kind-change button, or opens a player-select
 * popup with a computed point cost. OnClick hides the menu.
 */
using UnityEngine;
using contentsBase;
using netCommon;
using appMgr;
using appCommon;
using utilCommon;

public class DetailInfoTrade : MonoBehaviour
{
	public DetailInfoTradeItem	comItem01;
	public	DetailInfoTradeItem	comItem03;
	public DetailInfoTradeItem	comItem04;


	/// <summary>
	/// 셋업
	/// </summary>
	public void SetData()
	{
		// Everything below reads the player from this lookup, so the PlayerDetailInfo UI is
		// expected to exist with a DetailInfo component.
		DetailInfo info = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.PlayerDetailInfo).GetComponent<DetailInfo> ();

		
		// Default three-slot layout with a spacing of 163 units; the Training and Tactics checks
		// at the end can replace it with a two-slot layout.
		comItem01.gameObject.transform.localPosition = new Vector3 (256f, -228, 0f);
		comItem03.gameObject.transform.localPosition = new Vector3(419f, -228, 0f);
		comItem04.gameObject.transform.localPosition = new Vector3(582f, -228, 0f);

		// Item01 is switched off for normal players or when no state reason is stored, and
		// switched on only for switched players whose reason is market registration; any other
		// case leaves its earlier on/off state unchanged.
		if (info.m_pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Normal || info.m_pPlayerInfo.m_vecPlayerStateReson.Length() == 0)
		{
			comItem01.ItemOnOff (false);
		}
		else if(
			info.m_pPlayerInfo.m_eStatusPlayer==eStatusPlayer.eStatusPlayer_Switch &&
			UIDefineInfo.GetPlayerSwitchReason(info.m_pPlayerInfo)==ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist
		)
		{
			comItem01.ItemOnOff(true);
		}
		
		this.gameObject.SetActive(true);

		// 감독은 거래불가
		if (info.m_pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_1)
		{
			comItem03.ItemOnOff (false);
		}
		else
		{
			comItem03.ItemOnOff(true);
		}

		comItem04.ItemOnOff (false);

		// 시범경기(아시안컵)일때는 선수 거래시장 등록 못하도록
		if(utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup){
			comItem01.gameObject.SetActive(false);
			comItem04.gameObject.SetActive(false);
		}


		// Both screens keep two items, so Item01 and Item03 move to x = 314 and 525 (211 units
		// apart) and Item04 is deactivated.
		if (utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType == appMgr.eUIType.Training)
		{
			comItem01.gameObject.transform.localPosition = new Vector3 (314f, -228, 0f);
			comItem03.gameObject.transform.localPosition = new Vector3 (525f, -228, 0f);
			comItem04.gameObject.SetActive(false);
		}
		if (utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType == appMgr.eUIType.Tactics)
		{
			comItem01.gameObject.transform.localPosition = new Vector3 (314f, -228, 0f);
			comItem03.gameObject.transform.localPosition = new Vector3 (525f, -228, 0f);
			comItem04.gameObject.SetActive(false);
		}

	}

	void TradeItemClicked(object val)
	{
		// val must be a boxed int; a boxed value of any other type makes this unboxing cast throw.
		DetailInfoTradeItem.eDetailInfoTradeItemType eItemType = (DetailInfoTradeItem.eDetailInfoTradeItemType)((int)val);

		switch (eItemType)
		{
		case DetailInfoTradeItem.eDetailInfoTradeItemType.Item01:
		{
			GameObject dptDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI (appMgr.eUIType.PlayerDetailInfo);
			DetailInfo infoDetailInfo = dptDetailInfo.GetComponent<DetailInfo> ();
			// A normal player opens the transfer popup and hides the menu; any other status sends
			// a registration-cancel request to the lobby server and leaves the menu visible.
			if(infoDetailInfo.m_pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Normal)
			{
				infoDetailInfo.comDetailInfoMain.comDetailInfoBase.comTransferPopup.SetData();
				this.gameObject.SetActive(false);
			}
			else
			{
				// 데이터
				appDataLogin dptAppDataLogin = (appDataLogin)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject (
					(int)eTableData.eTable_Login,
					0
					);
				if (dptAppDataLogin == null)
				{
					appLog.LogError ("appDataLogin이 비어있습니다.");
					return;
				}

				// The loading page is added only after the login data check passes, so the early
				// return above leaves none behind.
				UIDefineInfo.AddLoadingPage(5.0f);

				// 패킷
				contentsBase.CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL	packetRegistCancel = new contentsBase.CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL();
				// The request is routed by the user's serial and names the player by its serial.
				packetRegistCancel.m_keyRoute = dptAppDataLogin.m_serialUser;
				packetRegistCancel.m_serialPlayer = infoDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
				
				utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server (packetRegistCancel, SERVER_TYPE.SERVER_Lobby);
			}
		}
			break;
		case DetailInfoTradeItem.eDetailInfoTradeItemType.Item03:
		{
			GameObject dptDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI (appMgr.eUIType.PlayerDetailInfo);
			DetailInfo infoDetailInfo = dptDetailInfo.GetComponent<DetailInfo> ();
			// The kind change is handed to the CreatePlayerInfoUI on the detail screen's
			// gobDestroyTarget.
			infoDetailInfo.gobDestroyTarget.GetComponent<CreatePlayerInfoUI>().ChangeKindBtnClicked();
			this.gameObject.SetActive(false);
		}
			break;
		case DetailInfoTradeItem.eDetailInfoTradeItemType.Item04:
		{
			GameObject dptDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI (appMgr.eUIType.PlayerDetailInfo);
			DetailInfo infoDetailInfo = dptDetailInfo.GetComponent<DetailInfo> ();
			T_stPlayerInfo	dptPlayerInfo = infoDetailInfo.m_pPlayerInfo;

			string 		strShowingPlayerName;
			strShowingPlayerName = dptPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;

			// The config value is a whole-number percent: with PlayerBuyPercent 30 and price 1000,
			// the cost is 1000 * 0.30 = 300 points, and the int cast truncates any fraction.
			int fBuyPercent = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("PlayerBuyPercent");
			double fPercentage = fBuyPercent * 0.01;

			int dwPlayerPrice = dptPlayerInfo.m_nPrice;
			int dwUsingGamePoint = (int)((float)dwPlayerPrice * fPercentage); // 사용할 캐쉬 포인트

			// The detail UI is passed as the popup's target along with the name RemovePlayer and
			// the computed point cost.
			utilSingleTon<appUIMgr>.Instance.AttachPopupPlayerSelectUI (null,
			                                          string.Empty,
			                                          dptPlayerInfo,
			                                          "$KeyString:UI_Player_pop_1",
			                                          true, 
			                                          false, 
			                                          dwUsingGamePoint, 
			                                          utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.PlayerDetailInfo)
			                                          , "RemovePlayer");
			this.gameObject.SetActive (false);
			break;
		}
		}
	}



	
	void OnClick()
	{
		// Clicking the menu itself only hides it.
		this.gameObject.SetActive (false);
	}
}
