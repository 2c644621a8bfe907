/*
 * Validates the entered team name, then sends a team-creation request to the lobby server with the
 * user's serial, the chosen nation and the starting player indexes. Once creation has already
 * succeeded, a click instead asks FoundationUI to move to the main lobby, or to the start-pack
 * lobby for a starter pack. Any validation failure shows a popup and stops the send.
 */
using System.Collections.Generic;
using UnityEngine;
using netCommon;
using utilCommon;
using System.Text;
using dataCommon;


public class TeamCreation : MonoBehaviour {	
	public GameObject TeamNameLabel;
	public GameObject CoachNameLabel;
	public string szTeamValue = "???";
	public FoundationUI foundationUI;

	bool OnCheckTeamNameValid(string szTeamName)
	{
		bool ret = true;
		
		// Length is checked in UTF-16 bytes, two per ordinary character, so a 10-character name is
		// 20 bytes and passes while 11 characters fail.
		byte[] btArray = Encoding.Unicode.GetBytes(szTeamName);
		
		if(btArray.Length > 20 )
		{
			appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Player_ChangeName_1", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);

			ret = false;
		}		
		else if( btArray.Length == 0 )
		{
			appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Friend_pop_1", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);

			ret = false;
		}
		else
		{
			// Each row of the special-character filter table holds one forbidden string. The first
			// match shows one popup and ends both loops.
			dataLinkBase objTable = utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_FilterSpecialChar);
			List<IBaseData> linkData = objTable.GetLinked();
			foreach(var item in linkData)
			{
				contentsBase.hdFilterSpecialChar pDatum = item as contentsBase.hdFilterSpecialChar;
				foreach(char ch in szTeamName)
				{
					// Each character is compared as a one-character string, so a table entry
					// longer than one character never matches.
					if(ch.ToString().Equals(pDatum.m_strCharacter))
					{
						ret = false;
						appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_137", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
						break;
					}
				}
				if(!ret)
				{
					break;
				}
			}
		}
		
		return ret;
	}
	
	void OnClick()
	{
		// After a confirmed creation a click only navigates. DontRequireReceiver stops Unity from
		// reporting an error when no handler exists.
		if (appMgr.appDataMgr.Instance.m_bCreateOk == true)
		{
			if (foundationUI.m_bStarterPack)
				foundationUI.SendMessage("OnGoToStartPackMainRobby", SendMessageOptions.DontRequireReceiver);
			else
				foundationUI.SendMessage("OnGoToMainRobby", SendMessageOptions.DontRequireReceiver);
			
			return;
		}
		string szTeamName = TeamNameLabel.GetComponent<UIInput>().text;
		if (!OnCheckTeamNameValid(szTeamName))
		{
			appLog.Log("$KeyString:UI_TEXT_pop_137");
			return;
		}		
		
		appCommon.appDataLogin pLoginData = theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0) as appCommon.appDataLogin;
		if( null == pLoginData)
		{
			utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO,"btCreateTeam_Click::로그인서버 정보 얻어오기 실패\n" );
			return;
		}		
       
		contentsBase.CPT_TEAMCREATE_UB_RQ_TEAMCREAT pPacket	= new contentsBase.CPT_TEAMCREATE_UB_RQ_TEAMCREAT();
		pPacket.m_keyRoute			= pLoginData.m_serialUser;
		pPacket.byNationId	        = (byte)foundationUI.m_iNationIdx;
		pPacket.strTeamName			= TeamNameLabel.GetComponent<UIInput>().text;

		// Starting player indexes go into a UInt16 vector in the order of m_arrStartPlayer.
		utilCommon.packetVector pVec = new utilCommon.packetVector("System.UInt16");

		for(int i = 0; i < foundationUI.m_arrStartPlayer.Length; i++) 
		{
			appLog.LogError(foundationUI.m_arrStartPlayer[i]);			
			pVec.Add(foundationUI.m_arrStartPlayer[i]);
		}
		
		pPacket.m_vecIndexLicensePlayer = pVec;
		
		appLog.Log(pPacket.m_keyRoute + "  " + pPacket.byNationId + "  " + pPacket.strTeamName + " " + pPacket.m_vecIndexLicensePlayer.Length());
		
		// The network loading indicator is shown, with a 5-second argument, before the request is
		// sent.
		appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);		
		appCommon.theAppMain.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby,0);
		appLog.Log("CPT_TEAMCREATE_UB_RQ_TEAMCREAT 보냄 m_keyRoute : " + pPacket.m_keyRoute + " byNationId : " + pPacket.byNationId + " strTeamName : " + pPacket.strTeamName + " m_vecIndexLicensePlayer.Length() : "+ pPacket.m_vecIndexLicensePlayer.Length());
	}
}
