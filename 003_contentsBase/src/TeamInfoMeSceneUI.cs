/*
 * On start, shows the my-team packet cached in appDataMgr and hides the network loading indicator.
 * When destroyed, it clears that cached packet.
 */
using UnityEngine;
using appMgr;
using dataCommon;
using utilCommon;
using contentsBase;

public class TeamInfoMeSceneUI : MonoBehaviour
{
	public TeamInfoMeUI TeamInfoMeUIScript;

	void Start()
	{
		SetData(utilSingleTon<appDataMgr>.Instance.m_PacketTeamInfoMe);
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
	}

	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_MY packetRecv)
	{
		TeamInfoMeUIScript.SetData(packetRecv);
		TeamInfoMeUIScript.gameObject.SetActive(true);
	}

	void OnDestroy()
	{
		utilSingleTon<appDataMgr>.Instance.m_PacketTeamInfoMe = null;
	}
}
