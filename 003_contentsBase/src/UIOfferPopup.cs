/*
 * Popup for making a money offer on either a scout player or an FA player. SetPopup registers this
 * instance in the shared trade data, then fills and shows the scout panel or one of two FA panels.
 * The button handlers parse the amount back from the labels, send a request packet to the lobby
 * server and hide the popup. Slot 1 of m_lMoney keeps the last amount sent, which RefreshData
 * later writes into the FA info. Only OnClose resets the type and clears the trade data's
 * reference.
 */
using System;
using UnityEngine;
using appCommon;
using netCommon;
using appMgr;

public class UIOfferPopup : MonoBehaviour
{
    public enum E_OfferPopupType
    {
        None,
        ScoutOffer,
        FAOffer,
    }
    public E_OfferPopupType m_eOfferPopupType = E_OfferPopupType.None;

	public GameObject ScoutPopup;
    public UILabel ScoutOfferMoney;

	public GameObject FAPopup;
    public GameObject FAOfferGroup;
    public UILabel FAOfferFee;
    public UILabel FAOfferMoney;
    public GameObject FAOfferChangeGroup;
    public UILabel FAOfferChangeMoneyCurrent;
    public UILabel FAOfferChangeMoneyChange;

    public PlayerInfoUIScoutOfferInfo ScoutOfferInfo = null;
    public PlayerInfoUIFAOfferInfo FAOfferInfo = null;

    /// <summary>
    /// Slot 0 holds the fee or current bet read for an FA offer; slot 1 holds the bet just sent by
    /// either offer type.
    /// </summary>
    public long[] m_lMoney = new long[2];

    /// <summary>
    /// A type with no case, such as None, only registers the popup and stores the type; nothing is
    /// shown.
    /// </summary>
    public void SetPopup(E_OfferPopupType eOfferPopupType)
    {
        appDataTrade TradeData = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pTradeData;
        TradeData.m_pOfferPopup = this;

        m_eOfferPopupType = eOfferPopupType;
        switch (m_eOfferPopupType)
        {
            case E_OfferPopupType.ScoutOffer: SetScoutPopup(); break;
            case E_OfferPopupType.FAOffer: SetFAOffer(); break;
        }
    }

