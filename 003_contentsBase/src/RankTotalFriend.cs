using UnityEngine;
using System.Collections.Generic;
using contentsBase;

/// <summary>
/// Friend list of the total ranking: one RankTotalFriendItem row per ranked friend team, in rank
/// order, with the own rank above the list and the own team marked. With no rows only the
/// no-information label shows, and a list not yet received is asked for.
/// </summary>
public class RankTotalFriend : MonoBehaviour
{
    public UIGrid               m_gd;
    public UIDragPanelContents  m_dbcScrollItem;
    public UILabel              m_lblMyRank;
    public UILabel              m_lblNotInfo;

    protected List<RankTotalFriendItem> m_pScrollItem = new List<RankTotalFriendItem>();

    protected virtual SortedDictionary<int, T_stRankTeamRank> GetRankList()
    {
        return RankHistoryMgr.Instance.m_sdtnTopFriendRankWin;
    }

    protected virtual int GetMyRank()
    {
        return RankHistoryMgr.Instance.m_nTotalMyRankWinFriend;
    }

    /// <summary>
    /// Asks the server for the friends' wins ranking (rows 1 to 20) as the rank history's Total
    /// tab asks for the top one; the reply fills the list and draws it again.
    /// </summary>
    protected virtual void AskRankList()
    {
        appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        CPT_RANK_UB_RQ_TEAM_RANK sendPacket = new CPT_RANK_UB_RQ_TEAM_RANK();
        sendPacket.m_keyRoute = infoLogin.m_serialUser;
        sendPacket.m_serialTeam = infoLogin.m_serialTeam;
        sendPacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Wins;
        sendPacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Friend;
        sendPacket.m_nBeginRow = 1;
        sendPacket.m_nEndRow = 20;
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
    }

    public void SetList()
    {
        ClearScroll();

        int nMyRank = GetMyRank();
        if (null != m_lblMyRank)
            m_lblMyRank.text = (0 != nMyRank) ? nMyRank.ToString() : "-";

        SortedDictionary<int, T_stRankTeamRank> sdtnRank = GetRankList();
        if (null == sdtnRank || 0 == sdtnRank.Count)
        {
            if (null == sdtnRank)
                AskRankList();
            m_dbcScrollItem.gameObject.SetActive(false);
            if (null != m_lblNotInfo)
                m_lblNotInfo.gameObject.SetActive(true);
            return;
        }

        if (null != m_lblNotInfo)
            m_lblNotInfo.gameObject.SetActive(false);

        appCommon.appDataTeamBasic pTeamBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        // The template is active only while it is cloned, so the clones start active.
        m_dbcScrollItem.gameObject.SetActive(true);
        foreach (KeyValuePair<int, T_stRankTeamRank> kTeamData in sdtnRank)
        {
            GameObject gobItem = NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject);
            gobItem.layer = m_dbcScrollItem.gameObject.layer;
            gobItem.name = string.Format("item_{0:D4}", kTeamData.Value.m_nRowNumber);

            RankTotalFriendItem pItem = gobItem.GetComponent<RankTotalFriendItem>();
            pItem.m_pInfo = kTeamData.Value;
            pItem.m_lblRank.text = kTeamData.Value.m_nRankInCategory.ToString();
            pItem.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(kTeamData.Value.m_indexEmblem));
            pItem.m_lblTeamName.text = kTeamData.Value.m_strTeamName;
            pItem.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(kTeamData.Value.m_indexNation));
            pItem.m_lblClubLevel.text = kTeamData.Value.m_byTeamLevel.ToString();
            pItem.m_lblScore.text = kTeamData.Value.m_fRankValue.ToString();
            pItem.m_sprMyTeamCheck.gameObject.SetActive(null != pTeamBasic && null != pTeamBasic.m_stTeamBasic && pTeamBasic.m_stTeamBasic.m_serialTeam == kTeamData.Value.m_serialTeam);

            m_pScrollItem.Add(pItem);
        }
        m_dbcScrollItem.gameObject.SetActive(false);
        m_gd.Reposition();
    }

    /// <summary>
    /// The first page of a ranking reply: the list is built anew.
    /// </summary>
    public void SetScroll()
    {
        SetList();
    }

    /// <summary>
    /// A later page: the stored ranking now holds more rows, so the list is built again with them.
    /// </summary>
    public void AddScroll()
    {
        SetList();
    }

    public void ClearScroll()
    {
        foreach (RankTotalFriendItem pItem in m_pScrollItem)
        {
            if (null != pItem)
                NGUITools.Destroy(pItem.gameObject);
        }
        m_pScrollItem.Clear();
    }
}
