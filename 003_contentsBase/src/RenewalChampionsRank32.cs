/*
 * Builds the champions group standings table for groups A to H, with a header showing the player's
 * own team. Start selects group A. SetListType, which OnSelectGrop also calls, takes that group's
 * team list and league-record list from the RenewalLeagueMgr singleton, stores the group there as
 * m_eChampMyTeamGroup and calls SetScroll. SetScroll fills the header from the team-basic data and
 * destroys the previous rows through ClearScroll. It then joins each team to its record by seed,
 * derives points, goal difference and matches played, sorts the rows and clones the template row
 * into the grid for each one, marking the player's row and rank. GetItemCount reports how many
 * rows currently exist.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using appCommon;
public class RenewalChampionsRank32 : MonoBehaviour {
	/// <summary>
	/// NONE is -1, GROUPA to GROUPH map to 0 to 7, and LAST is 8. SetListType has cases only for
	/// GROUPA to GROUPH, so NONE or LAST redraws nothing.
	/// </summary>
	public enum GROUPTYPE
	{
		NONE = -1,
		GROUPA,
		GROUPB,
		GROUPC,
		GROUPD,
		GROUPE,
		GROUPF,
		GROUPG,
		GROUPH,
		LAST
	};

	// 순위표 그리드
	public	UIGrid								m_grid;								
	public	UIPanel								m_pnlScroll;						// NGUI Scroll List Control
	public	UIDraggablePanel					m_dbpScroll;						// NGUI Scroll List Control
	public	UIDragPanelContents					m_dbcScrollItem;					// NGUI Scroll List Control

	/// <summary>
	/// Rows cloned by SetScroll, in the same order as the sorted standings. ClearScroll sets it to
	/// null, which GetItemCount counts as zero rows.
	/// </summary>
	private List<RenewalChampionsRank32Item>	m_pScrollItem = null;				// 스크롤 List 리스트 관리

	// 팀 정보 백그라운드 ( 레벨, 이미블, 명성, 팀명, 랭킹, 국적)
	public  UISprite							m_sprTeamInfoBG;					

	// 상단 라인 백그라운드 ( 항목[ 순위, 항목, MP, W, D, L, F, A, GD, Pts, 승무패 ]
	public  UISprite							m_sprTopLineBG;						

	// 상단 라인 텍스트 라벨 ( 항목[ 순위, 항목, MP, W, D, L, F, A, GD, Pts, 승무패 ]
	public  UILabel								m_lblTopLineTextLabel;				

	#region Group

	/// <summary>
	/// Stays NONE until Start sets group A. The setter only stores the value; nothing redraws until
	/// SetListType runs.
	/// </summary>
	private GROUPTYPE							m_eGroupType = GROUPTYPE.NONE;
	public GROUPTYPE GroupType
	{
		get
		{
			return m_eGroupType;
		}
		set
		{
			m_eGroupType = value;
		}
	}
	#endregion Group


	#region TEAM_INFO
	// 마이팀 엠블럼
	public	TextureFromBundle	m_sprEmblem;							

	// 핵시스 포인트
	public  UISprite			m_sprFameImg;							

	// 핵시스 포인트 값
	public  UILabel				m_lblFameValue;							

	// 팀명
	public  UILabel				m_lblTeamName;							

	// 순위
	public  UILabel				m_lblTeamRank;							

	// 본인 순위
	public	UILabel				m_lblMyRank;							

	// 국적
	public  TextureFromBundle	m_sprNation;							
					
	// 리스트 [ League A / League B / League C ] 선택 버튼
	public	UIListMenu		m_lmiButton1;							
	public	UIListMenu		m_lmiButton2;							
	public	UIListMenu		m_lmiButton3;							

	// 레벨
	public  UILabel				m_lblLevel;								
	#endregion TEAM_INFO

	/// <summary>
	/// Both are reset at the start of each SetScroll. The flag records that the first zero-match
	/// team has been seen, and the rank holds that team's position so that every later zero-match
	/// team shows the same number.
	/// </summary>
	private bool				m_bGameBefore = false;					// 경기한번이라도 한팀 체크
	private int					m_nGameBeforeRank = 0;					// 경기안한팀 자동 순위 증가

	/// <summary>
	/// Set only when the player's team is found, and SetScroll does not reset it. After a group
	/// without that team is shown, it still holds the earlier rank while the label is hidden.
	/// </summary>
	public int					m_nSaveRank = 0;						// 내리그 순위 넣어주기.

	public UILabel m_lblNoGames;
	public UILabel m_lblNoGames2;
	private Vector3				m_vScrollInitPos = Vector3.zero;
	private Vector4				m_vScrollClipPos = Vector4.zero;

	void Start () 
	{

		appLog.Log("RenewalChampionsRank32::Start()");
		
		// 디폴트 Group A
		GroupType = GROUPTYPE.GROUPA;
		SetListType(); //컨텐츠 리스트 갱신.
	}
	
	/// <summary>
	/// 스크롤 리스트를 초기화하고 다시 그림.
	/// </summary>
	public void SetScroll(List<contentsBase.T_stMatchInfoRank_Team> tsTeam, List< contentsBase.T_stMatchInfoRank_LeagueStyle > tlStyle)
	{
		appLog.Log("RenewalChampionsRank32::SetScroll()");

		m_bGameBefore = false;
		m_nGameBeforeRank = 0;

		m_lblLevel.text = "Lv." + utilSingleTon<RenewalLeagueMgr>.Instance.m_nChampLevel;

		// The header always shows the player's team from entry 0 of the team-basic table,
		// whichever group is listed.
		appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)(utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0));

		m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pDataTeamBasic.m_stTeamBasic.m_indexEmblem));
		m_lblFameValue.text	= pDataTeamBasic.m_stTeamBasic.m_nFame.ToString();
		m_lblTeamName.text	= pDataTeamBasic.m_stTeamBasic.m_strTeamName;
		m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pDataTeamBasic.m_stTeamBasic.m_indexNation));

		m_lblMyRank.gameObject.SetActive(false);

		// 팀명 변경으로 인한 국기 위치 설정
		Vector2 tTeamNameSize = m_lblTeamName.relativeSize;
		int tTeamNameFontSize = m_lblTeamName.font.size;
		float tTeamNameWidth = (tTeamNameSize.x * m_lblTeamName.transform.localScale.x);
		m_sprNation.transform.localPosition = new Vector3(m_lblTeamName.transform.localPosition.x + tTeamNameWidth + 30 - m_sprNation.transform.localScale.x, m_sprNation.transform.localPosition.y, m_sprNation.transform.localPosition.z);

		// Old rows are destroyed before the null check, so a group without teams ends with an
		// empty grid and the three list buttons hidden.
		ClearScroll();

		if( null == tsTeam)
		{
			m_lmiButton1.gameObject.SetActive(false);
			m_lmiButton2.gameObject.SetActive(false);
			m_lmiButton3.gameObject.SetActive(false);

			return;
		}
		else if( 0 >= tsTeam.Count )
		{	
			m_lmiButton1.gameObject.SetActive(false);
			m_lmiButton2.gameObject.SetActive(false);
			m_lmiButton3.gameObject.SetActive(false);

			return;
		}

		m_lmiButton1.gameObject.SetActive(true);
		m_lmiButton2.gameObject.SetActive(true);
		m_lmiButton3.gameObject.SetActive(true);

		List< LeagueListRankSortInfo > tlListSorter = new List< LeagueListRankSortInfo >();
		// 팀 정보와 전적 정보를 하나로 합쳐준다.
		foreach( contentsBase.T_stMatchInfoRank_Team tTeam in tsTeam )
		{
			bool tbRecordFound = false;
			LeagueListRankSortInfo tTeamInfo = new LeagueListRankSortInfo();

			// Every record whose seed matches adds an entry, so a team with two matching records
			// is listed twice.
			for( int i = 0; tlStyle.Count > i; ++i )
			{
				if( tTeam.m_usTeamSeed == tlStyle[i].m_usTeamSeed )
				{
					tbRecordFound = true;
					tTeamInfo.m_pStyle			= tlStyle[i];	
					tTeamInfo.m_pTeam			= tTeam;
					// Points are 3 per win plus 1 per draw. The ushort operands are promoted to
					// int, so goal difference can go below zero. E.g. 5 wins, 2 draws and 1 loss
					// with 12 scored and 14 conceded give 17 points, 8 matches played and a
					// difference of -2.
					tTeamInfo.m_nWinPoint		= (tlStyle[i].m_usWins*3) + (tlStyle[i].m_usDraws*1);
					tTeamInfo.m_nGoalPoint		= tlStyle[i].m_usGoals - tlStyle[i].m_usConcs;
					tTeamInfo.m_nMp				= (tlStyle[i].m_usWins+tlStyle[i].m_usDraws+tlStyle[i].m_usLoses);
					tTeamInfo.m_nGoal			= tlStyle[i].m_usGoals;
					tTeamInfo.m_serialTeam		= tTeam.m_serialTeam;
					tlListSorter.Add(tTeamInfo);
				}
			}

			if( !tbRecordFound )
			{
				// 0.0.7. 팀정보만 있을때. 로그인을 하지 않았기 때문에 TeamSeed : 0 이다.
				// 로그인을 하지 않은 상태라면 팀정보에 팀시드를 채워준다.
				contentsBase.T_stMatchInfoRank_LeagueStyle pStyle = new contentsBase.T_stMatchInfoRank_LeagueStyle();
				// A zero record carrying the team's seed lets the team be listed with 0 in every
				// column.
				pStyle.m_usTeamSeed = tTeam.m_usTeamSeed;

				tTeamInfo.m_pTeam			= tTeam;
				tTeamInfo.m_nWinPoint		= 0;
				tTeamInfo.m_nGoalPoint		= 0;
				tTeamInfo.m_nMp				= 0;
				tTeamInfo.m_nGoal			= 0;
				tTeamInfo.m_serialTeam		= tTeam.m_serialTeam;
				tTeamInfo.m_pStyle			= pStyle;
				tlListSorter.Add(tTeamInfo);
			}
		}

		// 스코어 우선 정렬
		LeagueListRankSortInfo pSwapInfo = new LeagueListRankSortInfo();
		// Exchange sort: each position is compared with every later entry and swapped when the
		// later one ranks higher. Rows are ordered by points, then goal difference, then goals
		// scored, then the larger serialTeam. E.g. two teams on 10 points with differences 3 and 5
		// end with the +5 team first.
		for(int startListNum = 0; startListNum < tlListSorter.Count-1; ++startListNum)
		{
			for(int endListNum = startListNum+1; endListNum < tlListSorter.Count; ++endListNum)
			{
				if(tlListSorter[startListNum].m_nWinPoint < tlListSorter[endListNum].m_nWinPoint)
				{
					pSwapInfo = tlListSorter[startListNum];
					tlListSorter[startListNum] = tlListSorter[endListNum];
					tlListSorter[endListNum] = pSwapInfo;
				}
				else if(tlListSorter[startListNum].m_nWinPoint == tlListSorter[endListNum].m_nWinPoint)
				{
					if(tlListSorter[startListNum].m_nGoalPoint < tlListSorter[endListNum].m_nGoalPoint)
					{
						pSwapInfo = tlListSorter[startListNum];
						tlListSorter[startListNum] = tlListSorter[endListNum];
						tlListSorter[endListNum] = pSwapInfo;
					}
					else if(tlListSorter[startListNum].m_nGoalPoint == tlListSorter[endListNum].m_nGoalPoint)
					{
						if(tlListSorter[startListNum].m_nGoal < tlListSorter[endListNum].m_nGoal)
						{
							pSwapInfo = tlListSorter[startListNum];
							tlListSorter[startListNum] = tlListSorter[endListNum];
							tlListSorter[endListNum] = pSwapInfo;
						}
						else if(	tlListSorter[startListNum].m_nGoal == tlListSorter[endListNum].m_nGoal
								&&	tlListSorter[startListNum].m_serialTeam < tlListSorter[endListNum].m_serialTeam)
						{
							pSwapInfo = tlListSorter[startListNum];
							tlListSorter[startListNum] = tlListSorter[endListNum];
							tlListSorter[endListNum] = pSwapInfo;
						}
					}
				}
			}
		}

		// The template is switched on so its clones start active, and switched off again after the
		// loop so only the clones remain visible.
		m_dbcScrollItem.gameObject.SetActive(true);
		m_pScrollItem = new List<RenewalChampionsRank32Item>();
		// The login record supplies the player's serialTeam, which is used below to find and
		// highlight the player's row.
		appDataLogin pDataLogin = (appDataLogin)(utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0));
		appLog.LogWarning("SortInfo : " + tlListSorter.Count);

		bool bMyTeamRanking = false;
		for(int i = 0; i < tlListSorter.Count; i++)
		{
			//리그 전적 정보로 넘겨 받았으면 리스트 보이게끔
			m_lblNoGames.gameObject.SetActive(false);
			m_lblNoGames2.gameObject.SetActive(false);
			m_pScrollItem.Add(NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalChampionsRank32Item>());
			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
			// Row names are "item_" plus four digits, e.g. item_0007. The row's OnClick parses the
			// digits after that prefix with Convert.ToInt32, so the name format and the prefix
			// must stay in step.
			m_pScrollItem[i].name = string.Format("item_{0:D4}", i );

			// 드래그앤드랍 화면 양측의 점이 보이는걸 방지하기 위해 프레임을 마스크처리
			if( null != m_pScrollItem[i].GetComponent<UIPanel>() )
			{
				Destroy(m_pScrollItem[i].GetComponent<UIPanel>());
			}

			// Only the first two rows keep the dot; every other row hides it.
			if(0 <= i && 2 > i)
			{
				m_pScrollItem[i].m_sprItemDot.color = new Color(255.0f,198.0f,0.0f);
			}
			else
			{
				m_pScrollItem[i].m_sprItemDot.gameObject.SetActive(false);
			}

			// The player's row keeps its my-team sprite and supplies the 1-based rank; other rows
			// hide that sprite.
			if(tlListSorter[i].m_serialTeam != pDataLogin.m_serialTeam)
			{
				m_pScrollItem[i].m_sprMyteam.gameObject.SetActive(false);
			}
			else
			{
				m_nSaveRank = i+1;
				bMyTeamRanking = true;
			}

			if( null == tlStyle )
			{
				m_pScrollItem[i].m_lblItemRanking.text		= "1";
			}
			else if(tlListSorter[i].m_nMp == 0)
			{
				// 0.0.7. 내리그 팀 | 상, 하 서버 팀 | 응답 경기 기록이 없을때 순위 숫자 증가 
				if(m_bGameBefore == false)
				{
					// The first zero-match row fixes the shared rank. E.g. rows with 3, 2, 0 and 0
					// matches played show ranks 1, 2, 3, 3.
					m_bGameBefore = true;
					m_nGameBeforeRank = i + 1;
				}
				
				m_pScrollItem[i].m_lblItemRanking.text		= m_nGameBeforeRank.ToString();
			}
			else
			{
				m_pScrollItem[i].m_lblItemRanking.text		= (i+1).ToString();	
			}

			m_pScrollItem[i].m_lblItemTeamName.text			= tlListSorter[i].m_pTeam.m_strTeamName;
			m_pScrollItem[i].m_sprItemEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(tlListSorter[i].m_pTeam.m_indexEmblem));
			m_pScrollItem[i].m_sprItemNation.SetTextureRuntime(UIDefineInfo.GetNation(tlListSorter[i].m_pTeam.m_indexNation));
			m_pScrollItem[i].m_lblItemMP.text				= tlListSorter[i].m_nMp.ToString();
			m_pScrollItem[i].m_lblItemWin.text				= tlListSorter[i].m_pStyle.m_usWins.ToString();
			m_pScrollItem[i].m_lblItemDraw.text				= tlListSorter[i].m_pStyle.m_usDraws.ToString();
			m_pScrollItem[i].m_lblItemLose.text				= tlListSorter[i].m_pStyle.m_usLoses.ToString();
			m_pScrollItem[i].m_lblItemFor.text				= tlListSorter[i].m_pStyle.m_usGoals.ToString();
			m_pScrollItem[i].m_lblItemAg.text				= tlListSorter[i].m_pStyle.m_usConcs.ToString();
			m_pScrollItem[i].m_lblItemGD.text				= tlListSorter[i].m_nGoalPoint.ToString();
			m_pScrollItem[i].m_lblItemPTs.text				= tlListSorter[i].m_nWinPoint.ToString();
			// The serial lets the row's OnClick open that team's info.
			m_pScrollItem[i].m_serialTeam					= tlListSorter[i].m_serialTeam;
		}

		// The suffix follows only the rank's value: 1 gives "1 st", 2 gives "2 nd", and 3 or more
		// gives "th", e.g. "22 th".
		if( bMyTeamRanking )
		{
			m_lblMyRank.gameObject.SetActive(true);

			if(m_nSaveRank == 1)
			{
				m_lblMyRank.text = m_nSaveRank.ToString() + " st";
			}
			else if(m_nSaveRank == 2)
			{
				m_lblMyRank.text = m_nSaveRank.ToString() + " nd";
			}
			else if(m_nSaveRank >= 3)
			{
				m_lblMyRank.text = m_nSaveRank.ToString() + " th";
			}
		}
		else
		{
			m_lblMyRank.gameObject.SetActive(false);
		}

		m_dbcScrollItem.gameObject.SetActive(false);

		m_grid.repositionNow = true;
		m_grid.Reposition();
	}

	/// <summary>
	/// 스크롤 리스트를 초기화한다.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RenewalChampionsRank32::ClearScroll()");

		if( null != m_pScrollItem && 0 < m_pScrollItem.Count )
		{
			// Rows are destroyed from the back, so removing each one does not shift the indices
			// still to be visited; the list is then dropped entirely.
			for( int i = m_pScrollItem.Count-1; i >= 0; --i )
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
		appLog.Log("RenewalChampionsRank32::ResetScrollPos()");
	}
	// 그룹 별 리스트 출력

	private void OnSelectGrop(object val)
	{
		appLog.Log("RenewalChampionsRank32::OnSelectGrop()           val : " + val);
		GroupType = (GROUPTYPE)val;
		SetListType();
	}

	private void SetListType()
	{
		appLog.Log("RenewalChampionsRank32::SetListType()        GroupType : " + GroupType);
		switch( GroupType )
		{
			case GROUPTYPE.GROUPA:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamA, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleA);
				// The manager's group field records whichever group is shown, whether or not the
				// player's team is in it.
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPA;
				break;
			case GROUPTYPE.GROUPB:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamB, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleB);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPB;
				break;
			case GROUPTYPE.GROUPC:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamC, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleC);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPC;
				break;
			case GROUPTYPE.GROUPD:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamD, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleD);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPD;
				break;
			case GROUPTYPE.GROUPE:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamE, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleE);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPE;
				break;
			case GROUPTYPE.GROUPF:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamF, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleF);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPF;
				break;
			case GROUPTYPE.GROUPG:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamG, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleG);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPG;
				break;
			case GROUPTYPE.GROUPH:
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamH, utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleH);
				utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup = GROUPTYPE.GROUPH;
				break;
		}
	}
	/// <summary>
	/// Returns 0 after ClearScroll or before the first rows are built.
	/// </summary>
	public int GetItemCount()
	{
		if( null == m_pScrollItem )
		{
			return 0;
		}
		else if( 0 >= m_pScrollItem.Count )
		{
			return 0;
		}

		return m_pScrollItem.Count;
	}
}
