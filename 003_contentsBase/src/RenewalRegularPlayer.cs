/*
 * Shows a league player-record ranking in an NGUI scroll list, with a highlighted top section for
 * one player. SetScroll reads the current list type from the RenewalLeagueMgr singleton and takes
 * the regular, champions or FA player list. It keeps only the entries whose category matches the
 * selected menu type, clones a template row for each one, and fills the top section from the first
 * entry. Clicking a row sends SendClickPlayerInfo back here by message, which rebuilds the same
 * filtered list and redraws the top section for the clicked player. m_eBottonType and the
 * m_pScrollItem rows are shared by both paths, so a click only works after SetScroll has built
 * rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class RenewalRegularPlayer : MonoBehaviour
{
    /// <summary>
    /// Menu categories, with MOM as 0 through GOODDEFENSE as 4. NONE and LAST are not handled by
    /// any switch below. OnSelectListType casts a plain int into this enum, so 2 selects ASSIST.
    /// Each handled value maps to exactly one eCategoryPlayerRank in SetScroll and
    /// SendClickPlayerInfo.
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
    }

    // 스크롤
    public UIGrid m_gd;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    /// <summary>
    /// Template row that SetScroll clones once per ranked player. It is kept inactive except while
    /// cloning, so the template itself never shows as a row in the grid.
    /// </summary>
    public UIDragPanelContents m_dbcScrollItem;
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;
    /// <summary>
    /// Rows built by the last SetScroll, in rank order, so index i holds rank i + 1. ClearScroll
    /// sets this to null, and so does an early return in SetScroll.
    /// </summary>
    private List<RenewalRegularPlayerNewItem> m_pScrollItem;

    /// <summary>
    /// Selected category, which decides which entries both SetScroll and SendClickPlayerInfo keep.
    /// </summary>
    private PLAYERRECORDMENUTYPE m_eBottonType;
    /// <summary>
    /// Assigning this redraws nothing by itself; the new value takes effect on the next SetScroll
    /// or click.
    /// </summary>
    public PLAYERRECORDMENUTYPE BottoneType
    {
        set { m_eBottonType = value; }
        get { return m_eBottonType; }
    }

    // TopItem 관련
    public UILabel m_lblLevel;
    public UILabel m_lblPointTittle;
    public TextureFromBundle m_sprEmbelm;
    public UILabel m_lblTeamName;
    public TextureFromBundle m_sprNation;
    public SimpleInfo m_pTopPlayerCard;
    public UILabel m_lblRank;
    public UILabel m_lblScore;
    public UILabel m_lblTitle;
    public UISprite m_sprTitleIcon;
    /// <summary>
    /// Root of the top section; SetScroll shows it only when the chosen list has entries.
    /// </summary>
    public GameObject m_goTopInfo;

	// Use this for initialization
    void Awake()
    {
        // Hides the template early so it does not appear alongside its clones. SetScroll switches
        // it on only for the duration of cloning.
        m_dbcScrollItem.gameObject.SetActive(false);
    }

	/// <summary>
	/// Runs after Awake and before the first frame update. It hides the top section and resets the
	/// category to MOM, which overwrites any BottoneType value assigned before Start.
	/// </summary>
	void Start () 
    {
        appLog.Log("RenewalRegularPlayer::Start()");
        m_goTopInfo.gameObject.SetActive(false);
        m_eBottonType = PLAYERRECORDMENUTYPE.MOM;
	}

    /// <summary>
    /// Always shows the regular-league level, whatever list type is current; SetScroll picks the
    /// regular or champions level on its own.
    /// </summary>
    public void SetLeagueLevel()
    {
        m_lblLevel.text = "Lv." + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel.ToString();
    }
    #region Scroll
    public void SetScroll()
    {
        appLog.Log("RenewalRegularPlayer::SetScroll()");

        // Only the regular and champions lists have a level here; for FA the level label keeps
        // whatever text it had.
        if(RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
        {
            m_lblLevel.text = ("Lv." + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel.ToString());
        }
        else if(RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
        {
            m_lblLevel.text = ("Lv." + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_nChampLevel.ToString());
        }

        // Destroys the previous rows first, so rebuilding never stacks a second set of rows in the
        // grid.
        ClearScroll();

        m_goTopInfo.SetActive(false);
        // Starts as an empty list, so an unrecognised list type falls through to the count check
        // below and hides the top section.
        List<contentsBase.T_stStatistics_PlayerRanksInGame> tPlayerData = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
        if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo;
        else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo;
        else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo;

        // A null manager list or an empty one ends the method with the top section hidden and
        // m_pScrollItem left null by ClearScroll.
        if(null == tPlayerData)
        {
            m_goTopInfo.gameObject.SetActive(false);
            return;
        }
        
        m_goTopInfo.gameObject.SetActive(true);

        if(0 >= tPlayerData.Count)
        {
            m_goTopInfo.gameObject.SetActive(false);
            return;
        }

        m_goTopInfo.gameObject.SetActive(true);

        // Filtered entries, kept in the manager list's order. The displayed rank is the position
        // in this list plus one, so the ranking order comes entirely from the manager's list.
        List<contentsBase.T_stStatistics_PlayerRanksInGame> tListData = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
        // Both strings are set on every match to the same value for the current category and list
        // type, and they stay empty when nothing matches.
        string strTypeText = string.Empty;
        string strTypeIconName = string.Empty;

        appLog.Log("Data : " + tPlayerData);

        // Example: with the source [A Goal, B MOM, C Goal] and GOAL selected, tListData becomes
        // [A, C]. A then gets rank 1 and C rank 2, and the title uses the playerrecord_5 key
        // string for the current list type.
        for (int nIdx = 0; nIdx < tPlayerData.Count; ++nIdx)
        {
            switch (m_eBottonType)
            {
                case PLAYERRECORDMENUTYPE.ASSIST:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_6";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_6";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_6";

                            strTypeIconName = "PR_top_icon02";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.GOAL:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_5";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_5";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_5";

                            strTypeIconName = "PR_top_icon01_02";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.GOODDEFENSE:
                    {
                        if(contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_8";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_8";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_8";

                            strTypeIconName = "PR_top_icon04";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.INTERCEPT:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_7";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_7";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_7";

                            strTypeIconName = "PR_top_icon03";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.MOM:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_4";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_4";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_4";

                            strTypeIconName = "PR_top_icon05";
                        }
                    }
                    break;
            }
        }        
        
        // NGUITools.AddChild copies the template's active state, so the template is switched on
        // here to make the clones start active.
        m_dbcScrollItem.gameObject.SetActive(true);
        m_pScrollItem = new List<RenewalRegularPlayerNewItem>();

        for (int nIdx = 0; nIdx < tListData.Count; ++nIdx)
        {
            // Each clone is parented under the grid, which lays the rows out when Reposition runs.
            m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalRegularPlayerNewItem>());
            // Zero-padded names sort in rank order as text, so item_0009 comes before item_0010
            // rather than after item_0001.
            m_pScrollItem[nIdx].name = string.Format("item_{0:D4}", nIdx);
            m_pScrollItem[nIdx].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            // Removing a copied UIPanel makes the row draw and clip inside the scroll's panel
            // instead of its own.
            if (null != m_pScrollItem[nIdx].GetComponent<UIPanel>())
            {
                Destroy(m_pScrollItem[nIdx].GetComponent<UIPanel>());
            }

            // The ranking entry is used directly as a player-info record; the same object is later
            // stored on the row for click handling.
            contentsBase.T_stPlayerInfo tplayerData = tListData[nIdx];
            //Default
            m_pScrollItem[nIdx].m_lblRank.text = (nIdx + 1).ToString();

            appLog.Log("playerData.m_stPlayerInfoBasic.m_eBestPosition : " + tplayerData.m_stPlayerInfoBasic.m_eBestPosition
                + ", playerData.m_stPosition : " + tplayerData.m_stPosition);
            // Only the first row carries the gold dot (255, 200, 0) and drives the top section
            // with rank "1". The second row gets a grey dot (151, 151, 151), and from the third
            // row on the dot is hidden.
            if (0 == nIdx)
            {
                m_goTopInfo.SetActive(true);

                m_pScrollItem[nIdx].m_sprDotIcon.color = new Color(1f, 200/255f, 0f);

                UIDefineInfo.PositionType pos;
                if (contentsBase.ePositionPlayer.POS_NONE != tplayerData.m_stPlayerInfoBasic.m_eBestPosition)
                    pos = (UIDefineInfo.PositionType)tplayerData.m_stPlayerInfoBasic.m_eBestPosition;
                else
                    pos = UIDefineInfo.ConvertBestPosition(tplayerData.m_stPosition);

                // The second argument is false here, while SendClickPlayerInfo passes true for a
                // clicked player.
                m_pTopPlayerCard.SetData(tplayerData, false);
				m_sprEmbelm.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tListData[nIdx].m_indexTeamEmblem));
				m_lblTeamName.text = tListData[nIdx].m_strTeamName;
				m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(tplayerData.m_nProtoNation));
                m_lblRank.text = "1";
                m_lblScore.text = tListData[nIdx].m_fRankValue.ToString();
                // Both title labels get the same key string, which was collected while filtering.
                m_lblTitle.text = strTypeText;
                m_lblPointTittle.text = strTypeText;
                m_sprTitleIcon.spriteName = strTypeIconName;
            }
            else if(1 == nIdx)
            {
                m_pScrollItem[nIdx].m_sprDotIcon.color = new Color(151/255f, 151/255f, 151/255f);
            }
            else
            {
                m_pScrollItem[nIdx].m_sprDotIcon.gameObject.SetActive(false);
            }
            
            m_pScrollItem[nIdx].m_lblPlayerName.text = tplayerData.m_stPlayerInfoBasic.m_strPlayerName;
            // The star display is based on the grade that PlayerFunction.GetPlayerGrade derives
            // from the player's average ability.
            m_pScrollItem[nIdx].m_pTotalStar.SetTotalAverage(contentsBase.PlayerFunction.GetPlayerGrade(tplayerData.m_stPlayerInfoBasic.m_fAvgAbility), false);
            m_pScrollItem[nIdx].m_lblPosition.text = UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)tplayerData.m_stPlayerInfoBasic.m_eBestPosition, tplayerData.m_stPosition);
            m_pScrollItem[nIdx].m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(tplayerData.m_nProtoNation));
            m_pScrollItem[nIdx].m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tListData[nIdx].m_indexTeamEmblem));
            m_pScrollItem[nIdx].m_lblTeamName.text = tListData[nIdx].m_strTeamName;
            m_pScrollItem[nIdx].m_lbl_Score.text = tListData[nIdx].m_fRankValue.ToString();
            appCommon.appDataTeamBasic teaminfo = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
            // Every new row starts with its marker hidden; SendClickPlayerInfo turns it on for the
            // clicked player only.
            m_pScrollItem[nIdx].m_sprMyteam.gameObject.SetActive(false);

            // Stored so that the row's OnClick can send this exact record back to
            // SendClickPlayerInfo.
            m_pScrollItem[nIdx].m_tPlayerInfo = tplayerData;
        }

        // The template goes back to inactive once every clone exists.
        m_dbcScrollItem.gameObject.SetActive(false);

        // Lays out the rows immediately and also sets the grid's flag for another layout pass on
        // its next update.
        m_gd.Reposition();
        m_gd.repositionNow = true;
    }

    /// <summary>
    /// Destroys the rows from last to first so the removals never shift indexes that are still to
    /// be visited. It leaves the field null, which SetScroll relies on before it allocates a fresh
    /// list.
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("RenewalRegularPlayer::ClearScroll()");

        ResetScrollPos();

        if (null != m_pScrollItem && 0 < m_pScrollItem.Count)
        {
            for (int nIdx = m_pScrollItem.Count - 1; 0 <= nIdx; --nIdx)
            {
                NGUITools.Destroy(m_pScrollItem[nIdx].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[nIdx]);
            }
            m_pScrollItem.Clear();
        }
        m_pScrollItem = null;
    }
    private void ResetScrollPos()
    {
        appLog.Log("RenewalRegularPlayer::ResetScrollPos()");
    }
    #endregion
    #region ButtonClickEvent
    /// <summary>
    /// val must hold a boxed int, or the unboxing cast throws. It stores the category, then asks
    /// the LeagueRanking UI's sub-panel for the current list type to refresh its player records.
    /// For a list type other than the three handled, only the category changes.
    /// </summary>
    private void OnSelectListType(object val)
    {
        BottoneType = (PLAYERRECORDMENUTYPE)((int)val);
        appLog.Log("RenewalRegularPlayer::OnSelectListType()       BottoneType : " + BottoneType 
            + " RenewalLeagueMgr.Instance.m_ePlayerList : " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList);

        RenewalLeague leagueMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueRanking).GetComponent<RenewalLeague>();
        switch (utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
        {
            case RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR:
                leagueMain.m_pRegular.SetPlayerRecords();
                break;
            case RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP:
                leagueMain.m_pChampions.SetPlayerRecords();
                break;
            case RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA:
                leagueMain.m_pFA.SetPlayerRecords();
                break;
        }
    }

    /// <summary>
    /// Reached by name through SendMessage from RenewalRegularPlayerNewItem.OnClick. A null record
    /// does nothing.
    /// </summary>
    void SendClickPlayerInfo(contentsBase.T_stPlayerInfo tPlayeInfo)
    {
        if (null == tPlayeInfo)
            return;

        // Picks the list the same way SetScroll does. An unmatched list type leaves it empty, so
        // no top-section update happens.
        List<contentsBase.T_stStatistics_PlayerRanksInGame> tPlayerData = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
        appLog.Log("RenewalLeagueMgr.Instance.m_ePlayerList : " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList + ", m_eBottonType : " + m_eBottonType);
        if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo;
        else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo;
        else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
            tPlayerData = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo;

        List<contentsBase.T_stStatistics_PlayerRanksInGame> tListData = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
        string strTypeText = string.Empty;
        string strTypeIconName = string.Empty;
        // Repeats SetScroll's filtering exactly, so that index i here matches the rank i + 1 shown
        // on the rows. A change to the filtering in one method must be made in the other as well.
        for (int nIdx = 0; nIdx < tPlayerData.Count; ++nIdx)
        {
            switch (m_eBottonType)
            {
                case PLAYERRECORDMENUTYPE.ASSIST:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_6";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_6";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_6";

                            strTypeIconName = "PR_top_icon02";
                        }

                    }
                    break;
                case PLAYERRECORDMENUTYPE.GOAL:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_5";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_5";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_5";

                            strTypeIconName = "PR_top_icon01_02";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.GOODDEFENSE:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_8";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_8";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_8";

                            strTypeIconName = "PR_top_icon04";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.INTERCEPT:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_7";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_7";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_7";

                            strTypeIconName = "PR_top_icon03";
                        }
                    }
                    break;
                case PLAYERRECORDMENUTYPE.MOM:
                    {
                        if (contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch == tPlayerData[nIdx].m_eCategoryPlayerRank)
                        {
                            tListData.Add(tPlayerData[nIdx]);
                            if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_regular_playerrecord_4";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_champions_playerrecord_4";
                            else if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList)
                                strTypeText = "$KeyString:standing_fa_playerrecord_4";

                            strTypeIconName = "PR_top_icon05";
                        }
                    }
                    break;
            }
        }

        // Players are matched by m_serialPlayer, not by reference. If a serial appears more than
        // once in the filtered list, the last match decides the top section.
        contentsBase.T_stPlayerInfo tPlayer = tPlayeInfo;
        for (int i = 0; i < tListData.Count; i++)
        {
            contentsBase.T_stPlayerInfo tData = tListData[i];
            if (tData.m_stPlayerInfoBasic.m_serialPlayer == tPlayer.m_stPlayerInfoBasic.m_serialPlayer)
            {
                m_pTopPlayerCard.SetData(tData, true);
				m_sprEmbelm.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tListData[i].m_indexTeamEmblem));
				m_lblTeamName.text = tListData[i].m_strTeamName;
				m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(tListData[i].m_nProtoNation));
                // The rank comes from the position in the filtered list, for example 3 for the
                // third matching entry, rather than from any field of the record.
                m_lblRank.text = (i + 1).ToString();			
                m_lblScore.text = tListData[i].m_fRankValue.ToString();
                m_lblTitle.text = strTypeText;
                m_lblPointTittle.text = strTypeText;
                m_sprTitleIcon.spriteName = strTypeIconName;
            }
        }

        // Assumes SetScroll has built rows since the last ClearScroll. Exactly the rows whose
        // serial matches the clicked player show the marker, and every other row hides it.
        for (int nIdx = 0; nIdx < m_pScrollItem.Count; ++nIdx)
        {
            if (tPlayeInfo.m_stPlayerInfoBasic.m_serialPlayer == m_pScrollItem[nIdx].m_tPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                m_pScrollItem[nIdx].m_sprMyteam.gameObject.SetActive(true);
            }
            else
            {
                m_pScrollItem[nIdx].m_sprMyteam.gameObject.SetActive(false);
            }
        }

    }

    #endregion
}

#region Regular Player Item
/// <summary>
/// Row component whose click handler only writes a log line; nothing else in it is driven by the
/// code here.
/// </summary>
public class RenewalRegularPlayerItem : MonoBehaviour
{
    public CreatePlayerInfoUI m_goPlayCard;
    public UILabel m_lblRank;
    public UILabel m_lblScore;
    public UILabel m_lblTitle;
    public GameObject m_goPalyerCard;
    public UISprite m_sprMyTemBG;
    public UISprite m_sprNation;
    public UISprite m_sprEmblem;
    public UILabel m_lblTeamName;
    public UISprite m_sprRankBG;
    public UISprite m_sprMyPlayer;
    public UISprite m_sprTypeIcon;
    
    /// <summary>
    /// Called by NGUI's click message, and it only logs.
    /// </summary>
    void OnClick()
    {
        appLog.Log("RenewalRegularPlayerItem::OnClick()");
    }
}

/// <summary>
/// One ranking row created by SetScroll. It holds its own player record and, when clicked, reports
/// that record to a receiver object by message.
/// </summary>
public class RenewalRegularPlayerNewItem : MonoBehaviour
{
    public UISprite m_sprBG;
    public UISprite m_sprDotIcon;
    public UILabel m_lblRank;
    public TotalAverageStar10 m_pTotalStar;
    public UILabel m_lblPlayerName;
    public TextureFromBundle m_sprEmblem;
    public UILabel m_lblTeamName;
    public UILabel m_lblPosition;
    public TextureFromBundle m_sprNation;
    public UILabel m_lbl_Score;
    public UISprite m_sprMyteam;
    /// <summary>
    /// Set by SetScroll for each clone; it stays null on the inactive template.
    /// </summary>
    public contentsBase.T_stPlayerInfo m_tPlayerInfo;
    /// <summary>
    /// Object whose components receive the click message; the clones keep whatever value the
    /// template holds.
    /// </summary>
    public GameObject m_goSendMessageRecv;
    /// <summary>
    /// Must match the name of the receiving method, RenewalRegularPlayer.SendClickPlayerInfo.
    /// Because the message is sent with DontRequireReceiver, renaming either side silently stops
    /// click handling.
    /// </summary>
    string m_sSendMessageMethodName = "SendClickPlayerInfo";

    /// <summary>
    /// NGUI calls this on click. Without a record nothing is sent, and with DontRequireReceiver a
    /// receiver that lacks the method raises no error.
    /// </summary>
    void OnClick()
    {
        appLog.Log("RenewalRegularPlayerNewItem::OnClick()           " + gameObject.name);

        if(null != m_tPlayerInfo)
        {
            m_goSendMessageRecv.SendMessage(m_sSendMessageMethodName, m_tPlayerInfo, SendMessageOptions.DontRequireReceiver);
        }  
    }
}
#endregion
