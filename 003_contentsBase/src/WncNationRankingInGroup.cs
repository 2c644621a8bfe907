/*
 * Fills a four-row group standings table for one stage from the WncMgr singleton. The stage key
 * selects the stage data, and m_nGroupIndex selects a group within it. Each league-style rank
 * entry becomes a row showing matches played, wins, draws, losses, goals for and against, goal
 * difference and points. Team name, flag and emblem come from a team lookup by seed and a
 * coach-team lookup by nation, and the coach version is preferred when it exists. GroupTypeClicked
 * changes the group number that SetData reads, then asks the parent WncNationRanking to reload
 * through LoadRank(0).
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using System.Linq;
using System;

public class WncNationRankingInGroup : MonoBehaviour
{
	#region variable
	/// <summary>
	/// Number of standings rows the panel holds. GroupListItem is sized from it, and every loop in
	/// SetData runs over exactly this many rows, so rank entries past the fourth are never shown.
	/// </summary>
	public enum WncGroupRank : int
	{
		_Max = 4,
	}

	public WncNationRanking m_WncNtionsRanking;
	
	/// <summary>
	/// Stage key from the last SetData call, used to look up that stage's standings in
	/// WncMgr.m_DicStandingGameStageRank.
	/// </summary>
	private ushort m_ushIndex = 0;
	/// <summary>
	/// Shared by every row: the coach lookup in SetData reassigns it for each team. While it is
	/// null, the row shows the team's own name and flag and no emblem.
	/// </summary>
	private	T_stWorldcupCoachTeam m_CoachInfo = null;
	public	WncNationRankingInGroupItem[] GroupListItem		= new WncNationRankingInGroupItem[(int)WncGroupRank._Max];
	/// <summary>
	/// Group number inside the stage, starting at 1. GroupTypeClicked sets it, and SetData passes
	/// it to GetData.
	/// </summary>
	public	int m_nGroupIndex = 1;
	#endregion
	/// <summary>
	/// Returns false and hides all rows when the stage or its group has no data. Otherwise it fills
	/// one row per rank entry, up to four, hides the remaining rows and returns true.
	/// </summary>
	public bool SetData(ushort ushIndex)
	{
		m_ushIndex = ushIndex;

		CStandingGameRankStageData pStandingGameRankStageData = null;
		CStandingGameRank pStandingGameRank = null;

		if (!utilCommon.utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank.TryGetValue(m_ushIndex, out pStandingGameRankStageData))
		{
			for (var i = 0; i < (int)WncGroupRank._Max; i++)
			{
				GroupListItem[i].gameObject.SetActive(false);
			}
			return false;
		}
		
		pStandingGameRank = pStandingGameRankStageData.GetData((ushort)m_nGroupIndex);
		
		if (pStandingGameRank == null)
		{
			for (var i = 0; i < (int)WncGroupRank._Max; i++)
			{
				GroupListItem[i].gameObject.SetActive(false);
			}
			return false;
		}			
		

		for (var i = 0; i < (int)WncGroupRank._Max; i++)
		{
			if (i < pStandingGameRank.m_listMatchInfoRank_LeagueStyle.Count)
			{
				GroupListItem[i].gameObject.SetActive(true);

				GroupListItem[i].lblAg.text			= pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usConcs.ToString();
				GroupListItem[i].lblDraw.text		= pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usDraws.ToString();
				GroupListItem[i].lblFor.text		= pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usGoals.ToString();
				// Goal difference is goals scored minus goals conceded, e.g. 5 for and 2 against
				// shows 3.
				GroupListItem[i].lblGD.text			= (pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usGoals - pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usConcs).ToString();
				GroupListItem[i].lblLose.text		= pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usLoses.ToString();
				// Matches played is not stored but summed from wins, losses and draws, e.g. 2, 1
				// and 0 gives 3.
				GroupListItem[i].lblMp.text			= (pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usWins + pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usLoses + pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usDraws).ToString();
				// Points are three per win and one per draw, e.g. 2 wins and 1 draw give 7.
				GroupListItem[i].lblPTs.text		= ((pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usWins * 3) + pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usDraws).ToString();
				GroupListItem[i].lblWin.text		= pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usWins.ToString();
				// The rank shown comes from the list position, so it follows the stored order of
				// m_listMatchInfoRank_LeagueStyle.
				GroupListItem[i].lblRanking.text	= (i + 1).ToString();

				// The first two rows get a dot in a fixed colour. Lower rows have it hidden
				// explicitly, because row objects keep their state between calls.
				if (i == 0 || i == 1)
				{
					GroupListItem[i].sprDot.gameObject.SetActive(true);
					GroupListItem[i].sprDot.color	= UIDefineInfo.GetUIColor(255.0f, 197.0f, 0.0f);
				}
				else 
				{
					GroupListItem[i].sprDot.gameObject.SetActive(false);
				}

				T_stWorldcupTeam pTeamInfo = null;

				// Team details are keyed by the entry's team seed. On a miss the row still shows
				// its numbers, but its name, flags, emblem and m_TeamInfo are left as they were.
				if (!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usTeamSeed, out pTeamInfo))
				{
					appLog.Log("m_TeamInfo 정보 없음. : " + pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i].m_usTeamSeed.ToString());
				}
				else
				{
					GroupListItem[i].m_TeamInfo = pTeamInfo;

					// The selection background marks the row whose seed equals the manager's
					// m_lTeamWorldcup, and only while m_flagIamCoach is set.
					if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup == pTeamInfo.m_usTeamSeed)
					{
						GroupListItem[i].sprSelectBg.gameObject.SetActive(true);
					}
					else
					{
						GroupListItem[i].sprSelectBg.gameObject.SetActive(false);	
					}
					
					// Coach-team data is keyed by nation index rather than seed. When found, its
					// team name, nation flag and emblem replace the team's own; the nation name
					// and the left flag still follow the team's nation.
					if (utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(pTeamInfo.m_indexNation, out m_CoachInfo))
					{
						appLog.Log("m_HomeCoachInfo 정보 없음.");
					}
					
					GroupListItem[i].lblNationName.text						= UIDefineInfo.GetNationFullEnglishName(pTeamInfo.m_indexNation);
					GroupListItem[i].TfbWncNationFlag.spriteName            = UIDefineInfo.GetNation(pTeamInfo.m_indexNation);
					
					if(m_CoachInfo == null)
					{
						GroupListItem[i].lblTeamName.text					= pTeamInfo.m_strTeamName;
						GroupListItem[i].TfbTeamNationFlag.spriteName		= UIDefineInfo.GetNation(pTeamInfo.m_indexNation);	
						GroupListItem[i].TfbTeamEmblem.gameObject.SetActive(false);	
					}
					else
					{
						GroupListItem[i].lblTeamName.text					= m_CoachInfo.m_strTeamNameCoach;
						GroupListItem[i].TfbTeamNationFlag.spriteName		= UIDefineInfo.GetNation(m_CoachInfo.m_indexNationCoach);
						GroupListItem[i].TfbTeamEmblem.gameObject.SetActive(true);
						GroupListItem[i].TfbTeamEmblem.spriteName			= UIDefineInfo.GetEmblemImage(m_CoachInfo.m_indexEmblemCoach);
					}

					// The label is refreshed before the emblem is placed after the new team name.
					// The emblem's x becomes the label's x plus a size computed from the font's
					// values and the label's horizontal scale, plus a 20-unit gap.
					GroupListItem[i].lblTeamName.MarkAsChanged();
					var text = GroupListItem[i].lblTeamName.processedText;

					var pos = GroupListItem[i].TfbTeamEmblem.transform.localPosition;
					var arabicSize = Mathf.RoundToInt(GroupListItem[i].lblTeamName.font.TextLenghtSize / GroupListItem[i].lblTeamName.font.size * GroupListItem[i].lblTeamName.cachedTransform.localScale.x);
		            pos.x = GroupListItem[i].lblTeamName.transform.localPosition.x + (arabicSize + 20);
		            GroupListItem[i].TfbTeamEmblem.transform.localPosition = pos;

				}

			}
			else
			{
				GroupListItem[i].gameObject.SetActive(false);
			}
		}

		return true;
	}


	/// <summary>
	/// Receives the chosen group's zero-based index, and adding 1 matches the one-based group
	/// numbers, so 0 selects group 1. The parent then reloads, and the next SetData uses the new
	/// group.
	/// </summary>
	public void GroupTypeClicked(object val)
	{
		var index = Convert.ToInt32(val) + 1;
        m_nGroupIndex = index;
		m_WncNtionsRanking.LoadRank(0);
	}
}
