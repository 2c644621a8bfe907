/*
 * Screen root for league rankings: on start it registers itself with the UI manager and
 * initializes comMain. On destroy it clears the cached player records and match ranking, then
 * unregisters.
 */
using UnityEngine;
using netCommon;
using appMgr;
using appCommon;
using contentsBase;

public class LeagueRanking : MonoBehaviour
{	
	public LeagueRankingMain comMain;
	public LeagueRankingMainItem gobPacketRecv;

	void Start() 
	{	
		InitializeUI();
	}
	
	void InitializeUI() {
		
		appLog.Log("LeagueRanking - InitiializeUI");
		
		appUIMgr.Instance.RegisterUI(eUIType.LeagueRanking, gameObject, true, true);
		comMain.InitializeMain();
	}
	
	void OnDestroy()
	{
		// Each missing table ends cleanup early, which also skips the later clears and the
		// unregister call.
		appDataRecord pDataRecord = (appDataRecord)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0));
		if (pDataRecord == null)
		{
			appLog.LogError("appDataRecord 없습니다.");
			return;
		}
		pDataRecord.ClearPlayerRecord();


		appDataMatch pDataMatch = (appDataMatch)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0));
		if (pDataMatch == null)
		{
			appLog.LogError("매치정보가 없습니다.");
			return;
		}
		pDataMatch.ClearRanking();
		
		appLog.Log("LeagueRanking - DestroyUI");
		
		appUIMgr.Instance.UnregisterUI(eUIType.LeagueRanking);
	}
}
