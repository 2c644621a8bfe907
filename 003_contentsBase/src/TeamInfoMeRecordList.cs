/*
 * Lists the history entries for one competition. SetData caches the packet vector, and SetRecord
 * rebuilds the rows, keeping only entries whose m_indexCompetition equals the int value of
 * m_eGameType. Callers change the filter and then call SetRecord.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using utilCommon;
using netCommon;
using appMgr;

public class TeamInfoMeRecordList : MonoBehaviour
{
    public GameObject BasicItem;
    public GameObject ListGroup;
	public eGameType m_eGameType;

	packetVector m_packetVecHistory;
	public void SetData(packetVector packetVecHistory)
	{
		// A null vector keeps the previous one, so SetData(null) only redraws the cached data.
		if(null != packetVecHistory)
			m_packetVecHistory = packetVecHistory;
		SetRecord();
	}

	public void SetRecord()
	{
		if(null == m_packetVecHistory)
			return;
		
		if(0 < ListGroup.transform.childCount)
		{
			for(int index = 0 ; index < ListGroup.transform.childCount ; ++index)
			{
				Destroy(ListGroup.transform.GetChild(index).gameObject);
			}

			// A SpringPanel, if present, gets the origin as its target and is enabled, moving the
			// list back to its origin.
			if(ListGroup.GetComponent<SpringPanel>())
			{
				ListGroup.GetComponent<SpringPanel>().target = Vector3.zero;
				ListGroup.GetComponent<SpringPanel>().enabled = true;
			}
		}
		
		int iRecordCount = 0;
		for(int index = 0 ; index < m_packetVecHistory.Length() ; ++index)
		{
			T_stTeamInfoHistory stHistory 
				= (T_stTeamInfoHistory)m_packetVecHistory[index];
			
			if(stHistory.m_indexCompetition != (int)m_eGameType)
			{
				continue;
			}

			GameObject child = NGUITools.AddChild(ListGroup , BasicItem);

			TeamInfoMeRecordItem recItem = child.GetComponent<TeamInfoMeRecordItem>();
			recItem.SetData(stHistory);

			// Rows stack 50 units apart from y -409, so the third row sits at -509.
			child.transform.localPosition = new Vector3(0f,-409 - iRecordCount* 50, 0f);
			
			child.layer = BasicItem.layer;
			child.SetActive(true);
			++iRecordCount;
		}		
	}
}
