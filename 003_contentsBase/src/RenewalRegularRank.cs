/*
 * Builds the regular-league standings panel. It first shows the player's own team emblem, fame,
 * name and nation from the shared data store. It then merges the league manager's team list with
 * its per-team match records, sorts the merged entries, and clones one row per entry under the
 * grid. SetScroll does the whole rebuild and starts by calling ClearScroll, so it can be called
 * again to refresh without stacking rows; Start calls it once. Each row keeps its team serial so a
 * click can open that team, and m_nSaveRank ends up holding the player's own 1-based position.
 */
using UnityEngine;
using System.Collections.Generic;

public class RenewalRegularRank : MonoBehaviour
{
    public UIGrid m_gird;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    /// <summary>
    /// Rows created by the last SetScroll; ClearScroll destroys them and sets this to null, and
    /// SetScroll only recreates it when the team list is non-empty.
    /// </summary>
    private List<RenewalRegularRankItem> m_pScrollItem;

    // 각 컴포넌트들
    public UISprite m_sprTeamInfoBG;
    public UISprite m_sprTopLineBG;
    public UILabel m_lblTopLineTextLabel;

    public TextureFromBundle m_sprEmblem;
    public UISprite m_sprFameImg;
    public UILabel m_lblFameValue;
    public UILabel m_lblTeamName;
    public UILabel m_lblTeamRank;
    public UILabel m_sprMyRank;
    public TextureFromBundle m_sprNation;

    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;

    /// <summary>
    /// 1-based position of the logged-in player's team in the sorted list, set while rows are
    /// built; it keeps its previous value when that team is not in the list, and the rank label is
    /// only written when it is 1 or more.
    /// </summary>
    public int m_nSaveRank = 0;

    public GameObject m_BottonButton;

    public UILabel m_lblLevel;

    /// <summary>
    /// Together these give every team that has played no matches the same displayed rank: the first
    /// zero-match row reached sets the flag and stores its own position, and later zero-match rows
    /// reuse that number.
    /// </summary>
    private bool m_bGameBefore;
    private int m_nGameBeforeRank;

    public UILabel m_lblNoGames;
    public UILabel m_lblNoGames2;
    //===================================================================
    //start : 초기화 함수
    //===================================================================
    void Start()
    {
        // Start runs once when the component first becomes active, so the table is built on open;
        // later refreshes need an explicit SetScroll call.
        SetScroll();
    }

    //===================================================================
    //필요한 팀 정보 조회후 스크롤에 세팅
    //===================================================================
    public void SetScroll()
    {
        // Rows from any earlier call are removed first, otherwise each call would add a second set
        // of rows to the grid.
        ClearScroll();

        //리그레벨
        m_lblLevel.text = "Lv." + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel;

        // Header data comes from entry 0 of the team-basic table; if it or its inner record is
        // missing, the method stops after setting the level label, so the table stays empty.
        appCommon.appDataTeamBasic basicData = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (null == basicData)
        {
            return;
        }

        if (null == basicData.m_stTeamBasic)
        {
            return;
        }

        m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(basicData.m_stTeamBasic.m_indexEmblem));
        m_lblFameValue.text = basicData.m_stTeamBasic.m_nFame.ToString();
        m_lblTeamName.text = basicData.m_stTeamBasic.m_strTeamName;

