/*
 * Shows the team-record panel of the standings screen for the game type selected in the Standing
 * manager. SetData reads the match data, looks up the standing info for that type, toggles the
 * no-game notices, and hands the info, which may be null, to a per-type method. Those methods
 * create the list, tournament and final sub-views from prefabs on first need, then fill one of
 * them and hide the others. The friendly league either reuses a cached packet, sends a request to
 * the lobby server, or shows the list with friendly column titles. SetNoGame clears the sub-views
 * and swaps the notices.
 */
using UnityEngine;

public class StandingTeamRecord : MonoBehaviour
{
	public GameObject				gobNoGameNotice;
	public GameObject				gobNoGameNotice2;
	
	/// <summary>
	/// The three sub-views may be assigned in the editor. Otherwise each is instantiated as a child
	/// from its prefab when first needed, and later calls reuse that instance.
	/// </summary>
	public StandingTeamRecordList	comStandingTeamRecordList;
	public StandingTeamRecordTorn	comStandingTeamRecordTorn;
	public StandingTeamRecordFinal	comStandingTeamFinal;	// 파이널 스테이지

	/// <summary>
	/// Cached on the first SetData call. The private SetData_* methods read the selected game type
	/// from it, so SetData must have run before them.
	/// </summary>
	private Standing	m_comStandingMgr;
	
	/*-----------------------------------------------------------------------------------------------
		@name	SetData	
	 	@date 	2013/05/13
		@param 	void
		@return	void
	 	@brief	컴포넌트 연결	
	-----------------------------------------------------------------------------------------------*/
	public void SetData()
	{
		if( null == m_comStandingMgr )
		{
			m_comStandingMgr = UIDefineInfo.GetUIMgr_Standing();
		}

		// 패킷 Data
		appCommon.appDataMatch pDataMatch = (appCommon.appDataMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		// Without match data, nothing is toggled or drawn.
		if ( null == pDataMatch )
		{
			appLog.LogError("pDataMatch is null");
			return;
		}
	
		appCommon.CStandingInfo	pStandingInfo = null;
		// The selected game type is the dictionary key. When it is absent, pStandingInfo stays
		// null and is still passed to the per-type method below.
		if( pDataMatch.m_dicStandingInfo_Comp.TryGetValue( (ushort)m_comStandingMgr.m_eStadingGameType, out pStandingInfo ) )
		{
			gobNoGameNotice.SetActive(false);
			gobNoGameNotice2.SetActive(false);
		}
		else
		{
			// 데이터 없는 리그
			gobNoGameNotice.SetActive(true);
			gobNoGameNotice2.SetActive(false);
			
			// Informs the bottom menu that there is no game; the dispatch below still runs.
			m_comStandingMgr.GetBottomMenu().SetNoGame();
		}

		// Any type not listed, e.g. World Cup, is only logged and no view is filled.
		switch(m_comStandingMgr.m_eStadingGameType)
		{
			case contentsBase.eGameType.eGameType_RegularLeague:
				// The regular league always shows the list view, with or without standing info.
				SetData_RL(pStandingInfo);
				break;
			case contentsBase.eGameType.eGameType_Champs:
				SetData_CL(pStandingInfo);
				break;
			case contentsBase.eGameType.eGameType_FACup:
				SetData_FA(pStandingInfo);
				break;
			case contentsBase.eGameType.eGameType_Friendly:
				SetData_Friend();
				break;
			default:
				appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + m_comStandingMgr.m_eStadingGameType);
				break;
		}
	}




	/*-----------------------------------------------------------------------------------------------
		@name	SetData_RL	
	 	@date 	2013/05/14
		@param 	pStandingInfo
		@return	void
	 	@brief	일반 리그 View	
	-----------------------------------------------------------------------------------------------*/
	private void SetData_RL(appCommon.CStandingInfo pStandingInfo)
	{
		appLog.Log("SetData_RL !! ");
		
		// 테이블 로드
		if( null == comStandingTeamRecordList )
		{
			// Loads the list prefab and parents it under this object with NGUITools.AddChild. The
			// component is cached, so the load happens only once.
			GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordList", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
			GameObject childGo = NGUITools.AddChild(this.gameObject, go);
			comStandingTeamRecordList = childGo.GetComponent<StandingTeamRecordList>();
		}
		
		//@20130703 Comment :: Null 체크 추가
		if( null != comStandingTeamRecordList )
		{
			// Passes pStandingInfo even when it is null, leaving the no-data case to the list
			// view.
			comStandingTeamRecordList.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
		}
		comStandingTeamRecordList.gameObject.SetActive(true);
	}
	
	
	
