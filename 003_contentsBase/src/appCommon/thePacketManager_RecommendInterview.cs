/*
 * Server responses for referral codes, Facebook invites, sponsor missions, the server hello
 * handshake and the interview feature are handled here, as overrides that the packet dispatcher
 * calls with the raw packet. Each handler casts the packet to its concrete response type and
 * checks m_eErrorCode. On failure it shows a popup; on success it updates shared data objects
 * fetched from theManagerThirdParty's DataHouse (login, coach, interview, player) and then
 * refreshes whichever UI is open. The interview handlers share one appDataInterview object and
 * rely on order: a history load fills the item list and opens the Interview UI, a start builds
 * m_pTempInterviewData, and an answer then reads that temporary item. The Facebook invite handler
 * reads appDataMgr.m_strInviteFacebookID, which must already hold the ID of the friend who was
 * invited.
 */
using System;
using contentsBase;
using utilCommon;
using netCommon;
using UnityEngine;
using System.Collections.Generic;

namespace appCommon
{
	public partial class thePacketManager : netPacketDispatcher
	{
		/// <summary>
		/// Handles the reply to a referral code entry. The loading indicator is hidden first so
		/// that it closes on every path. Whether the server accepted or rejected the code, the
		/// handler then asks the lobby whether there is new post and turns on the main lobby's
		/// new-post notice. Only a missing login record stops that.
		/// </summary>
		public override void ON_PT_RECOMMAND_UB_RS_RECOMMAND(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_RECOMMAND_UB_RS_RECOMMAND 받음");
			//Network Loading 끄기
			appMgr.appNetMgr.Instance.OnHideNetworkLoading();
			
			CPT_RECOMMAND_UB_RS_RECOMMAND packetRecv = (CPT_RECOMMAND_UB_RS_RECOMMAND) packet;
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strError = string.Empty;
				
				// Known referral errors map to localized key strings. Any other code falls through
				// to a raw "Fail : <code>" text, so the user still sees which error came back.
				switch((int)packetRecv.m_eErrorCode)
				{
				case (int)ERRORCODE_PACKET.ERRORCODE_RECOMMAND_INVITED_USER_NOT_GET_RUBY:
					strError = "$KeyString:UI_Recommend_pop_4";
					break;
				case (int)ERRORCODE_PACKET.ERRORCODE_RECOMMAND_ALREADY_REWARD:
					strError = "$KeyString:UI_Recommend_pop_5";
					break;
				case (int)ERRORCODE_PACKET.ERRORCODE_RECOMMAND_ALREADY_INPUT_CODE:
					strError = "$KeyString:UI_Recommend_pop_5";
					break;
				case (int)ERRORCODE_PACKET.ERRORCODE_RECOMMAND_INVALID_USER:
					strError = "$KeyString:UI_recommend_pop_6";
					break;
				default:
					strError = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;;
				}
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "");
			}
			else
			{
				appLog.Log("packetRecv.m_eErrorCode");
				// On success the account page's code button is switched off so the code can't be
				// sent again. The input popup is closed before the confirmation popup opens, so
				// the two are never stacked.
				GameObject objOption = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Option);
				if(null != objOption)
				{
					objOption.GetComponent<UIOption>().m_goAccount.CodeButtonCheck(false);
				}
				else 
				{
					appLog.LogError("UIOption null");
				}
				
