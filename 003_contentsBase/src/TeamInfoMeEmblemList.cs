/*
 * Rebuilds the emblem grid from a list packet. SetData clears the cached list and destroys the old
 * children. MakeEmblemData then keeps only entries whose m_isUniform is not 1 and clones BasicItem
 * once per entry into a two-column layout.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using netCommon;
using contentsBase;

public class TeamInfoMeEmblemList : MonoBehaviour
{
    public GameObject BasicItem;
    public GameObject ListGroup;

	private List<T_stTeam_Uni_Em> m_listUniEm;
	void Start(){ BasicItem.SetActive(false);}

	public void SetData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
	{
		if(null == m_listUniEm)
			m_listUniEm = new List<T_stTeam_Uni_Em>();

		m_listUniEm.Clear();

		for (int i = 0; i < ListGroup.transform.childCount; ++i)
		{
			// Unity defers Destroy to the end of the frame, so childCount stays stable while this
			// loop runs.
			Destroy(ListGroup.transform.GetChild(i).gameObject);
		}
		
		MakeEmblemData(recvUniEmListPacket);
	}

	private void MakeEmblemData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
	{
		for(int index = 0 ; index < recvUniEmListPacket.m_vecUniEm.Length() ; ++index)
		{
			T_stTeam_Uni_Em stUniEmData = (T_stTeam_Uni_Em)recvUniEmListPacket.m_vecUniEm[index];

			if(stUniEmData.m_isUniform == 1) continue;

			m_listUniEm.Add(stUniEmData);
		}

		for(int index = 0 ; index < m_listUniEm.Count  ; ++index)
		{

			T_stTeam_Uni_Em stUniEmData = m_listUniEm[index];
			GameObject child = NGUITools.AddChild(ListGroup, BasicItem);
			child.name = string.Format("itm_Emblem_{0:D3}", index);
			
			child.layer = BasicItem.layer;
			
			// Even indexes go in the left column at x 604 and odd indexes at x 787. Each pair
			// moves 205 down from y -120, so index 3 sits at (787, -325).
			float posX = index % 2 == 0 ? 0 : 183f;
			const float offsetY = 205;

			child.transform.localPosition = new Vector3(604f + posX, -120 - (index / 2) * offsetY, 0f);
			child.GetComponent<TeamInfoMeEmblemItem>().SetData(stUniEmData);
			child.SetActive(true);
		}
	}
}
