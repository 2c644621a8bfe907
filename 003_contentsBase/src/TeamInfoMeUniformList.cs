/*
 * Rebuilds the uniform grid. SetData empties the cached list and destroys the old cells.
 * MakeUniformData then keeps only the uniform entries and clones the hidden BasicItem once for
 * each entry.
 */
using UnityEngine;
using System.Collections.Generic;

using contentsBase;

public class TeamInfoMeUniformList : MonoBehaviour {

    public GameObject BasicItem = null;
    public GameObject ListGroup = null;

    List<T_stTeam_Uni_Em> m_listUniEm = null;

    void Start()
    {
        BasicItem.SetActive(false);
    }

    public void SetData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
    {
        if (null == m_listUniEm)
            m_listUniEm = new List<T_stTeam_Uni_Em>();

        m_listUniEm.Clear();

        for (int i = 0; i < ListGroup.transform.childCount; ++i)
        {

            // Destroy is deferred to the end of the frame, so the child count stays stable through
            // this loop. Old cells stay beside the new ones until then.
            GameObject.Destroy(ListGroup.transform.GetChild(i).gameObject);
        }

        MakeUniformData(recvUniEmListPacket);
    }

    void MakeUniformData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
    {
        for (int i = 0; i < recvUniEmListPacket.m_vecUniEm.Length(); ++i)
        {
            T_stTeam_Uni_Em stUniEmData = (T_stTeam_Uni_Em)recvUniEmListPacket.m_vecUniEm[i];
            if (0 == stUniEmData.m_isUniform)
                continue;

            m_listUniEm.Add(stUniEmData);
        }

        for (int i = 0; i < m_listUniEm.Count; ++i)
        {
            T_stTeam_Uni_Em uniEmData = m_listUniEm[i];

            GameObject cloneItem = NGUITools.AddChild(ListGroup, BasicItem);
            cloneItem.name = string.Format("itm_Uniform_{0:D3}", i);
            cloneItem.layer = BasicItem.layer;

            // Two columns 183 apart, with rows 205 apart going down. Entry 0 sits at (604, -120),
            // entry 1 at (787, -120) and entry 3 at (787, -325).
            float offsetX = ( (i % 2) == 0 ) ? 0f : 183f;

            cloneItem.transform.localPosition = new Vector3( 604f + offsetX, -120 - (i / 2) * (205), 0f );

            cloneItem.GetComponent<TeamInfoMeUniformItem>().SetData(uniEmData);

            cloneItem.SetActive(true);
        }
    }

}
