/*
 * Handles server responses about items and login and pushes their results into shared singleton
 * state: inventory and UI flags in appDataMgr and appUIMgr, tables in the DataHouse, and the
 * client's connection step. Each handler casts the generic packet to its concrete type and checks
 * m_eErrorCode before it changes anything. Item handlers refresh inventory data and then notify
 * whichever screen is open. Login handlers either advance the connection state machine to its End
 * sub-step or move the client into a fatal error step. The common login handler must fill every
 * server info entry before it advances the step.
 */
namespace appCommon
{
	using UnityEngine;
	using netCommon;
	using contentsBase;
	using utilCommon;
	using appMgr;
	using System.Collections.Generic;

	public partial class thePacketManager : netPacketDispatcher
	{
		/// <summary>
		/// Works in one of two modes, chosen by appDataMgr.m_bItemCheckPacket. When the flag is
		/// raised, it only rebuilds m_listInventoryItem and notifies an open screen. Otherwise it
		/// runs purchase limits and consumable limits, a pending shop redirect and the mail box
		/// inventory tab.
		/// </summary>
		public override void ON_PT_ITEM_UB_RS_ITEM_LIST( socketBase client, netPacketBase packet )
		{
			appLog.LogWarning("CPT_ITEM_UB_RS_ITEM_LIST......           수신");

			// The loading indicator is hidden before the error check, so it is dismissed on
			// failure as well as on success.
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			CPT_ITEM_UB_RS_ITEM_LIST packetRecv = (CPT_ITEM_UB_RS_ITEM_LIST)packet;

			// On any error, the popup shows the raw enum name and no inventory or UI state is
			// touched.
			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

				utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", packetRecv.m_eErrorCode.ToString(), null, System.String.Empty, null, System.String.Empty, E_EffectSoundType.AlertAlarm, System.String.Empty );

				return;
			}

			// The flag is cleared before the list is processed. A later item list response then
			// takes the second path unless the flag is raised again.
			if(utilSingleTon<appDataMgr>.Instance.m_bItemCheckPacket == true)
			{
				utilSingleTon<appDataMgr>.Instance.m_bItemCheckPacket = false;

				// 나의 인벤토리 리스트를 초기화 합니다.
				utilSingleTon<appDataMgr>.Instance.m_listInventoryItem.Clear();

				// The list is replaced as a whole, so an empty m_vecItem leaves the inventory
				// empty.
				for (int i = 0; i < packetRecv.m_vecItem.Length(); ++i)
				{
					appLog.Log(string.Format("m_indexItem : {0}, m_usAmounts : {1}", ((T_stItem)packetRecv.m_vecItem[i]).m_indexItem, ((T_stItem)packetRecv.m_vecItem[i]).m_usAmounts));
					utilSingleTon<appDataMgr>.Instance.m_listInventoryItem.Add(((T_stItem)packetRecv.m_vecItem[i]));									
				}
				
				// PlayerDetailInfo is checked first. If it and WorldTour are both open, only the
				// detail screen is notified, and if neither is open, nothing is notified.
				if(	null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo))		// 플레이어 정보창에서 보낸 것이다
				{
					DetailInfo pInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
					pInfo.RecvPlayerSkillItemList();
					appLog.Log("스킬 아이템 리스트가 왔습니다");
				}
				else if( null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.WorldTour))		// 월드투어 화면에서 보낸 것이다
				{
					utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.OnShowPopupTicketCharge();	// 티켓충전팝업을 한번 때려준다!!

					appLog.LogWarning("월드투어에 요청했어요!!");
				}

