/*
 * Root of the sponsor screen. It registers itself with the UI manager so cards and rows can find
 * it, and holds m_CurrentSelectSponsor, the sponsor they read and write. SetData swaps between the
 * sponsor list and the mission list and sets the buttons, title and tip for each.
 */
using contentsBase;
using System.Linq;
using appMgr;

using UnityEngine;
using System.Xml.Serialization;
using utilCommon;
public class SponsorSelect : MonoBehaviour {
	public enum eSponsorSelectUIType
	{
		Select, // 선택창
		Mission	// 미션창
	}
	
	public SponsorSelectList m_pSponsorSelectList;
	public SponsorMissionSelectList m_pSponsorMissionSelectList;
	
	public GameObject btnBack;
	public GameObject btnContract;
	public GameObject btnForEditorExit;
	
	public ushort m_CurrentSelectSponsor;
	
	public UILabel lblTitle;
	public UILabel lblTip;
	
	
	/// <summary>
	/// Registering here lets child components reach this object through
	/// GetUI(eUIType.SponsorMission_Select).
	/// </summary>
	private void Awake()
	{
		appUIMgr.Instance.RegisterUI(eUIType.SponsorMission_Select, gameObject);
		appUIMgr.Instance.m_eBeforeUIType = eUIType.SponsorMission_Select;
		
		// !!!! 에디터 버젼에만 있는 버튼입니다!!!
		
		btnForEditorExit.SetActive(false);
		
	}
	
	
	void Destroy()
	{
		appLog.Log("SponsorSelect - OnDestroy");
		appUIMgr.Instance.UnregisterUI(eUIType.SponsorMission_Select);
	}
	
	/// <summary>
	/// Mission mode passes m_CurrentSelectSponsor to the mission list, so it must be set first, as
	/// SponsorItem does before sending this message.
	/// </summary>
	public void SetData(eSponsorSelectUIType type = eSponsorSelectUIType.Select)
	{
		appLog.Log("SponsorSelect - SetData()");
		switch (type)
		{
		case eSponsorSelectUIType.Select:
			
			m_pSponsorMissionSelectList.gameObject.SetActive(false);
			m_pSponsorSelectList.gameObject.SetActive(true);
			m_pSponsorSelectList.SetData();
			
			btnBack.SetActive(false);
			btnContract.SetActive(false);
			lblTitle.text = "$KeyString:UI_Sponsor_ui_1";
			lblTip.gameObject.SetActive(false);
			break;
		case eSponsorSelectUIType.Mission:
			m_pSponsorMissionSelectList.gameObject.SetActive(true);
			m_pSponsorSelectList.gameObject.SetActive(false);
			m_pSponsorMissionSelectList.SetData(m_CurrentSelectSponsor);
			
			btnBack.SetActive(true);
			btnContract.SetActive(true);
			lblTitle.text = "$KeyString:UI_Sponsor_ui_34";
			lblTip.gameObject.SetActive(true);
			break;
			
		}
	}



	public void OnClickBackBtn()
	{
		SetData(eSponsorSelectUIType.Select);
	}
	
	/// <summary>
	/// The contract applies to whichever sponsor is currently selected; the index is stored in
	/// SponsorMgr before the request is made.
	/// </summary>
	public void OnClickContractBtn()
	{
		SponsorMgr.Instance.m_usMySponsor = m_CurrentSelectSponsor;
		SponsorMgr.Instance.RequestSponsorSelect();
	}
	
	/// <summary>
	/// Marks the previous sponsor check, sets the current sponsor season, shows the network loading
	/// overlay with a 5 second value, then changes to the main lobby scene.
	/// </summary>
	public void OnClickEditorexit()
	{
		// !!!! 에디터 버젼에만 있는 버튼입니다!!!
		SponsorMgr.Instance.m_bIsPrevSponsorCheck = true;		
		SponsorMgr.Instance.SetCurrentSponsorSeason();
		appNetMgr.Instance.OnShowNetworkLoading( true, false, 5f);
		CLoadScene gmCLoadScene = CLoadScene.Allocator( eUIType.MainRobby );
		gmCLoadScene.ChangeScene();
	}
	
	public void SponsorSelectUpdate()
	{
		m_pSponsorSelectList.SponsorSelectUpdate();
	}
}
