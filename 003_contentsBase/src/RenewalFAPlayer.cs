/*
 * Lists FA league players ranked in one record category as a horizontal row of player cards.
 * SetScroll reads the shared m_tlFALeaguePlayerInfo list on the RenewalLeagueMgr singleton and
 * keeps the entries whose category matches ListType. It clones one card per kept entry from a
 * template under the draggable panel. Start records the panel's starting position and clip range,
 * which ClearScroll restores before each rebuild, then shows the man-of-the-match list. Picking a
 * category through OnSelectListType requests records again through the league screen instead of
 * rebuilding here.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

public class RenewalFAPlayer : MonoBehaviour
{
    /// <summary>
    /// OnSelectListType casts incoming values straight to this enum, so the order matters: MOM is
    /// 0, GOAL 1, ASSIST 2, INTERCEPT 3, GOODDEFENSE 4.
    /// </summary>
    public enum PLAYERRECORDMENUTYPE
    {
        NONE = -1,
        MOM,
        GOAL,
        ASSIST,
        INTERCEPT,
        GOODDEFENSE,
        LAST
    };

    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;

    private PLAYERRECORDMENUTYPE m_eListType = PLAYERRECORDMENUTYPE.NONE;
    /// <summary>
    /// Null after ClearScroll, and an empty list after a SetScroll that found no data.
    /// </summary>
    private List<RenewalFAPlayerItem> m_pScrollItem = null;
    /// <summary>
    /// These hold the scene values only once Start has run; until then both are zero.
    /// </summary>
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;

    public PLAYERRECORDMENUTYPE ListType
    {
        get { return m_eListType; }
        set { m_eListType = value; }
    }

    void Start()
    {
        appLog.Log("RenewalRegularPlayer::Start()");

        // Captured before the first SetScroll, whose ClearScroll call resets the panel to these
        // same values.
        m_vScrollInitPos = m_dbpScroll.transform.localPosition;
        m_vScrollClipPos = m_pnlScroll.clipRange;
        m_eListType = PLAYERRECORDMENUTYPE.MOM;

        SetScroll();
    }

    void Update()
    {
    }

    public void SetScroll()
    {
        appLog.Log("RenewalFAPlayer::SetScroll()");

        ClearScroll();

        m_pScrollItem = new List<RenewalFAPlayerItem>();
        // With no data the method stops right after clearing, which leaves no cards and an empty
        // list rather than null.
        if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo == null)
        {
            return;
        }
        if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo.Count <= 0)
        {
            return;
        }

        List<T_stStatistics_PlayerRanksInGame> RankingData = new List<T_stStatistics_PlayerRanksInGame>();
        string kindName = string.Empty;
        string rankTypeIcon = string.Empty;
        
        // Keeps the entries of the selected category in list order. Every match sets kindName and
        // rankTypeIcon to the same constants, so when nothing matches they stay empty and no card
        // is built.
        for (int i = 0; i < utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo.Count; ++i)
        {
            switch (ListType)
            {
                case RenewalFAPlayer.PLAYERRECORDMENUTYPE.ASSIST:
                    if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i].m_eCategoryPlayerRank == eCategoryPlayerRank.eCategoryPlayerRank_Assist)
                    {
                        RankingData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i]);
                        kindName = "$KeyString:UI_RANK_menu_21";
                        rankTypeIcon = "PR_top_icon02";
                    }
                    break;
                case RenewalFAPlayer.PLAYERRECORDMENUTYPE.GOAL:
                    if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i].m_eCategoryPlayerRank == eCategoryPlayerRank.eCategoryPlayerRank_Goal)
                    {
                        RankingData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i]);
                        kindName = "$KeyString:UI_RANK_menu_22";
                        rankTypeIcon = "PR_top_icon01_02";
                    }
                    break;
                case RenewalFAPlayer.PLAYERRECORDMENUTYPE.GOODDEFENSE:
                    if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i].m_eCategoryPlayerRank == eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense)
                    {
                        RankingData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i]);
                        kindName = "$KeyString:UI_RANK_menu_25";
                        rankTypeIcon = "PR_top_icon04";
                    }
                    break;
                case RenewalFAPlayer.PLAYERRECORDMENUTYPE.INTERCEPT:
                    if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i].m_eCategoryPlayerRank == eCategoryPlayerRank.eCategoryPlayerRank_Intercept)
                    {
                        RankingData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i]);
                        kindName = "$KeyString:UI_RANK_menu_23";
                        rankTypeIcon = "PR_top_icon03";
                    }
                    break;
                case RenewalFAPlayer.PLAYERRECORDMENUTYPE.MOM:
                    if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i].m_eCategoryPlayerRank == eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch)
                    {
                        RankingData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo[i]);
                        kindName = "$KeyString:UI_RANK_menu_24";
                        rankTypeIcon = "PR_top_icon05";
                    }
                    break;
            }
        }
        // The template is active only while cloning, so clones start active and the template is
        // hidden afterwards.
        m_dbcScrollItem.gameObject.SetActive(true);

        for (int i = 0; i < RankingData.Count; ++i)
        {
            m_pScrollItem.Add((NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject)).GetComponent<RenewalFAPlayerItem>());
            // Card 0 keeps the template's y at x = 10. Card 1 sits at x = 1 × 245 + 29 = 274.
            // Cards from index 2 use x = i × 234 + 39.5, giving 507.5 for i = 2. Cards 1 onward
            // sit 16 lower than the template. They also move the nation, emblem and team name to
            // fixed y values and set the team background to 225 × 362. The own-player marker is
            // narrowed to 0.87 of its width and shifted right 5 and up 13.
            if (i > 1)
            {
                m_pScrollItem[i].transform.localPosition = new Vector3((i * 234) + 39.5f, m_dbcScrollItem.transform.localPosition.y - 16, m_dbcScrollItem.transform.localPosition.z);
                m_pScrollItem[i].m_sprNation.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprNation.transform.localPosition.x - 5, -334, m_pScrollItem[i].m_sprNation.transform.localPosition.z);
                m_pScrollItem[i].m_sprEmblem.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprEmblem.transform.localPosition.x, -333, m_pScrollItem[i].m_sprEmblem.transform.localPosition.z);
                m_pScrollItem[i].m_lblTeamName.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblTeamName.transform.localPosition.x, -333, m_pScrollItem[i].m_lblTeamName.transform.localPosition.z);
                m_pScrollItem[i].m_sprMyTemBG.transform.localScale = new Vector3(225, 362, 1.0f);
                m_pScrollItem[i].m_sprMyPlayer.transform.localScale = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localScale.x * 0.87f, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.y, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.z);
                m_pScrollItem[i].m_sprMyPlayer.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.x + 5, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.y + 13, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.z);
            }
            else if (i == 1)
            {
                m_pScrollItem[i].transform.localPosition = new Vector3((i * 245) + 29, m_dbcScrollItem.transform.localPosition.y - 16, m_dbcScrollItem.transform.localPosition.z);
                m_pScrollItem[i].m_sprNation.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprNation.transform.localPosition.x - 5, -334, m_pScrollItem[i].m_sprNation.transform.localPosition.z);
                m_pScrollItem[i].m_sprEmblem.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprEmblem.transform.localPosition.x, -333, m_pScrollItem[i].m_sprEmblem.transform.localPosition.z);
                m_pScrollItem[i].m_lblTeamName.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblTeamName.transform.localPosition.x, -333, m_pScrollItem[i].m_lblTeamName.transform.localPosition.z);
                m_pScrollItem[i].m_sprMyTemBG.transform.localScale = new Vector3(225, 362, 1.0f);
                m_pScrollItem[i].m_sprMyPlayer.transform.localScale = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localScale.x * 0.87f, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.y, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.z);
                m_pScrollItem[i].m_sprMyPlayer.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.x + 5, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.y + 13, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.z);
            }
            else
            {
                m_pScrollItem[i].transform.localPosition = new Vector3((i * 254) + 10, m_dbcScrollItem.transform.localPosition.y, m_dbcScrollItem.transform.localPosition.z);
            }

            // Cards after the first get a grey rank background (RGB 135, 138, 142 scaled to 0–1)
            // and a player card scaled to 0.8, so only the leader keeps the template's full-size
            // look.
            if (i != 0)
            {
                m_pScrollItem[i].m_sprRankBG.color = new Color((135.0f / 255.0f), (138.0f / 255.0f), (142.0f / 255.0f));
                m_pScrollItem[i].m_goPalyerCard.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            m_pScrollItem[i].m_sprMyTemBG.gameObject.SetActive(true);

            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            // Zero-padded names such as item_0003 keep the clones in index order when sorted by
            // name.
            m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

            T_stPlayerInfo pData = RankingData[i];

            //create player  button 
            m_pScrollItem[i].m_goPlayCard.SetData(pData, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

            // The shown rank is the position in the filtered list plus one, so it follows the
            // order of m_tlFALeaguePlayerInfo, not m_fRankValue.
            m_pScrollItem[i].m_lblRank.text = (i + 1).ToString();
            // The score text is the raw rank value, a space and the category's key string; a value
            // of 3 in the goal category gives "3 " followed by the UI_RANK_menu_22 key string.
            m_pScrollItem[i].m_lblScore.text = RankingData[i].m_fRankValue.ToString() + " " + kindName;
            m_pScrollItem[i].m_sprTypeIcon.spriteName = rankTypeIcon;
            
            appLog.Log("pData[i].m_indexTeamEmblem : " + RankingData[i].m_indexTeamEmblem);
            m_pScrollItem[i].m_sprEmblem.spriteName = UIDefineInfo.GetEmblemImage(RankingData[i].m_indexTeamEmblem);
            m_pScrollItem[i].m_lblTeamName.text = RankingData[i].m_strTeamName;

            // Reads the local team's basic record (eTable_TeamBasic, key 0) on every pass for the
            // name comparison below.
            appCommon.appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0L);
            appLog.Log("pTeamBasicData.m_stTeamBasic.m_strTeamName : " + pTeamBasicData.m_stTeamBasic.m_strTeamName + ", pData[i].m_strTeamName :  " + RankingData[i].m_strTeamName);
            
            // The own-player marker is hidden unless the entry's team name equals the local team's
            // name. Matching is by name alone.
            if (pTeamBasicData.m_stTeamBasic.m_strTeamName != RankingData[i].m_strTeamName)
            {
                m_pScrollItem[i].m_sprMyPlayer.gameObject.SetActive(false);
            }

            m_pScrollItem[i].gameObject.SetActive(true);
        }

        m_dbcScrollItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the scroll first, then destroys the cards from the end of the list and nulls it; with
    /// no cards it only resets and nulls.
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("RenewalRegularPlayer::ClearScroll()");
        ResetScrollPos();

        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for (int i = m_pScrollItem.Count - 1; i >= 0; --i)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }
            m_pScrollItem.Clear();
        }

        m_pScrollItem = null;
    }

    private void ResetScrollPos()
    {
        appLog.Log("RenewalRegularPlayer::ResetScrollPos()");
        m_dbpScroll.transform.localPosition = m_vScrollInitPos;
        m_pnlScroll.clipRange = m_vScrollClipPos;
    }

    /// <summary>
    /// Stores the new category, then calls SetPlayerRecords on the m_pFA of the RenewalLeague found
    /// on the LeagueRanking UI, which must be present with that component. No cards are rebuilt
    /// here, so the row keeps its old contents until SetScroll runs again.
    /// </summary>
    void OnSelectListType(object val)
    {
        appLog.Log("RenewalFAPlayer::OnSelectListType()       val : " + val);
        ListType = (PLAYERRECORDMENUTYPE)val;

        RenewalLeague FaLeague = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.LeagueRanking).GetComponent<RenewalLeague>();
        FaLeague.m_pFA.SetPlayerRecords();
    }
}
