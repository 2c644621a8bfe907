/*
 * Scene-root behaviour for the sponsor mission screen. On Awake it destroys leftover cloned
 * friend, team-info and confirm-popup objects, then registers itself with appUIMgr as
 * SponsorMission_Mission and sets the help type. It forwards SetData and MissionListUpdate to its
 * SponsorMission child. Escape or the back button loads either the main lobby or the role lobby.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using netCommon;
using appCommon;
using utilCommon;
using contentsBase;
using appMgr;

public class Sponsor : MonoBehaviour 
{
	///////////////////////////////////////////////////////////////////////////////
	// Field Variable
	///////////////////////////////////////////////////////////////////////////////
	public SponsorMission m_pSponsorMission;

	///////////////////////////////////////////////////////////////////////////////
	// Built-in Function
	///////////////////////////////////////////////////////////////////////////////
	void Awake()
	{
		// UI 캐싱 정리 ----------------------------------
		GameObject gobFriend = GameObject.Find( "pnl_Friend(Clone)" );
		// These panels are looked up by their clone names. They are destroyed here so that cached
		// copies from a previous screen do not stay in the scene alongside this one.
		if( null != gobFriend)
		{
			Destroy( gobFriend );
		}
		
		
		GameObject gobTeamInfo = GameObject.Find( "pnl_TeamInfoMe(Clone)" );
		if( null != gobTeamInfo )
		{
			Destroy( gobTeamInfo );
		}
		// -----------------------------------------------


		// Ask 캐싱 정리 ----------------------------------
		GameObject gobAsk = GameObject.Find( "pfb_Popup_Confirm(Clone)" );
		if( null != gobAsk )
		{
			Destroy( gobAsk );
		}
		// -----------------------------------------------


		appUIMgr.Instance.RegisterUI( eUIType.SponsorMission_Mission, gameObject, true, true );
		// Recording this type as the previous UI lets later screens know they came from the
		// sponsor mission screen.
		appUIMgr.Instance.m_eBeforeUIType = appMgr.eUIType.SponsorMission_Mission;


		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_SponserMission;
	}


	void Destroy()
	{
		// Reverses the RegisterUI call made in Awake for the same eUIType.
		appLog.Log("Sponsor - OnDestroy");
		appUIMgr.Instance.UnregisterUI( eUIType.SponsorMission_Mission );
	}

	void Update()
	{
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// Escape only acts when appUIMgr allows a back action at this moment.
			if( appUIMgr.Instance.OnCheckBackBtn() )
			{
				OnClickBackBtn();
			}
		}
	}


	public void SetData()
	{
		m_pSponsorMission.SetData();
	}
	public void MissionListUpdate()
	{
		m_pSponsorMission.MissionListUpdate();
	}


	///////////////////////////////////////////////////////////////////////////////
	// etc Function
	///////////////////////////////////////////////////////////////////////////////


	///////////////////////////////////////////////////////////////////////////////
	// Callback Function
	///////////////////////////////////////////////////////////////////////////////


	//// OnClick Button ////

	void OnClickBackBtn()
	{
		appLog.Log( "OnClickBackBtn" );
		appNetMgr.Instance.OnShowNetworkLoading( true, false );

		// m_bBackToMainRobby chooses the destination: main lobby when true, role lobby otherwise.
		// The network loading indicator is shown first, while the scene changes.
		CLoadScene pLoadScene = CLoadScene.Allocator( appMgr.appUIMgr.Instance.m_bBackToMainRobby ? appMgr.eUIType.MainRobby : appMgr.eUIType.Role_Robby );
		pLoadScene.ChangeScene();
	}

	void MissionDataSettingEnd()
	{
		StartCoroutine( IE_MissionDataSettingEnd()  );
	}

	IEnumerator IE_MissionDataSettingEnd()
	{
		// Waits one frame before advancing the tutorial step.
		yield return null;
		UIRenewalTutorialMgr.Instance.TutorialNextStep();
	}

}
