/*
 * Builds the record page from the my-team packet's history vector. The entry with season 0 becomes
 * the total row. The full vector goes to recordList, filtered to the regular league first.
 * SetTrophy counts final-stage wins per competition to fill the cup icons. recordList keeps the
 * vector, so OnSelectionChange can switch the filter later without a new packet.
 */
using UnityEngine;
using contentsBase;
using System.Collections.Generic;
using utilCommon;
using appMgr;

public class TeamInfoMeRecord : MonoBehaviour
{
    public GameObject btnGroup;
	
    public TeamInfoMeRecordList recordList;        
    public TeamInfoMeRecordItem TotalRecordItem;
    public TeamInfoMeRecordCupItem[] cupList;

    public UILabel ListLabel;

    /// <summary>
    /// Maps a competition index to the history entries where the team finished first in the final
    /// stage. It is cleared and refilled on each SetTrophy call.
    /// </summary>
    private Dictionary<ushort,List<T_stTeamInfoHistory>>
        m_dicRecord = new Dictionary<ushort, List<T_stTeamInfoHistory>>();

	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_MY packetRecv)
	{
        dataCommon.dataLinkBase BaseData
            = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Competition);
        System.Collections.Generic.List<dataCommon.IBaseData> listData = BaseData.GetLinked();
		
		appLog.LogError(packetRecv.m_stTeamInfoDetail.m_vecTeamInfoHistory.Length());
		// The total row is reset to dashes first, so it stays blank when no season-0 entry exists.
		// Only the first such entry is used.
		TotalRecordItem.SetData(null);
		for(int index = 0 ; index < packetRecv.m_stTeamInfoDetail.m_vecTeamInfoHistory.Length() ; ++index)
		{
			T_stTeamInfoHistory stHistory 
				= (T_stTeamInfoHistory)packetRecv.m_stTeamInfoDetail.m_vecTeamInfoHistory[index];
			
			if(stHistory.m_serialSeason == 0)
			{
				TotalRecordItem.SetData(stHistory);
				break;
			}
		}

		// The filter must be set before SetData, because SetData builds the list at once using
		// m_eGameType.
		recordList.m_eGameType = eGameType.eGameType_RegularLeague;
		recordList.SetData(packetRecv.m_stTeamInfoDetail.m_vecTeamInfoHistory);
		
		SetTrophy(packetRecv.m_stTeamInfoDetail.m_vecTeamInfoHistory);
	}

    void SetTrophy(packetVector packetVecHistory)
    {
        if (null == packetVecHistory)
        {
            return;
        }

        m_dicRecord.Clear();

        for (int i = 0; i < packetVecHistory.Length(); ++i)
        {
            T_stTeamInfoHistory stHistory = (T_stTeamInfoHistory)packetVecHistory[i];

            // Entries with competition 0, and entries not ranked 1 in the final stage, are
            // skipped, so only titles are counted.
            if (stHistory.m_indexCompetition == 0) continue;
      
            if (stHistory.m_nRankInfinalStage != 1) continue;

            List<T_stTeamInfoHistory> listData;
            {
                // The first title in a competition creates its list and later ones append, so
                // three wins in competition 2 give a list of 3.
                if(!m_dicRecord.TryGetValue(stHistory.m_indexCompetition, out listData))
                {
                    listData = new List<T_stTeamInfoHistory>();
                    m_dicRecord.Add(stHistory.m_indexCompetition, listData);
                }
            }
            listData.Add(stHistory);
        }

        {
            List<T_stTeamInfoHistory> listData = null;
            m_dicRecord.TryGetValue(1, out listData);
            if (null != listData)
            {
                appLog.LogError(string.Format("{0} {1}",1, listData.Count) );
            }

            m_dicRecord.TryGetValue(2, out listData);
            if (null != listData)
            {
                appLog.LogError(string.Format("{0} {1}",2, listData.Count) );
            }

            m_dicRecord.TryGetValue(3, out listData);
            if (null != listData)
            {
                appLog.LogError(string.Format("{0} {1}",3, listData.Count) );
            }

            m_dicRecord.TryGetValue(4, out listData);
            if (null != listData)
            {
                appLog.LogError(string.Format("{0} {1}",4, listData.Count) );
            }

            m_dicRecord.TryGetValue(5, out listData);
            if (null != listData)
            {
                appLog.LogError(string.Format("{0} {1}",5, listData.Count) );
            }
        }

        // Cup slots follow a fixed order of competition indexes: 1, 5, 3, 2, 4. A slot past index
        // 4 keeps usCompId 0, and since competition 0 is never stored, it gets a count of 0.
        // Competitions with no titles also get 0.
        for (int i = 0; i < cupList.Length; ++i)
        {
            List<T_stTeamInfoHistory> listData = null;

            ushort usCompId = 0;
            switch(i)
            {
                case 0: usCompId = 1;  break;
                case 1: usCompId = 5;  break;
                case 2: usCompId = 3;  break;
                case 3: usCompId = 2;  break;
                case 4: usCompId = 4;  break;
            }

            if (m_dicRecord.TryGetValue(usCompId, out listData))
            {
                cupList[i].SetData(usCompId, listData.Count);
            }
            else
            {
                cupList[i].SetData(usCompId, 0);
            }
        }
    }

	/// <summary>
	/// Matches the dropdown label's key text to a game type. An unmatched text keeps the previous
	/// filter, and the list is rebuilt either way.
	/// </summary>
	void OnSelectionChange()
	{ 
		switch(ListLabel.text)
		{
		case "$KeyString:UI_TeamInformation_info_31" ://정규리그
			recordList.m_eGameType = eGameType.eGameType_RegularLeague;
			break;
		case "$KeyString:UI_TeamInformation_info_32" ://UCL
			recordList.m_eGameType = eGameType.eGameType_Champs;
			break;
		case "$KeyString:UI_TeamInformation_info_33" ://FA컵
			recordList.m_eGameType = eGameType.eGameType_FACup;
			break;
		case "$KeyString:UI_TeamInformation_info_34" ://월드컵
			recordList.m_eGameType = eGameType.eGameType_WorldCup;
			break;
		case "$KeyString:UI_TeamInformation_info_35" ://친선
			recordList.m_eGameType = eGameType.eGameType_Friendly;
			break;
		}

		recordList.SetRecord();
	}
}
