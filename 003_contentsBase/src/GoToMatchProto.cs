/*
 * On click, fills the shared match data for the stored next match and attaches the match prefab;
 * this click sends no packet itself.
 */
using UnityEngine;
using appMgr;
using netCommon;
using utilCommon;
using appCommon;
using appMatch;
using contentsBase;

public class GoToMatchProto : MonoBehaviour {

	void OnClick ()
	{
		appDataNextMatch pData = (appDataNextMatch)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_NextMatch, 0);

		if (null == pData)
			return;


		//전역적으로 사용하는 매치데이타
		MatchDataMgr.Instance.OnRequestMatchSetup ( );
		MatchDataMgr.Instance.OnRequestMatchBroadcast( );

		// Names are compared as strings: if the next match's home team name equals the user's team
		// name, the type is Home, otherwise Away.
		bool bHome = pData.m_stNextMatchHomeTeamInfo.m_strTeamName == appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName;

		MatchDataMgr.Instance.m_eHometownType = bHome ? E_HometownType.Home : E_HometownType.Away;
		MatchDataMgr.Instance.MatchStartTime = pData.m_stNextMatchInfo.m_timeMatchStart;
		MatchDataMgr.Instance.m_fPacketLastReceiveTime = 0;

		appUIMgr.Instance.AttachPrefab ("Prefabs/04_Match/pfb_Match");
	}
}
