/*
 * Shows the current home emblem and the list of owned emblems from a uniform/emblem list packet.
 * The first entry with m_isUniform 0 and the home select type goes to SelectedEmblem. The whole
 * packet then goes to EmblemList, which keeps only emblems.
 */
using UnityEngine;
using contentsBase;
using netCommon;
using utilCommon;
using appMgr;
using dataCommon;

public class TeamInfoMeEmblem : MonoBehaviour
{
    public GameObject btnGroup;
    public TeamInfoMeEmblemItem SelectedEmblem;
    public TeamInfoMeEmblemList EmblemList;

	public void SetData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
	{
		appLog.LogError("SetData(CPT_TEAM_UB_RS_UNI_EM_LIST TeamInfoMeEmblem)");
		
		for(int index = 0 ; index < recvUniEmListPacket.m_vecUniEm.Length() ; ++index)
		{
			T_stTeam_Uni_Em stUniEmData = (T_stTeam_Uni_Em)recvUniEmListPacket.m_vecUniEm[index];

			if(0 == stUniEmData.m_isUniform && eUni_Em_SelectType.eUni_Em_Select_Home == stUniEmData.m_eUni_Em_SelectType)
			{
				SelectedEmblem.SetData(stUniEmData);
				break;
			}
		}

		EmblemList.SetData(recvUniEmListPacket);
	}
}
