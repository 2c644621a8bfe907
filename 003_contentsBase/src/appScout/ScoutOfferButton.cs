/*
 * Handles the three scout offer buttons, chosen by m_eOfferButtonType in OnClick: one opens the
 * offer popup with a suggested price, one closes it, and one sends the entered amount as an
 * auction registration to the lobby server. All three share the popup data held in offerInfo.
 */
using UnityEngine;
using contentsBase;

namespace appScout
{
	//! 스카웃 제시 버튼 관리 클래스.
	public class ScoutOfferButton : MonoBehaviour {
		
		//! 스카웃 제시 팝업 UI 정보.
		public PlayerInfoUIOfferInfo offerInfo;
		//! 스카웃 선수 제시 버튼 타입.
		public E_ScoutOfferButtonType m_eOfferButtonType;		
		
		//! 스카웃 선수 제시 팝업 열기.
		void OpenOfferPopup() {
		
			long cost = 0;
			// An auction serial of 0 takes the player's cost price; otherwise the suggestion is
			// built from the first betting team's bet.
			if(offerInfo.m_pstScoutPlayerAbil.m_infoGoods.m_serialAuction == 0L){
				cost = offerInfo.m_pstScoutPlayerAbil.m_n64CostPrice;			
			}else {
				contentsBase.T_stScout_AuctionBettingTeam betTeam = (contentsBase.T_stScout_AuctionBettingTeam)offerInfo.m_pstScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[0];
				// The suggested bid is the current bet plus 5% (truncated) plus 1; for example
				// 1000 + 50 + 1 = 1051.
				cost = betTeam.m_n64BettingMoney + (long)(betTeam.m_n64BettingMoney*0.05f)+1;
			}				
			
			offerInfo.offerInput.text = cost.ToString();			
			offerInfo.offerPopupObject.SetActive(true);
		}
		
		
		//! 스카웃 선수 제시 패킷 보내기.
		void SendPacketOfferPlayer() {

			long n64CostPrice;
			// Text that does not parse leaves the amount at 0, which the check below rejects, as
			// it does negative amounts.
			long.TryParse(offerInfo.offerInput.text, out n64CostPrice);
			//제시 금액 체크.
			if(n64CostPrice<=0) {
				appLog.LogError("제시금액 : "+n64CostPrice);
				return;
			}

			appCommon.appDataLogin loginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

			// Without login data there is no user or team serial, so nothing is sent.
			if(loginData == null)
				return;

			appLog.LogError("제시금액 : "+n64CostPrice);
			CPT_SCOUT_UB_RQ_AUCTION_REGIST pkSendData = new CPT_SCOUT_UB_RQ_AUCTION_REGIST();
			pkSendData.m_keyRoute = loginData.m_serialUser;
			pkSendData.m_serialTeam = loginData.m_serialTeam;
			pkSendData.m_serialScoutPlayer = offerInfo.m_pstScoutPlayerAbil.m_serialScoutPlayer;
			pkSendData.m_n64BettingMoney = n64CostPrice;
			
			// Shows the network loading indicator before the request goes to the lobby server.
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pkSendData, netCommon.SERVER_TYPE.SERVER_Lobby);	
			
			

		}

		// 버튼 눌렀을 때 이벤트 처리.
		void OnClick() {
						
			
			// Button types not listed here do nothing.
			switch(m_eOfferButtonType){
				
			case E_ScoutOfferButtonType.offerPopupOpen:
				OpenOfferPopup();
				break;
			case E_ScoutOfferButtonType.OfferPopupClose:
				offerInfo.offerPopupObject.SetActive(false);
				break;
			case E_ScoutOfferButtonType.OfferPlayer:
				SendPacketOfferPlayer();
				break;
				
			}
		}
	}
}