				// Returning here skips the purchase limit and consumable limit handling below.
				return;
			}

			// 클라이언트 요청으로 보낸 패킷인데~!!
			utilSingleTon<appUIMgr>.Instance.m_flagSendItemlistOnce = true;

			// 스킬 착용 및 성능 결과창에서 보냈다! 보내는 동시에 보유 아이템 패킷 플래그도 올려준다~!
			utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive = true;

			// This path collects items into a local list only; m_listInventoryItem in appDataMgr
			// is not changed.
			List<T_stItem> tempItemList = new List<T_stItem>();
			tempItemList.Clear();

			for (int i = 0; i < packetRecv.m_vecItem.Length(); ++i)
			{
				appLog.Log(string.Format("m_indexItem : {0}, m_usAmounts : {1}", ((T_stItem)packetRecv.m_vecItem[i]).m_indexItem, ((T_stItem)packetRecv.m_vecItem[i]).m_usAmounts));
				tempItemList.Add(((T_stItem)packetRecv.m_vecItem[i]));
			}

			// 구매 제한
			for(int i=0; i<packetRecv.m_vecRemainBuyCount.Length(); ++i)
			{
				T_stItemRemainBuyCount stRemainBuyCount = (T_stItemRemainBuyCount)packetRecv.m_vecRemainBuyCount[i];
				// Only goods whose remaining purchase count is exactly zero are recorded, and only
				// if a base data row exists for them. The Contains check keeps m_lstOwnedItemIndex
				// free of duplicates, and nothing is ever removed from it here.
				if(stRemainBuyCount.m_usRemainBuyCounts == 0)
				{
					hdShopGoods shopGoodsData = (hdShopGoods)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, stRemainBuyCount.m_indexShopGoods);
					if(null != shopGoodsData)
					{
						if(false == utilSingleTon<appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(stRemainBuyCount.m_indexShopGoods))
						{
							utilSingleTon<appUIMgr>.Instance.m_lstOwnedItemIndex.Add(stRemainBuyCount.m_indexShopGoods);
						}
					}
				}
			}

			{	// 소비템 제한처리를 위한 코드 추가 
				// The inventory table is looked up with key 0. If it is null, the shop redirect
				// and the mail box tab switch are skipped as well.
				appDataInven dataInventory = (appDataInven)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
				if( null != dataInventory)
				{
					// The same item list is given to both the inventory table and
					// GlobalConsumItem, so each applies its own limit check to identical data.
					dataInventory.CheckLimitItemCount(tempItemList);
					
					utilSingleTon<GlobalConsumItem>.Instance.CheckLimitItemCount(tempItemList);

					// A pending shop redirect opens the shop prefab and clears the flag. The
					// stored object is then destroyed when no method name was stored, or else sent
					// that method by SendMessage; DontRequireReceiver keeps a missing receiver
					// method from raising an error.
					if (utilSingleTon<appUIMgr>.Instance.m_bShopGoToEvent == true)
					{
						utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false);
						
						utilSingleTon<appUIMgr>.Instance.m_bShopGoToEvent = false;
						
						if (null != utilSingleTon<appUIMgr>.Instance.m_pShopGoToEventObject) 
						{
							if (utilSingleTon<appUIMgr>.Instance.m_strShopGoToEventMethod.Equals(string.Empty))
								GameObject.Destroy(utilSingleTon<appUIMgr>.Instance.m_pShopGoToEventObject);
							else
								utilSingleTon<appUIMgr>.Instance.m_pShopGoToEventObject.SendMessage(utilSingleTon<appUIMgr>.Instance.m_strShopGoToEventMethod, SendMessageOptions.DontRequireReceiver);
						}

						// The stored object and method name are reset even when the object was
						// already null, so the redirect runs only once.
						utilSingleTon<appUIMgr>.Instance.m_pShopGoToEventObject = null;
						utilSingleTon<appUIMgr>.Instance.m_strShopGoToEventMethod = string.Empty;
					}

					// The inventory tab opens only when the mail box UI exists and carries a
					// MailBoxScene component.
					if (utilSingleTon<appUIMgr>.Instance.m_flagViewInventory)// 인벤토리를 볼필요가 있을때만
					{
						GameObject pObj = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MailBox);

						if (pObj != null)
						{
							MailBoxScene pMailBox = pObj.GetComponent<MailBoxScene>();
							
							if (pMailBox != null)
							{
								pMailBox.GoInventoryTab();
							}
						}
					}				
				}				
			}			
		}

		/// <summary>
		/// Handles the result of using an item to pop a random player card from the mail box
		/// inventory. It returns before reading the packet if the mail box UI is not open.
		/// </summary>
		public override void ON_PT_POST_UB_RS_POP_RANDOM_PLAYER( socketBase client, netPacketBase packet )
		{
			appLog.Log("CPT_POST_UB_RS_POP_RANDOM_PLAYER......           수신");

			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			if( null == utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MailBox) )
			{
				return;
			}

			MailBoxScene m_pMailBox = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MailBox).GetComponent<MailBoxScene>();

			CPT_POST_UB_RS_POP_RANDOM_PLAYER packetRecv = (CPT_POST_UB_RS_POP_RANDOM_PLAYER)packet;

			if (m_pMailBox != null)
			{
				// Clearing btnClickCheck lets the mail box button respond again, on success and on
				// error alike.
				m_pMailBox.m_pMailBox.btnClickCheck = false;
			}

			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

				string strError = string.Empty;
				
				// Two error codes map to localized string keys. Any other code is shown by its
				// enum name.
				switch(packetRecv.m_eErrorCode)
				{
				case ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER:
					//최대치 증가
					strError = "$KeyString:UI_TEXT_pop_138";
					break;
				case ERRORCODE_PACKET.ERRORCODE_RANDOM_PLAYER_FAILED:
					strError = "$KeyString:UI_TEXT_pop_78";
					break;
				default:
					strError = packetRecv.m_eErrorCode.ToString();
					break;
				}
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2",  strError.ToString(), null, System.String.Empty, null, System.String.Empty, E_EffectSoundType.AlertAlarm, System.String.Empty );
				// 에러가 발생했을때  체크
				if (m_pMailBox != null)
				{
					// On error, isPopCard is reset so the inventory leaves its card popping state.
					m_pMailBox.m_pInventory.isPopCard = false;
				}

				return;
			}

			appLog.Log("packetRecv.m_stPlayerInfo : " + packetRecv.m_stPlayerInfo);

			// 소비타입일때 마이너스
			if (m_pMailBox != null)
			{
				// For every inventory entry whose base item index equals m_indexItem, the amount
				// drops by one if it is positive, for example 3 becomes 2; an entry already at 0
				// is removed.
				appDataInven dataInventory = (appDataInven)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);

				List<contentsBase.T_stItem> tempItemList = new List<contentsBase.T_stItem>();
				tempItemList.Clear();
				foreach(KeyValuePair<int , MyItemListInfo> myItem in dataInventory.dicItemData)
				{
					if(myItem.Value.m_hdItem.GetIndex() == packetRecv.m_indexItem)
					{
						if( dataInventory.dicItemData[myItem.Key].m_tItem.m_usAmounts > 0)
						{
							dataInventory.dicItemData[myItem.Key].m_tItem.m_usAmounts -= 1;
						}
						else
						{
							dataInventory.dicItemData.Remove(myItem.Key);
						}					
					}
				}

				// The scroll is rebuilt only from entries with a positive amount, so an entry that
				// just dropped to 0 stays in the dictionary but is hidden. If the dictionary is
				// empty, SetScroll is not called.
				if (dataInventory.dicItemData.Count > 0)
				{
					foreach(KeyValuePair<int , MyItemListInfo> myItem in dataInventory.dicItemData)
					{
						if( dataInventory.dicItemData[myItem.Key].m_tItem.m_usAmounts > 0)
						{
							tempItemList.Add( dataInventory.dicItemData[myItem.Key].m_tItem);
						}	
					}
					m_pMailBox.m_pInventory.SetScroll( utilSingleTon<GlobalConsumItem>.Instance.CheckLimitItemCount(tempItemList) );					
				}
							
				// Starts the card reveal animation and names OnAnimationEnd on the inventory
				// object as the method to call back.
				m_pMailBox.m_pInventory.m_pPlayerCardAni.SetData(packetRecv.m_stPlayerInfo, m_pMailBox.m_pInventory.gameObject, "OnAnimationEnd");

				m_pMailBox.m_pMailBox.btnClickCheck = false;

				// A negative count is clamped to 0 before display as "current/max", where max is
				// the invenMaxCount config value.
				if(utilSingleTon<GlobalConsumItem>.Instance.InvenNowCount < 0)
				{
					utilSingleTon<GlobalConsumItem>.Instance.InvenNowCount = 0;
				}

				m_pMailBox.m_pInventory.m_lblLimitCount.text = utilSingleTon<GlobalConsumItem>.Instance.InvenNowCount.ToString() + "/" + utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("invenMaxCount");

				// The selected item label must hold integer text, since Convert.ToInt32 throws on
				// anything else. For example, "1" gives 0, which blanks the selected item slot and
				// shows "0".
				int nCount = System.Convert.ToInt32(m_pMailBox.m_pInventory.m_lblSelectItemCount.text);
				int nRemainCount = nCount - 1;
				if(nRemainCount <= 0)
				{
					nRemainCount = 0;

					m_pMailBox.m_pInventory.BlankItem();
				}

				m_pMailBox.m_pInventory.m_lblSelectItemCount.text = nRemainCount.ToString();
				// Invalidate makes the reusable list redraw its rows from the updated data.
				m_pMailBox.m_pInventory.m_grid.GetComponent<ReusableItemList>().Invalidate();	
			}

			// 강제 신규 아이템요청에 대한 갱신 값을 내려준다.
			utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList = false;	
		}

		/// <summary>
		/// Handles the result of creating an account through the developer login flow.
		/// </summary>
		public override void ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER( netCommon.socketBase client, netCommon.netPacketBase packet )
		{
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER packetRecv = (CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER)packet;

			string strMsg;
			switch(packetRecv.m_eErrorCode)
			{
			case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
				strMsg = "$KeyString:UI_Log-in_Sign_14";
				break;
			case ERRORCODE_PACKET.ERRORCODE_LOGIN_CREATE_FAILED:
				strMsg = "$KeyString:UI_ERROR_pop_1";
				break;
			case ERRORCODE_PACKET.ERRORCODE_LOGIN_CREATE_FAILED_DUP_ID:
				appLog.LogError("여기를 오게된다고?");
				strMsg = "$KeyString:UI_ERROR_pop_2";
				break;			
			default:
				// The d format on the enum writes its numeric value, so an unmapped code reads
				// "Fail (n)".
				strMsg = string.Format("Fail ({0:d})\n", packetRecv.m_eErrorCode);
				break;
			}

			theManagerLogger.Instance.Write(eLogType.INFO, strMsg);

			GameObject pUIManager = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Intro);

			GameObject pNoticeHandler = null;
			string		strNoticeMethod = string.Empty;
			
			// Only on success are both popup buttons bound to IntroUI.OnGotoFoundationScene, which
			// requires the Intro UI to be open. On failure both handlers stay null and the method
			// name stays empty.
			if(ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode)
			{
				pNoticeHandler		= pUIManager.GetComponentInChildren<IntroUI>().gameObject;
				strNoticeMethod		= "OnGotoFoundationScene";
			}

			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, strMsg, pNoticeHandler, strNoticeMethod, pNoticeHandler, strNoticeMethod, E_EffectSoundType.AlertAlarm, System.String.Empty );

			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				// Any failure moves the client to the fatal step with code 2001, after the popup
				// has been attached.
				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( string.Format("thePacketManager.ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER - ErrorCode : {0}", packetRecv.m_eErrorCode), 2001 );
				return;
			}

			{
				// On success, the CONNSTEP_DEVACC_Login_CreateAccount step is advanced to its End
				// sub-step. If the connection manager refuses the change, the client goes to the
				// fatal step instead.
				if(	false == utilSingleTon<theAppMain>.Instance.m_client.GetConnectionMgr().ModifyStepSub(	CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount,
																											CONNECTION_STEP_SUB.CONNSTEPSUB_End,
																											"thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
																											100 ) )
				{
					utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End" );
					return;
				}
			}
		}

		/// <summary>
		/// Handles the login authentication result and stores the assigned user serial, token and
		/// server ids, which all later server connections depend on.
		/// </summary>
		public override void ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON( socketBase client, netPacketBase packet )
		{
			theManagerLogger.Instance.Write(eLogType.INFO, string.Format("ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON 수신\r\n") );

			CPT_LOGIN_UL_RS_LOGIN_BY_COMMON packetRecv		= (CPT_LOGIN_UL_RS_LOGIN_BY_COMMON)packet;
			appUserSocket								pUserSock = (appUserSocket)client;
			
			string strMsg;
			switch(packetRecv.m_eErrorCode)
			{
			case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
				strMsg = string.Format("로그인 성공, 계정번호({0:d}), 세션서버({1:d}),로비서버({2:d})\r\n", packetRecv.m_serialUser, packetRecv.m_usSessionServerId, packetRecv.m_usLobbyServerId);
				break;
			case ERRORCODE_PACKET.ERRORCODE_LOGIN_FAILED:
				strMsg = string.Format("로그인 실패\r\n");
                theManagerLogger.Instance.Write(eLogType.INFO, strMsg);
				break;
			case ERRORCODE_PACKET.ERRORCODE_LOGIN_BLOCKUSER_INVALID:
				// A blocked user only triggers a restart request when a new connection cannot be
				// started yet. The handler then shows a popup and returns without a fatal step.
				if( false == utilSingleTon<theAppMain>.Instance.m_client.IsConnectionStartable() )
				{
					utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_RESTART( "ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN - ERRORCODE_LOGIN_BLOCKUSER_INVALID" );
				}

				utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, System.String.Empty, "$KeyString:UI_ERROR_pop_30", null, System.String.Empty, null, System.String.Empty, E_EffectSoundType.AlertAlarm, System.String.Empty );
				return;
			case ERRORCODE_PACKET.ERRORCODE_LOGIN_1411_CLOSED:
				// For this code the handler only raises the static server check flag and returns
				// with no log, popup or step change.
				SystemManager.m_bNeedServerCheck = true;
				return;
			default:
				strMsg = string.Format("로그인 실패 : 정의되지 않은 에러({0:d})\r\n", packetRecv.m_eErrorCode);
				theManagerLogger.Instance.Write(eLogType.INFO, strMsg);
				break;
			}

			theManagerLogger.Instance.Write(eLogType.INFO, strMsg);

			// Any remaining non-success code, logged above, ends in the fatal step.
			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( string.Format("thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - ErrorCode : {0}", packetRecv.m_eErrorCode) );
				return;
			}

			appDataLogin pLoginData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			if(	null == pLoginData )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 eTable_DataHouse.eTable_Login 데이타 얻어오기 실패\r\n") );
				
				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pLoginData" );
				return;
			}

			// The login data is filled before the server info lookups below; the session lookup
			// key is built from the m_usSessionServerId set here, so this order matters.
			pLoginData.m_usSessionServerId	= packetRecv.m_usSessionServerId;
			pLoginData.m_usLobbyServerId	= packetRecv.m_usLobbyServerId;
			pLoginData.m_serialUser			= packetRecv.m_serialUser;
			pLoginData.m_uiTocken			= packetRecv.m_uiTocken;
			pLoginData.m_bIsSucceed = true;

			theManagerLogger.Instance.Write(eLogType.INFO, string.Format("서버분배 세션서버{0}, 로비서버{1}\r\n", packetRecv.m_usSessionServerId, packetRecv.m_usLobbyServerId) );

			// The lobby entry is keyed by its server type alone. The session entry is keyed by
			// MAKE64 of the type and the assigned session server id.
			appDataServerInfoLobby pServerInfoLobby = (appDataServerInfoLobby)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_Lobby);
			if(	null == pServerInfoLobby )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 로비서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoLobby" );
				return;
			}

			// Each server info entry gets the user serial as its route key and the login token.
			// Only the lobby and session entries also receive a server id.
			pServerInfoLobby.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoLobby.SetServerId(packetRecv.m_usLobbyServerId);
			pServerInfoLobby.SetTocken(packetRecv.m_uiTocken);

			appDataServerInfoSession pServerInfoSession = (appDataServerInfoSession)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64( (int)SERVER_TYPE.SERVER_Session, pLoginData.m_usSessionServerId ));
			if(	null == pServerInfoSession )
			{
				// If any lookup fails, the client goes to the fatal step, and the entries already
				// updated keep their new values.
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 세션서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoSession" );
				return;
			}

			pServerInfoSession.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoSession.SetServerId(packetRecv.m_usSessionServerId);
			pServerInfoSession.SetTocken(packetRecv.m_uiTocken);

			// 라우팅용 세션번호 설정
			routeServer.SetRoute(packetRecv.m_usSessionServerId);

			appDataServerInfoCenter	pServerInfoCenter = (appDataServerInfoCenter)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_Center);
			if(	null == pServerInfoCenter )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 센터 서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoCenter" );
				return;
			}

			pServerInfoCenter.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoCenter.SetTocken(packetRecv.m_uiTocken);

			appDataServerInfoMatchSchedule	pServerInfoSchedule		= (appDataServerInfoMatchSchedule)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_MatchSchedule);
			if(	null == pServerInfoSchedule )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 스베쥴 서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoSchedule" );
				return;
			}

			pServerInfoSchedule.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoSchedule.SetTocken(packetRecv.m_uiTocken);

			appDataServerInfoMatchEngine		pServerInfoEngine	= (appDataServerInfoMatchEngine)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_MatchEngine);
			if(	null == pServerInfoEngine )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 엔진 서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoEngine" );
				return;
			}

			pServerInfoEngine.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoEngine.SetTocken(packetRecv.m_uiTocken);

			appDataServerInfoPush				pServerInfoPush		= (appDataServerInfoPush)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_Push);
							

			if(	null == pServerInfoPush )
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON] DWH에서 푸시 서버 정보 얻어오기 실패\r\n") );

				utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - null == pServerInfoPush" );
				return;
			}

			pServerInfoPush.SetRouteKey(packetRecv.m_serialUser);
			pServerInfoPush.SetTocken(packetRecv.m_uiTocken);
			
			{
				// Only after every server info entry is filled is CONNSTEP_WORK_Login_Auth
				// advanced to its End sub-step; a refused change is fatal.
				if(	false == utilSingleTon<theAppMain>.Instance.m_client.GetConnectionMgr().ModifyStepSub(	CONNECTION_STEP.CONNSTEP_WORK_Login_Auth,
																											CONNECTION_STEP_SUB.CONNSTEPSUB_End,
																											"thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Auth / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End" ) )
				{
					utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Auth / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End" );
					return;
				}
			}
		}

		/// <summary>
		/// A duplicate login notice is logged and then sends the client straight to the fatal step
		/// with no popup of its own.
		/// </summary>
		public override void ON_PT_LOGIN_UB_NT_DUPLOGINED( socketBase client, netPacketBase packet )
		{
			CPT_LOGIN_UB_NT_DUPLOGINED	packetRecv		= (CPT_LOGIN_UB_NT_DUPLOGINED)packet;

			theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_LOGIN_UB_NT_DUPLOGINED] 중복접속으로 인해 접속을 종료해야 합니다.\r\n") );

			utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL( "thePacketManager.ON_PT_LOGIN_UB_NT_DUPLOGINED" );
		}
	}
}
