/*
 * Keeps one team's league standing figures (win points, goal points, goals, m_nMp) together with
 * its team and league-style records.
 */
using UnityEngine;
using contentsBase;

public class LeagueListRankSortInfo
{
	public long m_serialTeam; 
	public int  m_nWinPoint;
	public int  m_nGoalPoint;
	public int  m_nGoal;
	public int  m_nMp;
	
	public T_stMatchInfoRank_Team			   m_pTeam;
	public T_stMatchInfoRank_LeagueStyle	   m_pStyle;
}
