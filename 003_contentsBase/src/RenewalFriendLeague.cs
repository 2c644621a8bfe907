/*
 * Shows the friendly-league standings as a scrolling ranked list plus a header for the player's
 * own team. SetScroll empties the list with ClearScroll, copies the packet entries into a list and
 * sorts them with sortFriendLeagueRank. It then clones the template row once per team under the
 * grid and fills each clone. When an entry's team serial equals the logged-in team's serial, that
 * entry also fills the header and gets a check mark. SetMyTeamData fills the same header from
 * locally stored team data alone.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Widget references for one standings row; SetScroll looks them up on each cloned row and writes
/// into them.
/// </summary>
public class RenewalFriendItem : MonoBehaviour
{
    public UISprite m_sprBG;
    public UISprite m_sprDot;
    public UILabel m_lblRank;
    public TextureFromBundle m_sprEmblem;
    public UILabel m_lblTeamName;
    public UILabel m_lblLv;
    public UILabel m_lblMp;
    public UILabel m_lblWin;
    public UILabel m_lblDraw;
    public UILabel m_lblLose;
    public UILabel m_lblPoint;
    public UISprite m_sprCheck;
    public TextureFromBundle m_sprItemNation;
    
}
public class RenewalFriendLeague : MonoBehaviour
{
    public TextureFromBundle m_sprEmblem;
    public UILabel m_lblFameValue;
    public UILabel m_lblTeamName;
    public TextureFromBundle m_sprNation;
    public UILabel m_lblMyRank;
    public UIGrid m_gd;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    /// <summary>
    /// Rows cloned by the last SetScroll, in rank order; ClearScroll sets this to null.
    /// </summary>
    List<RenewalFriendItem> m_pScrollItem;
    void Start()
    {
        // Stores the help topic for this screen in UITopStateIcon's static help type.
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_League_Friendly;
    }
    public void SetMyTeamData()
    {
        // Both records come from the shared DataHouse at index 0; the team-basic record supplies
        // emblem, name, nation and fame.
        appCommon.appDataLogin tLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        appCommon.appDataTeamBasic tBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        //엠블럼 셋팅            
        m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tBasic.m_stTeamBasic.m_indexEmblem));
        //팀 명칭 셋팅
        m_lblTeamName.text = tBasic.m_stTeamBasic.m_strTeamName;
        m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(tBasic.m_stTeamBasic.m_indexNation));

        Vector2 lbl = m_lblTeamName.relativeSize;
        int font = m_lblTeamName.font.size;

        float txtWidth = lbl.x * m_lblTeamName.transform.localScale.x;

        // Places the flag just after the team name: x = label x + name width + 30 − flag scale x.
        // Example: a label at x 100 with width 5 × scale 20 = 100 and a flag scale of 40 puts the
        // flag at 190.
        m_sprNation.transform.localPosition = new Vector3(
            m_lblTeamName.transform.localPosition.x + txtWidth + 30 - m_sprNation.transform.localScale.x
            , m_sprNation.transform.localPosition.y
            , m_sprNation.transform.localPosition.z);

        //자신의 팀 정보 셋팅 하기.
        m_lblMyRank.enabled = false;
        //팀 명성도 셋팅
        m_lblFameValue.text = tBasic.m_stTeamBasic.m_nFame.ToString();
    }
    /// <summary>
    /// Rebuilds the list from a packet vector of friend-league entries and can be called again,
    /// because old rows are destroyed first.
    /// </summary>
    public void SetScroll(utilCommon.packetVector pfRegularLeagueInfo)
    {
        appLog.Log("RenewalFriendLeague::SetScroll()");
        //KF 스크롤 초기화
        ClearScroll();
        //팀 명성도 정보가 없을때 처리(ROOKIE 안내)
        if (pfRegularLeagueInfo == null)
        {
            // Null packet: the own-team header is hidden and the list stays empty.
            m_sprEmblem.gameObject.SetActive(false);
            m_lblFameValue.gameObject.SetActive(false);
            m_lblTeamName.gameObject.SetActive(false);
            m_sprNation.gameObject.SetActive(false);
            m_lblMyRank.gameObject.SetActive(false);

            return;
        }
        if (pfRegularLeagueInfo.Length() == 0)
        {
            // An empty packet is handled the same way as a null one.
            m_sprEmblem.gameObject.SetActive(false);
            m_lblFameValue.gameObject.SetActive(false);
            m_lblTeamName.gameObject.SetActive(false);
            m_sprNation.gameObject.SetActive(false);
            m_lblMyRank.gameObject.SetActive(false);

            return;
        }
        // Each element is cast to the league-info type, so the vector must hold only such entries.
        List<contentsBase.T_stFriend_RegularLeague_Info> m_Team = new List<contentsBase.T_stFriend_RegularLeague_Info>();
        for (int i = 0; i < pfRegularLeagueInfo.Length(); ++i)
        { 
            m_Team.Add((contentsBase.T_stFriend_RegularLeague_Info)pfRegularLeagueInfo[i]);
        }
        // Sorting puts the most points first, so each entry's index in this list is its rank minus
        // one.
        m_Team.Sort(new sortFriendLeagueRank());
        

        // The template is activated so clones start active; it is hidden again after the loop.
        m_dbcScrollItem.gameObject.SetActive(true);
        m_pScrollItem = new List<RenewalFriendItem>();
        appCommon.appDataLogin tLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        appCommon.appDataTeamBasic tBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        for (int i = 0; i < m_Team.Count; ++i)
        {
            contentsBase.T_stFriend_RegularLeague_Info tInfo = m_Team[i];

            // AddChild creates a copy of the template under the grid, so index i of m_pScrollItem
            // matches index i of m_Team.
            m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalFriendItem>());
            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            // Zero-padded names such as item_0011 keep name order equal to rank order when the
            // grid sorts by name.
            m_pScrollItem[i].name = string.Format("item_{0:D4}", i);
            //순위 세팅
            m_pScrollItem[i].m_lblRank.text = (i + 1).ToString();
            //엠블럼 셋팅
            m_pScrollItem[i].m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tInfo.m_indexEmblem));
            //국가 세팅
            appLog.LogWarning("tInfo.m_indexNation : " + tInfo.m_indexNation);
            m_pScrollItem[i].m_sprItemNation.SetTextureRuntime(UIDefineInfo.GetNation(tInfo.m_indexNation));
            //팀 명칭 셋팅
            m_pScrollItem[i].m_lblTeamName.text = tInfo.m_strTeamName;
            //팀 레밸 셋팅
            m_pScrollItem[i].m_lblLv.text = "Lv." + tInfo.m_byRegularLeagueLevel.ToString();
            //경기 수 소팅
            m_pScrollItem[i].m_lblMp.text = (tInfo.m_usWins + tInfo.m_usDraws + tInfo.m_usLoses).ToString();
            //승 수 세팅
            m_pScrollItem[i].m_lblWin.text = tInfo.m_usWins.ToString();
            //무 수 세팅
            m_pScrollItem[i].m_lblDraw.text = tInfo.m_usDraws.ToString();
            //패 수 셋팅
            m_pScrollItem[i].m_lblLose.text = tInfo.m_usLoses.ToString();
            //승점 수 셋팅
            m_pScrollItem[i].m_lblPoint.text = ((tInfo.m_usWins * 3) + (tInfo.m_usDraws * 1)).ToString();

            // Rank is position after sorting, so tied teams still get different ranks. First place
            // gets a gold dot (255, 200, 0), second gets a grey dot (151, 151, 151), and the dot
            // is hidden on every other row.
            if (i == 0)
            {
                //1등 원색
                m_pScrollItem[i].m_sprDot.color = new Color(255 / 255f, 200 / 255f, 0 / 255f);
            }
            else if (i == 1)
            {
                //2등 은색
                m_pScrollItem[i].m_sprDot.color = new Color(151 / 255f, 151 / 255f, 151 / 255f);
            }
            else
            {
                m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
            }

            //자신의 팀 정보 셋팅 하기.
            if (tInfo.m_serialTeam == tLogin.m_serialTeam)
            {
                // The own team's row also fills the header. The emblem and name come from the list
                // entry, while the flag and fame come from local team data.
                m_sprEmblem.gameObject.SetActive(true);
                m_lblFameValue.gameObject.SetActive(true);
                m_lblTeamName.gameObject.SetActive(true);
                m_sprNation.gameObject.SetActive(true);
                m_lblMyRank.gameObject.SetActive(true);

                m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tInfo.m_indexEmblem));
                m_lblTeamName.text = tInfo.m_strTeamName;
                m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(tBasic.m_stTeamBasic.m_indexNation));

                // Same flag placement as in SetMyTeamData, worked out again because the name text
                // has just changed.
                Vector2 lbl = m_lblTeamName.relativeSize;
                int font = m_lblTeamName.font.size;

                float txtWidth = lbl.x * m_lblTeamName.transform.localScale.x;

                m_sprNation.transform.localPosition = new Vector3(
                    m_lblTeamName.transform.localPosition.x + txtWidth + 30 - m_sprNation.transform.localScale.x
                    , m_sprNation.transform.localPosition.y
                    , m_sprNation.transform.localPosition.z);

                // The suffix follows the rank: 1 gives " st", 2 gives " nd", and every rank of 3
                // or more gives " th".
                if ((i + 1) == 1)
                {
                    m_lblMyRank.text = (i + 1).ToString() + " st";
                }
                else if ((i + 1) == 2)
                {
                    m_lblMyRank.text = (i + 1).ToString() + " nd";
                }
                else if ((i + 1) >= 3)
                {
                    m_lblMyRank.text = (i + 1).ToString() + " th";
                }

                //팀 명성도 셋팅
                m_lblFameValue.text = tBasic.m_stTeamBasic.m_nFame.ToString();
                //체크 표시
                m_pScrollItem[i].m_sprCheck.gameObject.SetActive(true);
            }
            else
            {
                // Each row's check mark is set explicitly, since clones copy the template's state.
                m_pScrollItem[i].m_sprCheck.gameObject.SetActive(false);
            }
        }
        //스크롤 원본 아이템 InActive
        m_dbcScrollItem.gameObject.SetActive(false);

        // Sorting by the item_NNNN names, then Reposition, lays the rows out in rank order.
        m_gd.sorted = true;
        m_gd.Reposition();
    }


    public void ClearScroll()
    {
        appLog.Log("RenewalFriendLeague::ClearScroll()");
        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            // Rows are destroyed from last to first, so removing an entry does not shift the ones
            // still to be visited.
            for (int i = m_pScrollItem.Count - 1; i >= 0; --i)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }
            m_pScrollItem.Clear();
        }
        // Null signals "no rows", which SetScroll replaces with a new list.
        m_pScrollItem = null;
    }
    /// <summary>
    /// Orders league entries with the most points first, breaking ties by wins.
    /// </summary>
    public class sortFriendLeagueRank : IComparer<contentsBase.T_stFriend_RegularLeague_Info>
    {
        /// <summary>
        /// Points are 3 per win plus 1 per draw. Example: 4 wins and 1 draw score 13, as do 3 wins
        /// and 4 draws, so the tie rule places the 4-win team first.
        /// </summary>
        public int Compare(contentsBase.T_stFriend_RegularLeague_Info x, contentsBase.T_stFriend_RegularLeague_Info y)
        {
            //점수로 순차 정렬
            int intScoreX = (x.m_usWins * 3) + (x.m_usDraws * 1);
            int intScoreY = (y.m_usWins * 3) + (y.m_usDraws * 1);

            if (intScoreX == intScoreY)
            {
                // When points and wins are both equal this returns 0, and List.Sort does not
                // guarantee the order of such entries.
                return y.m_usWins.CompareTo(x.m_usWins);
            }

            return intScoreY.CompareTo(intScoreX);
        }
    }

}