        m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(basicData.m_stTeamBasic.m_indexNation));

        //국가심볼 자리배치 산정
        Vector2 vNameSize = m_lblTeamName.relativeSize;
        int fontsize = m_lblTeamName.font.size;
        float fNameWidth = vNameSize.x * m_lblTeamName.transform.localScale.x;

        // Places the nation flag just after the rendered team name: the name width is its relative
        // size times its scale, plus a 30-unit gap, minus the flag's own scale. Example: a name at
        // x=100 with relative width 5 and scale 20 is 100 wide, so a flag scaled 40 lands at
        // 100+100+30-40=190.
        m_sprNation.transform.localPosition = new Vector3(m_lblTeamName.transform.localPosition.x + fNameWidth + 30 - m_sprNation.transform.localScale.x, m_sprNation.transform.localPosition.y, m_sprNation.transform.localPosition.z);

        //리그팀 리스트가 존재하지 않으면 return
        if (null == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankTeam)
        {
            // Without a team list the bottom button keeps its current state; an empty list hides
            // it below.
            return;
        }

        //리그팀 리스트의 카운트가 0이면 return
        if (0 == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankTeam.Count)
        {
            m_BottonButton.SetActive(false);
            return;
        }
        else if(0 < utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankTeam.Count)
        {
            m_BottonButton.SetActive(true);
            List<LeagueListRankSortInfo> pLeagueListRank = new List<LeagueListRankSortInfo>();
            // Each team is looked up in the match-record list by its team seed; every matching
            // record adds one merged entry, and a team with no record gets one zero-stat entry
            // instead.
            foreach (var TeamItem in utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankTeam)
            {
                LeagueListRankSortInfo pLeagueInfo = new LeagueListRankSortInfo();

                bool bCheck = false;

                if (null != utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle)
                {
                    if(0 < utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle.Count)
                    {
                        for (int i = 0; i < utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle.Count; i++)
                        {
                            if (TeamItem.m_usTeamSeed == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usTeamSeed)
                            {
                                bCheck = true;

                                pLeagueInfo.m_pStyle = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i];
                                pLeagueInfo.m_pTeam = TeamItem;
                                // Points are 3 per win and 1 per draw, so 4 wins and 2 draws give
                                // 14. Goal difference is goals minus conceded; the unsigned fields
                                // are promoted to int before subtracting, so 5 for and 8 against
                                // gives -3. Matches played is wins plus draws plus losses.
                                pLeagueInfo.m_nWinPoint = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usWins * 3 + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usDraws * 1;
                                pLeagueInfo.m_nGoalPoint = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usGoals - utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usConcs;
                                pLeagueInfo.m_nMp = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usWins + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usDraws + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usLoses;
                                pLeagueInfo.m_nGoal = utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle[i].m_usGoals;
                                pLeagueInfo.m_serialTeam = TeamItem.m_serialTeam;
                                
                                pLeagueListRank.Add(pLeagueInfo);
                            }
                        }
                    }
                }

                if (!bCheck)
                {
                    // A new record carrying only the seed becomes the row's style, so the win,
                    // draw, loss and goal labels below still have an object to read.
                    contentsBase.T_stMatchInfoRank_LeagueStyle pRankInfo = new contentsBase.T_stMatchInfoRank_LeagueStyle();
                    pRankInfo.m_usTeamSeed = TeamItem.m_usTeamSeed;

                    pLeagueInfo.m_pTeam = TeamItem;
                    pLeagueInfo.m_nWinPoint = 0;
                    pLeagueInfo.m_nGoalPoint = 0;
                    pLeagueInfo.m_nMp = 0;
                    pLeagueInfo.m_nGoal = 0;
                    pLeagueInfo.m_serialTeam = TeamItem.m_serialTeam;
                    pLeagueInfo.m_pStyle = pRankInfo;
                    
                    pLeagueListRank.Add(pLeagueInfo);
                }
            }

            #region 정렬
            LeagueListRankSortInfo tmpTeam = new LeagueListRankSortInfo();

            // Exchange sort in place, descending: the pair is swapped whenever the later entry is
            // ahead by points, then goal difference, then goals scored, then by the larger team
            // serial. Example: two teams on 10 points with goal differences 4 and 2 end up ordered
            // 4 then 2; with everything equal, the higher serial comes first.
            for (int i = 0; i < pLeagueListRank.Count - 1; i++)
            {
                for (int j = i + 1; j < pLeagueListRank.Count; j++)
                {
                    //승점 정렬
                    if (pLeagueListRank[i].m_nWinPoint < pLeagueListRank[j].m_nWinPoint)
                    {
                        tmpTeam = pLeagueListRank[i];
                        pLeagueListRank[i] = pLeagueListRank[j];
                        pLeagueListRank[j] = tmpTeam;
                    }

                    else if (pLeagueListRank[i].m_nWinPoint == pLeagueListRank[j].m_nWinPoint)
                    {
                        if (pLeagueListRank[i].m_nGoalPoint < pLeagueListRank[j].m_nGoalPoint)
                        {
                            tmpTeam = pLeagueListRank[i];
                            pLeagueListRank[i] = pLeagueListRank[j];
                            pLeagueListRank[j] = tmpTeam;
                        }

                        else if (pLeagueListRank[i].m_nGoalPoint == pLeagueListRank[j].m_nGoalPoint)
                        {
                            if (pLeagueListRank[i].m_nGoal < pLeagueListRank[j].m_nGoal)
                            {
                                tmpTeam = pLeagueListRank[i];
                                pLeagueListRank[i] = pLeagueListRank[j];
                                pLeagueListRank[j] = tmpTeam;
                            }

                            else if(pLeagueListRank[i].m_nGoal == pLeagueListRank[j].m_nGoal)
                            {
                                if(pLeagueListRank[i].m_serialTeam < pLeagueListRank[j].m_serialTeam)
                                {
                                    tmpTeam = pLeagueListRank[i];
                                    pLeagueListRank[i] = pLeagueListRank[j];
                                    pLeagueListRank[j] = tmpTeam;
                                }
                            }
                        }
                    }
                }
            }
            #endregion 정렬

            // The template must be active while it is cloned so the copies start active; it is
            // hidden again after the loop so only the clones show.
            m_dbcScrollItem.gameObject.SetActive(true);

            m_pScrollItem = new List<RenewalRegularRankItem>();
            // The login record supplies the player's team serial: only the row whose serial
            // matches keeps its highlight sprite, and that row's 1-based index becomes
            // m_nSaveRank.
            appCommon.appDataLogin pLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
            for (int i_item = 0; i_item < pLeagueListRank.Count; i_item++)
            {
                m_lblNoGames.gameObject.SetActive(false);
                m_lblNoGames2.gameObject.SetActive(false);

                m_pScrollItem.Add(NGUITools.AddChild(m_gird.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalRegularRankItem>());
                m_pScrollItem[i_item].gameObject.layer = m_dbcScrollItem.gameObject.layer;

                // Zero-padded names such as item_0007 carry the index that the row's OnClick reads
                // back out of the name.
                m_pScrollItem[i_item].name = string.Format("item_{0:D4}", i_item);

                // A UIPanel copied from the template is removed so the row is drawn by the
                // enclosing scroll panel rather than as its own panel.
                if (null != m_pScrollItem[i_item].GetComponent<UIPanel>())
                {
                    Destroy(m_pScrollItem[i_item].GetComponent<UIPanel>());
                }

                //승격 강등할 레벨에 따라 점을 달리한다.
                if (i_item >= 0 && i_item <= 3)
                {
                    // Dot by table position: the first four rows get a tinted dot, rows 5 to 11
                    // have it hidden, and rows from the 12th on keep the template's dot unchanged.
                    m_pScrollItem[i_item].m_sprItemDot.color = new Color(255, 198, 0);
                }
                else if (i_item >= 4 && i_item <= 10)
                {
                    m_pScrollItem[i_item].m_sprItemDot.gameObject.SetActive(false);
                }

                //팀이 맞지 않는다면
                if (pLeagueListRank[i_item].m_serialTeam != pLogin.m_serialTeam)
                {
                    //나 자신 밑에 컬러 그리기
                    m_pScrollItem[i_item].m_sprMyteam.gameObject.SetActive(false);
                }
                else//팀이 맞으면
                {
                    //몇 위인지 확인
                    m_nSaveRank = i_item + 1;
                }

                //리스트가 존재하지 않으면
                if (null == utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularRankLeagueStyle)
                {
                    // Without any match records, every row shows rank 1.
                    m_pScrollItem[i_item].m_lblItemRanking.text = "1";
                }
                else
                {
                    // A row that has played shows its sorted position; a zero-match row shows the
                    // shared m_nGameBeforeRank.
                    if (0 == pLeagueListRank[i_item].m_nMp)
                    {
                        if (!m_bGameBefore)
                        {
                            m_bGameBefore = true;
                            m_nGameBeforeRank = i_item + 1;
                        }
                        appLog.LogWarning("m_nGameBeforeRank : " + m_nGameBeforeRank);
                        m_pScrollItem[i_item].m_lblItemRanking.text = m_nGameBeforeRank.ToString();
                    }
                    else
                    {
                        m_pScrollItem[i_item].m_lblItemRanking.text = (i_item + 1).ToString();
                    }
                }

                m_pScrollItem[i_item].m_lblItemTeamName.text = pLeagueListRank[i_item].m_pTeam.m_strTeamName;
                m_pScrollItem[i_item].m_sprItemEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pLeagueListRank[i_item].m_pTeam.m_indexEmblem));      
                m_pScrollItem[i_item].m_sprItemNation.SetTextureRuntime(UIDefineInfo.GetNation(pLeagueListRank[i_item].m_pTeam.m_indexNation));
                m_pScrollItem[i_item].m_lblItemMP.text = pLeagueListRank[i_item].m_nMp.ToString();
                m_pScrollItem[i_item].m_lblItemWin.text = pLeagueListRank[i_item].m_pStyle.m_usWins.ToString();
                m_pScrollItem[i_item].m_lblItemDraw.text = pLeagueListRank[i_item].m_pStyle.m_usDraws.ToString();
                m_pScrollItem[i_item].m_lblItemLose.text = pLeagueListRank[i_item].m_pStyle.m_usLoses.ToString();
                m_pScrollItem[i_item].m_lblItemFor.text = pLeagueListRank[i_item].m_pStyle.m_usGoals.ToString();
                m_pScrollItem[i_item].m_lblItemAg.text = pLeagueListRank[i_item].m_pStyle.m_usConcs.ToString();
                m_pScrollItem[i_item].m_lblItemGD.text = pLeagueListRank[i_item].m_nGoalPoint.ToString();
                m_pScrollItem[i_item].m_lblItemPTs.text = pLeagueListRank[i_item].m_nWinPoint.ToString();
                // Stored so a click on the row can open this team's details.
                m_pScrollItem[i_item].m_serialTeam = pLeagueListRank[i_item].m_serialTeam;
            }

            // Ordinal suffix: 1 gets st, 2 gets nd, and every rank from 3 up gets th; a rank of 0
            // leaves the label as it was.
            if(m_nSaveRank == 1)
                m_sprMyRank.text = m_nSaveRank.ToString() + " st";
            else if (m_nSaveRank == 2)
                m_sprMyRank.text = m_nSaveRank.ToString() + " nd";
            else if (m_nSaveRank >= 3)
                m_sprMyRank.text = m_nSaveRank.ToString() + " th";

            m_dbcScrollItem.gameObject.SetActive(false);

            // The grid is laid out only after all rows exist, so each clone gets its final slot in
            // one pass.
            m_gird.Reposition();
        }
        else
        {
            m_BottonButton.SetActive(false);
            m_lblNoGames.gameObject.SetActive(true);
            m_lblNoGames2.gameObject.SetActive(true);
            return;
        }
    }

    //===================================================================
    //start : 선수 리스트 정보 삭제 함수
    //===================================================================
    public void ClearScroll()
    {
        // Walks backward so removing the current row never shifts the rows still to visit; the
        // list is then cleared and dropped to null, and SetScroll builds a fresh one.
        if (null != m_pScrollItem && 0 < m_pScrollItem.Count)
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

    }
}
