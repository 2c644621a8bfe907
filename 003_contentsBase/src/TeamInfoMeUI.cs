/*
 * Drives the player's own team info screen, which switches among the General, Record, Emblem and
 * Uniform pages. SetData takes the team info response, fills the header and opens General. Emblem
 * and Uniform also need the emblem/uniform list, which SetPage requests from the lobby on first
 * use. That list comes back through SetUniEmData, which runs SetPage again. RefreshUI writes the
 * editors' chosen items back into the cached response and the shared team table, then redraws.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using appCommon;
using utilCommon;
using netCommon;
public class TeamInfoMeUI : MonoBehaviour {

    public UILabel TeamLevelnNameLabel = null; // LV.55 Team Name
    public UISprite TeamEmblemSprite = null;
    public UISprite TeamNationSprite = null;
    public UILabel TeamFameLabel = null;

    public TeamInfoMeGeneral GeneralUI = null;
    public TeamInfoMeRecord RecordUI = null;
    public TeamInfoMeUniform UniformUI = null;
    public TeamInfoMeEmblem EmblemUI = null;

    public GameObject TopMenuObject = null;

    /// <summary>
    /// Latest team info response. The header and the General/Record panels read from it, and
    /// RefreshUI writes edited indices into it.
    /// </summary>
    CPT_TEAM_UB_RS_TEAMINFO_MY m_recvTeamInfoPacket = null;
    /// <summary>
    /// Emblem/uniform list response. SetData clears it, so the next Emblem or Uniform page requests
    /// a fresh one.
    /// </summary>
    CPT_TEAM_UB_RS_UNI_EM_LIST m_recvUniEmListPacket = null;

    public enum E_TeamInfoMeType
    {
        General = 0,
        Record = 1,
        Emblem = 2,
        Uniform = 3,
    }

    public E_TeamInfoMeType m_eTeamInfoMeType = E_TeamInfoMeType.General;
    /// <summary>
    /// Tracks the last General or Record page shown; the Emblem and Uniform pages never update it.
    /// </summary>
    public E_TeamInfoMeType m_eTeamInfoMeLastType = E_TeamInfoMeType.General;

    long m_OtherSerialTeam = 0;
  
    public void SetData(CPT_TEAM_UB_RS_TEAMINFO_MY packetRecv)
    {
        // Both caches are dropped before the error check, so a failed response leaves no earlier
        // data behind.
        m_recvTeamInfoPacket = null;
        m_recvUniEmListPacket = null;

        if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            // Unity defers the destroy to the end of the frame, so the return is what keeps a
            // failed packet from reaching SetTopData.
            GameObject.DestroyObject(this.gameObject);
            return;
        }


        m_recvTeamInfoPacket = packetRecv;

        SetTopData();


        m_eTeamInfoMeType = E_TeamInfoMeType.General;
        m_eTeamInfoMeLastType = m_eTeamInfoMeType;

        SetPage();
    }

    void SetTopData()
    {
        T_stTeamInfoBasic teamInfoBasic = m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic;

        TeamLevelnNameLabel.text = string.Format("LV.{0} {1}",
                                                 teamInfoBasic.m_byTeamLevel,
                                                 teamInfoBasic.m_strTeamName);

        // Rendered label width in parent space. For example, relativeSize.x 12 and scale 20 give
        // 240, so a label at x 100 puts the flag at 348, 8 units past the label's end.
        float labelSize = TeamLevelnNameLabel.relativeSize.x * TeamLevelnNameLabel.transform.localScale.x;

        TeamNationSprite.transform.localPosition = new Vector3(
            TeamLevelnNameLabel.transform.localPosition.x + labelSize + 8f,
            TeamNationSprite.transform.localPosition.y,
            TeamNationSprite.transform.localPosition.z);

        TeamNationSprite.spriteName = UIDefineInfo.GetStringNationalFlagImage(teamInfoBasic.m_indexNation);

        TeamFameLabel.text = teamInfoBasic.m_nFame.ToString();

        appLog.LogError(teamInfoBasic.m_indexEmblem);
        appLog.LogError(teamInfoBasic.m_indexUniformAway);
        appLog.LogError(teamInfoBasic.m_indexUniformHome);

        TeamEmblemSprite.spriteName = UIDefineInfo.GetEmblemImage(teamInfoBasic.m_indexEmblem);
    }

    /// <summary>
    /// Reads m_eTeamInfoMeType, which must be set before the call.
    /// </summary>
    public void SetPage()
    {
        switch(m_eTeamInfoMeType)
        {
            case E_TeamInfoMeType.Emblem:
            case E_TeamInfoMeType.Uniform:
                {
                    // The page cannot be built without the list. The request goes out here, and
                    // SetUniEmData calls back into this method once the reply is handed over.
                    if (null == m_recvUniEmListPacket)
                    {
                        SendUniEmPacket();
                        return;
                    }                                        
                }
                break;
        }

        switch (m_eTeamInfoMeType)
        {
            case E_TeamInfoMeType.General:
            case E_TeamInfoMeType.Record:
                {
                    // General and Record form one combined view: both panels are rebound from the
                    // same response and shown together with the top menu.
                    TopMenuObject.SetActive(true);
                    GeneralUI.SetData(m_recvTeamInfoPacket);
                    RecordUI.SetData(m_recvTeamInfoPacket);

                    GeneralUI.gameObject.SetActive(true);
                    RecordUI.gameObject.SetActive(true);
                    EmblemUI.gameObject.SetActive(false);
                    UniformUI.gameObject.SetActive(false);
                    m_eTeamInfoMeLastType = m_eTeamInfoMeType;
                }
                break;
            case E_TeamInfoMeType.Emblem:
            case E_TeamInfoMeType.Uniform:
            {
                // The editors replace the top menu and the General/Record panels. Only the editor
                // that matches the type is bound and activated.
                TopMenuObject.SetActive(false);
                if(E_TeamInfoMeType.Emblem == m_eTeamInfoMeType)
                {
                    EmblemUI.SetData(m_recvUniEmListPacket);
                    EmblemUI.gameObject.SetActive(true);
                }
                else
                {
                    UniformUI.SetData(m_recvUniEmListPacket);
                    UniformUI.gameObject.SetActive(true);
                }
                GeneralUI.gameObject.SetActive(false);
                RecordUI.gameObject.SetActive(false);
            }
            break;
        }

        SetButton();
    }

    void SetButton()
    {
        // The General and Record button groups show only outside the editors, and each editor's
        // group shows only on its own page.
        bool isMainBtn = (E_TeamInfoMeType.Emblem != m_eTeamInfoMeType &&
            E_TeamInfoMeType.Uniform != m_eTeamInfoMeType);

        GeneralUI.btnGroup.SetActive(isMainBtn);
        RecordUI.btnGroup.SetActive(isMainBtn);
        EmblemUI.btnGroup.SetActive(false);
        UniformUI.btnGroup.SetActive(false);

        switch(m_eTeamInfoMeType)
        {
            case E_TeamInfoMeType.Emblem:
                {
                    EmblemUI.btnGroup.SetActive(true);
                }
                break;
            case E_TeamInfoMeType.Uniform:
                {
                    UniformUI.btnGroup.SetActive(true);
                }
                break;
        }
    }

    void SendUniEmPacket()
    {
        CPT_TEAM_UB_RQ_UNI_EM_LIST packet = new CPT_TEAM_UB_RQ_UNI_EM_LIST();
        // The request is routed by the logged-in user's serial. It goes to the lobby server after
        // the loading indicator is raised.
        packet.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);

        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Entry point for the list reply. Storing the reply first lets the check in SetPage pass, so
    /// the pending Emblem or Uniform page gets built.
    /// </summary>
    public void SetUniEmData(CPT_TEAM_UB_RS_UNI_EM_LIST recvUniEmListPacket)
    {
        m_recvUniEmListPacket = recvUniEmListPacket;

        SetPage();
    }

    /// <summary>
    /// Called after an emblem or uniform change. It reads m_recvUniEmListPacket, so the list must
    /// already be loaded.
    /// </summary>
    public void RefreshUI()
    {
        appLog.LogError("RefreshUI()");
        // An index is copied only from a slot that holds data, so an empty slot keeps the current
        // value.
        if (null != EmblemUI.SelectedEmblem.GetData())
        {
            m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexEmblem = EmblemUI.SelectedEmblem.GetData().m_index_Uni_Em;
        }

        if (null != UniformUI.SelectedUniformHome.GetData())
        {
            m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformHome = UniformUI.SelectedUniformHome.GetData().m_index_Uni_Em;
        }

        if (null != UniformUI.SelectedUniformAway.GetData())
        {
            m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformAway = UniformUI.SelectedUniformAway.GetData().m_index_Uni_Em;
        }
        // Copies the new indices into the shared TeamBasic table entry at key 0, so that copy
        // agrees with the response.
        appDataTeamBasic teamInfo = (utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0) as appDataTeamBasic);
        
        if (teamInfo != null)
        {
            teamInfo.m_stTeamBasic.m_indexEmblem = m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexEmblem;
            teamInfo.m_stTeamBasic.m_indexUniformHome = m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformHome;
            teamInfo.m_stTeamBasic.m_indexUniformAway = m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformAway;

        }

           



        // Re-marks the list entries from the stored indices. In Emblem mode only entries with
        // m_isUniform 0 change; otherwise only entries with 1 change. With home 3 and away 7,
        // entry 3 becomes Home, entry 7 becomes Away and the rest become Invalid. Home is tested
        // first, so an index equal to both gets Home.
        for (int i = 0; i < m_recvUniEmListPacket.m_vecUniEm.Length(); ++i)
        {
            T_stTeam_Uni_Em stUniEmData = (T_stTeam_Uni_Em)m_recvUniEmListPacket.m_vecUniEm[i];

            if (E_TeamInfoMeType.Emblem == m_eTeamInfoMeType)
            {
                if (0 != stUniEmData.m_isUniform)
                    continue;

                if (stUniEmData.m_index_Uni_Em == teamInfo.m_stTeamBasic.m_indexEmblem)
                {
                    stUniEmData.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Home;
                }
                else
                {
                    stUniEmData.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Invalid;
                }
            }
            else
            {

                if (1 != stUniEmData.m_isUniform)
                    continue;

                if (stUniEmData.m_index_Uni_Em == teamInfo.m_stTeamBasic.m_indexUniformHome)
                {
                    stUniEmData.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Home;
                }
                else if (stUniEmData.m_index_Uni_Em == teamInfo.m_stTeamBasic.m_indexUniformAway)
                {
                    stUniEmData.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Away;
                }
                else
                {
                    stUniEmData.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Invalid;
                }   
            }
        }

        // Rebinds the open editor so its slots and list pick up the new marks.
        switch (m_eTeamInfoMeType)
        {
            case E_TeamInfoMeType.Emblem:
                {
                    EmblemUI.SetData(m_recvUniEmListPacket);
                }
                break;
            case E_TeamInfoMeType.Uniform:
                {
                    UniformUI.SetData(m_recvUniEmListPacket);
                }
                break;
        }


        // The header emblem and the General uniform are redrawn last, once the response holds the
        // new indices.
        SetTopData();

        GeneralUI.SetUniform(m_recvTeamInfoPacket.m_stTeamInfoDetail.m_stTeamInfoBasic);
    }

}