	/*-----------------------------------------------------------------------------------------------
		@name	SetData_CL	
	 	@date 	2013/05/14
		@param 	pStandingInfo
		@return	void
	 	@brief	챔스
	-----------------------------------------------------------------------------------------------*/
	private void SetData_CL(appCommon.CStandingInfo pStandingInfo)
	{
		appLog.Log("SetData_CL !! ");
		
		// Without standing info, the Champions view falls back to the plain list, the same as the
		// regular league.
		if( null == pStandingInfo )
		{
			// 테이블 로드
			if( null == comStandingTeamRecordList )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordList", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamRecordList = childGo.GetComponent<StandingTeamRecordList>();
			}
			
			//@20130703 Comment :: Null 체크 추가
			if( null != comStandingTeamRecordList )
			{
				comStandingTeamRecordList.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
			}
			comStandingTeamRecordList.gameObject.SetActive(true);
			
			
 			return;
		}
		
		
		appCommon.CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup = null;
		
		
		// The stage selected in the standing info picks its group spec. A missing key is logged
		// and leaves every view as it was.
		if( !pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue( pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup ) )
		{
			appLog.LogError("m_dicStandingGameSpecNjoinGroup에서 CStandingGameSpecNjoinGroup의 값을 찾을 수 없습니다. key : " + pStandingInfo.m_usSelectStageIndx);
			return;
		}
		
		// 테이블 로드
		if( 1==pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_byIsLeague )
		{
			if( null != comStandingTeamRecordTorn)
			{
				comStandingTeamRecordTorn.gameObject.SetActive(false);
			}
			if( null != comStandingTeamFinal)
			{
				comStandingTeamFinal.gameObject.SetActive(false);
			}
			
			if( null == comStandingTeamRecordList )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordList", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamRecordList = childGo.GetComponent<StandingTeamRecordList>();
			}
			
			//@20130703 Comment :: Null 체크 추가
			if( null != comStandingTeamRecordList )
			{
				comStandingTeamRecordList.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
			}
			