				appMgr.appUIMgr.Instance.DetachPopupInputUI();
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "", "$KeyString:UI_AddList_44" + "\n" + "$KeyString:UI_Return_pop_04", null, "", null, "");
			}

            // The login record always sits at key 0 of the login table. Its m_serialUser is the
            // route key the lobby needs for the post query.
            appDataLogin infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			if(infoLogin == null)	
			{
				appLog.LogError("infoLogin 없으면 안됩니다.");
				return;
			}

            CPT_MAIN_UB_RQ_IS_POST packetSend = new CPT_MAIN_UB_RQ_IS_POST();
            packetSend.m_keyRoute = infoLogin.m_serialUser;
			appLog.Log("CPT_MAIN_UB_RQ_IS_POST 패킷 전송");
			theAppMain.Instance.m_client.Send2Server(packetSend, SERVER_TYPE.SERVER_Lobby);

			///>. 추천 코드가 정상적인 경우 하나 받은걸로 설정해줍니다.
			appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby).GetComponent<RenewalMainRobby>().SetNewPostNoticeOn();
		}

		/// <summary>
		/// Handles the result of inviting one Facebook friend. The friend's SNS ID is not in the
		/// packet; it is read from appDataMgr.m_strInviteFacebookID. On success the coach data is
		/// updated and the Friend UI is refreshed if it is open. On failure a popup is shown and
		/// the pending ID is cleared.
		/// </summary>
		public override void ON_PT_FRIEND_UB_RS_INVITE_FACEBOOK(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_FRIEND_UB_RS_INVITE_FACEBOOK 받음");
			
			//Network Loading 끄기	
			appMgr.appNetMgr.Instance.OnHideNetworkLoading();
			
			CPT_FRIEND_UB_RS_INVITE_FACEBOOK packetRecv = (CPT_FRIEND_UB_RS_INVITE_FACEBOOK)packet;
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode)
			{
				appLog.Log(packetRecv.m_keyRoute);
				appLog.Log("packetRecv.m_totalInvitedCount : " + packetRecv.m_totalInvitedCount);
				
				// The coach record is the single entry at key 0 of the coach table. Without it
				// nothing can be updated, so the handler stops here.
				appDataCoach infoCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
				if(infoCoach == null)	
				{
					appLog.LogError("appDataNextMatch 없으면 안됩니다.");
					return;
				}

                CCoachFriend pCoachFriend = null;
				// TryGetValue leaves pCoachFriend null when the invited ID is not among the known
				// SNS friends. In that case only the count and the invite list are updated.
				infoCoach.m_dicCoachFriendSNS.TryGetValue(appMgr.appDataMgr.Instance.m_strInviteFacebookID, out pCoachFriend);

				///>. 현재 초대한 친구 리스트 갯수 갱신
				infoCoach.m_iFriendInviteCount = packetRecv.m_totalInvitedCount;
                
				if(pCoachFriend != null)
				{
					// Entries in m_dicCoachFriendSNS that match an invited ID must be of type
					// CCoachFriend_Invite, or this cast throws InvalidCastException.
					CCoachFriend_Invite pCoachFriendInvite = (CCoachFriend_Invite)pCoachFriend;
				    appLog.Log("pCoachFriendInvite.m_bInvite : " + pCoachFriendInvite.m_bInvite);
					pCoachFriendInvite.m_bInvite = true;
				}
				
				///>. 초대한 친구 리스트에 추가한다.
				bool bValid = false;
				// This is a linear scan by SNS unique ID, so one friend is never listed twice even
				// if the same success reply is handled twice.
				foreach(T_stInvitedFacebook strInvitedFacebook in infoCoach.m_listInviteFriend)
				{
					if(strInvitedFacebook.m_strSNS_Unique == appMgr.appDataMgr.Instance.m_strInviteFacebookID)  
					{
						bValid = true;
						break;
					}
				}
				
				///>. 리패킷 데이때문에 추가한다.
				if(!bValid)
				{
					T_stInvitedFacebook strInvitedFacebook = new T_stInvitedFacebook();
					strInvitedFacebook.m_strSNS_Unique = appMgr.appDataMgr.Instance.m_strInviteFacebookID;
					infoCoach.m_listInviteFriend.Add(strInvitedFacebook);
					
					// The same entry is also added to the cached m_recvPacketOnlyOne packet. If
					// that packet has no invited-Facebook vector yet, one is created first, so the
					// cached copy stays in line with m_listInviteFriend.
					if(appMgr.appDataMgr.Instance.m_recvPacketOnlyOne != null)
					{
						if(appMgr.appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook == null)
						{
							appMgr.appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook = new packetVector("T_stInvitedFacebook");
						}
						
						appMgr.appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook.Add(strInvitedFacebook);
					}
				}
				
				///>. 친구창에 초대한 친구를 갱신해준다.
				if(null == appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Friend))
					return; 
				
				// Rebuilds the invite list in the open Friend UI so the friend shows as invited.
				// The early return means the code below runs only for error replies.
				CCoachFriend pCoachFriendUpdated = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Friend).GetComponent<Friend>().comFriendInvite.UpdateList(0);
				return;
			}
			
		// An already-invited friend gets its own message. Every other error goes to the generic
		// error popup.
		switch (packetRecv.m_eErrorCode)
			{
			case ERRORCODE_PACKET.ERRORCODE_FRIEND_FACEBOOK_ALREADY_INVITED:
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "", "$KeyString:UI_ERROR_pop_53", null, "", null, "");
				break;
			default:
				appMgr.appUIMgr.Instance.AttachPopupUIError(packetRecv.m_eErrorCode);
				break;
			}
			
			// The success path returns before this line, so the pending invite ID is cleared only
			// after a failed invite.
			appMgr.appDataMgr.Instance.m_strInviteFacebookID = string.Empty;
		}

		/// <summary>
		/// Handles the sponsor mission reward reply. On success it only writes a log entry. On
		/// failure, a missing sponsor reward gets its own popup and any other code gets the generic
		/// error popup. The loading indicator is hidden last, after any popup has been opened.
		/// </summary>
		public override void ON_PT_SPONSOR_UB_RS_MISSION_ADD(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_ADD 받음");
			
			CPT_SPONSOR_UB_RS_MISSION_ADD packetRecv = (CPT_SPONSOR_UB_RS_MISSION_ADD)packet;
			appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);
			
			if(ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode)
			{
				appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_ADD 보상 받음");
			}
			else 
			{
				string strError = string.Empty;
				switch(packetRecv.m_eErrorCode)
				{
				case ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_REWARD:
					appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Google_ui_18", null, "", null, "");
					break;
				default:
					appMgr.appUIMgr.Instance.AttachPopupUIError(packetRecv.m_eErrorCode);
					break;
				}
				
				// The error is logged both as its enum name and as its integer value.
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode + " " + (int)packetRecv.m_eErrorCode);
			}
			
			//Network Loading 끄기	
			appMgr.appNetMgr.Instance.OnHideNetworkLoading();
		}
	
		/// <summary>
		/// Answers a server hello by finding the server-info entry that belongs to the connection
		/// the hello came from, then passing the hello to that entry's OnHelloRsHi. An unknown
		/// acceptor/connector type is written to the logger as INFO, and the handler returns
		/// without passing anything on.
		/// </summary>
		public override void ON_PT_HELLO_COMM_RS_HI(socketBase client, netPacketBase packet)
		{
			CPT_HELLO_COMM_RS_HI packetRecv = (CPT_HELLO_COMM_RS_HI)packet;
			
			IDataServerInfo app_DataServer = null;
			switch ( (ACCEPTOR_CONNECTOR_TYPE)packetRecv.m_byAcceptorConnectorType )
			{
			case ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_Login_From_User:
					app_DataServer = (IDataServerInfo)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (int)SERVER_TYPE.SERVER_Login);
				break;
                case ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_Session_From_User:                
                    {
                        appDataLogin infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
						if(infoLogin != null)
						{
							// Session servers are keyed by two values joined with
							// utilMacro.MAKE64: the session server type and the session server ID
							// stored in the login record. This lets several session servers live
							// in the same table, whereas login and lobby use their bare type value
							// as the key.
							app_DataServer = (IDataServerInfo)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, infoLogin.m_usSessionServerId));
						} 
                	}
                    break;
                case ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_Lobby_From_Session:
                    {
                        app_DataServer = (IDataServerInfo)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (int)SERVER_TYPE.SERVER_Lobby);
                    }
                    break;
                case ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_MatchEngine_From_Session:
                    break;
				default:
					string strRecvHello = string.Format("알수없는 서버 hello 수신: {0:d},{1:d}\n", packetRecv.m_byAcceptorConnectorType, packetRecv.m_usAcceptorConnectorID);
					theManagerLogger.Instance.Write(eLogType.INFO, strRecvHello);
					return;
			}
			
			app_DataServer.OnHelloRsHi(client,  packetRecv);	
		}		
		
		// 인터뷰 기록 읽기
		public override void ON_PT_INTERVIEW_UB_RS_HISTORY_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet)
		{
			appLog.Log("CPT_INTERVIEW_UB_RS_HISTORY_LOAD 받음");
			// The loading page is removed before the error check, so it closes on both success and
			// failure.
			UIDefineInfo.RemoveLoadingPage();
			
			CPT_INTERVIEW_UB_RS_HISTORY_LOAD packetRecv = (CPT_INTERVIEW_UB_RS_HISTORY_LOAD)packet;
			
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strError = string.Empty;
				// No error code has its own message yet; every failure shows the raw "Fail :
				// <code>" text.
				switch(packetRecv.m_eErrorCode)
				{
				default:
					{
						strError = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					}
					break;
				};
				
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "");
				return;
			}
			
			appLog.LogWarning("인터뷰 리스트 로드 :: m_byInterviewCount : " + packetRecv.m_byInterviewCount + "   m_dateLastUpdate : " + packetRecv.m_dateLastUpdate.AsString() + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_serialPlayer : " + packetRecv.m_serialPlayer + "   m_serialTeam : " + packetRecv.m_serialTeam + "   m_vecHistory.Length() : " + packetRecv.m_vecHistory.Length());
			// Each history entry is logged one by one. This loop only writes to the log and
			// changes no data.
			for (int i = 0; i < packetRecv.m_vecHistory.Length(); ++i)
			{
				T_stInterview_History history = (T_stInterview_History)packetRecv.m_vecHistory[i];
				appLog.Log("T_stInterview_History :: m_byAnswerNumber : " + history.m_byAnswerNumber + "   m_byIsSave : " + history.m_byIsSave + "   m_dateInterview : " + history.m_dateInterview + "   m_indexInterview : " + history.m_indexInterview + "   m_n64Param01 : " + history.m_n64Param01 + "   m_n64Param02 : " + history.m_n64Param02);
			}


			appDataInterview infoInterview = (appDataInterview)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Interview, 0);
			if(infoInterview == null)
			{
				appLog.LogError("appDataInterview 없으면 안됩니다.");
				return;
			}
			
			// The history is stored before any UI work, so the selection page reads data that is
			// already up to date.
			infoInterview.AppendInterview(packetRecv);
			
			GameObject objInterview = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Interview);
			
			// Interview UI가 없을 경우 Interview 팝업을 띄워준다.
			if (null == objInterview)
			{
				appDataPlayer infoDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
				if(infoDataPlayer == null)	
				{
					appLog.LogError("선수 정보 가져오기 실패");
					return;
				}
				
				// Before the prefab is created, the player list is set to interview mode with the
				// basic lineup. The new page is given the currently selected player. An Interview
				// UI that is already open is given null instead.
				infoDataPlayer.m_ePlayerListType = UIDefineInfo.ePlayerListType.Interview;
				infoDataPlayer.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

				objInterview = appMgr.appUIMgr.Instance.AttachPrefabObj("Prefabs/41_Interview/pfb_Interview");
				objInterview.GetComponent<Interview>().OnGoPageInterviewSelectIn(infoDataPlayer.m_pSelectedPlayerInfo);
			}
			else
			{
				objInterview.GetComponent<Interview>().OnGoPageInterviewSelectIn(null);
			}
		}
		
		// 인터뷰 저장, 삭제
		public override void ON_PT_INTERVIEW_UB_RS_HISTORY_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet)
		{
			appLog.Log("CPT_INTERVIEW_UB_RS_HISTORY_SAVE 받음");
			UIDefineInfo.RemoveLoadingPage();
			
			CPT_INTERVIEW_UB_RS_HISTORY_SAVE packetRecv = (CPT_INTERVIEW_UB_RS_HISTORY_SAVE)packet;

			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strError = string.Empty;
				switch(packetRecv.m_eErrorCode)
				{
				default:
					{
						strError = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					}
					break;
				};
				
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "");
				return;
			}

			appLog.LogWarning("인터뷰 저장 :: m_byIsSave : " + packetRecv.m_byIsSave + "   m_dateInterview : " + packetRecv.m_dateInterview.AsString() + "   m_indexInterview : " + packetRecv.m_indexInterview + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_serialPlayer : " + packetRecv.m_serialPlayer + "   m_serialTeam : " + packetRecv.m_serialTeam);

			appDataInterview infoInterview = (appDataInterview)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Interview, 0);
			// An item matches when both its interview time (compared as a 64-bit time value) and
			// its interview index equal the packet's. Only the first match is updated, and if none
			// matches, the list is redrawn unchanged.
			foreach (InterviewItemData _item in infoInterview.m_listInterviewItemData)
			{
				appLog.LogError("데이터");
				if (packetRecv.m_dateInterview.Getn64time() == _item.m_pInterviewHistory.m_dateInterview.Getn64time() && packetRecv.m_indexInterview == _item.m_pInterviewHistory.m_indexInterview)
				{
					appLog.LogWarning("발견!");
					_item.m_pInterviewHistory.m_byIsSave = packetRecv.m_byIsSave;
					break;
				}
			}
			
			// Both the interview data and the Interview UI must already exist here, because
			// neither lookup is checked for null.
			appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectIn.UpdateInterviewList();
		}
		
		// 인터뷰 시작
		public override void ON_PT_INTERVIEW_UB_RS_INTERVIEW(netCommon.socketBase client, netCommon.netPacketBase packet)
		{
			appLog.Log("CPT_INTERVIEW_UB_RS_INTERVIEW 받음");
			UIDefineInfo.RemoveLoadingPage();
			
			CPT_INTERVIEW_UB_RS_INTERVIEW packetRecv = (CPT_INTERVIEW_UB_RS_INTERVIEW)packet;
			
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strError = string.Empty;
				switch(packetRecv.m_eErrorCode)
				{
				default:
					{
						strError = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					}
					break;
				};
				
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "");
				return;
			}

			appLog.LogWarning("인터뷰 시작 :: m_byInterviewCount : " + packetRecv.m_byInterviewCount + "   m_dateLastUpdate : " + packetRecv.m_dateLastUpdate.AsString() + "   m_indexInvoked : " + packetRecv.m_indexInvoked + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_serialPlayer : " + packetRecv.m_serialPlayer + "   m_serialTeam : " + packetRecv.m_serialTeam + "   m_InterviewAnswerKey : " + packetRecv.m_InterviewAnswerKey);

            // ##. 구글 플레이 업적 추가
           if(Application.platform == RuntimePlatform.Android){
               GooglePlayGameUtil.Instance.SubmitEvent(1516, 1);
           }
			
			appDataInterview infoInterview = (appDataInterview)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Interview, 0);
			if(infoInterview == null)
			{
				appLog.LogError("appDataInterview 없으면 안됩니다.");
				return;
			}
			
			appLog.LogWarning("인터뷰갯수 : " + packetRecv.m_byInterviewCount);
			infoInterview.m_byInterviewCount = packetRecv.m_byInterviewCount;
			infoInterview.m_dateLastUpdate = packetRecv.m_dateLastUpdate;
			// Each start replaces m_pTempInterviewData. An answer of 0 and a save flag of 0 mark
			// the item as not yet answered and not saved. Its interview date is the server's
			// m_dateLastUpdate.
			infoInterview.m_pTempInterviewData = new InterviewItemData();
			// The question's base data is looked up by m_indexInvoked after it is converted to
			// UInt16. Convert.ToUInt16 throws OverflowException if the index is outside 0 to
			// 65535.
			infoInterview.m_pTempInterviewData.m_hdInterview = (hdInterview)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Interview_Interview, Convert.ToUInt16(packetRecv.m_indexInvoked));
			infoInterview.m_pTempInterviewData.m_pInterviewHistory = new T_stInterview_History();
			infoInterview.m_pTempInterviewData.m_pInterviewHistory.m_indexInterview = packetRecv.m_indexInvoked;
			infoInterview.m_pTempInterviewData.m_pInterviewHistory.m_byAnswerNumber = 0;
			infoInterview.m_pTempInterviewData.m_pInterviewHistory.m_byIsSave = 0;
			infoInterview.m_pTempInterviewData.m_pInterviewHistory.m_dateInterview = packetRecv.m_dateLastUpdate;
			infoInterview.m_pTempInterviewData.m_InterviewAnswerKey = packetRecv.m_InterviewAnswerKey;
			
			hdInterview _hdInterview = infoInterview.m_pTempInterviewData.m_hdInterview;
			appLog.LogWarning("m_strInterviewName : " + _hdInterview.m_strInterviewName);
			// Only logs the interview's name and each linked step message. No state changes here.
			foreach (hdInterviewStep _hdStep in _hdInterview.m_linkStep.GetLinked())
			{
				appLog.LogWarning("m_byInterviewStep : " + _hdStep.m_byInterviewStep + ", MSG : " + _hdStep.m_strMessage);
			}
			
			appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().OnGoPageInterviewTalk(infoInterview.m_pTempInterviewData);
		}
		
		// 인터뷰 선택
		public override void ON_PT_INTERVIEW_UB_RS_ANSWER(netCommon.socketBase client, netCommon.netPacketBase packet)
		{
			appLog.Log("CPT_INTERVIEW_UB_RS_ANSWER 받음");
			UIDefineInfo.RemoveLoadingPage();
			
			CPT_INTERVIEW_UB_RS_ANSWER packetRecv = (CPT_INTERVIEW_UB_RS_ANSWER)packet;

			appLog.LogWarning("인터뷰 선택 받기	   질문 번호 : " + packetRecv.m_stAnswered.m_indexInterview + ", 답변 번호 : " + packetRecv.m_stAnswered.m_byAnswerNumber);
			// An answer number of 0 is checked before the error code. Such a reply returns
			// silently, with no error popup and no data change.
			if (packetRecv.m_stAnswered.m_byAnswerNumber == 0)
			{
				appLog.LogWarning("답변번호가 0으로 왔다.");
				return;
			}
			
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strError = string.Empty;
				switch(packetRecv.m_eErrorCode)
				{
				default:
					{
						strError = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					}
					break;
				};
				
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "");
				return;
			}

			appLog.LogWarning("서버 답변정보 내용 :: m_nRewardCost : " + packetRecv.m_nRewardCost + "   m_stAnswered : " + packetRecv.m_stAnswered + "   m_xmlReward : " + packetRecv.m_xmlReward + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_serialPlayer : " + packetRecv.m_serialPlayer + "   m_serialTeam : " + packetRecv.m_serialTeam);
			appLog.LogWarning("T_stInterview_History 정보 m_byAnswerNumber :: " + packetRecv.m_stAnswered.m_byAnswerNumber + "   m_byIsSave : " + packetRecv.m_stAnswered.m_byIsSave + "   m_dateInterview : " + packetRecv.m_stAnswered.m_dateInterview.AsString() + "   m_indexInterview : " + packetRecv.m_stAnswered.m_indexInterview + "   m_n64Param01 : " + packetRecv.m_stAnswered.m_n64Param01 + "   m_n64Param02 : " + packetRecv.m_stAnswered.m_n64Param02);

			appDataInterview infoInterview = (appDataInterview)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Interview, 0);
			if (infoInterview == null)
			{
				appLog.LogError("appDataInterview 없으면 안됩니다.");
				return;
			}
			
			dataCommon.dataLinkBase dataStep = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Interview_Step);
			List<dataCommon.IBaseData> _listStep = dataStep.GetLinked();
			// Every step row is scanned and there is no break. Each row whose interview index and
			// answer number both match opens its own reward popup. A null check failing inside the
			// loop returns from the whole handler, which also skips the answer update below.
			foreach (hdInterviewStep hdData in _listStep)
			{
				if (hdData == null)
				{
					appLog.LogError("hdData : null");
					return;
				}
				if (packetRecv == null)
				{
					appLog.LogError("packetRecv : null");
					return;
				}
				if (packetRecv.m_stAnswered == null)
				{
					appLog.LogError("packetRecv.m_stAnswered : null");
					return;
				}
				if (hdData.m_indexInterview == packetRecv.m_stAnswered.m_indexInterview && hdData.m_byAnswerNumber == packetRecv.m_stAnswered.m_byAnswerNumber) 
				{
					ushort	indexRewardGroup = hdData.m_indexRewardGroup;
					appLog.LogWarning("인터뷰 번호 : " + hdData.m_indexInterview + ", 답변 번호 : " + packetRecv.m_stAnswered.m_byAnswerNumber + ", 보상 번호 : " + indexRewardGroup);

					// Reward groups 287 to 294 only add a log line. They take the same path as
					// every other group.
					if ( (287 <= indexRewardGroup) && (294 >= indexRewardGroup) )
					{
						appLog.LogWarning("랭킹 보상 설명이다.");
					}
					
					hdRewardGroup hdRewardGroupData = (hdRewardGroup)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RewardGroup, indexRewardGroup);
					if (hdRewardGroupData == null)
					{
						appLog.LogError("hdRewardGroupData : null");
						return;
					}
					if (hdRewardGroupData.m_linkReward == null)
					{
						appLog.LogError("hdRewardGroupData.m_linkReward :  null");
						return;
					}
					
					List<dataCommon.IBaseData> _lReward = hdRewardGroupData.m_linkReward.GetLinked();
					
					System.Xml.XmlDocument _xmldoc = new System.Xml.XmlDocument();
					if (null == _xmldoc)
					{
						appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
					}
					
					// The reward XML from the server is parsed with XmlResolver set to null, so
					// the reader does not resolve external entities or DTD references.
					System.Xml.XmlTextReader _xmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(packetRecv.m_xmlReward));
					_xmlReader.XmlResolver = null;
					_xmldoc.Load(_xmlReader);
					
					// eAbilPlayer is read only from /root/eRewardType_Ability. For example,
					// <root><eRewardType_Ability eAbilPlayer="3"/></root> gives 3. If the node or
					// attribute is missing, the value stays at the -1 sentinel. A value that is
					// not numeric makes Convert.ToInt32 throw FormatException.
					System.Xml.XmlNode _xmlAbilNode = _xmldoc.SelectSingleNode("/root/eRewardType_Ability");
					int nAbilPlayer = -1;
					if (_xmlAbilNode != null)
					{
						if (null != _xmlAbilNode.Attributes["eAbilPlayer"])
						{
							nAbilPlayer = System.Convert.ToInt32(_xmlAbilNode.Attributes["eAbilPlayer"].Value);
							appLog.LogWarning("eAbilPlayer : " + nAbilPlayer);
						}
					}
					
					// The group's reward list is handed to RankHistoryMgr before the popup is
					// created, and the popup is added as a child of the root_UI object.
					RankHistoryMgr.Instance.m_lRewardList = _lReward;
					GameObject goRoot = GameObject.Find("root_UI");
					
					// The popup type, title and item index are set on the created popup, not on the
					// loaded prefab, so no value is left behind for the next popup.
					GameObject prefab = ( GameObject )Resources.Load("prefabs/pfb_NewRewardPopup");
					UIRenewalRewardParent rewardParent = NGUITools.AddChild(goRoot, prefab).GetComponent<UIRenewalRewardParent>();
					rewardParent.ePopupType = UIRenewalRewardParent.POPUPTYPE.EVENT;
					rewardParent.m_lblTitle.text = "$KeyString:UI_Pop_Name_01";
					// The popup's item index is set only when an ability reward was found.
					// Otherwise it keeps its prefab default.
					if( nAbilPlayer != -1 )
						rewardParent.m_nItemIndex = nAbilPlayer;
				}
			}
			
			appLog.LogWarning("m_byAnswerNumber : "+packetRecv.m_stAnswered.m_byAnswerNumber
				+" m_byIsSave : "+packetRecv.m_stAnswered.m_byIsSave
				+" m_dateInterview : "+packetRecv.m_stAnswered.m_dateInterview.AsString()
				+" m_indexInterview : "+packetRecv.m_stAnswered.m_indexInterview
				+" m_n64Param01 : "+packetRecv.m_stAnswered.m_n64Param01
				+" m_n64Param02 : "+packetRecv.m_stAnswered.m_n64Param02
				+" m_xmlReward : "+packetRecv.m_xmlReward
			);

			// 인터뷰 질문의 답변이라는 정보 저장

			infoInterview.m_pTempInterviewData.m_pInterviewHistory.m_byAnswerNumber = packetRecv.m_stAnswered.m_byAnswerNumber;
			// The START handler must have built m_pTempInterviewData before this runs. Items whose
			// m_byIsReview flag equals 1 are added to both the stored list and the open history
			// UI; all other items keep their answer only in the temporary item.
			if (infoInterview.m_pTempInterviewData.m_hdInterview.m_byIsReview == 1) {
				infoInterview.m_listInterviewItemData.Add(infoInterview.m_pTempInterviewData);
				appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectIn.AddInterviewHistoryItem(infoInterview.m_pTempInterviewData);
			}
			
		}
	}
}
