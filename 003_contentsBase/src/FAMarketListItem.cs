/*
 * Renders one free-agent player card in the market list and turns taps on it into selections and
 * requests. SetData(T_stFA_PlayerInfo) keeps the FA record, hands a converted general player
 * record to SimpleInfo, then compares server time with the market end date to fill either the open
 * group (own offer, cash price) or the closed group (winning team, its offer, nation and emblem).
 * Tapping the card and pressing the offer button both first store this card and its record as the
 * selection on the owning FAMarketListUI. A tap then sends a player-info request to the lobby
 * server. The offer button instead opens an input popup whose result goes to the list's
 * SendPacketFormPopup.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class FAMarketListItem : MonoBehaviour {

	/// <summary>
	/// Owning list, assigned by FAMarketListUI.SetReusableItem right after SetData; the click
	/// handlers write the selection into it, so it must be set before any tap.
	/// </summary>
	public FAMarketListUI FAMarketListUIScrpit;
	public GameObject MyTeamOfferObject;
	public UILabel BidderCountLabel;
	public GameObject OpenGroup;
	public UILabel OpenOfferPriceLabel;
	public UILabel OpenCashPriceLabel;
	public GameObject CloseGroup;
	public UILabel TeamNameLabel;
	public TextureFromBundle NationSprite;
	public TextureFromBundle EmblemSprite;
	public UILabel CloseOfferPriceLabel;
	public UILabel CloseCashPriceLabel;

	public SimpleInfo PlayerInfoScript = null;

	// 낙찰자 정보.
	// 식별자는 Team 의 serial key. TeamBasic 에서 img. name. open. close 됨.
	public T_stFA_PlayerInfo m_pFA_PlayerInfo = null;

	/// <summary>
	/// Shows only a general player record; m_pFA_PlayerInfo and both groups are left as they were.
	/// </summary>
	public void SetData(T_stPlayerInfo playerInfo)
	{
		PlayerInfoScript.SetData(playerInfo, false);
	}

	public void SetData(T_stFA_PlayerInfo playerInfo)
	{
		m_pFA_PlayerInfo = playerInfo;
		PlayerInfoScript.SetData(ConvertFAPlayerinfoToGeneralPlayerInfo(playerInfo), false);
		// Turns the collider on so the card can receive the OnClick event that leads to
		// SimpleInfoClicked.
		PlayerInfoScript.GetComponent<BoxCollider>().enabled = true;

		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;

		appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

		// Seconds from current server time to the FA end date: for example, an end 90 seconds
		// ahead gives 90 and the open layout, while an end at or before now gives 0 or less and
		// the closed layout.
		double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pTradeData.m_stFAInfo.m_dateEnd);

		// 종료 처리.
		bool bClose = 0 < dbSecondElsp ? false : true;
		if (bClose == false)
		{
			SetOpen(m_pFA_PlayerInfo);
		}
		else
		{
			SetClose(m_pFA_PlayerInfo);
		}

		// The "my team offered" marker shows only for a positive own offer; zero hides it, which
		// also clears it on a recycled card.
		MyTeamOfferObject.SetActive((0 < m_pFA_PlayerInfo.m_n64MyBettingMoney));
		BidderCountLabel.text = m_pFA_PlayerInfo.m_nBidders.ToString();
	}

	/// <summary>
	/// Starts from the license table entry for m_nProtoLicensePlayer, then overrides price and
	/// skills with the FA record's values; FAMarketListUI.OnShowFAPlayerInfo repeats this and also
	/// copies experience.
	/// </summary>
	private T_stPlayerInfo ConvertFAPlayerinfoToGeneralPlayerInfo(T_stFA_PlayerInfo playerInfo)
	{
		T_stPlayerInfo generalPlayerInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure(playerInfo.m_nProtoLicensePlayer);
		generalPlayerInfo.m_nPrice = playerInfo.m_nPrice;
        generalPlayerInfo.m_vecPlayerSkill = playerInfo.m_vecPlayerSkill;

		return generalPlayerInfo;
	}

	private void SetOpen(T_stFA_PlayerInfo pFA_PlayerInfo)
	{
		CloseGroup.SetActive(false);

		// 성공적으로 Offer 했는 지 여부와 관계없이, 유효한 것이 하나라도 있는 지.
		// OfferPrice = User_FA 테이블 내 Offer Price Sum.
		OpenOfferPriceLabel.text = (0 < m_pFA_PlayerInfo.m_n64MyBettingMoney) ? UIDefineInfo.GetUIMoney(m_pFA_PlayerInfo.m_n64MyBettingMoney, true) : "-";

		// CloseCashPrice = Player_Price * 2.
		OpenCashPriceLabel.text = UIDefineInfo.GetUIMoney(m_pFA_PlayerInfo.m_nCash, true);

		OpenGroup.SetActive(true);
	}

	private void SetClose(T_stFA_PlayerInfo pFA_PlayerInfo)
	{
		OpenGroup.SetActive(false);

		// In the closed state the winning team's name is shown even when no team won, but the
		// flags below are gated on the winning offer.
		TeamNameLabel.text = pFA_PlayerInfo.m_strSuccessfulTeamName;

		// Successful Offer Price = User_FA 테이블 내 Offer Price Sum. (== pFA_PlayerInfo.m_successfulTeamBettingMoney?)
		CloseOfferPriceLabel.text = UIDefineInfo.GetUIMoney(pFA_PlayerInfo.m_successfulTeamBettingMoney, true);

		// CloseCashPrice = Player_Price * 2.
		CloseCashPriceLabel.text = UIDefineInfo.GetUIMoney(m_pFA_PlayerInfo.m_nCash, true);

		// Nation and emblem appear only when the winning offer is positive; otherwise they are
		// hidden and their textures are left untouched.
		bool bValid = 0 < pFA_PlayerInfo.m_successfulTeamBettingMoney;
		NationSprite.gameObject.SetActive(bValid);
		EmblemSprite.gameObject.SetActive(bValid);
		if (bValid)
		{
			NationSprite.SetTextureRuntime(UIDefineInfo.GetNation(pFA_PlayerInfo.m_indexNation));
			EmblemSprite.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pFA_PlayerInfo.m_indexEmblem));
		}

		CloseGroup.SetActive(true);
	}

	private void SimpleInfoClicked()
	{
		appLog.LogError("SimpleInfoClicked");
		// // 선수 정보 보기. // pFA_PlayerInfo.m_nProtoLicensePlayer : T_PK_DB.
		FAMarketListUIScrpit.m_pSelectPlayer = this;
		FAMarketListUIScrpit.m_pSelectPlayerInfo = m_pFA_PlayerInfo;

		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		CPT_FA_UB_RQ_PLAYER_INFO pPacket = new CPT_FA_UB_RQ_PLAYER_INFO();
		pPacket.m_keyRoute = pLoginData.m_serialUser;
		pPacket.m_serialFA = utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_stFAInfo.m_serialFA;
		// This request identifies the player by its license prototype number, while the offer
		// request in FAMarketListUI.SendPacketFormPopup uses the record's m_serialFAPlayer.
		pPacket.m_serialFAPlayer = m_pFA_PlayerInfo.m_nProtoLicensePlayer;

		// The same selection is also written through the FAMarketUI reference that
		// FAMarketUI.Start stores in trade data.
		utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayerInfo = m_pFA_PlayerInfo;
		// The loading overlay goes up before sending, so input is covered while the reply is
		// pending.
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);

		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, (ushort)0u);
	}

	private void OnClick()
	{
		SimpleInfoClicked();
	}
	public void OnClickOffer()
	{
		// Set m_pSelectPlayer/m_pSelectPlayerInfo.
		FAMarketListUIScrpit.m_pSelectPlayer = this;
		FAMarketListUIScrpit.m_pSelectPlayerInfo = m_pFA_PlayerInfo;
        
        // Popup_Input:FAMarket_Offer 로 전환.
        utilSingleTon<appUIMgr>.Instance.AttachPopupInputUI(
                                        null,
                                        UIPopup_Input.E_PopupInputType.FAMarket_Offer,
                                        m_pFA_PlayerInfo,
                                        null,
                                        FAMarketListUIScrpit.gameObject,
                                        "SendPacketFormPopup",
                                        null,
                                        null);
	}

}
