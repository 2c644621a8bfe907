/*
 * Fills a friend-invite screen with two lists. The first holds in-game friends from the coach
 * table's m_listCoachFriendSearch, placed as rows in one grid. The second holds SNS friends
 * (Facebook or Google), handed out on demand through SetReusableItem from m_listFacebookFriendInfo
 * or m_listGoogleFriendInfo. SetData builds the first list and then calls SetSocialFriends, which
 * does one of three things: starts a polling coroutine until the SNS friend data exists, sends the
 * friend ids as XML to the lobby server while m_bLoadCoachFriendSNS is false, or builds the local
 * SNS list by matching appDataMgr data against m_dicCoachFriendSNS. UpdateList removes a friend by
 * team serial from both lists and pads the grids to four rows. appDataMgr.m_bisRequest is shared
 * state, set by the coroutines and cleared in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using utilCommon;

/// <summary>
/// 친구초대 - 친구 초대
/// </summary>
public class FriendInvite : MonoReusableItemSetter
{
	#region :: 추가 하신 부분
	/// <summary>
	/// Shows the number of in-game friend rows, not counting padding rows. SetData writes the count
	/// built from the coach table, and UpdateList rewrites it after a removal.
	/// </summary>
	public UILabel				comInviteInGameCount;
	/// <summary>
	/// Shows the SNS list size. After a rebuild that is the Facebook or Google list, but
	/// UpdateSocialList always writes the Facebook list count.
	/// </summary>
	public UILabel				comInviteOutGameCount;
	
	public UIPanel				comInGameMainPanel;
	public GameObject			gobInGameMainGrid;		// 게임중 친구
	public UIPanel				comOutGameMainPanel;
	public GameObject			gobOutGameMainGrid;		// 비게임중 친구
	
	/// <summary>
	/// Set to true at the top of SetData, before the coach data check, so it is true even when
	/// SetData returns early.
	/// </summary>
	public bool					IsInit;
	
	/// <summary>
	/// Captured at the start of UpdateList and used as SpringPanel targets, so each panel springs
	/// to where it already is.
	/// </summary>
	private Vector3				m_vPanel_StartPos_InGame;
	private Vector3				m_vPanel_StartPos_OutGame;
	
	/// <summary>
	/// Read position in appDataMgr.GoogleFriends for GetSNS_GoogleFriendXml_Divide. A completed
	/// pass resets it to zero, so the next pass starts again from the first friend.
	/// </summary>
	public int m_nGoogleFriendSendCount;
	#endregion ::

	#region :: 멤버 변수...
	private Dictionary<string, GameObject>	m_dicOutGameItem				= new Dictionary<string, GameObject>();
	/// <summary>
	/// Backing data for the reusable SNS rows under a Facebook login. SetReusableItem reads entry
	/// iIndex, and UpdateSocialList removes the entry of a deleted friend.
	/// </summary>
	private List<S_FacebookFriendInfo>		m_listFacebookFriendInfo		= new List<S_FacebookFriendInfo>();
	/// <summary>
	/// Backing data for the reusable SNS rows under a Google login. Only SetGoogleFriendsList fills
	/// it, and only with friends whose id is found in m_dicCoachFriendSNS.
	/// </summary>
	private List<S_GoogleFriendInfo>		m_listGoogleFriendInfo			= new List<S_GoogleFriendInfo>();
	#endregion :: 멤버 변수...
	
	#region ::
	/// <summary>
	/// Rebuilds the in-game grid from scratch: one row per entry of m_listCoachFriendSearch, then
	/// padding up to four rows, then the SNS list. Without coach data it logs and returns before
	/// touching either grid.
	/// </summary>
	public void SetData()
	{
		UITopStateIcon.UIHelpType	= eUIHelpType.None;
		
		IsInit = true;
		
		appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(null == pDataCoach)
		{
			appLog.LogError("appDataNextMatch 정보가 없습니다.");
			return;
		}
		
		// 게임중인 친구 리스트를 초기화 합니다.
		UIDefineInfo.ClearChild(gobInGameMainGrid);
		GameObject gobPrefab_FriendItem = (GameObject)appResMgr.Instance.GetResource("obj_FriendItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		
		int nInGameCount = 0;
		// nInGameCount advances in step with i, so it indexes the same entry and ends equal to the
		// list count.
		for(int i=0; i<pDataCoach.m_listCoachFriendSearch.Count; ++i)
		{
			GameObject goItem = NGUITools.AddChild(gobInGameMainGrid, gobPrefab_FriendItem);

			// GameObject.Destroy is deferred to the end of the frame, so the UIPanel still exists
			// during this call. Removing it leaves the row's widgets to the enclosing panel.
			if(null != goItem.GetComponent<UIPanel>())
			{
				GameObject.Destroy(goItem.GetComponent<UIPanel>());
			}
			
			goItem.SetActive(true);
			goItem.GetComponent<FriendItem>().SetData(pDataCoach.m_listCoachFriendSearch[nInGameCount], FriendItem.eFriendItem.FreindInvite_InGame, null, null);
			// The custom format gives names such as A_00003 for the fourth row. The A_ prefix
			// makes friend rows compare before the Z_ padding rows named by AddEmptyItem.
			goItem.name	= nInGameCount.ToString("A_00000");
			
			++nInGameCount;
		}
		comInviteInGameCount.text = nInGameCount.ToString();
		
		// 게임중인 친구 빈공간 추가		
		AddEmptyItem(gobPrefab_FriendItem, gobInGameMainGrid, nInGameCount, 4);
		
		// Makes the UIGrid lay out its children again, covering both the friend rows and the
		// padding just added.
		gobInGameMainGrid.GetComponent<UIGrid>().repositionNow = true;
		
		// SNS 친구 리스트 정리
		SetSocialFriends();
	}
	
	/// <summary>
	/// The config value is either empty, meaning show the popup, or year/month/day separated by
	/// slashes, meaning show it only once that day is before the current time. With fewer than
	/// three parts nothing is shown. Convert.ToInt32 throws if a part is not numeric.
	/// </summary>
	public void OnShowFriendInviteEventPopup()
	{
		string parseString = appConfig.GetConfig(appConfig.E_ConfigType.DoNotShowFriendInviteEventPopup);
		
		bool isShowPopup = false;
		
		if(parseString.Length <= 0)
			isShowPopup = true;
		else
		{	
			string[] stringArray = parseString.Split('/');
			
			if(stringArray.Length >= 3)
			{
				DateTime showDate = new DateTime(Convert.ToInt32(stringArray[0]), Convert.ToInt32(stringArray[1]), Convert.ToInt32(stringArray[2]));	
				
				if(showDate < System.DateTime.Now)
					isShowPopup = true;
			}
		}
		
		if(isShowPopup == false)
			return;

		// The popup is created under the root UI rather than under this screen, so it is not
		// removed with this component.
		GameObject pfbPopup		= (GameObject)UnityEngine.Resources.Load("prefabs/Popup/pfb_" + "PopupWindow");
		GameObject gobPopup		= NGUITools.AddChild(appUIMgr.Instance.m_goRootUI, pfbPopup);
		
		
		gobPopup.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.Friend_InviteEvent;
		gobPopup.name = "pfb_PopupFriendlInviteEvent";
		gobPopup.transform.localPosition = new Vector3(0.0f, 0.0f, -500.0f);
	}
	#endregion ::
	
	#region ::
	/// <summary>
	/// Binds the SNS row at iIndex for the reusable list. A false return means no row exists at
	/// that index. When the list is empty, indices 0 to 3 return true without configuring the item,
	/// which leaves four unconfigured rows. For example, with three Facebook friends, index 3
	/// returns false; with none, index 3 returns true and index 4 returns false.
	/// </summary>
	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		appLog.LogWarning("FriendInvite SetReusableItem nIndexUserType : " + appUIMgr.Instance.m_eLoginTypeByFenvirio);
		
		// 친구 아이템 스크롤뷰 아이템 스크롤 각 아이템에 정보 설정
		if(appUIMgr.Instance.m_eLoginTypeByFenvirio == E_LoginTypeByFenvirio.Facebook)
		{
			appLog.LogWarning(" m_listFacebookFriendInfo.Count  : " + m_listFacebookFriendInfo.Count + "   iIndex : " + iIndex);
			
			if(m_listFacebookFriendInfo.Count != 0 && m_listFacebookFriendInfo.Count <= iIndex)
			{
				return false;
			}
			else if (m_listFacebookFriendInfo.Count == 0)
			{
				if(4 <= iIndex)
				{
					return false;
				}
				else
				{
					return true;	
				}
			}
			
			// Friends whose installed flag is false become invite rows carrying only the SNS info.
			// Installed friends become in-game rows that also get the coach friend record.
			S_FacebookFriendInfo info = m_listFacebookFriendInfo[iIndex];
			
			if(info.installed == false)
			{
				if(null != gobItem.GetComponent<UIPanel>())
				{
					GameObject.Destroy(gobItem.GetComponent<UIPanel>());
				}
				
				gobItem.SetActive(true);
				
				gobItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.FreindInvite_OutGame, info, null);
			}
			else
			{
				appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
				if(null == pDataCoach)
				{
					appLog.LogError("appDataNextMatch 정보가 없습니다.");
					return false;
				}
				
				CCoachFriend pCoachFriend;
				// The return value is ignored; on a miss pCoachFriend stays null and
				// FriendItem.SetData receives null.
				pDataCoach.m_dicCoachFriendSNS.TryGetValue(info.id, out pCoachFriend);
				
				if(null != gobItem.GetComponent<UIPanel>())
				{
					GameObject.Destroy(gobItem.GetComponent<UIPanel>());
				}
				
				gobItem.SetActive(true);
				
				gobItem.GetComponent<FriendItem>().SetData(pCoachFriend, FriendItem.eFriendItem.FreindInvite_InGame, info, null);
			}
		}
		else if(appUIMgr.Instance.m_eLoginTypeByFenvirio == E_LoginTypeByFenvirio.Google)
		{
			appLog.LogWarning(" m_listGoogleFriendInfo.Count  : " + m_listGoogleFriendInfo.Count + "   iIndex : " + iIndex);
			
			// Same index rules as the Facebook branch, applied to m_listGoogleFriendInfo.
			if(m_listGoogleFriendInfo.Count != 0 && m_listGoogleFriendInfo.Count <= iIndex)
			{
				return false;
			}
			else if (m_listGoogleFriendInfo.Count == 0)
			{
				if(4 <= iIndex)
				{
					return false;
				}
				else
				{
					return true;	
				}
			}
			
			S_GoogleFriendInfo info = m_listGoogleFriendInfo[iIndex];
			
			if(info.installed == false)
			{
				if(null != gobItem.GetComponent<UIPanel>())
				{
					GameObject.Destroy(gobItem.GetComponent<UIPanel>());
				}
				
				gobItem.SetActive(true);
				
				gobItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.FreindInvite_OutGame, null, info);
			}
			else
			{
				appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
				if(null == pDataCoach)
				{
					appLog.LogError("appDataNextMatch 정보가 없습니다.");
					return false;
				}
				
				CCoachFriend pCoachFriend;
				pDataCoach.m_dicCoachFriendSNS.TryGetValue(info.id, out pCoachFriend);
				
				if(null != gobItem.GetComponent<UIPanel>())
				{
					GameObject.Destroy(gobItem.GetComponent<UIPanel>());
				}
				
				gobItem.SetActive(true);
				
				gobItem.GetComponent<FriendItem>().SetData(pCoachFriend, FriendItem.eFriendItem.FreindInvite_InGame, null, info);
			}
		}
	
		// Login types other than Facebook and Google reach here and report a row without setting
		// any data on it.
		return true;
	}
	
	/// <summary>
	/// No reordering happens here. For each Google friend entry it assigns installed to whether the
	/// entry's id is a key in m_dicCoachFriendSNS. The coach data is fetched on each pass, and
	/// entries are left alone when it is null.
	/// </summary>
	public void SortGoogleFriendsList()
	{
		appLog.Log("SortGoogleFriendsList");
		for(int i=0; i<m_listGoogleFriendInfo.Count; ++i)
		{
			S_GoogleFriendInfo info = m_listGoogleFriendInfo[i];
			appLog.LogWarning("FriendInvite SetReusableItem info.installed : " + info.installed);
			
			appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
			if(null != pDataCoach)
			{
				CCoachFriend pCoachFriend;
				if(false == pDataCoach.m_dicCoachFriendSNS.TryGetValue(info.id, out pCoachFriend))
				{
					info.installed = false;
				}
				else
				{
					info.installed = true;
				}
			}
		}
	}
	
	/// <summary>
	/// The user type index is only logged. The current login type alone picks the list builder, and
	/// any other login type leaves the SNS list untouched.
	/// </summary>
	public void SetSocialFriends()
	{
		int nIndexUserType = appDataMgr.Instance.GetIndexUserTypeByFenvirio();
		appLog.Log("appDataMgr.Instance.GetIndexUserTypeByFenvirio() : " + nIndexUserType);
		
		switch(appUIMgr.Instance.m_eLoginTypeByFenvirio)
		{
		case E_LoginTypeByFenvirio.Facebook:
			SetFacebookFriendsList();
			break;
		case E_LoginTypeByFenvirio.Google	:
			SetGoogleFriendsList();
			break;
		}
	}
	
	/// <summary>
	/// Runs in one of three stages. With no Facebook data yet, it starts the polling coroutine,
	/// which calls back here once data exists. With data but m_bLoadCoachFriendSNS false, it sends
	/// the installed friends' ids to the lobby server and stops. Otherwise it rebuilds
	/// m_listFacebookFriendInfo.
	/// </summary>
	private void SetFacebookFriendsList()
	{	
		// 페이스북 친구 정보가 없을 때
		if(false == appDataMgr.Instance.IsExistFacebookFriends())
		{
			appLog.Log("false == appDataMgr.Instance.IsExistFacebookFriends()");
			StartCoroutine(RequestFacebookFriendList());
			return;
		}
		
		// 페이스북 친구 정보가 있을 때
		appLog.Log("true == appDataMgr.Instance.IsExistFacebookFriends()");
		appLog.Log("appDataMgr.Instance.FacebookFriends : " + appDataMgr.Instance.FacebookFriends);
		
		appDataLogin pDataLogin = (appCommon.appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(null == pDataLogin)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}
		
		appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(null == pDataCoach)
		{
			appLog.LogError("appDataNextMatch 정보가 없습니다.");
			return;
		}
		
		
		if(appDataMgr.Instance.FacebookFriends == null)
		{
			appLog.LogError("appDataMgr.Instance.FacebookFriends  is null ");
		}
		
		// 이미 Request 완료되 페이스북 친구 정보가 있을때
		if( null != appDataMgr.Instance.FacebookFriends &&
		   false == pDataCoach.m_bLoadCoachFriendSNS)
		{
			// m_keyRoute carries the user serial from the login table, and m_xmlFriend carries the
			// ids of installed Facebook friends only.
			CPT_FRIEND_UB_RQ_SNS_FRIEND kPacket = new CPT_FRIEND_UB_RQ_SNS_FRIEND();
			kPacket.m_keyRoute 		= pDataLogin.m_serialUser;
			kPacket.m_eSnsVender	= eSnsVender.eSns_Facebook;
			kPacket.m_xmlFriend		= GetSNS_FacebookFriendXml();
			
			appLog.Log("CPT_FRIEND_UB_RQ_SNS_FRIEND 보냄! " + 
									"m_keyRoute : " + kPacket.m_keyRoute +
									"   m_eSnsVender : " + kPacket.m_eSnsVender +
									"   m_xmlFriend : " + kPacket.m_xmlFriend 
						);
			
			theAppMain.Instance.m_client.Send2Server(kPacket, SERVER_TYPE.SERVER_Lobby);
			
			return;
		}
		
		// 아직 Request 페이스북 친구 정보 없을 때
		GameObject gobPrefab_FriendItem = (GameObject)appResMgr.Instance.GetResource("obj_FriendItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		
		UIDefineInfo.ClearChild(gobOutGameMainGrid);	// 친구목록 초기화
		// Both the grid and the backing list are emptied before rebuilding, so repeated calls do
		// not duplicate rows.
		m_listFacebookFriendInfo.Clear();
		
		if(null != appDataMgr.Instance.FacebookFriends 
			&& null != appDataMgr.Instance.FacebookFriends.data)
		{
			// 페이스북 초대하기 우선정렬
			for(int i=0; i<appDataMgr.Instance.FacebookFriends.data.Length; ++i)
			{
				S_FacebookFriendInfo facebookFriendInfo = appDataMgr.Instance.FacebookFriends.data[i];
				
				if(true == facebookFriendInfo.installed)
				{
					appLog.Log("//게임을 하는 친구중 이미 친구이거나 요청중인 친구를 제외");
					
					// 게임을 하는 친구중 이미 친구이거나 요청중인 친구를 제외 
					CCoachFriend pCoachFriend;
					pDataCoach.m_dicCoachFriendSNS.TryGetValue(facebookFriendInfo.id, out pCoachFriend);
					
					// Installed friends are kept only when they have a coach record whose join
					// type is still Invalid. Installed friends without a record are dropped, while
					// friends without the game installed are always kept.
					if((null == pCoachFriend) || (pCoachFriend.m_infoFriend.m_eFriendJoinType != contentsBase.eFriendJoinType.eFriendJoinType_Invalid))
					{
						appLog.Log("페이스북 컨티뉴");
						continue;
					}
					
					
				}
				
				m_listFacebookFriendInfo.Add(appDataMgr.Instance.FacebookFriends.data[i]);
			}
			

			// bool.CompareTo ranks true above false, and comparing p2 to p1 reverses it, so
			// installed friends come first. List.Sort is not stable, so order within each group is
			// not preserved.
			m_listFacebookFriendInfo.Sort(delegate(S_FacebookFriendInfo p1, S_FacebookFriendInfo p2){ return p2.installed.CompareTo(p1.installed); });
		}
		
			
		comInviteOutGameCount.text = m_listFacebookFriendInfo.Count.ToString();		
		gobOutGameMainGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	
	/// <summary>
	/// Follows the same three stages as SetFacebookFriendsList, except that the ids go out in
	/// chunks of up to twenty, each chunk as its own packet.
	/// </summary>
	private void SetGoogleFriendsList()
	{
		// 구글 친구 정보가 없을 때
		if(false == appDataMgr.Instance.IsExistGoogleFriends())
		{
			StartCoroutine(RequestGoogleFriendList());
			return;
		}
		
		// 구글 친구 정보가 있을 때
		appLog.Log("true == appDataMgr.Instance.IsExistGoogleFriends()");
		appLog.Log("appDataMgr.Instance.GoogleFriends : " + appDataMgr.Instance.GoogleFriends);
		
		appDataLogin pDataLogin = (appCommon.appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(null == pDataLogin)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}
		
		appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(null == pDataCoach)
		{
			appLog.LogError("appDataNextMatch 정보가 없습니다.");
			return;
		}
		
		
		if(appDataMgr.Instance.GoogleFriends == null)
		{
			appLog.LogError("appDataMgr.Instance.GoogleFriends  is null ");
		}
		
		// The chunks are built before the send decision, so the packet count and the cleared
		// vector are reset even when no packet is sent.
		List<string> listFriendXml = GetSNS_GoogleFriendXml_Divide();
		
		// Records how many packets will be sent, taken from the number of chunks.
		appUIMgr.Instance.m_nGoogleFriendPacketCount	= listFriendXml.Count;
		appUIMgr.Instance.m_vecT_stFriend_Skill_GoogleFrds.Clear();
		
		// 이미 Request 완료되 구글 친구 정보가 있을때
		if( null != appDataMgr.Instance.GoogleFriends &&
		  	false == pDataCoach.m_bLoadCoachFriendSNS)
		{
			// Every chunk goes to the lobby server with the same user serial.
			foreach(string SNS_GoogleFriendXml in listFriendXml)
			{			
				CPT_FRIEND_UB_RQ_SNS_FRIEND kPacket = new CPT_FRIEND_UB_RQ_SNS_FRIEND();
				kPacket.m_keyRoute 		= pDataLogin.m_serialUser;
				kPacket.m_eSnsVender	= eSnsVender.eSns_GooglePlus;
				kPacket.m_xmlFriend		= SNS_GoogleFriendXml;
				
				appLog.Log("CPT_FRIEND_UB_RQ_SNS_FRIEND 보냄! " + 
										"m_keyRoute : " + kPacket.m_keyRoute +
										"   m_eSnsVender : " + kPacket.m_eSnsVender +
										"   m_xmlFriend : " + kPacket.m_xmlFriend 
							);
				
				theAppMain.Instance.m_client.Send2Server(kPacket, SERVER_TYPE.SERVER_Lobby);
			}
			return;
		}
		
		// 아직 Request 구글 친구 정보 없을 때
		GameObject gobPrefab_FriendItem = (GameObject)appResMgr.Instance.GetResource("obj_FriendItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		
		UIDefineInfo.ClearChild(gobOutGameMainGrid);	// 친구목록 초기화
		m_listGoogleFriendInfo.Clear();
		
		if( null != appDataMgr.Instance.GoogleFriends 
		   && null != appDataMgr.Instance.GoogleFriends)
		{
			// 구글 초대하기 우선정렬
			for(int i=0; i<appDataMgr.Instance.GoogleFriends.Length; ++i)
			{
				S_GoogleFriendInfo googleFriendInfo = appDataMgr.Instance.GoogleFriends[i];
				
				// 이미 친구이거나 요청중인 친구를 제외 
				CCoachFriend pCoachFriend;
				appLog.LogWarning
				(
				"FriendInvite SetGoogleFriendList() " + 
				"displayName : " 	+ googleFriendInfo.displayName + 
				" / id : " 			+ googleFriendInfo.id +
				" / info.installed : " + googleFriendInfo.installed +
				" / pDataCoach.m_dicCoachFriendSNS.Count : " + pDataCoach.m_dicCoachFriendSNS.Count
				);
				// Only friends whose id is a key in m_dicCoachFriendSNS are added to
				// m_listGoogleFriendInfo. All other friends are left out of the list entirely.
				if(false == pDataCoach.m_dicCoachFriendSNS.TryGetValue(googleFriendInfo.id, out pCoachFriend))
				{
					googleFriendInfo.installed = false;
				}
				else
				{
					googleFriendInfo.installed = true;
				
					m_listGoogleFriendInfo.Add(appDataMgr.Instance.GoogleFriends[i]);
				}
			}
			appLog.Log("구글 + m_listGoogleFriendInfo.Count: " + m_listGoogleFriendInfo.Count);
			m_listGoogleFriendInfo.Sort(delegate(S_GoogleFriendInfo p1, S_GoogleFriendInfo p2){ return p2.installed.CompareTo(p1.installed); });
		}
		
		comInviteOutGameCount.text = m_listGoogleFriendInfo.Count.ToString();
		gobOutGameMainGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	
	// 페이스북 친구
	private string GetSNS_FacebookFriendXml()
	{
		// Returns a root element holding one sns element per installed Facebook friend, with the
		// friend id in its key attribute. With no friend data it returns just the empty root.
		appLog.Log("GetSNS_FacebookFriendXml()");
		
		string strXmlDoc = "<root/>";
		
		XmlDocument xmlDoc = new XmlDocument();
		if(null == xmlDoc)
		{
			return string.Empty;
		}
		
		// Loading the literal root text gives the document a DocumentElement for the sns nodes to
		// be appended to.
		System.IO.StringReader textReader		= new System.IO.StringReader(strXmlDoc);
		System.Xml.XmlTextReader xmlTextReader	= new System.Xml.XmlTextReader(textReader);
		
		xmlDoc.Load(xmlTextReader);
		
		if(false == appDataMgr.Instance.IsExistFacebookFriends())
		{
			return xmlDoc.InnerXml;
		}
		
		appLog.Log("appDataMgr.Instance.FacebookFriends.data.Length : " + appDataMgr.Instance.FacebookFriends.data.Length);
		
		for(int i=0; i < appDataMgr.Instance.FacebookFriends.data.Length; i++)
		{
			S_FacebookFriendInfo info = appDataMgr.Instance.FacebookFriends.data[i];
			
			if(true == info.installed)
			{
				XmlElement node = xmlDoc.CreateElement("sns");
				node.SetAttribute("key",		info.id.ToString());
				
				xmlDoc.DocumentElement.AppendChild(node);
			}
		}
		
		return xmlDoc.InnerXml;
	}
	
	// 구글 친구
	private string GetSNS_GoogleFriendXml()
	{		
		// Works like the Facebook version, but adds every Google friend whatever its installed
		// flag.
		appLog.Log("GetSNS_GoogleFriendXml()");
		
		string strXmlDoc = "<root/>";
		
		XmlDocument xmlDoc = new XmlDocument();
		if(null == xmlDoc)
		{
			return string.Empty;
		}
		
		System.IO.StringReader textReader		= new System.IO.StringReader(strXmlDoc);
		System.Xml.XmlTextReader xmlTextReader	= new System.Xml.XmlTextReader(textReader);
		
		xmlDoc.Load(xmlTextReader);
		
		if(false == appDataMgr.Instance.IsExistGoogleFriends())
		{
			return xmlDoc.InnerXml;
		}
		
		appLog.Log("appDataMgr.Instance.GoogleFriends.Length : " + appDataMgr.Instance.GoogleFriends.Length);
		
		for(int i=0; i < appDataMgr.Instance.GoogleFriends.Length; i++)
		{
			S_GoogleFriendInfo info = appDataMgr.Instance.GoogleFriends[i];
			appLog.Log("S_GoogleFriendInfo info : " + info.id + " " + info.displayName + " " + info.installed);
			XmlElement node = xmlDoc.CreateElement("sns");
			node.SetAttribute("key",		info.id.ToString());
			
			xmlDoc.DocumentElement.AppendChild(node);
		}
		
		return xmlDoc.InnerXml;
	}
	
	/// <summary>
	/// Splits the Google friend ids into XML strings of at most twenty sns elements, reading from
	/// m_nGoogleFriendSendCount onward. Each loop iteration builds one chunk. The loop ends when an
	/// index past the array end is reached, and the cursor is then reset to zero.
	/// </summary>
	private List<string> GetSNS_GoogleFriendXml_Divide()
	{		
		appLog.Log("GetSNS_GoogleFriendXml_Divide appDataMgr.Instance.GoogleFriends.Length : " + appDataMgr.Instance.GoogleFriends.Length);
		
		List<string> listFriendXml = new List<string>();

		while(true)
		{
			bool bIsLastFriend = false;
			string strXmlDoc = "<root/>";
			
			XmlDocument xmlDoc = new XmlDocument();
			
			System.IO.StringReader textReader		= new System.IO.StringReader(strXmlDoc);
			System.Xml.XmlTextReader xmlTextReader	= new System.Xml.XmlTextReader(textReader);
			
			xmlDoc.Load(xmlTextReader);
			
			if(false == appDataMgr.Instance.IsExistGoogleFriends())
			{
				listFriendXml.Add(xmlDoc.InnerXml);
				return listFriendXml;
			}
			
			// Example with 45 friends: the chunks cover 0–19 and 20–39, then 40–44, where i
			// reaches 45 and ends the loop, giving three chunks. With exactly 40 friends, the
			// third pass hits index 40 at once and adds an empty root as the third chunk.
			int end	= (m_nGoogleFriendSendCount + 20);
			for(int i=m_nGoogleFriendSendCount; i < end; i++)
			{
				if(appDataMgr.Instance.GoogleFriends.Length <= i)
				{
					bIsLastFriend = true;
					break;
				}
				
				S_GoogleFriendInfo info = appDataMgr.Instance.GoogleFriends[i];
				XmlElement node = xmlDoc.CreateElement("sns");
				node.SetAttribute("key",		info.id.ToString());
				
				xmlDoc.DocumentElement.AppendChild(node);
			}
			
			listFriendXml.Add(xmlDoc.InnerXml);
	
			if(true == bIsLastFriend)
			{
				m_nGoogleFriendSendCount = 0;
				break;
			}
			else
			{
				m_nGoogleFriendSendCount += 20;
			}
		}
		appLog.Log("GetSNS_GoogleFriendXml_Divide : 5 " + listFriendXml.Count);
		return listFriendXml;
	}
	#endregion ::
	
	#region ::
	/// <summary>
	/// Removes the row whose coach friend has team serial n64SerialTeam from the in-game grid and
	/// from m_listCoachFriendSearch. It then runs the same removal on the SNS grid. It returns the
	/// in-game match if there was one, otherwise the SNS match, or null.
	/// </summary>
	public CCoachFriend UpdateList(long n64SerialTeam)
	{
		m_vPanel_StartPos_InGame	= comInGameMainPanel.transform.localPosition;
		m_vPanel_StartPos_OutGame	= comOutGameMainPanel.transform.localPosition;
		
		CCoachFriend pCoachFriend	= null;
		
		// The target is the panel's current position, so the panel settles in place instead of
		// scrolling.
		SpringPanel.Begin(comInGameMainPanel.gameObject, m_vPanel_StartPos_InGame, 13.0f);
		
		appLog.LogWarning("gobInGameMainGrid.transform.childCount : " + gobInGameMainGrid.transform.childCount);
		
		FriendItem comDelFriendItem	= null;
		int nInGameFriendCount		= 0;
		int nEmptyCount				= 0;
		
		// Each child is either padding, the row to delete, or a remaining friend. Only the last
		// row matching the serial is kept as the delete target.
		for(int i=0; i<gobInGameMainGrid.transform.childCount; ++i)
		{
			FriendItem friendItem = gobInGameMainGrid.transform.GetChild(i).GetComponent<FriendItem>();
			if(FriendItem.eFriendItem.Empty == friendItem.FriendItemType)
			{
				++nEmptyCount;
			}
			else if(null != friendItem.m_pCoachFriend 
				&& null != friendItem.m_pCoachFriend.m_infoFriend
				&& n64SerialTeam == friendItem.m_pCoachFriend.m_infoFriend.m_serialTeam)
			{
				comDelFriendItem = friendItem;
			}
			else
			{
				++nInGameFriendCount;
			}
		}
		
		if(null != comDelFriendItem)
		{
			pCoachFriend = comDelFriendItem.m_pCoachFriend;
			
			appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
			if(null == pDataCoach)
			{
				appLog.LogError("appDataNextMatch 정보가 없습니다.");
				return null;
			}
			
			pDataCoach.m_listCoachFriendSearch.Remove(comDelFriendItem.m_pCoachFriend);
			
			// DestroyImmediate takes the row out of the hierarchy at once, so the grid reposition
			// below no longer counts it.
			DestroyImmediate(comDelFriendItem.gameObject);
		}
		
		// Example: three friends plus one padding row, one of them deleted, gives 2 friends and 1
		// padding row. AddEmptyItem then runs from 3 to 4 and adds one row, so the grid shows four
		// again. With four or more rows, nothing is added.
		comInviteInGameCount.text = nInGameFriendCount.ToString();
		
		// 게임중인 친구 빈공간 추가		
		AddEmptyItem(null, gobInGameMainGrid, nInGameFriendCount + nEmptyCount, 4);
		gobInGameMainGrid.GetComponent<UIGrid>().repositionNow = true;

		// The social list is updated in both branches, but its match is returned only when the
		// in-game grid had none.
		if(null == pCoachFriend)
		{
			pCoachFriend = UpdateSocialList(n64SerialTeam);
		}
		else
		{
			UpdateSocialList(n64SerialTeam);
		}
		
		return pCoachFriend;
	}
	
	/// <summary>
	/// Mirror of UpdateList for the SNS grid. A matched row's SNS id is removed from
	/// m_dicCoachFriendSNS and from m_listFacebookFriendInfo, and the reusable list is invalidated
	/// either way.
	/// </summary>
	private CCoachFriend UpdateSocialList(long n64SerialTeam)
	{
		CCoachFriend pCoachFriend = null;
		
		SpringPanel.Begin(comOutGameMainPanel.gameObject, m_vPanel_StartPos_OutGame, 13.0f);
		
		appLog.LogWarning("gobOutGameMainGrid.transform.childCount : " + gobOutGameMainGrid.transform.childCount);
		
		FriendItem comDelFriendItem	= null;
		int nOutGameFriendCount		= 0;
		int nEmptyCount				= 0;
		
		for(int i=0; i<gobOutGameMainGrid.transform.childCount; ++i)
		{
			FriendItem friendItem = gobOutGameMainGrid.transform.GetChild(i).GetComponent<FriendItem>();
			
			// Invite-type rows are counted as padding here, so only in-game rows other than the
			// deleted one count as remaining friends.
			if(FriendItem.eFriendItem.Empty == friendItem.FriendItemType 
				|| FriendItem.eFriendItem.FreindInvite_OutGame == friendItem.FriendItemType)
			{
				++nEmptyCount;
			}
			else if(null != friendItem.m_pCoachFriend 
				&& null != friendItem.m_pCoachFriend.m_infoFriend
				&& n64SerialTeam == friendItem.m_pCoachFriend.m_infoFriend.m_serialTeam)
			{
				comDelFriendItem = friendItem;
			}
			else
			{
				++nOutGameFriendCount;
			}
		}
		
		if(null != comDelFriendItem)
		{
			pCoachFriend = comDelFriendItem.m_pCoachFriend;
			
			appDataCoach pDataCoach = (appCommon.appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
			if(null == pDataCoach)
			{
				appLog.LogError("appDataNextMatch 정보가 없습니다.");
				return null;
			}
			
			if(pDataCoach.m_dicCoachFriendSNS.ContainsKey(comDelFriendItem.m_pCoachFriend.m_infoFriend.m_strSNS_Unique))
			{
				pDataCoach.m_dicCoachFriendSNS.Remove(comDelFriendItem.m_pCoachFriend.m_infoFriend.m_strSNS_Unique);
			}
			
			// Removing an item from a List during foreach makes the next enumeration step throw,
			// so the break right after Remove is what keeps this loop valid.
			foreach(S_FacebookFriendInfo info in m_listFacebookFriendInfo)
			{
				if(info.id == comDelFriendItem.m_pCoachFriend.m_infoFriend.m_strSNS_Unique)
				{
					m_listFacebookFriendInfo.Remove(info);
					break;
				}
			}
			
			// Invalidate makes the reusable list rebind its rows through SetReusableItem against
			// the updated backing data.
			GetComponent<ReusableItemList>().Invalidate();
		}
		else
		{
			GetComponent<ReusableItemList>().Invalidate();
		}
		
		// Written from the Facebook list whatever the login type.
		comInviteOutGameCount.text = m_listFacebookFriendInfo.Count.ToString();
		
		// 게임중지 않은 친구 빈공간 추가		
		AddEmptyItem(null, gobOutGameMainGrid, nOutGameFriendCount + nEmptyCount, 4);
		gobOutGameMainGrid.GetComponent<UIGrid>().repositionNow = true;
		
		
		return  pCoachFriend;
	}
	#endregion ::
	
	#region ::
	/// <summary>
	/// Adds padding rows for indices from up to to (exclusive), loading the friend item prefab when
	/// none is passed in. If from is at least to, nothing is added.
	/// </summary>
	private void AddEmptyItem(GameObject gobPrefab, GameObject gobParent, int from, int to)
	{
		if(null == gobPrefab)
		{
			gobPrefab = (GameObject)appResMgr.Instance.GetResource("obj_FriendItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		}
		
		for(int i=from; i < to; i++)
		{
			GameObject goItem = NGUITools.AddChild(gobParent, gobPrefab);
			
			if(null != goItem.GetComponent<UIPanel>())
			{
				GameObject.Destroy(goItem.GetComponent<UIPanel>());
			}
			
			goItem.SetActive(true);
			goItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.Empty, null, null);
			// Names such as Z_00003 place padding rows after the A_ friend rows when names are
			// compared.
			goItem.name	= i.ToString("Z_00000");
		}		
	}
	#endregion ::
	
	#region :: SNS 친구찬거 뿌리기	
	/// <summary>
	/// Polls until Facebook friend data exists, then hands control back to SetSocialFriends. The
	/// first run that finds no request in flight sets the shared flag and starts the request. Later
	/// runs wait half a second each, and each run starts a fresh copy of itself by name before
	/// ending.
	/// </summary>
	private IEnumerator RequestFacebookFriendList()
	{
		// 페이스북 친구 정보가 있을 때
		if(appDataMgr.Instance.IsExistFacebookFriends())
		{
			appLog.Log("RequestFacebookFriendList() - appDataMgr.Instance.IsExistFacebookFriends() true ");
			SetSocialFriends();
			yield break;
		}
		
		// 요청중일 때
		if(appDataMgr.Instance.m_bisRequest)
		{
			appLog.Log("RequestFacebookFriendList() - appDataMgr.Instance.m_bisRequest 1 ");
			// Request 될때까지 0.5초마다 체크
			yield return new WaitForSeconds(0.5f);
		}
		else
		{	// 요청중이지 않을 때
			appLog.Log("RequestFacebookFriendList() - appDataMgr.Instance.m_bisRequest 2");
			// The flag is set before the request starts, so any other run of this or the Google
			// coroutine waits instead of sending a second request.
			appDataMgr.Instance.m_bisRequest = true;
			appDataMgr.Instance.OnFacebookFriendList();
		}
		
		// Starting by name, rather than looping inside this coroutine, makes each poll a new
		// coroutine on this component. Unity stops all of them when the component's GameObject is
		// destroyed or deactivated.
		StartCoroutine("RequestFacebookFriendList");
		yield return null;
	}
	
	/// <summary>
	/// Same polling scheme as RequestFacebookFriendList, using the Google data check and request
	/// and sharing the same m_bisRequest flag.
	/// </summary>
	private IEnumerator RequestGoogleFriendList()
	{
		// 구글 친구 정보가 있을 때
		if(appDataMgr.Instance.IsExistGoogleFriends())
		{
			SetSocialFriends();
			yield break;
		}
		
		// 요청중일 때
		if(appDataMgr.Instance.m_bisRequest)
		{
			// Request 될때까지 0.5초마다 체크
			yield return new WaitForSeconds(0.5f);
		}
		else
		{	// 요청중이지 않을 때
			appDataMgr.Instance.m_bisRequest = true;
			appDataMgr.Instance.OnGoogleFriendList();
		}
		
		StartCoroutine("RequestGoogleFriendList");
		yield return null;
	}
	
	// Request State을 바꾸기가 요청시에만 바뀌도록
	// 그렇지 않으면 UI가 강제로 멈추니 이게 필수인것 같음
	private void OnDestroy()
	{
		// m_bisRequest lives on appDataMgr and outlives this screen, and nothing else in this
		// class clears it. Resetting it here lets a later screen's coroutine send a new request
		// instead of waiting forever.
		Debug.Log("FriendInvite OnDestroy()");
		appDataMgr.Instance.m_bisRequest = false;
	}
	#endregion ::
	
	#region :: 인터페이스 설정
	/// <summary>
	/// Only for the tutorial sponsor, it hooks the TweenPosition finish callback. The callback is
	/// named by a string, so TweenEnd must keep that exact name.
	/// </summary>
	private void Start()
	{
		if(SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
		{
			gameObject.GetComponent<TweenPosition>().eventReceiver = gameObject;
			gameObject.GetComponent<TweenPosition>().callWhenFinished = "TweenEnd";
		}
	}
	
	/// <summary>
	/// Advances the tutorial one step once the screen's position tween finishes. The sponsor check
	/// is repeated because the callback could still fire after the sponsor changes.
	/// </summary>
	private void TweenEnd()
	{
		if(SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
		{
			UIRenewalTutorialMgr.Instance.TutorialNextStep();
		}
	}
	#endregion
}
