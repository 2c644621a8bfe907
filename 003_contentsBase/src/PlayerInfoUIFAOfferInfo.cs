/*
 * Fills the offer section of the player-info panel for one free-agent player. SetData stores the
 * record and refreshes the bid label. That label counts the FA players on which this team has a
 * positive offer and shows how many of the market's maximum offers remain.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class PlayerInfoUIFAOfferInfo : MonoBehaviour {
    public GameObject basicObject;
    public GameObject midObject;
    public GameObject topObject;
    public GameObject shareObject;

    public UILabel finishTimeLabel;
    public UILabel offerMoneyLabel;
    public UILabel offerCountLabel;

    public GameObject offerPopupObject;
    public UIInput offerInput;
	public UILabel offerLabel;
	
	public T_stFA_PlayerInfo m_stFA_PlayerInfo;
	
	// Use this for initialization
	void Start ()
    {
        // The share object starts hidden.
        shareObject.SetActive(false);
	}
     
    public void SetData(T_stFA_PlayerInfo stFA_PlayerInfo, utilCommon.packetVector vecPacketBettingTeams)
    {
		m_stFA_PlayerInfo = stFA_PlayerInfo;
		SetOfferLabel();
    }
	
	public void SetOfferLabel()
	{
		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;
		// Without trade data the label falls back to plain "Bidder".
		if (pTradeData == null)
		{
			offerLabel.text = "Bidder";
			return;
		}
        
        int iRegisteredPlayerCount = 0;
	
		for (int i = 0; i < pTradeData.m_vecFAPlayerInfo.Length(); i++)
		{
            T_stFA_PlayerInfo stFAPlayerInfo = (T_stFA_PlayerInfo)pTradeData.m_vecFAPlayerInfo[i];
            if (stFAPlayerInfo.m_n64MyBettingMoney > 0)
            {
                iRegisteredPlayerCount++;
            }
		}
		// Remaining over maximum: for example, a maximum of 5 with offers on 2 players gives
		// "Bid(3/5)".
		offerLabel.text = string.Format("Bid({0}/{1})", pTradeData.m_stFAInfo.m_nMaxOfferCount - iRegisteredPlayerCount, pTradeData.m_stFAInfo.m_nMaxOfferCount);
	}
	
	void OnDestory()
	{
		appDataScout ourDataScout = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
		ourDataScout.OfferInfoUI = null;
	}
}
