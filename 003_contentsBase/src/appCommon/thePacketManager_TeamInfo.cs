using UnityEngine;


using contentsBase;

namespace appCommon
{
	// Packet 수신 결과 프로세서
	public partial class thePacketManager : netPacketDispatcher
	{
		// 팀 정보 _ 내 팀 정보 상세 RS 
		public override void ON_PT_TEAM_UB_RS_TEAMINFO_MY( netCommon.socketBase client, netCommon.netPacketBase packet) 
		{ 
			appLog.Log("CPT_TEAM_UB_RS_TEAMINFO_MY 받음");

			UIDefineInfo.RemoveLoadingPage();

			CPT_TEAM_UB_RS_TEAMINFO_MY pkBody = (CPT_TEAM_UB_RS_TEAMINFO_MY)packet;
			
			if( pkBody.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS )
			{
				string sMessage = string.Empty;
				sMessage = string.Format("Fail : {0}", pkBody.m_eErrorCode.ToString());
				
				appLog.LogError("에러코드 : " + pkBody.m_eErrorCode);
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null,
							"$KeyString:UI_Pop_title_2",
							sMessage, 
							null, string.Empty,  // 왼쪽버튼 메시지_버튼 텍스쳐 리소스 (Sprite_Button_No/Cancel/Cancel)
							null, string.Empty,												// 오른쪽버튼 메시지_버튼_텍스쳐 (Sprite_Button_Yes/ok/ok)  
							appMgr.E_EffectSoundType.AlertAlarm,
							string.Empty );	
				
				return;
			}
			
			
			if( appLog.IsDebugLog() )
			{
				// 수신 데이터 디버그 패킷 추가 합니다.
				appLog.LogWarning("팀 기본 정보 :: " +
					"m_stPlayerAvgCategory (att/def/gk/men/phy) : "	+ pkBody.m_stTeamInfoDetail.m_stPlayerAvgCategory.m_fAttAvg + "/"+ pkBody.m_stTeamInfoDetail.m_stPlayerAvgCategory.m_fDefAvg + "/"+ pkBody.m_stTeamInfoDetail.m_stPlayerAvgCategory.m_fGkAvg + "/"+ pkBody.m_stTeamInfoDetail.m_stPlayerAvgCategory.m_fMenAvg + "/"+ pkBody.m_stTeamInfoDetail.m_stPlayerAvgCategory.m_fPhyAvg +
					"   m_bySkillPoint : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_bySkillPoint +
					"   m_dateCreateDate : "			+ pkBody.m_stTeamInfoDetail.m_dateCreateDate.AsString() +
					"   m_vecSkill.Length() : "		+ pkBody.m_stTeamInfoDetail.m_vecSkill.Length() +
					"   m_vecTeamInfoHistory.Length() : "	+ pkBody.m_stTeamInfoDetail.m_vecTeamInfoHistory.Length() +
					"   m_byRegularLeagueLevel : "		+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_byRegularLeagueLevel +
					"   m_byTeamLevel : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_byTeamLevel +
					"   m_eStatusTeam : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_eStatusTeam +
					"   m_eTeamType : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_eTeamType +
					"   m_indexEmblem : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexEmblem +
					"   m_indexManagerImg : "		+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexManagerImg +
					"   m_indexNation : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexNation +
					"   m_indexUniformAway : "		+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformAway +
					"   m_indexUniformHome : "		+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_indexUniformHome +
					"   m_n64Cash : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_n64Cash +
					"   m_n64Fund : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_n64Fund +
					"   m_nFame : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame +
					"   m_nRegularLeagueNode : "		+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nRegularLeagueNode +
					"   m_nSupporterCount : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nSupporterCount +
					"   m_nTeamLevelExp : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nTeamLevelExp +
					"   m_serialTeam : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_serialTeam +
					"   m_strManagerName : "			+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_strManagerName +
					"   m_strTeamName : "				+ pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_strTeamName 					
				);

				for( int i = 0; i < pkBody.m_stTeamInfoDetail.m_vecSkill.Length(); i++ )
				{
					T_stSkill_Info kSkillInfo = (T_stSkill_Info)pkBody.m_stTeamInfoDetail.m_vecSkill[i];

					appLog.Log("스킬정보 :: " +
						"m_byIsUsable : "	+ kSkillInfo.m_byIsUsable +
						"   m_bySkillLevel : "	+ kSkillInfo.m_bySkillLevel +
						"   m_indexSkill : "	+ kSkillInfo.m_indexSkill +
						"   m_serialSkill : "	+ kSkillInfo.m_serialSkill +
						"   m_serialTeam : "	+ kSkillInfo.m_serialTeam
					);
				}

				for( int i = 0; i < pkBody.m_stTeamInfoDetail.m_vecTeamInfoHistory.Length(); i++ )
				{
					T_stTeamInfoHistory kHistory = (T_stTeamInfoHistory)pkBody.m_stTeamInfoDetail.m_vecTeamInfoHistory[i];

					appLog.Log("팀히스토리 :: " +
						"m_byFinalStageIdx : "		+ kHistory.m_byFinalStageIdx +
						"   m_fPlayerRating : "		+ kHistory.m_fPlayerRating +
						"   m_indexCompetition : "	+ kHistory.m_indexCompetition +
						"   m_nRankInfinalStage : "	+ kHistory.m_nRankInfinalStage +
						"   m_serialSeason : "		+ kHistory.m_serialSeason +
						"   m_usConcs : "			+ kHistory.m_usConcs +
						"   m_usGoals : "			+ kHistory.m_usGoals +
						"   m_usTotalDraw : "		+ kHistory.m_usTotalDraw +
						"   m_usTotalLose : "		+ kHistory.m_usTotalLose +
						"   m_usTotalMatchs : "		+ kHistory.m_usTotalMatchs +
						"   m_usTotalWin : "		+ kHistory.m_usTotalWin
					);
				}
			}
#if UNITY_ANDROID
			if( UnityEngine.Application.platform == RuntimePlatform.Android )
			{
				float fPR = 0f;
				ushort usConc = 0;
				ushort usGoal = 0;
				ushort usTotalDraw = 0;
				ushort usTotalLose = 0;
				ushort usTotalMatchs = 0;
				ushort usTotalWin = 0;
				ushort usTotalWin_League = 0;
				ushort usTotalMatchs_League = 0;

				// 팀 히스토리 
				for( int i = 0; i < pkBody.m_stTeamInfoDetail.m_vecTeamInfoHistory.Length(); i++ )
				{
					T_stTeamInfoHistory kHistory = (T_stTeamInfoHistory)pkBody.m_stTeamInfoDetail.m_vecTeamInfoHistory[i];

					if( kHistory.m_indexCompetition == (int)eGameMode.ML_LOCAL 
						|| kHistory.m_indexCompetition == (int)eGameMode.ML_WORLD_COUNTRY 
						|| kHistory.m_indexCompetition == (int)eGameMode.CL )
					{
						if( kHistory.m_indexCompetition != 0 )
						{	
							fPR					+= kHistory.m_fPlayerRating;
							usConc				+= kHistory.m_usConcs;
							usGoal				+= kHistory.m_usGoals;
							usTotalDraw			+= kHistory.m_usTotalDraw;
							usTotalLose			+= kHistory.m_usTotalLose;
							usTotalMatchs		+= kHistory.m_usTotalMatchs;
							usTotalWin			+= kHistory.m_usTotalWin;
						}
					}
			
					if( kHistory.m_indexCompetition == (int)eGameMode.CLUB )
					{
						usTotalWin_League = (ushort)(usTotalWin_League + kHistory.m_usTotalWin);
						usTotalMatchs_League = (ushort)(usTotalMatchs_League + kHistory.m_usTotalMatchs);
					}
				}

				appLog.Log("친선경기 업적 처리!"); 
				if( usTotalWin_League >= 300 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1074]);

