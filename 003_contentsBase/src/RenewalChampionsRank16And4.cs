/*
 * Shows champions tournament ties as a grid of cloned items, one per LeagueTournamentData entry,
 * each with two teams, both leg scores and their aggregate. SetScroll clears old items, clones
 * m_dbcScrollItem under m_grid, fills each clone from its entry and then lets m_grid.Reposition
 * lay them out. Each leg result is stored from one team's side, so its goals and conceded counts
 * are swapped when that side is the right-hand team. When a tie includes the local team,
 * SetSpringPanel scrolls the panel toward it.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

public class RenewalChampionsRank16And4 : MonoBehaviour 
{
	public UIGrid				m_grid;
	public UIPanel				m_pnlScroll;
	public UIDraggablePanel		m_dbpScroll;
	public UIDragPanelContents	m_dbcScrollItem;
	/// <summary>
	/// Clones made by the last SetScroll. It is null after ClearScroll and stays null when
	/// SetScroll returns early on an empty list.
	/// </summary>
	private List<RenewalChampionsRank16And4Item> m_pScrollItem;
	public UILabel				m_lblLevel		   ;


	/// <summary>
	/// Captured in Start for ResetScrollPos.
	/// </summary>
	private Vector3 m_vScrollInitPos	= Vector3.zero;
	private Vector4 m_vScrollClipPos	= Vector4.zero;

	// Use this for initialization
	void Start()
	{
		appLog.Log("RenewalChampionsRank16And4::Start()");

		m_vScrollInitPos	= m_dbpScroll.transform.localPosition;
		m_vScrollClipPos	= m_pnlScroll.clipRange;
	}

	private void Update()
	{
	}

	/// <summary>
	/// lData must not be null, because its Count is read in the first log line. Unlike the player
	/// ranking, clearing here does not reset the scroll position.
	/// </summary>
	public void SetScroll(List<LeagueTournamentData> lData)
	{
		appLog.Log("RenewalChampionsRank16And4::SetScroll()          " + lData.Count);

		ClearScroll();
		// The level label is set even when the list is empty.
		m_lblLevel.text = "Lv." + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_nChampLevel.ToString();
		if (0 >= lData.Count)
		{ 
			return; 
		}

		m_dbcScrollItem.gameObject.SetActive(true);
		m_pScrollItem = new List<RenewalChampionsRank16And4Item>();
		
		for (int i = 0; i < lData.Count; i++)
		{
			//2경기씩 차례대로 출력
			int nX = i / 2;
			// Aggregate goals for the left and right team over the finished legs, reset for each
			// tie.
			int nTotalGoalL = 0;
			int nTotalGoalR = 0;

			m_pScrollItem.Add(NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalChampionsRank16And4Item>());

			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
			m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

			//eam
			m_pScrollItem[i].m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(lData[i].m_tTeam1.m_indexEmblem));
			m_pScrollItem[i].m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(lData[i].m_tTeam2.m_indexEmblem));

			// Nation
			m_pScrollItem[i].m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(lData[i].m_tTeam1.m_indexNation));
			m_pScrollItem[i].m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(lData[i].m_tTeam2.m_indexNation));

			// Nation Name
			m_pScrollItem[i].m_lblNationL.text = UIDefineInfo.GetNationAbbrev(lData[i].m_tTeam1.m_indexNation);
			m_pScrollItem[i].m_lblLationR.text = UIDefineInfo.GetNationAbbrev(lData[i].m_tTeam2.m_indexNation);

			// Team Name
			m_pScrollItem[i].m_lblTeamNameL.text = lData[i].m_tTeam1.m_strTeamName;
			m_pScrollItem[i].m_lblTeamNameR.text = lData[i].m_tTeam2.m_strTeamName;

			//Score
			if (0 == lData[i].m_tSchedule1.m_byIsFinished && 0 == lData[i].m_tSchedule2.m_byIsFinished)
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
			else if (1 == lData[i].m_tSchedule1.m_byIsFinished && 0 == lData[i].m_tSchedule2.m_byIsFinished)
			{
				m_pScrollItem[i].m_lblGameScoreC2.text = " VS ";
				m_pScrollItem[i].m_lblGameScoreR2.gameObject.SetActive(false);
				m_pScrollItem[i].m_lblGameScoreL2.gameObject.SetActive(false);

				if (null != lData[i].m_tFResult1)
				{
					appLog.Log("lData : " + lData[i].m_tFResult1.m_usConcs + ", " + lData[i].m_tFResult1.m_usGoals);
					// If the result's seed is team1's, its goals go left and its conceded goals
					// right. Otherwise the result is taken as team2's and the two are swapped, so
					// the left column shows team1's goals in both branches.
					if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult1.m_usTeamSeed)
					{
						m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usGoals.ToString();
						m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usConcs.ToString();
						nTotalGoalL += lData[i].m_tFResult1.m_usGoals;
						nTotalGoalR += lData[i].m_tFResult1.m_usConcs;
					}
					else
					{
						m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usConcs.ToString();
						m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usGoals.ToString();
						nTotalGoalL += lData[i].m_tFResult1.m_usConcs;
						nTotalGoalR += lData[i].m_tFResult1.m_usGoals;
					}
				}
			}
			else if (1 == lData[i].m_tSchedule1.m_byIsFinished && 1 == lData[i].m_tSchedule2.m_byIsFinished)
			{

				// Example: team1 has seed 3. A leg 1 result with seed 3, 2 goals and 1 conceded
				// shows 2-1. A leg 2 result with seed 5, 1 goal and 0 conceded shows 0-1. The
				// totals become 2 and 2.
				if (null != lData[i].m_tFResult1)
				{
					if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult1.m_usTeamSeed)
					{
						m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usGoals.ToString();
						m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usConcs.ToString();
						nTotalGoalL += lData[i].m_tFResult1.m_usGoals;
						nTotalGoalR += lData[i].m_tFResult1.m_usConcs;
					}
					else
					{
						m_pScrollItem[i].m_lblGameScoreL1.text = lData[i].m_tFResult1.m_usConcs.ToString();
						m_pScrollItem[i].m_lblGameScoreR1.text = lData[i].m_tFResult1.m_usGoals.ToString();
						nTotalGoalL += lData[i].m_tFResult1.m_usConcs;
						nTotalGoalR += lData[i].m_tFResult1.m_usGoals;
					}
				}

				if (null != lData[i].m_tFResult2)
				{
					if (lData[i].m_tTeam1.m_usTeamSeed == lData[i].m_tFResult2.m_usTeamSeed)
					{
						m_pScrollItem[i].m_lblGameScoreL2.text = lData[i].m_tFResult2.m_usGoals.ToString();
						m_pScrollItem[i].m_lblGameScoreR2.text = lData[i].m_tFResult2.m_usConcs.ToString();
						nTotalGoalL += lData[i].m_tFResult2.m_usGoals;
						nTotalGoalR += lData[i].m_tFResult2.m_usConcs;
					}
					else
					{
						m_pScrollItem[i].m_lblGameScoreL2.text = lData[i].m_tFResult2.m_usConcs.ToString();
						m_pScrollItem[i].m_lblGameScoreR2.text = lData[i].m_tFResult2.m_usGoals.ToString();
						nTotalGoalL += lData[i].m_tFResult2.m_usConcs;
						nTotalGoalR += lData[i].m_tFResult2.m_usGoals;
					}
				}

				// With a seed of 0 on either side, all leg and aggregate labels read 0. The
				// aggregate labels are then overwritten by the totals a few lines below.
				if (1 == lData[i].m_tSchedule1.m_byIsFinished)
				{  
					if (0 == lData[i].m_tTeam1.m_usTeamSeed || 0 == lData[i].m_tTeam2.m_usTeamSeed )
					{
						string szZero = "0";
						m_pScrollItem[i].m_lblGameScoreL1.text = szZero;
						m_pScrollItem[i].m_lblGameScoreR1.text = szZero;
						m_pScrollItem[i].m_lblGameScoreL2.text = szZero;
						m_pScrollItem[i].m_lblGameScoreR2.text = szZero;
						m_pScrollItem[i].m_lblScoreL.text = szZero;
						m_pScrollItem[i].m_lblScoreR.text = szZero;
					}
				}
			}

			// Totals are written in every case, including the neither-finished case where these
			// labels are hidden.
			m_pScrollItem[i].m_lblScoreL.text = nTotalGoalL.ToString();
			m_pScrollItem[i].m_lblScoreR.text = nTotalGoalR.ToString();
			
			// A zero seed hides that side's emblem, nation and name. Because of the else, only the
			// left side is hidden when both seeds are 0.
			if (0 == lData[i].m_tTeam1.m_usTeamSeed)
			{ 
				m_pScrollItem[i].m_sprEmblemL.gameObject.SetActive(false);
				m_pScrollItem[i].m_sprNationL.gameObject.SetActive(false);
				m_pScrollItem[i].m_lblNationL.gameObject.SetActive(false);
				m_pScrollItem[i].m_lblTeamNameL.gameObject.SetActive(false);
			}
			else if (0 == lData[i].m_tTeam2.m_usTeamSeed)
			{ 
				m_pScrollItem[i].m_sprEmblemR.gameObject.SetActive(false);
				m_pScrollItem[i].m_sprNationR.gameObject.SetActive(false);
				m_pScrollItem[i].m_lblLationR.gameObject.SetActive(false);
				m_pScrollItem[i].m_lblTeamNameR.gameObject.SetActive(false);
			}

			// The local team's record is read from table row 0 and matched by team serial. A match
			// shows the mask image and springs the panel toward the tie. If several ties match,
			// the target from the last one is the one kept.
			appCommon.appDataTeamBasic pTeamBasicData = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0L);
			if (pTeamBasicData.m_stTeamBasic.m_serialTeam == lData[i].m_tTeam1.m_serialTeam || pTeamBasicData.m_stTeamBasic.m_serialTeam == lData[i].m_tTeam2.m_serialTeam)
			{
				m_pScrollItem[i].m_sprMyTeamImage.gameObject.SetActive(true);
				SetSpringPanel(i);
			}
			else
			{
				m_pScrollItem[i].m_sprMyTeamImage.gameObject.SetActive(false);
			}


		}
		// The template is hidden again, then the grid repositions its children.
		m_dbcScrollItem.gameObject.SetActive(false);
		m_grid.Reposition();
	}

	/// <summary>
	/// Destroys the clones back to front and nulls the list; when nothing was built it only nulls
	/// the field.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RenewalChampionsRank16And4::ClearScroll()");

		if (null != m_pScrollItem)
		{
			if (0 < m_pScrollItem.Count)
			{
				for (int i = m_pScrollItem.Count - 1; 0 <= i; i--)
				{
					NGUITools.Destroy(m_pScrollItem[i].gameObject);
					m_pScrollItem.Remove(m_pScrollItem[i]);
				}
				m_pScrollItem.Clear();
			}
		}
		m_pScrollItem = null;
	}

	private void ResetScrollPos()
	{
		appLog.Log("RenewalChampionsRank16And4::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}

	/// <summary>
	/// 해당 인덱스 중앙에 위치
	/// </summary>
	private void SetSpringPanel(int nIndex)
	{
		// Reuses the panel's SpringPanel or adds one. Target x is -((nIndex/2)*cellWidth + 7) with
		// integer division, so indices 4 and 5 share one offset; with cellWidth 300 and nIndex 5
		// the target is -(2*300+7) = -607. The target's y and z are the panel's current local
		// values.
		SpringPanel pPanel = m_pnlScroll.gameObject.GetComponent<SpringPanel>();

		// Negative indices are clamped to 0.
		if (0 >= nIndex)
		{ 
			nIndex = 0;
		}

		if (null == pPanel)
		{
			pPanel = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
		}

		pPanel.strength = 8f;

		appLog.Log("m_grid.cellWidth : " + m_grid.cellWidth);
		appLog.Log("nIndex : " + nIndex);
		float fWidth = (nIndex/2) * m_grid.cellWidth;

		fWidth += 7f;

		pPanel.target = new Vector3(-fWidth, m_pnlScroll.transform.localPosition.y, m_pnlScroll.transform.localPosition.z);

		pPanel.enabled = true;
	}
}
