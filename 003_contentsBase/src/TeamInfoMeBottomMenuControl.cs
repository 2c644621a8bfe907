/*
 * Handles clicks on the team-info bottom buttons. Each button's m_eMenuType picks one action:
 * switch the page of the shared TeamInfoMeUI, rebuild its record list, leave the screen, or send a
 * uniform or emblem change request to the lobby server. A page switch sets m_eTeamInfoMeType first
 * and then calls SetPage, so the type must be written before the call. Back from the Emblem or
 * Uniform page returns to whatever page m_eTeamInfoMeLastType holds.
 */
using UnityEngine;
using appMgr;
using dataCommon;
using utilCommon;
using contentsBase;

public class TeamInfoMeBottomMenuControl : MonoBehaviour
{
    public TeamInfoMeUI teaminfomeUI;

    /// <summary>
    /// Only Back and GoGeneralLeague have explicit numbers, and the later members count up from 1,
    /// so GoShop is 2 and Save is 5.
    /// </summary>
    public enum E_TeamInfoMeMenuType
    {
        Back = 0,
        GoGeneralLeague = 1,
        GoShop,
        GoUniformChange,
        GoEmblemChange,
        Save,
    }

    public E_TeamInfoMeMenuType m_eMenuType = E_TeamInfoMeMenuType.Back;
    /// <summary>
    /// NGUI sends this message to the button this component sits on, and the switch maps the
    /// button's menu type to its action.
    /// </summary>
    void OnClick()
    {
        switch (m_eMenuType)
        {
            case E_TeamInfoMeMenuType.Back:
                BackEvent();
                break;
            case E_TeamInfoMeMenuType.GoGeneralLeague:
                GoToLeagueRanking();
                break;
            case E_TeamInfoMeMenuType.GoShop:
                GotoShop();
                break;
            case E_TeamInfoMeMenuType.GoUniformChange:
                teaminfomeUI.m_eTeamInfoMeType = TeamInfoMeUI.E_TeamInfoMeType.Uniform;
                teaminfomeUI.SetPage();
                break;
            case E_TeamInfoMeMenuType.GoEmblemChange:
                teaminfomeUI.m_eTeamInfoMeType = TeamInfoMeUI.E_TeamInfoMeType.Emblem;
                teaminfomeUI.SetPage();
                break;
            case E_TeamInfoMeMenuType.Save:
                ChangeSave();
                break;
        }
    }

    private void GoToLeagueRanking()
    {
        // 1 + Random.Range(0, 5) yields 1 to 5, which is cast to eGameType. The record list is
        // then rebuilt using that filter.
        teaminfomeUI.RecordUI.recordList.m_eGameType = (eGameType)(1 + Random.Range(0, 5));
		teaminfomeUI.RecordUI.recordList.SetRecord();
        appLog.LogError("Go to LeagueRanking!! " + teaminfomeUI.RecordUI.recordList.m_eGameType);
    }

    private void GotoShop()
    {
        appLog.LogError("Go to Shop!!");
    }

    private void ChangeSave()
    {
        // An emblem save sends m_isUniform 0, the selected emblem index as home, and 0 as away.
        // Neither branch runs on the General or Record pages.
        if (teaminfomeUI.m_eTeamInfoMeType == TeamInfoMeUI.E_TeamInfoMeType.Emblem)
        {
            appLog.LogError("Save to Emblem!!");
            SendChangePacket(0, teaminfomeUI.EmblemUI.SelectedEmblem.GetData().m_index_Uni_Em, 0);
        }
        if (teaminfomeUI.m_eTeamInfoMeType == TeamInfoMeUI.E_TeamInfoMeType.Uniform)
        {
			appLog.LogError("Save to Uniform!!");

			// Home and away uniforms must differ. When their indexes match, an alert popup is
			// shown and no request is sent.
			if(teaminfomeUI.UniformUI.SelectedUniformHome.GetData().m_index_Uni_Em == teaminfomeUI.UniformUI.SelectedUniformAway.GetData().m_index_Uni_Em)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,string.Empty,"$KeyString:UI_UniformChage_pop_1",null,string.Empty,null,string.Empty,E_EffectSoundType.AlertAlarm,string.Empty);
				return;
			}

			SendChangePacket(1,teaminfomeUI.UniformUI.SelectedUniformHome.GetData().m_index_Uni_Em,
				teaminfomeUI.UniformUI.SelectedUniformAway.GetData().m_index_Uni_Em);
        }
    }

    private void BackEvent()
    {
        switch (teaminfomeUI.m_eTeamInfoMeType)
        {
            case TeamInfoMeUI.E_TeamInfoMeType.General:
            case TeamInfoMeUI.E_TeamInfoMeType.Record:
				// When the scene root exists, Back loads Clubmanagement behind a loading page.
				// Otherwise only the TeamInfoMeUI object is destroyed and the current scene stays.
				GameObject goTeamInfoOtherRoot = GameObject.Find("root_TeamInfoMe");
				if(null != goTeamInfoOtherRoot)
				{
					ChangeScene_T comp = gameObject.AddComponent<ChangeScene_T>();
					comp.ChangeSceneWithLoadingPage( eUIType.Clubmanagement);
				}
				else
				{
					Object.Destroy(teaminfomeUI.gameObject);
				}
                break;
            case TeamInfoMeUI.E_TeamInfoMeType.Emblem:
            case TeamInfoMeUI.E_TeamInfoMeType.Uniform:
                teaminfomeUI.m_eTeamInfoMeType = teaminfomeUI.m_eTeamInfoMeLastType;
                teaminfomeUI.SetPage();
                break;
        }
    }

	/// <summary>
	/// Builds the change request keyed by the logged-in user's serial. It then shows the network
	/// loading indicator with a 5-second argument before sending the request to the lobby server.
	/// </summary>
	private void SendChangePacket(uint iUniform, ushort usHome, ushort usAway = 0)
	{
		CPT_TEAM_UB_RQ_UNI_EM_CHANGE request = new CPT_TEAM_UB_RQ_UNI_EM_CHANGE();
		request.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		request.m_isUniform = iUniform;
		request.m_indexUni_em_Home = usHome;
		request.m_indexUni_em_Away = usAway;
		appLog.LogError("SendChangePacket : "+request.m_isUniform+ " " + request.m_indexUni_em_Home + " "+request.m_indexUni_em_Away);

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(request,netCommon.SERVER_TYPE.SERVER_Lobby,0);
	}
}