				appLog.Log("리그 처리!"); 
				if( usTotalWin >= 1 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1042]);
				if( usTotalWin >= 10 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1043]);
				if( usTotalWin >= 50 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1044]);
				if( usTotalWin >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1045]);
				if( usTotalWin >= 200 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1046]);
				if( usTotalWin >= 300 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1047]);
				if( usTotalWin >= 400 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1048]);
				if( usTotalWin >= 500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1049]);
				if( usTotalWin >= 600 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1050]);
				if( usTotalWin >= 700 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1051]);
				if( usTotalWin >= 800 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1052]);
				if( usTotalWin >= 900 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1053]);
				if( usTotalWin >= 1000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1054]);

				if( usTotalMatchs >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1055]);
				if( usTotalMatchs >= 200 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1056]);
				if( usTotalMatchs >= 300 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1057]);
				if( usTotalMatchs >= 500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1058]);
				if( usTotalMatchs >= 750 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1059]);
				if( usTotalMatchs >= 1000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1060]);
				if( usTotalMatchs >= 1500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1070]);
				if( usTotalMatchs >= 2000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1080]);

				if( usGoal >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1063]);
				if( usGoal >= 500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1064]);
				if( usGoal >= 1000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1065]);
				if( usTotalDraw >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1066]);
				if( usTotalDraw >= 500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1067]);
				if( usTotalDraw >= 1000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1068]);
				if( usTotalLose >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1069]);
				if( usTotalLose >= 500 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1070]);
				if( usTotalLose >= 1000 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1071]);
				if( fPR >= 7.0f )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1072]);
				if( (usTotalWin*3) >= 100 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1073]);
						
				appLog.Log("팀의 스킬 숙련 처리"); 
				// 팀의 스킬 숙련
				for( int i = 0; i < pkBody.m_stTeamInfoDetail.m_vecSkill.Length(); i++ )
				{
					T_stSkill_Info kSkill = (T_stSkill_Info)pkBody.m_stTeamInfoDetail.m_vecSkill[i];
					
					if( kSkill.m_bySkillLevel >= 5 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1031]);

					if( kSkill.m_bySkillLevel >= 10 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1032]);

					if( kSkill.m_bySkillLevel >= 15 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1033]);

					if( kSkill.m_bySkillLevel >= 20 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1034]);

					if( kSkill.m_bySkillLevel >= 25 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1035]);

					if( kSkill.m_bySkillLevel >= 30 )
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1036]);
				}
			}
