/*
 * Drives the coach-bid panel. Start hooks up the bid button and starts a once-per-second countdown
 * to the betting end date held by WncMgr. SetData fills the nation panel and the three bidder
 * slots. SetBidStatus chooses a localization key from the bid status and whether the apply-coach
 * screen is open. Clicking bid opens an amount popup, and the popup calls SendPacketFormPopup back
 * by name to send the betting request to the lobby server.
 */
using UnityEngine;
using System.Collections;

public class WncBidCoach : MonoBehaviour
{
    public enum eBidStatus
    {
        eHighestBidder  = 0,
        eBidder         = 1,
        eNotMe          = 2,
        eNotBidder      = 3,
    }

    public eBidStatus m_eBS;
    public WncApplyCoach m_pWncApplyCoach;
    public WncBidCoachLeftNation m_pWncBidLeftNation;
    public UILabel m_ulTime;
    public UILabel m_ulBidStatus;
    public WncBidCoachItem m_lstWncBidCoachItem1;
    public WncBidCoachItem m_lstWncBidCoachItem2;
    public WncBidCoachItem m_lstWncBidCoachItem3;
    public UILabel m_ulMoney;
    public GameObject m_pBidBtn;
	// Use this for initialization
	void Start () {
        UIEventListener.Get(m_pBidBtn).onClick = OnClickButton;
        StartCoroutine(CountDownCloseTimer());
	}

    /// <summary>
    /// Compares the server time with the betting end date. If the main data table entry is missing,
    /// the label is left unchanged and the countdown stops.
    /// </summary>
    IEnumerator CountDownCloseTimer()
    {
        appCommon.appDataMain pMainData = ((appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));
        if (pMainData != null)
        {
            double dbSecondElsp = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilCommon.utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateEnd);
            // When no time remains, the label shows "Closed" and no further tick is scheduled, so
            // the countdown ends here.
            if (dbSecondElsp <= 0)
            {
                m_ulTime.text = "Closed";
            }
            else
            {
                // The remaining time is split using double division and truncation. For example,
                // 90061 seconds gives 1 s, 1 min, 1 h and 1 day, and 3725 seconds gives 5 s, 2 min
                // and 1 h.
                int nSecond             = (int)(dbSecondElsp % 60);
                int nMinute             = (int)((dbSecondElsp / 60) % 60);
                int nHour               = (int)((dbSecondElsp / 3600) % 24);
                int nDay                = (int)((dbSecondElsp / 3600) / 24);
                // Only the largest unit is shown. The examples above display "1DAY" and "01:02"
                // (HH:MM). Under an hour the label shows MM:SS, and under a minute it shows
                // "Soon".
                if (nDay > 0)
                {
                    if (nDay > 1)
                    {
                        m_ulTime.text = string.Format("{0}DAYS", nDay);
                    }
                    else
                    {
                        m_ulTime.text = string.Format("{0}DAY", nDay);
                    }
                }
                else if (nHour > 0)
                {
                    m_ulTime.text = string.Format("{0:D2}:{1:D2}", nHour, nMinute);
                }
                else if (nMinute > 0)
                {
                    m_ulTime.text = string.Format("{0:D2}:{1:D2}", nMinute, nSecond);
                }
                else
                {
                    m_ulTime.text = string.Format("Soon");
                }
                yield return new WaitForSeconds(1);
                // Each tick starts a new coroutine instead of looping, so the panel updates once
                // per second until the end date passes.
                StartCoroutine(CountDownCloseTimer());
            }
        }
    }

    public void SetData(WncBidInfo pBidInfo)
    {
        m_pWncBidLeftNation.Init(pBidInfo.wNation, 1000, "메롱");
        m_ulMoney.text = pBidInfo.m_lMoney.ToString("N0");
        // Each slot receives its bidder info as is. A null entry makes that slot show its empty
        // state.
        SetCoachBidInfo(m_lstWncBidCoachItem1, pBidInfo.m_pBidUserInfo1);
        SetCoachBidInfo(m_lstWncBidCoachItem2, pBidInfo.m_pBidUserInfo2);
        SetCoachBidInfo(m_lstWncBidCoachItem3, pBidInfo.m_pBidUserInfo3);
    }

    void SetCoachBidInfo(WncBidCoachItem pWncBidCoachItem, WncBidUserInfo pWncBidUserInfo)
    {
        pWncBidCoachItem.SetCoachInfo(pWncBidUserInfo);
    }

    /// <summary>
    /// The same status maps to different keys depending on m_pWncApplyCoach.m_flagOpen. The status
    /// is stored in m_eBS whether or not a case matched.
    /// </summary>
    public void SetBidStatus(eBidStatus eBS)
    {
        if (m_pWncApplyCoach.m_flagOpen == true)
        {
            switch (eBS)
            {
                case eBidStatus.eBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_3"; break;
                case eBidStatus.eHighestBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_1"; break;
                case eBidStatus.eNotMe: m_ulBidStatus.text = "$KeyString:UI_World_desc_5"; break;
                case eBidStatus.eNotBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_8"; break;
            }
        }
        else
        {
            switch (eBS)
            {
                case eBidStatus.eBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_4"; break;
                case eBidStatus.eHighestBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_2"; break;
                case eBidStatus.eNotMe: m_ulBidStatus.text = "$KeyString:UI_World_desc_6"; break;
                case eBidStatus.eNotBidder: m_ulBidStatus.text = "$KeyString:UI_World_desc_7"; break;
            }
        }
        m_eBS = eBS;
    }

    /// <summary>
    /// Called by name from the popup attached in OnClickButton, with obj holding the entered
    /// amount. long.Parse needs obj's text to be a plain integer, or it throws. The packet is only
    /// sent when both the current nation item and the team basic data exist.
    /// </summary>
    void SendPacketFormPopup(object obj)
    {
        appLog.Log(obj);
        appLog.Log("SendPacketFormPopup");
        WncApplyCoachNationItem pNationItem = utilCommon.utilSingleTon<WncMgr>.Instance.m_pCurWncApplyCoachNationItem;
        appCommon.appDataTeamBasic pDataTeamBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (pNationItem != null && pDataTeamBasic != null)
        {
            contentsBase.CPT_WORLDCUP_UB_RQ_COACH_BETTING pPacket = new contentsBase.CPT_WORLDCUP_UB_RQ_COACH_BETTING();
            pPacket.m_indexNation = pNationItem.m_wNation;
            pPacket.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
            pPacket.m_n64BettingFund = long.Parse(obj.ToString());
            pPacket.m_serialTeam = pDataTeamBasic.m_stTeamBasic.m_serialTeam;
            // The request uses the nation from WncMgr's current nation item, not the nation shown
            // in this panel.
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
            appLog.Log("CPT_WORLDCUP_UB_RQ_COACH_BETTING 보냄 국가 : " + pNationItem.m_wNation + " 돈 : " + long.Parse(obj.ToString()));
        }
        

    }

    /// <summary>
    /// If the last betting amount is zero, the first-bid popup opens, otherwise the overbid popup.
    /// Both pass this GameObject and the method name so the popup can call back.
    /// </summary>
    public void OnClickButton(GameObject pGO)
    {
        appLog.Log(pGO.name);
        if (pGO == m_pBidBtn)
        {
            if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney == 0)
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupInputUI(null, UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First, null, null, this.gameObject, "SendPacketFormPopup");
            }
            else
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupInputUI(null, UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over, null, null, this.gameObject, "SendPacketFormPopup");
            }
        }
    }
}
