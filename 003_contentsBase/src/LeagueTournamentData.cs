/*
 * Groups the data for one tournament pairing: two team records, one schedule record per side and
 * one final result record per side. The fields are public, and the class declares no constructor
 * or logic to fill them.
 */
using UnityEngine;
using contentsBase;

public class LeagueTournamentData
{
	// 토너먼트 매치리스트
	public contentsBase.T_stMatchInfoRank_Team		  		 m_tTeam1;	
	public contentsBase.T_stMatchInfoRank_Team		  		 m_tTeam2;
	public contentsBase.T_stMatchInfoRank_TornStyleSchedule  m_tSchedule1;	
	public contentsBase.T_stMatchInfoRank_TornStyleSchedule  m_tSchedule2;

	// 토너먼트 최종결과
	public contentsBase.T_stMatchInfoRank_TornStyleResult  m_tFResult1;
	public contentsBase.T_stMatchInfoRank_TornStyleResult  m_tFResult2;
}