#endif

			if( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagGPGAchiMyTeamInfo )
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagGPGAchiMyTeamInfo = false;
				return;
			}


			// 팀 정보 _ 내 팀 정보 상세 RS 
			appDataTeamInfoMe kdataTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );
			if( kdataTeamInfoMe == null )
			{
				appLog.LogError("appDataTeamInfoMe 변수가 없습니다.");
				return;
			}

			kdataTeamInfoMe.ClearAll();

			kdataTeamInfoMe.InitializeData( pkBody );

			if( !utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagGPGAchiMyTeamInfo )
			{
				UIDefineInfo.AddTeamInfoMePrefab();
			}
			else
			{
				appLog.LogWarning("월드투어 끄기?");
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagGPGAchiMyTeamInfo = false;
			}
			

#if UNITY_ANDROID
			if( UnityEngine.Application.platform == RuntimePlatform.Android )
			{
				// 인기도
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1050 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1001]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1100 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1002]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1200 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1003]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1300 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1004]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1400 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1005]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1500 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1006]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1600 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1007]);
				if( pkBody.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nFame >= 1700 )
					utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1008]);				
			}
#endif
		}

		// 엠블렘 유니폼 리스트 리턴 
		public override void ON_PT_TEAM_UB_RS_UNI_EM_LIST( netCommon.socketBase client, netCommon.netPacketBase packet)		
		{ 
			appLog.Log("CPT_TEAM_UB_RS_UNI_EM_LIST 받음");

			UIDefineInfo.RemoveLoadingPage();
			
			CPT_TEAM_UB_RS_UNI_EM_LIST pkBody = (CPT_TEAM_UB_RS_UNI_EM_LIST)packet;
			
			if( appLog.IsDebugLog() )
			{
				appLog.LogWarning("팀 유니폼 엠블렘 정보 :: m_vecUniEm.Length : " + pkBody.m_vecUniEm.Length() );
				
				for( int i = 0; i < pkBody.m_vecUniEm.Length(); i++ )
				{
					T_stTeam_Uni_Em kUniEmInfo = (T_stTeam_Uni_Em)pkBody.m_vecUniEm[i];

					appLog.Log("팀 엠,유니 정보 :: m_index_Uni_Em : " + kUniEmInfo.m_index_Uni_Em + 
						"   m_isUniform : "				+ kUniEmInfo.m_isUniform +
						"   m_eUni_Em_SelectType : "	+ kUniEmInfo.m_eUni_Em_SelectType + 
						"   이름 : "						+ UIDefineInfo.GetEmblemData(kUniEmInfo.m_index_Uni_Em) );
				}
			}
			
			// 팀 정보 _ 내 팀 정보 상세 RS 
			appDataTeamInfoMe kdataTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );
			if( kdataTeamInfoMe != null )
			{
				kdataTeamInfoMe.InitializeData(pkBody);
				GameObject pObj = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamInfoMe);
		
				if( pObj != null )
				{
					TeamInfoMe pTeamInfoMe = pObj.GetComponent<TeamInfoMe>();
					if( pTeamInfoMe != null )
					{
						pTeamInfoMe.comBase.ChangeBaseType(-1);
					}
				}		
			}
			else
			{
				appLog.LogError("appDataTeamInfoMe 변수가 없습니다.");
				return;
			}			
		}
		
		// 엠블렘 유니폼 변경 리턴 
		public override void ON_PT_TEAM_UB_RS_UNI_EM_CHANGE( netCommon.socketBase client, netCommon.netPacketBase packet)
		{ 
			appLog.Log("CPT_TEAM_UB_RS_UNI_EM_CHANGE 받음");
			
			CPT_TEAM_UB_RS_UNI_EM_CHANGE pkBody = (CPT_TEAM_UB_RS_UNI_EM_CHANGE)packet;

			if( pkBody.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS )
			{
				string sMessage = string.Empty;
				switch( pkBody.m_eErrorCode )
				{
					case ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID :	sMessage = "$KeyString:UI_UniformChage_pop_1"; 	break;
					default:																				sMessage = string.Format("Fail : {0}", pkBody.m_eErrorCode.ToString());		break;
				}
				
				appLog.LogError("에러코드 : " + pkBody.m_eErrorCode);

				appDataTeamInfoMe kErrTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );
				if( kErrTeamInfoMe == null )
				{
					appLog.LogError("appDataTeamInfoMe 변수가 없습니다.");
					return;
				}
				kErrTeamInfoMe.m_usSavePacketNum--;
				
				if( kErrTeamInfoMe.m_usSavePacketNum == 0 )
					UIDefineInfo.RemoveLoadingPage();

				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null,
							"$KeyString:UI_Pop_title_2",
							sMessage, 
							null, string.Empty,  // 왼쪽버튼 메시지_버튼 텍스쳐 리소스 (Sprite_Button_No/Cancel/Cancel)
							null, string.Empty,												// 오른쪽버튼 메시지_버튼_텍스쳐 (Sprite_Button_Yes/ok/ok)  
							appMgr.E_EffectSoundType.AlertAlarm,
							string.Empty );	
							
				return;
			}

			appLog.LogWarning("팀 유니폼 엠블렘 변경 정보 :: m_eErrorCode : " + pkBody.m_eErrorCode );
			
			// 팀 정보 _ 내 팀 정보 상세 RS 
			appDataTeamInfoMe kdataTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );
			if( kdataTeamInfoMe == null )
			{
				appLog.LogError("appDataTeamInfoMe 변수가 없습니다.");
				return;
			}
			
			// 팀정보 변경된 엠블럼으로 변경 
			TeamInfoMe kTeamInfoMe = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamInfoMe).GetComponent<TeamInfoMe>();
			appDataTeamBasic kdataTeamBasic = (appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0 );
			if( kdataTeamBasic == null )
			{
				appLog.LogError("appDataTeamBasic가 없을수 없습니다.");
				return;
			}

			if( null != kTeamInfoMe.comBase.comEmblem.comSelectItem )
			{
				kdataTeamBasic.m_stTeamBasic.m_indexEmblem			= kTeamInfoMe.comBase.comEmblem.comSelectItem.m_stUniEmData.m_index_Uni_Em;			
				kTeamInfoMe.comEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(kdataTeamBasic.m_stTeamBasic.m_indexEmblem) );
			}	
		
			kdataTeamInfoMe.m_usSavePacketNum--;
			
			if( kdataTeamInfoMe.m_usSavePacketNum == 0 )
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamInfoMe).GetComponent<TeamInfoMe>().UpdateUI();
				UIDefineInfo.RemoveLoadingPage();
			}
		}

		// 다른 팀 정보 TS
		public override void ON_PT_TEAM_UB_RS_TEAMINFO_OTHER( netCommon.socketBase client, netCommon.netPacketBase packet )
		{
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

			appLog.Log("recv ON_PT_TEAM_UB_RS_TEAMINFO_OTHER");
			//////////////////////////////////////////////////////////////////////////////////
			CPT_TEAM_UB_RS_TEAMINFO_OTHER pktTeamInfoOther = (CPT_TEAM_UB_RS_TEAMINFO_OTHER)packet;
			////////////////////////////////////////////////////////////////////////////////
			if( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WorldTour) )
			{
				appLog.LogWarning("월드투어 호출 되었습니다!!");
				utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket(pktTeamInfoOther);
				return;
			}

			GameObject Prefab = (GameObject)Resources.Load("prefabs/pfb_RenewalTeamInfoOther");
			if(null == Prefab)
				return;

			if(null == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_AttachObject)
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_AttachObject = GameObject.Find("root_UI");

				if(null == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_AttachObject)
				{
					GameObject.DestroyObject(Prefab);
					return;
				}
			}

			Prefab = NGUITools.AddChild(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_AttachObject, Prefab);
			Prefab.GetComponent<RenewalTeamInfoOtherUI>().SetData(pktTeamInfoOther);
		}

		// 팀정보 감독 변경 
		public override void ON_PT_TEAM_UB_RS_MANAGER_UPDATE( netCommon.socketBase client, netCommon.netPacketBase packet)
		{
			appLog.Log("CPT_TEAM_UB_RS_MANAGER_UPDATE 받음");

			CPT_TEAM_UB_RS_MANAGER_UPDATE pkBody = (CPT_TEAM_UB_RS_MANAGER_UPDATE)packet;

			if( pkBody.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS )
			{
				string sMessage = string.Empty;

				sMessage = string.Format("Fail : {0}", pkBody.m_eErrorCode.ToString());
				
				appLog.LogError("에러코드 : " + pkBody.m_eErrorCode);
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null,
							"$KeyString:UI_Pop_title_2",
							sMessage, 
							null, string.Empty,  // 왼쪽버튼 메시지_버튼 텍스쳐 리소스 (Sprite_Button_No/Cancel/Cancel)
							null, string.Empty,												// 오른쪽버튼 메시지_버튼_텍스쳐 (Sprite_Button_Yes/ok/ok)  
							appMgr.E_EffectSoundType.AlertAlarm,
							string.Empty );	
				
				return;
			}

			appLog.Log("매니저가 변경 정보 :: m_strManagerName: " + pkBody.m_strManagerName + "   m_indexManagerImg : " + pkBody.m_indexManagerImg);
			
			// 팀 정보 _ 내 팀 정보 상세 RS 
			appDataTeamInfoMe kdataTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );
			if( kdataTeamInfoMe == null )
			{
				appLog.LogError("appDataTeamInfoMe 변수가 없습니다.");
				return;
			}
		
			kdataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_strManagerName	= pkBody.m_strManagerName;
			kdataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexManagerImg	= pkBody.m_indexManagerImg;		
			// The club info reads the name from the lobby's team data: it is kept in step.
			utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strManagerName = pkBody.m_strManagerName;

			kdataTeamInfoMe.m_usSavePacketNum--;
			
			if( kdataTeamInfoMe.m_usSavePacketNum == 0 )
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamInfoMe).GetComponent<TeamInfoMe>().UpdateUI();
				UIDefineInfo.RemoveLoadingPage();
			}
		}
	}
}
