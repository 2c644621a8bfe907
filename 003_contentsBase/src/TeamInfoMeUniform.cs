/*
 * Binds the uniform editor from the list response. Entries marked Home and Away fill the two
 * selected slots, and emblem entries are skipped. The whole packet then goes to UniformList, which
 * rebuilds the grid.
 */
using UnityEngine;

using appCommon;
using contentsBase;

public class TeamInfoMeUniform : MonoBehaviour {

    public GameObject btnGroup = null;
    public TeamInfoMeUniformItem SelectedUniformHome = null;
    public TeamInfoMeUniformItem SelectedUniformAway = null;
    public TeamInfoMeUniformList UniformList = null;

    public void SetData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
    {

        appLog.LogError("SetData(CPT_TEAM_UB_RS_UNI_EM_LIST TeamInfoMeUniform)");

        for (int i = 0; i < recvUniEmListPacket.m_vecUniEm.Length(); ++i)
        {
            T_stTeam_Uni_Em stUniEmData = (T_stTeam_Uni_Em)recvUniEmListPacket.m_vecUniEm[i];
            // Any non-zero m_isUniform counts as a uniform. Invalid entries fill no slot, so a
            // slot with no marked entry keeps its earlier data.
            if(0 == stUniEmData.m_isUniform)
                continue;

            if (eUni_Em_SelectType.eUni_Em_Select_Home == stUniEmData.m_eUni_Em_SelectType)
            {
                SelectedUniformHome.SetData(stUniEmData);
            }
            else
            if (eUni_Em_SelectType.eUni_Em_Select_Away == stUniEmData.m_eUni_Em_SelectType)
            {
                SelectedUniformAway.SetData(stUniEmData);
            }
        }

        UniformList.SetData(recvUniEmListPacket);
    }

}
