/*
 * Groups the sponsor info panel and the mission list. SetData fills both, info first, and
 * MissionListUpdate refreshes only the list.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appMgr;
using appCommon;
using netCommon;

public class SponsorMission : MonoBehaviour 
{
	///////////////////////////////////////////////////////////////////////////////
	// Field Variable
	///////////////////////////////////////////////////////////////////////////////
	
	public SponsorMissionInfo m_pSponsorMissionInfo;
	public SponsorMissionList m_pSponsorMissionList;

	///////////////////////////////////////////////////////////////////////////////
	// Built-in Function
	///////////////////////////////////////////////////////////////////////////////

	public void SetData()
	{	
		m_pSponsorMissionInfo.SetData();
		m_pSponsorMissionList.SetData();
	}

	public void MissionListUpdate()
	{
		// Re-runs the list's SetData without touching the info panel.
		m_pSponsorMissionList.SetData();
    }
}