    /// <summary>
    /// Players not in an auction (serial 0) are offered at their cost price. Otherwise the offer
    /// beats the first betting team's bid by 5% (truncated) plus 1, so 1000 becomes 1000 + 50 + 1 =
    /// 1051. The auction branch needs at least one entry in m_vecBettingTeam.
    /// </summary>
    void SetScoutPopup()
    {
        long lOfferMoney = 0;
        if (ScoutOfferInfo.m_pstScoutPlayerAbil.m_infoGoods.m_serialAuction == 0)
        {
            lOfferMoney = ScoutOfferInfo.m_pstScoutPlayerAbil.m_n64CostPrice;
        }
        else
        {
            contentsBase.T_stScout_AuctionBettingTeam BettingTeamInfo = (contentsBase.T_stScout_AuctionBettingTeam)ScoutOfferInfo.m_pstScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[0];
            lOfferMoney = BettingTeamInfo.m_n64BettingMoney + (long)(BettingTeamInfo.m_n64BettingMoney * 0.05f) + 1;
        }

        ScoutOfferMoney.text = lOfferMoney.ToString();

        FAPopup.SetActive(false);
        ScoutPopup.SetActive(true);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Stops when CheckException has shown an alert. If this user already has a bet, it switches to
    /// the change panel; otherwise it shows the fee and price in the first-offer panel.
    /// </summary>
    void SetFAOffer()
    {
        if ( CheckException() ) { return; }
        
        if (FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney > 0)
        {
            SetFASOfferChange();
        }
        else
        {
            FAOfferFee.text = FAOfferInfo.m_stFA_PlayerInfo.m_nCash.ToString();
            FAOfferMoney.text = FAOfferInfo.m_stFA_PlayerInfo.m_nPrice.ToString();

            ScoutPopup.SetActive(false);
            FAOfferChangeGroup.SetActive(false);
            FAOfferGroup.SetActive(true);

            FAPopup.SetActive(true);
            gameObject.SetActive(true);
        }
    }

    void SetFASOfferChange()
    {
        FAOfferChangeMoneyCurrent.text = FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney.ToString();
        // The raised bid follows the same rule as the scout offer: the current bet plus 5%
        // (truncated) plus 1.
        FAOfferChangeMoneyChange.text = string.Format("{0}", FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney + (long)(FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney * 0.05f) + 1);

        ScoutPopup.SetActive(false);
        FAOfferGroup.SetActive(false);
        FAOfferChangeGroup.SetActive(true);

        FAPopup.SetActive(true);
        gameObject.SetActive(true);
    }

    void OnClose()
    {
        m_eOfferPopupType = E_OfferPopupType.None;

        appDataTrade TradeData = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pTradeData;
        TradeData.m_pOfferPopup = null;
        gameObject.SetActive(false);
    }

    void OnFAOffer()
    {
        SendPacketFAOfferPlayer();
    }

    void OnFAOfferChange()
    {
        SendPacketFAOfferPlayer();
    }

    void OnScoutOffer()
    {
        SendPacketScoutOfferPlayer();
    }

    /// <summary>
    /// Rejects a zero or negative amount, and the label must parse as an integer. Nothing is sent
    /// without login data. After sending, the popup is hidden but stays registered in the trade
    /// data.
    /// </summary>
    void SendPacketScoutOfferPlayer()
    {
        long lTryMoney = System.Convert.ToInt64(ScoutOfferMoney.text);

        if (lTryMoney <= 0)
        {
            appLog.LogError("입찰가 : " + lTryMoney);
            return;
        }

        appCommon.appDataLogin LoginData = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pLoginData;
        if (null == LoginData) { return; }

        appLog.LogError("입찰가 : " + lTryMoney);
        contentsBase.CPT_SCOUT_UB_RQ_AUCTION_REGIST kPakcet = new contentsBase.CPT_SCOUT_UB_RQ_AUCTION_REGIST();
        kPakcet.m_keyRoute = LoginData.m_serialUser;
        kPakcet.m_serialTeam = LoginData.m_serialTeam;

        kPakcet.m_serialScoutPlayer = ScoutOfferInfo.m_pstScoutPlayerAbil.m_serialScoutPlayer;

        m_lMoney[1] = kPakcet.m_n64BettingMoney = lTryMoney;

        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kPakcet, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Which labels are read depends on whether this user already has a bet: a first offer uses the
    /// price and fee labels, and a change uses the raised and current amounts.
    /// </summary>
    void SendPacketFAOfferPlayer()
    {
        long lTryMoney = FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney <= 0 ? System.Convert.ToInt64(FAOfferMoney.text) : System.Convert.ToInt64(FAOfferChangeMoneyChange.text);
        m_lMoney[0] = FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney <= 0 ? System.Convert.ToInt64(FAOfferFee.text) : System.Convert.ToInt64(FAOfferChangeMoneyCurrent.text);
        if (lTryMoney <= 0)
        {
            appLog.LogError("입찰가 : " + lTryMoney);
            return;
        }

        appCommon.appDataLogin LoginData = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pLoginData;
        if (null == LoginData) { return; }

        appLog.LogError("입찰가 : " + lTryMoney);
        contentsBase.CPT_FA_UB_RQ_OFFER kPakcet = new contentsBase.CPT_FA_UB_RQ_OFFER();
        kPakcet.m_keyRoute = LoginData.m_serialUser;
        kPakcet.m_serialFA = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_stFAInfo.m_serialFA;

        kPakcet.m_serialFAPlayer = FAOfferInfo.m_stFA_PlayerInfo.m_serialFAPlayer;

        m_lMoney[1] = kPakcet.m_n64BettingMoney = lTryMoney;

        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kPakcet, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

        gameObject.SetActive(false);
    }

    bool CheckException()
    {
        appDataTrade TradeData = utilCommon.utilSingleTon<appDataMgr>.Instance.m_pTradeData;
        appDataMain DataMain = (appDataMain)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        // Seconds from the server's current time to the FA end; zero or less means the market has
        // already closed.
        double lAddValue = contentsBase.T_MINIDATETIME.DateDiff("s", DataMain.GetServerMinidate(), TradeData.m_stFAInfo.m_dateEnd);
        if (lAddValue <= 0)
        {
            utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty,
                "FA시장이 끝나있습니다.", null, string.Empty, null, string.Empty,
                E_EffectSoundType.AlertAlarm, string.Empty);
            return true;
        }

		// A positive successful-team bid also blocks a new offer.
		if(FAOfferInfo.m_stFA_PlayerInfo.m_successfulTeamBettingMoney > 0)
		{
			utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty,
				"이미 입찰한 상태 입니다.", null, string.Empty, null, string.Empty,
				E_EffectSoundType.AlertAlarm, string.Empty);
			return true;
		}

        return false;
    }

    /// <summary>
    /// Handles only the FA case: the amount last sent becomes this user's bet, and SetOfferLabel
    /// redraws the offer. A scout offer changes nothing here.
    /// </summary>
    public void RefreshData()
    {
        switch (m_eOfferPopupType)
        {
            case E_OfferPopupType.FAOffer :
                FAOfferInfo.m_stFA_PlayerInfo.m_n64MyBettingMoney = m_lMoney[1];
                FAOfferInfo.SetOfferLabel();
                break;
        }
    }
}
