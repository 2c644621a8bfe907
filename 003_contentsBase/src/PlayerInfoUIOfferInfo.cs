/*
 * Shows auction details for a scouted player: bids left, the highest bid, the time left before
 * bidding ends, and three ranking rows. SetData stores the player, calls SetInfo for the summary
 * labels, then rebuilds the rows by cloning basicObject under midObject. Row i gets the i-th
 * betting team, or null when fewer teams bid, and PlayerInfoUIOfferRank shows a null row as an
 * empty slot.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;
using netCommon;

public class PlayerInfoUIOfferInfo : MonoBehaviour
{
    public GameObject basicObject;
    public GameObject midObject;
    public GameObject topObject;
    public GameObject shareObject;
    public UILabel finishTimeLabel;
    public UILabel offerMoneyLabel;
    public UILabel offerCountLabel;
    public GameObject offerPopupObject;
    public UIInput offerInput;

    public T_stScout_PlayerAbil m_pstScoutPlayerAbil;
    

    void Start()
    {
        shareObject.SetActive(false);
    }

    public void SetData(T_stScout_PlayerAbil stScoutPlayerAbil)
    {
        appDataScout scoutData = appDataMgr.Instance.m_pScoutData;

        m_pstScoutPlayerAbil = stScoutPlayerAbil;

        SetInfo(stScoutPlayerAbil);

        for (int i = 0; i < midObject.transform.childCount; i++)
        {
            // Unity destroys these objects only at the end of the frame, so the old rows still
            // exist while the new ones are being added.
            GameObject.DestroyObject(midObject.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < 3; i++)
        {
            GameObject instance = NGUITools.AddChild(midObject, basicObject);
            // Rows are spaced 300 units apart, at x = 37, 337 and 637.
            instance.transform.localPosition = new Vector3(37 + (i * 300), -171.0f, basicObject.transform.localPosition.z);
            instance.layer = basicObject.layer;
            instance.name = string.Format("itm_Rank_{0:D2}", i);

            T_stScout_AuctionBettingTeam stAcutionBettingTeam = null;
            if (i < stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam.Length())
            {
                stAcutionBettingTeam = (T_stScout_AuctionBettingTeam)stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[i];
            }
            instance.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)i, stAcutionBettingTeam);
            instance.SetActive(true);
        }
    }

    void SetInfo(T_stScout_PlayerAbil stScoutPlayerAbil)
    {
        appDataScout scoutData = appDataMgr.Instance.m_pScoutData;
        dataAuction auctionData = scoutData.GetDataAuction();

        float value = theManagerBaseData.Instance.Method.GetConfigValue("initialBettingCount");//입찰횟수
        // The label shows remaining over total bids. The remaining count is the
        // initialBettingCount config value minus m_byMaxBettingCount. A config of 5 with 2 gives
        // "(3/5)".
        offerCountLabel.text = string.Format("{0}({1}/{2})", UIDefineInfo.GetStringLocalizing("$KeyString:UI_scout_menu_21"), (value - auctionData.m_byMaxBettingCount), value);

        // A null player or an empty bid list shows placeholder text and returns before shareObject
        // is hidden.
        if (null == stScoutPlayerAbil)
        {
            finishTimeLabel.text = "--:--";
            offerMoneyLabel.text = "-";

            return;
        }

        if (stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam.Length() > 0)
        {
            T_stScout_AuctionBettingTeam team = (T_stScout_AuctionBettingTeam)stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[0];
            offerMoneyLabel.text = stScoutPlayerAbil.m_infoGoods.m_n64MaxBettingMoney.ToString();

            appDataMain data = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
            // Seconds from the server time to the end of betting, formatted as hours, minutes and
            // seconds, with hours taken modulo 24. For example, 3725 seconds shows "01:02:05". A
            // zero or negative result shows "--:--".
            double dLeftTime = T_MINIDATETIME.DateDiff("s", data.GetServerMinidate(), stScoutPlayerAbil.m_infoGoods.m_dateEndBetting);
            if (dLeftTime > 0)
            {
                int iSec = (int)(dLeftTime % 60);
                int iMin = (int)((dLeftTime / 60) % 60);
                int iHour = (int)((dLeftTime / 3600) % 24);

                finishTimeLabel.text = iHour.ToString("00") + ":" + iMin.ToString("00") + ":" + iSec.ToString("00");
            }
            else
            {
                finishTimeLabel.text = "--:--";
            }
        }
        else
        {
            finishTimeLabel.text = "--:--";
            offerMoneyLabel.text = "-";

            return;
        }

        shareObject.SetActive(false);
    }

    void OnDestory()
    {
        appDataScout scoutData = appDataMgr.Instance.m_pScoutData;
        scoutData.OfferInfoUI = null;
    }
}