			comStandingTeamRecordList.gameObject.SetActive(true);
			
		}
		else
		{
			if( null != comStandingTeamRecordList)
			{
				comStandingTeamRecordList.gameObject.SetActive(false);
			}
			
			// 파이널 스테이지
			if( null == comStandingTeamRecordTorn )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordTorn", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamRecordTorn = childGo.GetComponent<StandingTeamRecordTorn>();
				// Newly created views start hidden, so only the stage check below decides which
				// one becomes visible.
				comStandingTeamRecordTorn.gameObject.SetActive(false);
			}
			
			// 파이널 스테이지
			if( null == comStandingTeamFinal )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordFinal", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamFinal = childGo.GetComponent<StandingTeamRecordFinal>();
				comStandingTeamFinal.gameObject.SetActive(false);
			}
			
			// 파이널 스테이지(3,4위전 테이블 VIEW, 최종전 )
			if( 1 == pStandingInfo.m_usSelectStageIndx )
			{
				if( null != comStandingTeamFinal )
				{
					comStandingTeamFinal.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
					comStandingTeamFinal.gameObject.SetActive(true);
					if( null != comStandingTeamRecordTorn)
					{
						comStandingTeamRecordTorn.gameObject.SetActive(false);
					}
					
					if( null != comStandingTeamRecordList)
					{
						comStandingTeamRecordList.gameObject.SetActive(false);
					}
				}
			}
			// 일반 스테이지 성적
			else
			{
				if( null != comStandingTeamRecordTorn )
				{
					comStandingTeamRecordTorn.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
					comStandingTeamRecordTorn.gameObject.SetActive(true);
					comStandingTeamFinal.gameObject.SetActive(false);
					if( null != comStandingTeamFinal)
					{
						comStandingTeamFinal.gameObject.SetActive(false);
					}
				}
				
			}
		}
	}

	
	/*-----------------------------------------------------------------------------------------------
		@name	SetData_FA	
	 	@date 	2013/05/14
		@param 	pStandingInfo
		@return	void
	 	@brief	FA컵
	-----------------------------------------------------------------------------------------------*/
	private void SetData_FA(appCommon.CStandingInfo pStandingInfo )
	{
		// Unlike the Champions path, a null standing info leaves every view untouched here.
		appLog.Log("SetData_FA !! ");
		
		// 정보가 없으면 우측 버튼으로 이동되지 않으므로 SetData 하지 않음 
		if( null != pStandingInfo )
		{			
			if( null != comStandingTeamRecordList)
			{
				comStandingTeamRecordList.gameObject.SetActive(false);
			}
			
			// 일반 스테이지
			if( null == comStandingTeamRecordTorn )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordTorn", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamRecordTorn = childGo.GetComponent<StandingTeamRecordTorn>();
				comStandingTeamRecordTorn.gameObject.SetActive(false);
			}
			
			// 파이널 스테이지
			if( null == comStandingTeamFinal )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordFinal", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamFinal = childGo.GetComponent<StandingTeamRecordFinal>();
				comStandingTeamFinal.gameObject.SetActive(false);
			}
			
			// 파이널 스테이지(3,4위전 테이블 VIEW, 최종전 )
			if( 1 == pStandingInfo.m_usSelectStageIndx )
			{
				if( null != comStandingTeamFinal )
				{
					comStandingTeamFinal.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
					comStandingTeamFinal.gameObject.SetActive(true);
					
					// Fa 컵 : 파이널에선 리그, 스테이지가 나오지 않아야 합니다.
					comStandingTeamFinal.m_sprTitleLegueLevel.gameObject.SetActive(false);
					comStandingTeamFinal.m_sprTitleBarIcon.gameObject.SetActive(false);
					
					if( null != comStandingTeamRecordTorn)
					{
						comStandingTeamRecordTorn.gameObject.SetActive(false);
					}
					
					if( null != comStandingTeamRecordList)
					{
						comStandingTeamRecordList.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				if( null != comStandingTeamRecordTorn )
				{
					comStandingTeamRecordTorn.SetData( m_comStandingMgr.m_eStadingGameType, pStandingInfo );
					comStandingTeamRecordTorn.gameObject.SetActive(true);
					comStandingTeamFinal.gameObject.SetActive(false);
					
					// The tournament view's title is replaced with a localisation key, and its
					// level label and icon are hidden.
					comStandingTeamRecordTorn.comTitle.text = "$KeyString:Competition_3";//"FA컵"
					comStandingTeamRecordTorn.comLv.gameObject.SetActive(false);
					comStandingTeamRecordTorn.comIcon.gameObject.SetActive(false);
					if( null != comStandingTeamRecordList)
					{
						comStandingTeamRecordList.gameObject.SetActive(false);
					}
				}
				
			}
		}
	}
	
	
	/*-----------------------------------------------------------------------------------------------
		@name	SetData_Friend	
	 	@date 	2013/05/22
		@param 	void
		@return	void
	 	@brief	일반 리그와 동일	
	-----------------------------------------------------------------------------------------------*/
	private void SetData_Friend()
	{
		appLog.Log("SetData_Friend !! ");
		// Fetched again here because this method receives no standing info from SetData.
		appCommon.appDataMatch pDataMatch = (appCommon.appDataMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		if ( null == pDataMatch )
		{
			appLog.LogError("pDataMatch is null");
			return;
		}
			
		// An empty friend league list means no friendly data is loaded in the match data. In that
		// case the cached packet or a server request is used instead of drawing the list.
		if (pDataMatch.m_listFriend_RegularLeague_Info.Count == 0)
		{
			appCommon.appDataMain infoMain	= (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if ( null == infoMain )
			{
				appLog.LogError("infoMain is null");
				return;
			}
			appCommon.appDataLogin infoLogin	= (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if ( null == infoLogin )
			{
				appLog.LogError("infoLogin is null");
				return;
			}
			// The cached packet is reused only when all four conditions hold. It must exist, its
			// receive time must be later than the server clock, it must hold at least one regular
			// league entry, and the receive flag must be set.
			if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend != null && 
				utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_Friend > infoMain.GetServerDatetime() &&
				0 < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend.m_vecRegularLeagueInfo.Length() &&
				utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagReciveFriend
			)
			{
				appLog.Log("Standing - 친구리그 패킷 요청X");
				if ( null == pDataMatch )
				{
					appLog.LogError("pDataMatch is null");
					return;
				}
				// Loads the cached packet into the match data, then calls ViewChange(-1) on the
				// Standing UI. The method returns without drawing anything itself.
				pDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend);
				
				appMgr.appUIMgr uiMgr = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance;
				Standing standing = uiMgr.GetUI(appMgr.eUIType.Standing).GetComponent<Standing>();
				standing.ViewChange(-1);
				return;
			}
			else
			{
				//친구리그 결과가 없으면 결과요청 패킷 보냄.
				appLog.Log("Standing - 친구리그 패킷 요청");
				// Clears the cached packet before asking the lobby server for the team's friend
				// league info. The request carries the user serial as its route key, plus the team
				// serial. Nothing is drawn while the reply is pending.
				utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend = null;
				contentsBase.CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO sendPacket	= new contentsBase.CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO();
				sendPacket.m_keyRoute		= infoLogin.m_serialUser;
				sendPacket.m_serialTeam		= infoLogin.m_serialTeam;
				utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
				appLog.Log("CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO      패킷 보냄...        sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam);
			}

		}
		else
		{
			// 테이블 로드
			if( null == comStandingTeamRecordList )
			{
				GameObject go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingTeamRecordList", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject childGo = NGUITools.AddChild(this.gameObject, go);
				comStandingTeamRecordList = childGo.GetComponent<StandingTeamRecordList>();
			}
			
			//@20130703 Comment :: Null 체크 추가
			if( null != comStandingTeamRecordList )
			{
				// Friendly mode fills the list through SetData_Friend rather than SetData and
				// needs no standing info.
				comStandingTeamRecordList.SetData_Friend( contentsBase.eGameType.eGameType_Friendly );
			}
			comStandingTeamRecordList.gameObject.SetActive(true);
			
			//항목명이 다른 말이 있으면..
			comStandingTeamRecordList.comTitleGP.gameObject.SetActive(false);
			comStandingTeamRecordList.comTitleD.gameObject.SetActive(false);
			comStandingTeamRecordList.comTitleNation.text = "$KeyString:standing_friendly_menu_1";			//"국가"
			comStandingTeamRecordList.comTitleW.text = "$KeyString:standing_friendly_menu_2";				//"승"
			comStandingTeamRecordList.comTitleL.text = "$KeyString:standing_friendly_menu_3";				//"패"
			comStandingTeamRecordList.comTitleGF.text = "$KeyString:standing_friendly_menu_4";				//"득점"
			comStandingTeamRecordList.comTitleGA.text = "$KeyString:standing_friendly_menu_5";				//"실점"
			comStandingTeamRecordList.comTitleGD.text = "$KeyString:standing_friendly_menu_6";				//"득실"
		}
		
	}
		
	/*-----------------------------------------------------------------------------------------------
		@name	SetNoGame	
	 	@date 	2013/05/22
		@param 	void
		@return	void
	 	@brief	게임이 없을 경우	
	-----------------------------------------------------------------------------------------------*/	
	public void SetNoGame()
	{
		// Exactly one notice ends up active. The second notice shows only when the first, which
		// SetData turns on for a league without data, is off.
		if( gobNoGameNotice.activeSelf )
		{
			gobNoGameNotice2.gameObject.SetActive(false);
		}
		else
		{
			gobNoGameNotice2.gameObject.SetActive(true);
		}
		
		// Grids are cleared, but the list and tournament views keep their active state; only the
		// final view is hidden.
		if( null != comStandingTeamRecordList )
		{
			comStandingTeamRecordList.ClearGridList();
		}
		
		if( null != comStandingTeamRecordTorn)
		{
			comStandingTeamRecordTorn.ClearGridList();
		}
		
		if( null != comStandingTeamFinal)
		{
			comStandingTeamFinal.gameObject.SetActive(false);
		}
	}
	
	public void UITweenPositionEnd()
	{
	}
}
