/*
 * Builds a horizontally scrolling list of match rows for one knockout round and asks the
 * match-schedule server for pages of that list. OnSelectMath takes a round choice and records it
 * in the RenewalLeagueMgr singleton. It then either shows that manager's cached match list through
 * SetScroll or sends a CPT_MATCH_UM_RQ_GAME_RANK request, whose first group number is worked out
 * from the player's join group number. SetScroll clones a template row for each match, marks rows
 * that involve the player's team, updates the bottom selector's label, and can spring the view
 * toward the player's row. OnDragFinished reacts to an overscroll at either end: it moves
 * m_wEndNumber or m_wStartNumber by 8, sets m_bAdd so the next SetScroll keeps the rows already
 * shown, and sends a request for the neighbouring page through SendFAMatchInfo. State is shared
 * through RenewalLeagueMgr fields (m_eFALeagueType, m_eListType, m_tlFAGroup and the cached lists)
 * and through the group-number fields here and on the ranking UI.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Collections.Generic;
using utilCommon;
using UnityEngine;

public class RenewalFARank : MonoBehaviour
{
	/// <summary>
	/// The values run from FINAL = 0 up to MAATCH1024 = 9. So each round's number equals the index
	/// that SetScroll passes to ChangeMainLabel for the matching league type: MAATCH64 is 5, and
	/// FA64 also gives 5.
	/// </summary>
	public enum MATCHTYPE
	{
		/// <summary>
		/// At -1, NONE stays apart from FINAL at 0. CheckSameType has no case for it, so a NONE
		/// selection never counts as already shown.
		/// </summary>
		NONE = -1,
		FINAL,
		MAATCH4,
		MAATCH8,
		MAATCH16,
		MAATCH32,
		MAATCH64,
		MAATCH128,
		MAATCH256,
		MAATCH512,
		MAATCH1024,

		/// <summary>
		/// LAST only closes the range. Like NONE, it falls through CheckSameType and returns false.
		/// </summary>
		LAST
	};

	/// <summary>
	/// Plain accessor over m_eMatchType. OnSelectMath writes it before calling CheckSameType, so
	/// the comparison there already uses the newly chosen round, and the field keeps that round
	/// even when the selection is then dropped.
	/// </summary>
	public MATCHTYPE MatchType
	{
		get { return m_eMatchType; }
		set { m_eMatchType = value; }
	}

	/// <summary>
	/// Parent of every cloned row. SetScroll calls Reposition on it after filling, and
	/// SetSpringPanel reads its cellWidth to work out how far to scroll.
	/// </summary>
	public UIGrid		m_grid;

	/// <summary>
	/// Panel that clips the scroll area. SetScroll moves it and rewrites its clip centre when rows
	/// are added in front. SetSpringPanel attaches or reuses a SpringPanel component on its
	/// GameObject.
	/// </summary>
	public UIPanel		m_pnlScroll;
	/// <summary>
	/// Drag controller for the list. Start hooks OnDragFinished to it. SetScroll turns it off when
	/// a call shows four or fewer entries, so a short list cannot be dragged.
	/// </summary>
	public UIDraggablePanel m_dbpScroll;
	/// <summary>
	/// Template row. SetScroll activates it before cloning so the clones come out active, then
	/// deactivates it after the loop so the template itself is not shown among the rows.
	/// </summary>
	public UIDragPanelContents m_dbcScrollItem;
	/// <summary>
	/// Rows built by the most recent SetScroll call, indexed the same way as the lData list passed
	/// to that call. ClearScroll destroys them and sets the field to null.
	/// </summary>
	List<RenewalFARankItem>	m_pScrollItem;

	/// <summary>
	/// Tournament view. OnSelectMath shows it for every round from MAATCH4 up to MAATCH1024, after
	/// first hiding both this view and m_pFinal.
	/// </summary>
	public GameObject	m_pTournament;
	/// <summary>
	/// Final view, shown only for the FINAL round and by MatchTest.
	/// </summary>
	public RenewalFARank2	m_pFinal;

	/// <summary>
	/// Bottom button. Start hides it, SetScroll shows it once there is at least one row, and the
	/// empty-data paths in SetScroll hide it again.
	/// </summary>
	public GameObject m_goBottonButton;

	/// <summary>
	/// Label shown when SetScroll gets no rows while the manager's group list is null or empty.
	/// Each row added in SetScroll hides it again.
	/// </summary>
	public UILabel		m_lblNoGames;

	/// <summary>
	/// Stays NONE until Start sets MAATCH64. After that it follows each selection made through
	/// OnSelectMath.
	/// </summary>
	private MATCHTYPE	m_eMatchType = MATCHTYPE.NONE;
	private Vector3		m_vScrollInitPos	= Vector3.zero;
	private Vector4		m_vScrollClipPos	= Vector4.zero;


	/// <summary>
	/// Group number of the page most recently requested. SetScroll adds the row index to it to name
	/// rows, and SendFAMatchInfo sends it as m_usGroupNumber. SetLimitGroupNumber and
	/// OnDragFinished both overwrite it.
	/// </summary>
	public ushort m_wCurGroupNumber;

	/// <summary>
	/// Set per round in OnSelectMath: 505, 249, 121, 57, 25 and 9 for MAATCH1024 down to MAATCH32,
	/// and 1 for MAATCH16, MAATCH8, MAATCH4 and FINAL. OnDragFinished compares m_wEndNumber against
	/// it before asking for the next page.
	/// </summary>
	public ushort m_wMaxGroupNumber;

	/// <summary>
	/// OnSelectMath resets it to 10000 whenever a new round is taken. OnDragFinished lowers it by 8
	/// for each backward page and stops once it equals 1.
	/// </summary>
	public ushort m_wStartNumber = 10000;

	/// <summary>
	/// OnSelectMath resets it to 0 whenever a new round is taken. OnDragFinished raises it by 8 for
	/// each forward page until it equals m_wMaxGroupNumber.
	/// </summary>
	public ushort m_wEndNumber;

	public float m_fUIPanelPosX;

	public float m_fUIPanelClippingCenterPosX;

	/// <summary>
	/// 스크롤애드 체크(0 셋팅안함,1 앞에추가,2뒤에추가)
	/// </summary>
	public Byte m_bAdd;

	// Use this for initialization
	void Start()
	{
		// Runs once, when the component first starts. The MAATCH64 default does not block a later
		// MAATCH64 selection, because CheckSameType compares against the manager's league type
		// rather than this field.
		appLog.Log("RenewalFARank::Start()");

		MatchType = MATCHTYPE.MAATCH64;

		m_goBottonButton.SetActive(false);
		// Without this hook, dragging past either end would never request more rows, so the list
		// would stay at its first page.
		m_dbpScroll.onDragFinished = OnDragFinished;

		// Zero means the next SetScroll call clears the list before filling it, instead of adding
		// to the rows already shown.
		m_bAdd = 0;
	}

	/// <summary>
	/// Fills the list with one row per entry of lData. m_bAdd decides the mode: 0 clears old rows
	/// first, 1 keeps them and applies a fixed panel offset, and 2 keeps them. Example: m_bAdd 0,
	/// m_wCurGroupNumber 1 and five entries with the player's team in entry 3 give rows item_0001
	/// to item_0005, dragging on, and a spring toward row 3.
	/// </summary>
	public void SetScroll(List<LeagueTournamentData> lData)
	{
		appLog.Log("    SetScroll lData" + lData + " RenewalLeagueMgr.Instance.m_tlFAGroup.Count : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count);

		// Only a fresh fill (m_bAdd 0) drops the old rows. Paging calls with 1 or 2 leave the
		// shown rows in place.
		if (m_bAdd == 0)
		{
			ClearScroll();
		}

		// A null lData returns before any row is made. The no-games label and hidden button appear
		// only when the manager also has no group entries; otherwise both keep whatever state they
		// had.
		if (lData == null)
		{
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup == null || utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count == 0)
			{
				m_goBottonButton.SetActive(false);
				m_lblNoGames.gameObject.SetActive(true);
			}

			return;
		}

		// An empty list is handled the same way as a null one, so no row, label switch or scroll
		// change happens.
		if (lData.Count < 0 || lData.Count == 0)
		{
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup == null || utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count == 0)
			{
				m_goBottonButton.SetActive(false);
				m_lblNoGames.gameObject.SetActive(true);
			}

			return;
		}

		// From here on there is at least one entry, so the button and the template row are
		// switched on.
		m_goBottonButton.SetActive(true);
		m_dbcScrollItem.gameObject.SetActive(true);
		// A new list is made on each call, so m_pScrollItem[i] always lines up with lData[i] in
		// the loop below.
		m_pScrollItem = new List<RenewalFARankItem>();

		appLog.Log("lData.Count : " + lData.Count);

		for (int i = 0; i < lData.Count; i++)
		{
		
			m_lblNoGames.gameObject.SetActive(false);
			// NGUITools.AddChild clones the template under the grid. The template must carry a
			// RenewalFARankItem, because the list stores the GetComponent result and the next
			// lines use it by index.
			m_pScrollItem.Add(NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalFARankItem>());
		
			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
		
			// Names are zero-padded to at least four digits and offset by m_wCurGroupNumber. With
			// m_wCurGroupNumber 9, the row at i = 2 is named item_0011. Padding keeps alphabetical
			// order the same as numeric order for values below 10000.
			m_pScrollItem[i].name = string.Format("item_{0:D4}", m_wCurGroupNumber + i);
		
			// This calls the row component's own SetData. It is not the private SetData declared
			// later in this class.
			m_pScrollItem[i].SetData(lData[i]);

			// The player's team record is read from the data house team table at index 0 on each
			// pass, and its serial is compared with both teams of the entry.
			var dataHouse = utilSingleTon<theManagerThirdParty>.Instance.DataHouse;

			appDataTeamBasic teamData = (appDataTeamBasic)dataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		
			// A row counts as the player's if either side has the player's team serial. The marker
			// shows in both cases.
			if(teamData.m_stTeamBasic.m_serialTeam == lData[i].m_tTeam1.m_serialTeam ||
				teamData.m_stTeamBasic.m_serialTeam == lData[i].m_tTeam2.m_serialTeam)
			{
				m_pScrollItem[i].m_sprMyTeamImage.gameObject.SetActive(true);

				// The view springs only on a fresh fill with more than four entries, since shorter
				// lists have dragging turned off and paged fills keep the user's position. If
				// several entries involve the player's team, each one retargets the spring, so the
				// last such row wins.
				if(m_bAdd == 0 && lData.Count > 4)
				{
					SetSpringPanel(i);
				}
			}
			else
			{
				// Hidden explicitly, so that a clone never keeps a marker state copied from the
				// template.
				m_pScrollItem[i].m_sprMyTeamImage.gameObject.SetActive(false);
			}
		
		}

		// Sets the bottom round selector's label from the manager's current league type rather
		// than from MatchType. The indices match the MATCHTYPE numbers: FA1024 gives 9 and so on
		// down to FAFINAL, which gives 0. A league type outside these ten cases leaves the label
		// as it was.
		RenewalLeague uiRanking = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.LeagueRanking).GetComponent<RenewalLeague>();
		switch(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType)
		{
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA1024:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(9);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA512:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(8);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA256:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(7);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA128:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(6);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA64:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(5);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA32:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(4);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA16:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(3);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA8:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(2);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FA4:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(1);
				break;
			case RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL:
				uiRanking.m_pFA.m_pBottomTournamentSelect.ChangeMainLabel(0);
				break;
		}
		
		// The template is hidden only after all clones exist. Reposition then lays the new rows
		// out in the grid's cells.
		m_dbcScrollItem.gameObject.SetActive(false);
		m_grid.Reposition();

		// The count here is the number of entries in this call. Four or fewer turns dragging off;
		// five or more turns it back on.
		if(lData.Count <= 4)
		{
			m_dbpScroll.enabled = false;
		}
		else
		{
			m_dbpScroll.enabled = true;
		}

		// For rows added in front (m_bAdd 1), the panel is set to x = -1816 and its clip centre to
		// x = 2403. The SpringPanel is then switched off so it no longer moves the panel. That
		// component is read from the panel's GameObject and must already exist.
		if(m_bAdd == 1)
		{
			Vector3 pos = m_pnlScroll.transform.localPosition;
			pos.x = -1816f;
			m_pnlScroll.transform.localPosition = pos;

			Vector4 clip = m_pnlScroll.clipRange;
			clip.x = 2403f;
			m_pnlScroll.clipRange = clip;

			SpringPanel SpringPanelNode = m_pnlScroll.gameObject.GetComponent<SpringPanel>();
			
			SpringPanelNode.enabled = false;
		}
	}
	

	/// <summary>
	/// Fills row i straight from lData[i]: emblems, flags, nation abbreviations and team names,
	/// then two-leg scores whose layout depends on which legs are finished. Scores are turned so
	/// that the left column always belongs to m_tTeam1. The running totals add onto whatever values
	/// the caller passes in and end up in the aggregate labels. m_pScrollItem must already hold a
	/// row at index i.
	/// </summary>
	void SetData(List<LeagueTournamentData> lData , int i , ref int nLSumScore , ref int nRSumScore)
	{
		m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
		
		// Unlike SetScroll, the name uses i alone with no group offset, so i = 7 gives item_0007.
		m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

		// Both emblems and both flags are loaded at runtime from the teams' emblem and nation
		// indices before any score logic runs.
		m_pScrollItem[i].m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(lData[i].m_tTeam1.m_indexEmblem));
		m_pScrollItem[i].m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(lData[i].m_tTeam2.m_indexEmblem));

		m_pScrollItem[i].m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(lData[i].m_tTeam1.m_indexNation));
		m_pScrollItem[i].m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(lData[i].m_tTeam2.m_indexNation));

		// Nation abbreviations come from the same nation index as the flags, so a flag and its
		// label always describe the same team.
		m_pScrollItem[i].m_lblNationL.text = UIDefineInfo.GetNationAbbrev(lData[i].m_tTeam1.m_indexNation);
		m_pScrollItem[i].m_lblNationR.text = UIDefineInfo.GetNationAbbrev(lData[i].m_tTeam2.m_indexNation);

		m_pScrollItem[i].m_lblTeamNameL.text = lData[i].m_tTeam1.m_strTeamName;
		m_pScrollItem[i].m_lblTeamNameR.text = lData[i].m_tTeam2.m_strTeamName;

		// Neither leg finished: all three centre labels read " VS " and every side score is
		// hidden, including the aggregate ones.
		if (lData[i].m_tSchedule1.m_byIsFinished == 0 && lData[i].m_tSchedule2.m_byIsFinished == 0)
		{
			m_pScrollItem[i].m_lblScoreC.text = " VS ";

			m_pScrollItem[i].m_lblScoreR.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblScoreL.gameObject.SetActive(false);

			m_pScrollItem[i].m_lblGameScoreC1.text = " VS ";

			m_pScrollItem[i].m_lblGameScoreR1.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblGameScoreL1.gameObject.SetActive(false);


			m_pScrollItem[i].m_lblGameScoreC2.text = " VS ";

			m_pScrollItem[i].m_lblGameScoreR2.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblGameScoreL2.gameObject.SetActive(false);
		}
		else if (lData[i].m_tSchedule1.m_byIsFinished == 1 && lData[i].m_tSchedule2.m_byIsFinished == 0)
		{
			// First leg finished, second not: the second leg shows " VS " with its side labels
			// hidden, and only the first leg's score is filled in.
			m_pScrollItem[i].m_lblGameScoreC2.text = " VS ";

			m_pScrollItem[i].m_lblGameScoreR2.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblGameScoreL2.gameObject.SetActive(false);

			// When the first leg's result is null, its labels keep their template values and
			// nothing is added to the totals.
			if (lData[i].m_tFResult1 != null)
			{
				// A result is stored from one team's side, identified by its seed. If that seed is
				// m_tTeam1's, goals go on the left and conceded goals on the right; otherwise the
				// two swap. Example: team1 seed 5, result seed 5, goals 2, conceded 1 shows 2 to 1
				// and adds 2 left and 1 right. With result seed 7, it shows 1 to 2 and adds 1 left
				// and 2 right.
				if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult1.m_usTeamSeed)
				{
					m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usGoals.ToString();
					m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usConcs.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult1.m_usGoals;
					nRSumScore = nRSumScore + lData[i].m_tFResult1.m_usConcs;
				}
				else
				{
					m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usConcs.ToString();
					m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usGoals.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult1.m_usConcs;
					nRSumScore = nRSumScore + lData[i].m_tFResult1.m_usGoals;
				}
			}
		}
		else if (lData[i].m_tSchedule1.m_byIsFinished == 1 && lData[i].m_tSchedule2.m_byIsFinished == 1)
		{
			// Both legs finished: each result that is not null is placed and summed the same way,
			// so the totals become the two-leg aggregate. Example: team1's side reads 2 to 1 in
			// leg one and 0 to 3 in leg two, giving 2 left and 4 right.
			if (lData[i].m_tFResult1 != null)
			{
				if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult1.m_usTeamSeed)
				{
					m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usGoals.ToString();
					m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usConcs.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult1.m_usGoals;
					nRSumScore = nRSumScore + lData[i].m_tFResult1.m_usConcs;
				}
				else
				{
					m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usConcs.ToString();
					m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usGoals.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult1.m_usConcs;
					nRSumScore = nRSumScore + lData[i].m_tFResult1.m_usGoals;
				}
			}

			// The second leg runs its own seed check, so its orientation is decided apart from the
			// first leg's result.
			if (lData[i].m_tFResult2 != null)
			{
				if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult2.m_usTeamSeed)
				{
					m_pScrollItem[i].m_lblGameScoreL2.text = lData[i].m_tFResult2.m_usGoals.ToString();
					m_pScrollItem[i].m_lblGameScoreR2.text = lData[i].m_tFResult2.m_usConcs.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult2.m_usGoals;
					nRSumScore = nRSumScore + lData[i].m_tFResult2.m_usConcs;
				}
				else
				{
					m_pScrollItem[i].m_lblGameScoreL2.text = lData[i].m_tFResult2.m_usConcs.ToString();
					m_pScrollItem[i].m_lblGameScoreR2.text = lData[i].m_tFResult2.m_usGoals.ToString();

					nLSumScore = nLSumScore + lData[i].m_tFResult2.m_usConcs;
					nRSumScore = nRSumScore + lData[i].m_tFResult2.m_usGoals;
				}

			}


			// When either team has seed 0, each of the six score labels in the row is set to the
			// text "0".
			if (lData[i].m_tSchedule1.m_byIsFinished == 1)
			{
				if(lData[i].m_tTeam1.m_usTeamSeed == 0 || lData[i].m_tTeam2.m_usTeamSeed == 0)
				{
					string zeroScore = "0";

					m_pScrollItem[i].m_lblGameScoreL1.text = zeroScore;
					m_pScrollItem[i].m_lblGameScoreR1.text = zeroScore;

					m_pScrollItem[i].m_lblGameScoreL2.text = zeroScore;
					m_pScrollItem[i].m_lblGameScoreR2.text = zeroScore;

					m_pScrollItem[i].m_lblScoreL.text = zeroScore;
					m_pScrollItem[i].m_lblScoreR.text = zeroScore;
				}
			
			}
		}

		// The aggregate labels get the running totals whichever branch ran above. This includes
		// flag combinations that none of the branches match, such as only the second leg finished,
		// which leave the leg labels untouched.
		m_pScrollItem[i].m_lblScoreL.text = nLSumScore.ToString();
		m_pScrollItem[i].m_lblScoreR.text = nRSumScore.ToString();

		// Seed 0 marks an empty side, so that side's emblem, flag, nation label and name are
		// hidden. The right side is checked only when the left seed is not zero, so at most one
		// side is hidden per call.
		if(lData[i].m_tTeam1.m_usTeamSeed == 0)
		{
			m_pScrollItem[i].m_sprEmblemL.gameObject.SetActive(false);
			m_pScrollItem[i].m_sprNationL.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblNationL.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblTeamNameL.gameObject.SetActive(false);
		}
		else if(lData[i].m_tTeam2.m_usTeamSeed == 0)
		{
			m_pScrollItem[i].m_sprEmblemR.gameObject.SetActive(false);
			m_pScrollItem[i].m_sprNationR.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblNationR.gameObject.SetActive(false);
			m_pScrollItem[i].m_lblTeamNameR.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 스크롤 클리얼
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RenewalFARank::ClearScroll()");

		// Walks backwards, so removing entry i never shifts the entries still to be visited. Each
		// row's GameObject is destroyed through NGUITools before the row leaves the list.
		if (m_pScrollItem != null && m_pScrollItem.Count > 0)
		{
			for (int i = m_pScrollItem.Count - 1; i >= 0; i--)
			{
				NGUITools.Destroy(m_pScrollItem[i].gameObject);
				m_pScrollItem.Remove(m_pScrollItem[i]);
			}

			// Runs after the loop has already emptied the list, so it leaves the list empty.
			m_pScrollItem.Clear();
		}
		
		// Set to null even when the list was already empty. SetScroll builds a new list before it
		// indexes rows again.
		m_pScrollItem = null;
	}

	private void ResetScrollPos()
	{
		// Only writes a log line; no scroll position or panel state is changed here.
		appLog.Log("RenewalFARank::ResetScrollPos()");
	}

	/// <summary>
	/// Handles a round choice; val must box a MATCHTYPE value (or its underlying int) because it is
	/// unboxed directly. Unless the manager already shows that round, it resets the paging bounds
	/// and shows the view that round uses. It records the round in RenewalLeagueMgr, then either
	/// shows the cached match list or sends a rank request for the page holding the player's group.
	/// In every branch that sends, m_wMaxGroupNumber is set first.
	/// </summary>
	private void OnSelectMath(System.Object val)
	{
		// Each selection begins as a fresh fill, so the next SetScroll clears the rows already
		// shown.
		m_bAdd = 0;
		appLog.Log("RenewalFARank::OnSelectMath()       val : " + (MATCHTYPE)val + " m_tlFAGroup.Count : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count + " eFALeagueType : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType);

		var				dataHouse	= utilSingleTon<theManagerThirdParty>.Instance.DataHouse;
		// Login data supplies the user serial, which every request below uses as its route key.
		appDataLogin	loginData	= (appDataLogin)dataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		MatchType = (MATCHTYPE)val;
		
		// Returns when RenewalLeagueMgr already has this round as its FA league type, so choosing
		// the shown round again sends nothing and keeps the current rows. MatchType has already
		// been changed by this point.
		if (CheckSameType())
		{
			return;
		}

		// The paging bounds start over for the new round; OnDragFinished moves them from these
		// values.
		m_wStartNumber = 10000;
		m_wEndNumber = 0;

		// Both views are hidden first; the case below then shows the one its round uses.
		m_pTournament.gameObject.SetActive(false);
		m_pFinal.gameObject.SetActive(false);


		// Each round case follows the same outline: show a view, set the league type, then use the
		// cache or build a request. Only the list names, indices and upper bounds differ, and the
		// FINAL case has a different tail.
		switch (MatchType)
		{
		// 최종 1024강
		case MATCHTYPE.MAATCH1024:

			// MAATCH1024 uses the tournament view, as do all rounds except FINAL.
			m_pTournament.gameObject.SetActive(true);

			// The league type is recorded before the cache check, so SetScroll's label switch and
			// later CheckSameType calls see this round. The stage mapping below may still
			// overwrite it.
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;

			// A null team list means this round has not been received yet, so a request is built.
			// Otherwise the cached match list is shown at once.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam1024 == null)
			{
				// The manager's group list is indexed by the numeric value of the league type.
				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;

				// Upper page bound for forward paging in the 1024 round.
				m_wMaxGroupNumber = 505;

				// When the group list has no entry at this index, the cached 1024 match list is
				// shown and no request is sent.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData1024);

					return;
				}

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					// A null entry is logged and the selection stops here. No request is sent, and
					// the list keeps whatever ClearScroll or earlier calls left.
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");

					return;
				}

				// The entry's stage index picks both the list type and the league type: 1 is
				// FAFINAL, 2 is FA4, 3 is FA8, and so on up to 10 for FA1024. It can differ from
				// the chosen round; choosing MAATCH1024 with stage index 6 records FA64. Any other
				// value leaves both types as they were.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				// The request carries the user serial, a game serial, this entry's stage index, a
				// page size and a starting group number.
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute		= loginData.m_serialUser;
				// The game serial comes from the last entry of m_tlFAGroup whatever round is
				// chosen; only the stage index comes from the round's own entry.
				sendPacket.m_serialGame		= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;
				sendPacket.m_usStageIdx 	= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				// m_usRowMore asks for one page of rows, sized by the manager's page limit.
				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);

				// Finds the first group number of a page from the player's join group, in integer
				// arithmetic. With limit 8 and join group 13: 13 / 8 = 1, +1 = 2, ×8 = 16, −7 = 9,
				// so the request starts at 9. Join group 8 also gives 9, and 16 gives 17. A page
				// limit of 0 throws DivideByZeroException here.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				// Join group 0 skips the multiply: 0 / limit + 1 leaves usTemp at 1, and the
				// packet asks for group 1.
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					// The compound ushort assignments convert their results back to ushort, so a
					// product above 65535 wraps rather than throwing in an unchecked context.
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				// Runs before the send, so the ranking UI's group numbers and m_wCurGroupNumber
				// already hold the requested page when the packet leaves.
				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			
				// Sent to the match-schedule server picked by the manager's FA match server id.
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached branch: the stored 1024 match list is shown directly, and since m_bAdd is
				// 0 it replaces the rows already shown.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData1024);
			}

			break;

		// 최종 512강
		case MATCHTYPE.MAATCH512:
			
			// MAATCH512 follows the same steps with the FA512 list, the FA512 group entry and an
			// upper bound of 249.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;

			// The 512 team list decides between requesting and showing the cached FA512 match
			// list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam512 == null)
			{
				// In this case and the smaller rounds, the packet and its route key and game
				// serial are filled before the index checks. The game serial lookup therefore runs
				// even when the case later falls back to cached data.
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
			
				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;
			
				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA512;

				// Upper page bound for forward paging in the 512 round.
				m_wMaxGroupNumber = 249;
			
				// With no FA512 entry in the group list, the cached 512 match list is shown
				// without a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData512);
			
					return;
				}
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");
			
					return;
				}
			
				// Same stage-index mapping as above, applied to the FA512 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}
			
				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;
			
				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
			
				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);
			
			
				// Same page computation as for MAATCH1024. With limit 8 and join group 30: 30 / 8
				// = 3, +1 = 4, ×8 = 32, −7 = 25.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);
			
					appLog.Log("usTemp : " + usTemp);
			
					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				// The 512 page is mirrored to the ranking UI before sending, as in the 1024 case.
				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 512 data replaces the shown rows, because m_bAdd was set to 0 at the top.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData512);
			}

			break;

		// MAATCH256 follows the same steps with the FA256 list and an upper bound of 121.
		case MATCHTYPE.MAATCH256:
			
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;

			// The 256 team list decides between requesting and showing the cached FA256 match
			// list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam256 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
			
			    sendPacket.m_keyRoute = loginData.m_serialUser;
			    sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;
			
				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA256;

				// Upper page bound for forward paging in the 256 round.
				m_wMaxGroupNumber = 121;
			
				// With no FA256 entry in the group list, the cached 256 match list is shown
				// without a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData256);
			
					return;
				}
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");
			
					return;
				}
			
				// Same stage-index mapping, applied to the FA256 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}
			
				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;
			
				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
			
				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);
			
				// Example with limit 10 and join group 45: 45 / 10 = 4, +1 = 5, ×10 = 50, −9 = 41,
				// so the page starts at 41.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);
			
					appLog.Log("usTemp : " + usTemp);
			
					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 256 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData256);
			}

			break;

		// 최종 128강
		case MATCHTYPE.MAATCH128:
			
			// MAATCH128 follows the same steps with the FA128 list and an upper bound of 57.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;

			// The 128 team list decides between requesting and showing the cached FA128 match
			// list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam128 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
			
			    sendPacket.m_keyRoute = loginData.m_serialUser;
			    sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;
			
				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA128;

				// Upper page bound for forward paging in the 128 round.
				m_wMaxGroupNumber = 57;
			
				// With no FA128 entry in the group list, the cached 128 match list is shown
				// without a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData128);
			
					return;
				}
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");
			
					return;
				}
			
				// Same stage-index mapping, applied to the FA128 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}
			
				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;
			
				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
			
				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);
			
				// Example with limit 8 and join group 57: 57 / 8 = 7, +1 = 8, ×8 = 64, −7 = 57, so
				// the page starts at the join group itself.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);
			
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);
			
					appLog.Log("usTemp : " + usTemp);
			
					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + " , RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 128 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData128);
			}

			break;

		case MATCHTYPE.MAATCH64:

			// MAATCH64, which Start also sets as the default MatchType, uses the FA64 list and an
			// upper bound of 25.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;

			// The 64 team list decides between requesting and showing the cached FA64 match list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam64 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
			
			    sendPacket.m_keyRoute = loginData.m_serialUser;
			    sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA64;

				// Upper page bound for forward paging in the 64 round.
				m_wMaxGroupNumber = 25;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count + ", nTargetIndex : " + nIndex);

				// With no FA64 entry in the group list, the cached 64 match list is shown without
				// a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData64);

					return;
				}

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");

					return;
				}

				// Same stage-index mapping, applied to the FA64 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);

				// Example with limit 8 and join group 7: 7 / 8 = 0, +1 = 1, ×8 = 8, −7 = 1, the
				// first page.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);
				
					appLog.Log("usTemp : " + usTemp);
				
					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 64 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData64);
			}

			break;

		// 최종 32강
		case MATCHTYPE.MAATCH32:

			// MAATCH32 follows the same steps with the FA32 list and an upper bound of 9.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;

			// The 32 team list decides between requesting and showing the cached FA32 match list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam32 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA32;

				// Upper page bound for forward paging in the 32 round.
				m_wMaxGroupNumber = 9;

				// With no FA32 entry in the group list, the cached 32 match list is shown without
				// a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData32);

					return;
				}

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex] == null)
				{
					appLog.LogError("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex] .. null");

					return;
				}

				// Same stage-index mapping, applied to the FA32 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);


				// Example with limit 4 and join group 6: 6 / 4 = 1, +1 = 2, ×4 = 8, −3 = 5, so the
				// page covering groups 5 to 8 is requested.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 32 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData32);
			}

			break;
		// 최종 16강
		case MATCHTYPE.MAATCH16:

			// MAATCH16 uses the FA16 list and an upper bound of 1, the same bound as MAATCH8,
			// MAATCH4 and FINAL.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;

			// The 16 team list decides between requesting and showing the cached FA16 match list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam16 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA16;

				m_wMaxGroupNumber = 1;

				// With no FA16 entry in the group list, the cached 16 match list is shown without
				// a request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData16);

					return;
				}

				// Same stage-index mapping, applied to the FA16 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);


				// The page start is computed from the FA16 entry's join group in the same way as
				// in the larger rounds.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);
				
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 16 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData16);
			}

			break;
		// 최종 8강
		case MATCHTYPE.MAATCH8:

			// MAATCH8 uses the FA8 list and an upper bound of 1.
			m_pTournament.gameObject.SetActive(true);
			
			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;

			// The 8 team list decides between requesting and showing the cached FA8 match list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam8 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA8;

				m_wMaxGroupNumber = 1;

				// With no FA8 entry in the group list, the cached 8 match list is shown without a
				// request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData8);

					return;
				}

				// Same stage-index mapping, applied to the FA8 entry.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);

				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 8 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData8);
			}

			break;
		// 최종 4강
		case MATCHTYPE.MAATCH4:

			// MAATCH4 uses the FA4 list and an upper bound of 1.
			m_pTournament.gameObject.SetActive(true);

			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;

			// The 4 team list decides between requesting and showing the cached FA4 match list.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeam4 == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FA4;

				m_wMaxGroupNumber = 1;

				// With no FA4 entry in the group list, the cached 4 match list is shown without a
				// request.
				if (nIndex >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count)
				{
					SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData4);

					return;
				}

				// Same stage-index mapping, applied to the FA4 entry.
				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);


				// Example with limit 8 and join group 1: 1 / 8 = 0, +1 = 1, ×8 = 8, −7 = 1, the
				// first page.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				SetLimitGroupNumber(ref sendPacket, usTemp ,  sendPacket.m_usGroupNumber);

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}
			else
			{
				// Cached 4 data replaces the shown rows.
				SetScroll(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData4);
			}
			break;
		// 최종
		case MATCHTYPE.FINAL:
			// FINAL is the only round shown in m_pFinal rather than the tournament view.
			m_pFinal.gameObject.SetActive(true);

			utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;

			// When the final team list is already cached, this case ends without calling
			// SetScroll, so the list is not refilled here.
			if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFARankTeamFinal == null)
			{
				CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

				sendPacket.m_keyRoute = loginData.m_serialUser;
				sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

				// Reads the group entry at the FAFINAL index; the stage mapping below runs on it
				// as in the other rounds.
				int nIndex = (int)RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;

				m_wMaxGroupNumber = 1;

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 1)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 2)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA4;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 3)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA8;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 4)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA16;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 5)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA32;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 6)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA64;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 7)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA128;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 8)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA256;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 9)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA512;
				}
				else if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx == 10)
				{
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
					utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;
				}

				sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

				sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

				appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);


				// The page start is computed as in the other rounds, but SetLimitGroupNumber is
				// not called for the final. m_wCurGroupNumber and the ranking UI's group numbers
				// therefore keep their previous values.
				ushort usTemp = (ushort)((utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber / utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit) + 1);

				if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber != 0)
				{
					usTemp *= utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;
					usTemp -= (ushort)(utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit - 1);

					appLog.Log("usTemp : " + usTemp);

					sendPacket.m_usGroupNumber = usTemp;
				}
				else
				{
					sendPacket.m_usGroupNumber = 1;
				}

				appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
			}

			break;
		}
		
		// Logs the list type as the stage mapping left it, or unchanged when no request was built.
		appLog.Log("RenewalLeagueMgr.Instance.m_eListType : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType);
	}

	/// <summary>
	/// Pushes the current and maximum group numbers to the regular-league view on the ranking UI.
	/// It widens that view's start and end range to include usGroupNumber. sendPacket is not modified.
	/// </summary>
	void SetLimitGroupNumber(ref CPT_MATCH_UM_RQ_GAME_RANK sendPacket, ushort usGroupNumber , ushort wCurGroupNumber)
	{
		// The ranking UI is looked up on each call. The LeagueRanking UI must be registered with
		// appUIMgr and carry a RenewalLeague component for the lines below.
		GameObject	goRanking	= utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.LeagueRanking);
		RenewalLeague	uiRanking	= goRanking.GetComponent<RenewalLeague>();

		uiRanking.m_pFA.m_pReular.m_wCurGroupNumber = wCurGroupNumber;
		uiRanking.m_pFA.m_pReular.m_wMaxGroupNumber = m_wMaxGroupNumber;

		// Keeps the start as the lowest page seen and the end as the highest. With the 10000 and 0
		// initial values, the first call sets both to usGroupNumber.
		if(uiRanking.m_pFA.m_pReular.m_wStartNumber > usGroupNumber)
		{
			uiRanking.m_pFA.m_pReular.m_wStartNumber = usGroupNumber;
		}

		if(uiRanking.m_pFA.m_pReular.m_wEndNumber < usGroupNumber)
		{
			uiRanking.m_pFA.m_pReular.m_wEndNumber = usGroupNumber;
		}
		
		// Also stored here, because SendFAMatchInfo sends m_wCurGroupNumber and SetScroll builds
		// row names from it.
		m_wCurGroupNumber = wCurGroupNumber;
	}

	/// <summary>
	/// Returns true only when MatchType and the manager's m_eFALeagueType name the same round, for
	/// example MAATCH64 with FA64. Any pairing of two different rounds returns false, and so do
	/// NONE and LAST, which no case handles.
	/// </summary>
	bool CheckSameType()
	{
		bool bResult = false;

		switch (MatchType)
		{
			case MATCHTYPE.FINAL:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH4:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA4)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH8:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA8)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH16:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA16)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH32:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA32)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH64:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA64)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH128:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA128)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH256:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA256)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH512:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA512)
				{
					bResult = true;
				}
				break;
			case MATCHTYPE.MAATCH1024:
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType == RenewalLeagueMgr.LEAGUELISTTYPE.FA1024)
				{
					bResult = true;
				}
				break;
		}

		return bResult;
	}

	/// <summary>
	/// Only shows the final view. The tournament view and the list are left as they are.
	/// </summary>
	public void MatchTest()
	{
		m_pFinal.gameObject.SetActive(true);
	}

	/// <summary>
	/// Starts a spring that moves the panel along x toward the column holding row nIndex, keeping
	/// its current y and z.
	/// </summary>
	void SetSpringPanel(int nIndex)
	{
		SpringPanel SpringPanelNode = m_pnlScroll.gameObject.GetComponent<SpringPanel>();

		// Negative indices are treated as row 0.
		if(nIndex <= 0)
		{
			nIndex = 0;
		}
		
		// Adds a SpringPanel the first time it is needed; later calls retarget the same component.
		if (null == SpringPanelNode)
		{
			SpringPanelNode = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
		}

		// Fixed spring strength for every call.
		SpringPanelNode.strength = 8f;
		
		// nIndex / 2 is integer division done before the float multiply, so each pair of rows
		// shares one target. With nIndex 5 and cellWidth 300: 5 / 2 = 2, 2 × 300 = 600, +7 = 607,
		// giving target x −607. nIndex 4 gives the same target.
		float panelSize = nIndex / 2 * m_grid.cellWidth;
		panelSize += 7f;

		SpringPanelNode.target = new Vector3(((-panelSize)) , m_pnlScroll.transform.localPosition.y , m_pnlScroll.transform.localPosition.z);
		// Enabling the component starts the move toward the new target.
		SpringPanelNode.enabled = true;
	}

	/// <summary>
	/// Called when a drag ends. CalculateConstrainOffset gives the shift that would bring the
	/// content bounds back inside the clip area. A positive x is handled as overscroll at the end,
	/// a negative x as overscroll at the start, and a zero x does nothing. Example: m_wEndNumber 9
	/// and m_wMaxGroupNumber 25 give m_wEndNumber 17, m_wCurGroupNumber 17 and a request for group
	/// 17.
	/// </summary>
	private void OnDragFinished()
	{
		Vector3 constrainDis = m_dbpScroll.panel.CalculateConstrainOffset(m_dbpScroll.bounds.min, m_dbpScroll.bounds.max);

		if(constrainDis.x > 0f)
		{
			appLog.Log("마지막 m_wEndNumber : " + m_wEndNumber +  " m_wMaxGroupNumber : " + m_wMaxGroupNumber +  " m_wCurGroupNumber : " + m_wCurGroupNumber);

			// Forward paging stops once m_wEndNumber equals the round's upper bound.
			if (m_wEndNumber != m_wMaxGroupNumber)
			{
				// Pages move in steps of 8 group numbers. The new end becomes the group number
				// requested.
				m_wEndNumber += 8;
				m_wCurGroupNumber = m_wEndNumber;

				// 2 makes the next SetScroll keep the rows already shown and add the new ones.
				m_bAdd = 2;

				SendFAMatchInfo();
			}
		}
		else if(constrainDis.x < 0f)
		{
			appLog.Log("처음 m_wStartNumber : " + m_wStartNumber +  " m_wCurGroupNumber : " + m_wCurGroupNumber);

			// Backward paging stops once m_wStartNumber equals 1. Example: 9 becomes 1, and the
			// request asks for group 1.
			if (m_wStartNumber != 1)
			{
				// The new start, 8 lower than before, becomes the group number requested.
				m_wStartNumber -= 8;
				m_wCurGroupNumber = m_wStartNumber;

				// 1 makes the next SetScroll keep the rows already shown and apply its fixed panel
				// offset for rows added in front.
				m_bAdd = 1;

				appLog.Log(m_fUIPanelPosX + " " + m_fUIPanelClippingCenterPosX);

				SendFAMatchInfo();
			}
		}
	}

	/// <summary>
	/// Requests the page at m_wCurGroupNumber, using the last group entry for the stage. It does
	/// not recompute a page from the join group or update the ranking UI. m_tlFAGroup must not be
	/// empty, or the index Count − 1 is out of range.
	/// </summary>
	private void SendFAMatchInfo()
	{
		// Both the stage index and the game serial come from this last entry. OnSelectMath instead
		// takes the stage from the chosen round's own entry.
		int nIndex = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count -1;
		
		var				dataHouse	= utilSingleTon<theManagerThirdParty>.Instance.DataHouse;
		appDataLogin	loginData	= (appDataLogin)dataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();

		sendPacket.m_keyRoute = loginData.m_serialUser;
	    sendPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup.Count - 1].m_serialGame;

		sendPacket.m_usStageIdx = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usStageIdx;

		// Asks for one page of rows, the same size that OnSelectMath requests.
		sendPacket.m_usRowMore = utilSingleTon<RenewalLeagueMgr>.Instance.m_usFATournamentPageLimit;

		appLog.Log("RenewalLeagueMgr.Instance.m_tlFAGroup[nTargetIndex].m_usJoinGroupNumber : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup[nIndex].m_usJoinGroupNumber);
		
		// This is the group number OnDragFinished just set: 8 past the old end or 8 before the old
		// start.
		sendPacket.m_usGroupNumber = m_wCurGroupNumber;

		appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냅니다...........            , sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);

		// Goes to the same match-schedule server as the requests in OnSelectMath. Because m_bAdd
		// stays nonzero, a SetScroll that follows keeps the rows already shown.
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
	}
}
