/*
 * Arranges a freshly received player list into a formation, reports that lineup to the lobby
 * server, and handles the server's reply to a player-removal request. SetListSort reorders a list:
 * first players whose best position matches each formation slot, then a block of substitutes taken
 * in list order, then everyone left. It then refills the player table's dictionary in that order.
 * SendFormationPacket takes players from a list, gives each the next formation location or
 * substitute slot, and sends a tactics-update request for the team chosen by the World Nations Cup
 * flag. The position helpers tally players per position and compare two tallies, and
 * ToDebugLog_T_stPlayerInfo dumps one player record to the log.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

namespace appCommon
{
	public partial class thePacketManager : contentsBase.netPacketDispatcher
	{
		/// <summary>
		/// Writes one player record to the log and changes nothing. The first entry prints only the
		/// lengths of the two arrays, and the nested structs appear there only as their string
		/// form. The loops and blocks below then print each array element and each nested field.
		/// </summary>
		private void ToDebugLog_T_stPlayerInfo(contentsBase.T_stPlayerInfo pPlayerInfo)
		{
			appLog.Log(
				"T_stPlayerInfo :: m_byExperienceLevel : " + pPlayerInfo.m_byExperienceLevel + "\n" +
				"   m_byHeight : " + pPlayerInfo.m_byHeight + "\n" +
				"   m_byInitialGrade : " + pPlayerInfo.m_byInitialGrade + "\n" +
				"   m_byMatchSuspensionCount : " + pPlayerInfo.m_byMatchSuspensionCount + "\n" +
				"   m_byRedCardCount : " + pPlayerInfo.m_byRedCardCount + "\n" +
				"   m_byRetirementAge : " + pPlayerInfo.m_byRetirementAge + "\n" +
				"   m_byTeamWork : " + pPlayerInfo.m_byTeamWork + "\n" +
				"   m_byUniformNumber : " + pPlayerInfo.m_byUniformNumber + "\n" +
				"   m_byWeight : " + pPlayerInfo.m_byWeight + "\n" +
				"   m_byYellowCardCount : " + pPlayerInfo.m_byYellowCardCount + "\n" +
				"   m_eFoot : " + pPlayerInfo.m_eFoot + "\n" +
				"   m_ePlayerInformationNotify.Length : " + pPlayerInfo.m_ePlayerInformationNotify.Length() + "\n" +
				"   m_ePlayerKind : " + pPlayerInfo.m_ePlayerKind + "\n" +
				"   m_eStatusPlayer : " + pPlayerInfo.m_eStatusPlayer + "\n" +
				"   m_fRating : " + pPlayerInfo.m_fRating + "\n" +
				"   m_indexProtoInjury : " + pPlayerInfo.m_indexProtoInjury + "\n" +
				"   m_nAnnualSalary : " + pPlayerInfo.m_nAnnualSalary + "\n" +
				"   m_nContractEndSeason : " + pPlayerInfo.m_nContractEndSeason + "\n" +
				"   m_nContractStartSeason : " + pPlayerInfo.m_nContractStartSeason + "\n" +
				"   m_nExp : " + pPlayerInfo.m_nExp + "\n" +
				"   m_nFanCount : " + pPlayerInfo.m_nFanCount + "\n" +
				"   m_nMatchs : " + pPlayerInfo.m_nMatchs + "\n" +
				"   m_nPrice : " + pPlayerInfo.m_nPrice + "\n" +
				"   m_nProtoClub : " + pPlayerInfo.m_nProtoClub + "\n" +
				"   m_nProtoNation : " + pPlayerInfo.m_nProtoNation + "\n" +
				"   m_bySatisfaction : " + pPlayerInfo.m_bySatisfaction + "\n" +
				"   m_stAbility : " + pPlayerInfo.m_stAbility + "\n" +
				"   m_stCreateDate : " + pPlayerInfo.m_stCreateDate.AsString() + "\n" +
				"   m_stInjuryEndDate : " + pPlayerInfo.m_stInjuryEndDate.AsString() + "\n" +
				"   m_stPlayerInfoBasic : " + pPlayerInfo.m_stPlayerInfoBasic + "\n" +
				"   m_stPlayerTalent : " + pPlayerInfo.m_stPlayerTalent + "\n" +
				"   m_stPosition : " + pPlayerInfo.m_stPosition + "\n" +
				"   m_vecPlayerStateReson.Length : " + pPlayerInfo.m_vecPlayerStateReson.Length() + "   m_wYear : " + pPlayerInfo.m_wYear);

			// One log line per notify entry, so an empty array logs nothing here.
			for (int iLoop = 0; iLoop < pPlayerInfo.m_ePlayerInformationNotify.Length(); ++iLoop)
			{
				appLog.Log("-- m_ePlayerInformationNotify : " + pPlayerInfo.m_ePlayerInformationNotify[iLoop]);
			}

			for (int iLoop = 0; iLoop < pPlayerInfo.m_vecPlayerStateReson.Length(); ++iLoop)
			{
				// Each vector element is cast back to T_stPlayerStateReson so that its fields can
				// be read.
				contentsBase.T_stPlayerStateReson pStateReason = (contentsBase.T_stPlayerStateReson)pPlayerInfo.m_vecPlayerStateReson[iLoop];
				appLog.Log(
					"-- T_stPlayerStateReson :: m_dateCreateDate : " + pStateReason.m_dateCreateDate.AsString() + "\n" +
					"   m_ePlayerSwitchReason : " + pStateReason.m_ePlayerSwitchReason + "\n" +
					"   m_serialOwnerTeam : " + pStateReason.m_serialOwnerTeam + "\n" +
					"   m_serialPlayer : " + pStateReason.m_serialPlayer);
			}

			// The basic, ability, talent and position structs each get their own log call, because
			// the summary above only concatenated the struct objects.
			appLog.Log(
				"-- T_stPlayerInfoBasic :: m_strPlayerName : " + pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + "\n" +
				"   m_serialPlayer : " + pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + "\n" +
				"   m_serialTeam : " + pPlayerInfo.m_stPlayerInfoBasic.m_serialTeam + "\n" +
				"   m_indexLicensePlayer : " + pPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer + "\n" +
				"   m_indexImg : " + pPlayerInfo.m_stPlayerInfoBasic.m_indexImg + "\n" +
				"   m_eBestPosition : " + pPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition + "\n" +
				"   m_ePlayerType : " + pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType + "\n" +
				"   m_eLocationPlayer : " + pPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer + "\n" +
				"   m_fAvgAbility : " + pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility + "\n" +
				"   m_byStamina : " + pPlayerInfo.m_stPlayerInfoBasic.m_byStamina + "\n" +
				"   m_byAge : " + pPlayerInfo.m_stPlayerInfoBasic.m_byAge + "\n" +
				"   m_byDeclineAge : " + pPlayerInfo.m_stPlayerInfoBasic.m_byDeclineAge + "\n" +
				"   m_byDeclineRate : " + pPlayerInfo.m_stPlayerInfoBasic.m_byDeclineRate + "\n" +
				"   m_nSerialSeason : " + pPlayerInfo.m_stPlayerInfoBasic.m_nSerialSeason + "\n" +
				"   m_stStaminaLastUpdateTime : " + pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime.AsString());

			appLog.Log(
				"-- T_stPlayerAbility :: ab_att_Cross : " + pPlayerInfo.m_stAbility.ab_att_Cross + "\n" +
				"   ab_att_Dribble : " + pPlayerInfo.m_stAbility.ab_att_Dribble + "\n" +
				"   ab_att_OffTheBall : " + pPlayerInfo.m_stAbility.ab_att_OffTheBall + "\n" +
				"   ab_att_Pass : " + pPlayerInfo.m_stAbility.ab_att_Pass + "\n" +
				"   ab_att_Shoot : " + pPlayerInfo.m_stAbility.ab_att_Shoot + "\n" +
				"   ab_att_Touch : " + pPlayerInfo.m_stAbility.ab_att_Touch + "\n" +
				"   ab_def_Concentration : " + pPlayerInfo.m_stAbility.ab_def_Concentration + "\n" +
				"   ab_def_Intercept : " + pPlayerInfo.m_stAbility.ab_def_Intercept + "\n" +
				"   ab_def_Marking : " + pPlayerInfo.m_stAbility.ab_def_Marking + "\n" +
				"   ab_def_Positioning : " + pPlayerInfo.m_stAbility.ab_def_Positioning + "\n" +
				"   ab_def_Pressure : " + pPlayerInfo.m_stAbility.ab_def_Pressure + "\n" +
				"   ab_def_Tackle : " + pPlayerInfo.m_stAbility.ab_def_Tackle + "\n" +
				"   ab_gk_ArialAbility : " + pPlayerInfo.m_stAbility.ab_gk_ArialAbility + "\n" +
				"   ab_gk_Command : " + pPlayerInfo.m_stAbility.ab_gk_Command + "\n" +
				"   ab_gk_GoalKick : " + pPlayerInfo.m_stAbility.ab_gk_GoalKick + "\n" +
				"   ab_gk_Handling : " + pPlayerInfo.m_stAbility.ab_gk_Handling + "\n" +
				"   ab_gk_OneOnOne : " + pPlayerInfo.m_stAbility.ab_gk_OneOnOne + "\n" +
				"   ab_gk_Reflex : " + pPlayerInfo.m_stAbility.ab_gk_Reflex + "\n" +
				"   ab_men_Aggressive : " + pPlayerInfo.m_stAbility.ab_men_Aggressive + "\n" +
				"   ab_men_Creativity : " + pPlayerInfo.m_stAbility.ab_men_Creativity + "\n" +
				"   ab_men_Decision : " + pPlayerInfo.m_stAbility.ab_men_Decision + "\n" +
				"   ab_men_Determination : " + pPlayerInfo.m_stAbility.ab_men_Determination + "\n" +
				"   ab_men_Influence : " + pPlayerInfo.m_stAbility.ab_men_Influence + "\n" +
				"   ab_men_Vision : " + pPlayerInfo.m_stAbility.ab_men_Vision + "\n" +
				"   ab_phy_Accel : " + pPlayerInfo.m_stAbility.ab_phy_Accel + "\n" +
				"   ab_phy_Agility : " + pPlayerInfo.m_stAbility.ab_phy_Agility + "\n" +
				"   ab_phy_Balance : " + pPlayerInfo.m_stAbility.ab_phy_Balance + "\n" +
				"   ab_phy_Jump : " + pPlayerInfo.m_stAbility.ab_phy_Jump + "\n" +
				"   ab_phy_Speed : " + pPlayerInfo.m_stAbility.ab_phy_Speed + "\n" +
				"   ab_phy_Stamina : " + pPlayerInfo.m_stAbility.ab_phy_Stamina);

			appLog.Log(
				"-- T_stPlayerTalent :: ab_tal_Adaptable : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Adaptable + "\n" +
				"   ab_tal_Genius : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Genius + "\n" +
				"   ab_tal_Hardworking : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Hardworking + "\n" +
				"   ab_tal_InjuryFrequency : " + pPlayerInfo.m_stPlayerTalent.ab_tal_InjuryFrequency + "\n" +
				"   ab_tal_Mental : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Mental + "\n" +
				"   ab_tal_Physical : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Physical + "\n" +
				"   ab_tal_Technical : " + pPlayerInfo.m_stPlayerTalent.ab_tal_Technical);

			appLog.Log(
				"-- T_stPlayerPosition :: m_POS_AMC : " + pPlayerInfo.m_stPosition.m_POS_AMC + "\n" +
				"   m_POS_AML : " + pPlayerInfo.m_stPosition.m_POS_AML + "\n" +
				"   m_POS_AMR : " + pPlayerInfo.m_stPosition.m_POS_AMR + "\n" +
				"   m_POS_DC : " + pPlayerInfo.m_stPosition.m_POS_DC + "\n" +
				"   m_POS_DL : " + pPlayerInfo.m_stPosition.m_POS_DL + "\n" +
				"   m_POS_DMC : " + pPlayerInfo.m_stPosition.m_POS_DMC + "\n" +
				"   m_POS_DR : " + pPlayerInfo.m_stPosition.m_POS_DR + "\n" +
				"   m_POS_GK : " + pPlayerInfo.m_stPosition.m_POS_GK + "\n" +
				"   m_POS_MC : " + pPlayerInfo.m_stPosition.m_POS_MC + "\n" +
				"   m_POS_ML : " + pPlayerInfo.m_stPosition.m_POS_ML + "\n" +
				"   m_POS_MR : " + pPlayerInfo.m_stPosition.m_POS_MR + "\n" +
				"   m_POS_ST : " + pPlayerInfo.m_stPosition.m_POS_ST + "\n" +
				"   m_POS_WBL : " + pPlayerInfo.m_stPosition.m_POS_WBL + "\n" +
				"   m_POS_WBR : " + pPlayerInfo.m_stPosition.m_POS_WBR + "\n" +
				"   m_POS_WFL : " + pPlayerInfo.m_stPosition.m_POS_WFL + "\n" +
				"   m_POS_WFR : " + pPlayerInfo.m_stPosition.m_POS_WFR);
		}

		/// <summary>
		/// Compares two per-position tallies field by field in a fixed order. It stops at the first
		/// field that differs, logs that field's name with both values, and returns false; it
		/// returns true only when every field matches.
		/// </summary>
		private bool GetCheckPositionCount(contentsBase.hdCreatePlayerCount first, contentsBase.hdCreatePlayerCount second)
		{
			appLog.Log("check GetCheckPositionCount");

			// The checks run in the same order as the switch in SetPositionAdd, so a log names the
			// first differing field in that order, not every difference.
			if (first.m_nGKCount != second.m_nGKCount)
			{
				appLog.LogError("m_nGKCount" + first.m_nGKCount + " " + second.m_nGKCount);
				return false;
			}

			if (first.m_nDLCount != second.m_nDLCount)
			{
				appLog.LogError("m_nDLCount" + first.m_nDLCount + " " + second.m_nDLCount);
				return false;
			}

			if (first.m_nDCCount != second.m_nDCCount)
			{
				appLog.LogError("m_nDCCount" + first.m_nDCCount + " " + second.m_nDCCount);
				return false;
			}

			if (first.m_nDRCount != second.m_nDRCount)
			{
				appLog.LogError("m_nDRCount" + first.m_nDRCount + " " + second.m_nDRCount);
				return false;
			}

			if (first.m_nWBLCount != second.m_nWBLCount)
			{
				appLog.LogError("m_nWBLCount" + first.m_nWBLCount + " " + second.m_nWBLCount);
				return false;
			}

			if (first.m_nDMCount != second.m_nDMCount)
			{
				appLog.LogError("m_nDMCount" + first.m_nDMCount + " " + second.m_nDMCount);
				return false;
			}

			if (first.m_nWBRCount != second.m_nWBRCount)
			{
				appLog.LogError("m_nWBRCount" + first.m_nWBRCount + " " + second.m_nWBRCount);
				return false;
			}

			if (first.m_nMLCount != second.m_nMLCount)
			{
				appLog.LogError("m_nMLCount" + first.m_nMLCount + " " + second.m_nMLCount);
				return false;
			}

			if (first.m_nMCCount != second.m_nMCCount)
			{
				appLog.LogError("m_nMCCount" + first.m_nMCCount + " " + second.m_nMCCount);
				return false;
			}

			if (first.m_nMRCount != second.m_nMRCount)
			{
				appLog.LogError("m_nMRCount" + first.m_nMRCount + " " + second.m_nMRCount);
				return false;
			}

			if (first.m_nAMLCount != second.m_nAMLCount)
			{
				appLog.LogError("m_nAMLCount" + first.m_nAMLCount + " " + second.m_nAMLCount);
				return false;
			}

			if (first.m_nAMCCount != second.m_nAMCCount)
			{
				appLog.LogError("m_nAMCCount" + first.m_nAMCCount + " " + second.m_nAMCCount);
				return false;
			}
			
			if(first.m_nAMRCount != second.m_nAMRCount)
			{
				appLog.LogError("m_nAMRCount" + first.m_nAMRCount + " " + second.m_nAMRCount);
				return false;
			}
			
			if(first.m_nLWFCount != second.m_nLWFCount)
			{
				appLog.LogError("m_nLWFCount" + first.m_nLWFCount + " " + second.m_nLWFCount);
				return false;
			}

			if(first.m_nSTCount != second.m_nSTCount)
			{
				appLog.LogError("m_nSTCount" + first.m_nSTCount + " " + second.m_nSTCount);
				return false;
			}

			if(first.m_nRWFCount != second.m_nRWFCount)
			{
				appLog.LogError("m_nRWFCount" + first.m_nRWFCount + " " + second.m_nRWFCount);
				return false;
			}
			
			// Reached only when every compared count, goalkeeper through right wing forward, is
			// equal in both tallies.
			return true;
		}

		/// <summary>
		/// Adds one to the tally for each player's best position, as derived by
		/// UIDefineInfo.ConvertBestPosition from the player's position ratings. Nothing is reset
		/// first, so the result accumulates onto whatever counts the caller passes in. For example,
		/// a tally with GK 1 plus a list holding two goalkeepers ends with GK 3.
		/// </summary>
		private void GetPositionCount(List<contentsBase.T_stPlayerInfo> listPlayerInfo, ref contentsBase.hdCreatePlayerCount createPlayerCount)
		{
			foreach(contentsBase.T_stPlayerInfo m_Player in listPlayerInfo)
			{
				// The struct travels by ref, so each increment lands in the caller's variable and
				// not in a copy.
				SetPositionAdd(ref createPlayerCount, UIDefineInfo.ConvertBestPosition(m_Player.m_stPosition));
			}

		}

		/// <summary>
		/// Maps one position type to its counter in the tally and increments it by one.
		/// </summary>
		private void SetPositionAdd(ref contentsBase.hdCreatePlayerCount createPlayerCount, UIDefineInfo.PositionType ePosType)
		{
			switch(ePosType)
			{
			case UIDefineInfo.PositionType.GK :
				createPlayerCount.m_nGKCount++;
				break;
			case UIDefineInfo.PositionType.DL :
				createPlayerCount.m_nDLCount++;
				break;
			case UIDefineInfo.PositionType.DC :
				createPlayerCount.m_nDCCount++;
				break;
			case UIDefineInfo.PositionType.DR :
				createPlayerCount.m_nDRCount++;
				break;
			case UIDefineInfo.PositionType.WBL :
				createPlayerCount.m_nWBLCount++;
				break;
			case UIDefineInfo.PositionType.DM :
				createPlayerCount.m_nDMCount++;
				break;
			case UIDefineInfo.PositionType.WBR :
				createPlayerCount.m_nWBRCount++;
				break;
			case UIDefineInfo.PositionType.ML :
				createPlayerCount.m_nMLCount++;
				break;
			case UIDefineInfo.PositionType.MC :
				createPlayerCount.m_nMCCount++;
				break;
			case UIDefineInfo.PositionType.MR :
				createPlayerCount.m_nMRCount++;
				break;
			case UIDefineInfo.PositionType.AML :
				createPlayerCount.m_nAMLCount++;
				break;
			case UIDefineInfo.PositionType.AMC :
				createPlayerCount.m_nAMCCount++;
				break;
			case UIDefineInfo.PositionType.AMR :
				createPlayerCount.m_nAMRCount++;
				break;
			case UIDefineInfo.PositionType.LWF :
				createPlayerCount.m_nLWFCount++;
				break;
			case UIDefineInfo.PositionType.RWF :
				createPlayerCount.m_nRWFCount++;
				break;
			case UIDefineInfo.PositionType.ST :
				createPlayerCount.m_nSTCount++;
				break;
			// Any position type without a counter logs an error and leaves every count unchanged.
			default :
				appLog.LogError("포지션이 아니바다");
				break;
			}
		}

		/// <summary>
		/// Builds a CPT_TEAM_UB_RQ_TACTICS_UPDATE request from a player list and a formation key,
		/// then sends it to the lobby server. Players are removed from listPlayers as they are
		/// placed, so the caller's list shrinks.
		/// </summary>
		private void SendFormationPacket(List<contentsBase.T_stPlayerInfo> listPlayers, string strFormation)
		{
			// The request needs the login record's user serial for routing. If either the login
			// entry or the player table entry is missing, the method returns without sending.
			appDataLogin pLogin = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			if(pLogin == null)
				return;

			appDataPlayer pData = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
			if(pData == null)
				return;

			//prepare
			CreatePosition position = UIDefineInfo.m_DicPosition[strFormation];
			// The formation key must exist in UIDefineInfo.m_DicPosition, or the dictionary lookup
			// throws before anything is sent.
			int[] arrFormation = new int[appMatch.MatchDefine.con_iStarterPlayers];
			// Fills one packet location value per starter slot. Index n of arrFormation is the
			// location given to the n-th placed player.
			UIDefineInfo.ConvertPacketPostion(position, ref arrFormation);
			long lTeamID = 0;

			// While the World Nations Cup flag is set, the lineup goes to the tournament team
			// serial; otherwise it goes to the logged-in user's team.
			if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup == true)
			{
				lTeamID = utilCommon.utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
			}
			else
			{
				lTeamID = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;
			}

			contentsBase.CPT_TEAM_UB_RQ_TACTICS_UPDATE sendPacket = new contentsBase.CPT_TEAM_UB_RQ_TACTICS_UPDATE();
			//route
			sendPacket.m_keyRoute = pLogin.m_serialUser;
			// The tactics slot is fixed at index 1 for this request.
			sendPacket.m_nTacticsIdx = 1;
			sendPacket.m_serialTeam = lTeamID;

			//tactics
			sendPacket.m_stTacticsTeam = new contentsBase.T_stTacticsTeam();

			// Players whose grade reaches this configured value are left out of the lineup. The
			// count value is read only for the log line.
			int nStarterGrade = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerGrade");
			int nStarterCount = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerCount");
			appLog.Log(string.Format("startpack grade : {0} startpack cout : {1}", nStarterGrade, nStarterCount));

			appLog.LogWarning(listPlayers.Count);

			//Player
			int count = 0;

			// Each outer pass places at most one player: the first one in list order that passes
			// the grade filter. The loop ends once three or fewer players remain.
			while (listPlayers.Count > 3)
			{
				for (int iLoop = 0; iLoop < listPlayers.Count; iLoop++)
				{
					contentsBase.T_stTacticsPlayer player = new contentsBase.T_stTacticsPlayer();
					contentsBase.T_stTacticsPlayerDetail detailInfo = new contentsBase.T_stTacticsPlayerDetail();

					appLog.LogWarning(listPlayers[iLoop].m_stPlayerInfoBasic.m_ePlayerType);

					// A skipped player stays in the list, so later passes see it again.
					if(contentsBase.PlayerFunction.GetPlayerGrade(listPlayers[iLoop].m_stPlayerInfoBasic.m_fAvgAbility) >= nStarterGrade)
					{
						continue;
					}

					player.m_serialPlayer = listPlayers[iLoop].m_stPlayerInfoBasic.m_serialPlayer;

					// The pass counter picks the location. Counts below con_iStarterPlayers take
					// arrFormation[count], and counts below con_iMatchPlayers take successive
					// substitute slots. Beyond that, the location keeps its default value.
					if(count < appMatch.MatchDefine.con_iStarterPlayers)
					{
						player.m_eLocation = (contentsBase.eLocationPlayer)arrFormation[count];
					}
					else if(count < appMatch.MatchDefine.con_iMatchPlayers)
					{
						// Worked example: when count equals con_iStarterPlayers + 2, the player
						// gets SUB_1 + 2, the third substitute slot.
						player.m_eLocation = contentsBase.eLocationPlayer.SUB_1 + (count - appMatch.MatchDefine.con_iStarterPlayers);
					}

					player.m_stPlayerTacticsDetail = detailInfo;

					appLog.Log(string.Format("넘버 : {0} : Loc : {1}",player.m_serialPlayer, player.m_eLocation));

					sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Add(player);
					// The player is removed from the list, and the break ends the pass at once, so
					// the for loop never goes on with shifted indices.
					listPlayers.Remove(listPlayers[iLoop]);
					break;
				}
				// The counter advances on every pass, even when no player passed the filter. A
				// pass that places nobody still uses up a location index.
				count++;
				// This cap ends the loop after 101 passes. It matters when more than three players
				// remain and the grade filter skips all of them.
				if (count > 100)
					break;
			}

			appLog.Log("sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.count : " + sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Length());

			// The team-level detail is sent as a newly constructed T_stTacticsTeamDetail.
			contentsBase.T_stTacticsTeamDetail teamInfo = new contentsBase.T_stTacticsTeamDetail();

			sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail = teamInfo;

			// Any loading overlay already showing is hidden first, then a fresh one is shown while
			// the request is in flight.
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true , false, 5.0f, null, string.Empty);

			appLog.LogWarning("##### 창단신청 시작 #####");
			appLog.LogWarning("CPT_TEAM_UB_RQ_TACTICS_UPDATE 보냄 : m_vecTacticsPlayer.Length() : " + sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Length() + 
				" m_vecTacticsPlayerRoll.Length() : " + sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll.Length() + "m_keyRoute : " + sendPacket.m_keyRoute 
				+ "m_nTacticsIdx : " + sendPacket.m_nTacticsIdx + "m_serialTeam : " + sendPacket.m_serialTeam + "m_stTacticsTeam : " + sendPacket.m_stTacticsTeam);

			// The request goes to the lobby server; the reply arrives through the dispatcher's
			// handlers.
			utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		}

		/// <summary>
		/// Reorders a player list to match a formation and stores the result in the player table's
		/// dictionary, keyed by player serial. The config tables read here are only logged.
		/// </summary>
		public void SetListSort(List<contentsBase.T_stPlayerInfo> list, string strFormation)
		{
			appLog.LogError("SetListSort listCount : " + list.Count);

			// Uses ConvertPostion, not the packet variant, so arrFormation holds position type
			// values. That lets the slots be compared directly with each player's m_eBestPosition.
			CreatePosition position = UIDefineInfo.m_DicPosition[strFormation];
			int[] arrFormation = new int[appMatch.MatchDefine.con_iStarterPlayers];
			UIDefineInfo.ConvertPostion(position, ref arrFormation);

			appLog.Log(arrFormation.Length);
			foreach(int nPos in arrFormation)
			{
				appLog.Log((UIDefineInfo.PositionType)nPos);
			}

			// sortedPlayerList collects the new order. remainingPlayerList is reassigned on the
			// next step.
			List<contentsBase.T_stPlayerInfo> remainingPlayerList = new List<contentsBase.T_stPlayerInfo>();
			List<contentsBase.T_stPlayerInfo> sortedPlayerList = new List<contentsBase.T_stPlayerInfo>();

			dataCommon.dataLinkBase linkBase = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Config_CreatePlayer);

			foreach (contentsBase.hdConfig_CreatePlayer m in linkBase.GetLinked())
			{
				appLog.Log(m.m_nMinPlayerGrade);
				appLog.Log(m.m_nMaxPlayerGrade);
			}

			int nStarterGrade = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerGrade");
			int nStarterCount = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerCount");
			appLog.Log(string.Format("startpack grade : {0} startpack cout : {1}", nStarterGrade, nStarterCount));

			//포메이션 11명을 먼저 만들어 세팅
			remainingPlayerList = list;
			// remainingPlayerList now refers to the same list object as the argument, so every
			// Remove below also removes that player from the caller's list. Each formation slot
			// takes the first eligible player whose best position equals that slot. A slot with no
			// match is skipped, so fewer starters than slots can be collected.
			for(int j = 0 ; (j < appMatch.MatchDefine.con_iStarterPlayers) ; j++)
			{
				foreach(contentsBase.T_stPlayerInfo stPlayer in remainingPlayerList)
				{
					// Players whose grade is at or above the configured starter-pack grade can
					// never be picked as starters or substitutes. They fall through to the
					// trailing block.
					if (nStarterGrade <= contentsBase.PlayerFunction.GetPlayerGrade(stPlayer.m_stPlayerInfoBasic.m_fAvgAbility))
					{
						continue;
					}

					// Matching is exact, so a player whose best position is not in the formation
					// cannot fill any starter slot.
					if (arrFormation[j] == (int)stPlayer.m_stPlayerInfoBasic.m_eBestPosition)
					{
						appLog.Log("SetListSort 11 : " + (UIDefineInfo.PositionType)stPlayer.m_stPlayerInfoBasic.m_eBestPosition+ " "+ stPlayer.m_stPlayerInfoBasic.m_strPlayerName);
						sortedPlayerList.Add(stPlayer);
						// Breaking immediately after Remove ends the foreach before it steps on.
						// Without the break, the modified list would throw on the next enumeration
						// step.
						remainingPlayerList.Remove(stPlayer);
						break;
					}
				}
			}
			appLog.LogError("SetListSort tempList2.Count a: " + sortedPlayerList.Count);

			//7명은 아무나 추가한다.
			for(int j = 0 ; j < appMatch.MatchDefine.con_iSubstitutePlayers ; j++)
			{
				// For each substitute slot, the first eligible remaining player is taken, whatever
				// their position. If no eligible players are left, the slot is simply skipped.
				foreach(contentsBase.T_stPlayerInfo stPlayer in remainingPlayerList)
				{
					if (nStarterGrade <= contentsBase.PlayerFunction.GetPlayerGrade(stPlayer.m_stPlayerInfoBasic.m_fAvgAbility))
					{
						continue;
					}

					sortedPlayerList.Add(stPlayer);
					appLog.Log("SetListSort 7 : " + (UIDefineInfo.PositionType)stPlayer.m_stPlayerInfoBasic.m_eBestPosition + " " + stPlayer.m_stPlayerInfoBasic.m_strPlayerName);
					remainingPlayerList.Remove(stPlayer);
					break;
				}
			}
			appLog.LogError("SetListSort tempList2.Count b: " + sortedPlayerList.Count);

			// Whoever is still left, including every player the grade filter skipped, is appended
			// in their existing order.
			foreach(contentsBase.T_stPlayerInfo stPlayer in remainingPlayerList)
			{
				sortedPlayerList.Add(stPlayer);
				appLog.Log("SetListSort over : " + (UIDefineInfo.PositionType)stPlayer.m_stPlayerInfoBasic.m_eBestPosition+ " "+ stPlayer.m_stPlayerInfoBasic.m_strPlayerName);
			}
			appLog.LogError("SetListSort tempList2.Count c: " + sortedPlayerList.Count);

			if(list.Count == sortedPlayerList.Count)
				list = sortedPlayerList;

			list.Clear();
		
			// The dictionary is cleared and refilled from sortedPlayerList, so its insertion order
			// follows the sorted sequence. If the table entry is missing, this step is skipped.
			appDataPlayer pData = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
			if(pData != null)
				pData.DicPlayerInfo.Clear();

			foreach(contentsBase.T_stPlayerInfo stPlayer in sortedPlayerList)
			{
				appLog.Log((UIDefineInfo.PositionType)stPlayer.m_stPlayerInfoBasic.m_eBestPosition);
				if(pData != null)
					pData.DicPlayerInfo.Add(stPlayer.m_stPlayerInfoBasic.m_serialPlayer, stPlayer);
			}

			foreach(contentsBase.T_stPlayerInfo stPlayer in list)
			{
				appLog.Log((UIDefineInfo.PositionType)stPlayer.m_stPlayerInfoBasic.m_eBestPosition + " " + stPlayer.m_stPlayerInfoBasic.m_strPlayerName);
			}
		}

		/// <summary>
		/// Handles the server's reply to a player-removal request. It clears the loading page, then
		/// either shows an error popup or tells an open lineup screen to drop the player.
		/// </summary>
		public override void ON_PT_PLAYER_UB_RS_REMOVE(netCommon.socketBase client, netCommon.netPacketBase packet)
		{				
			appLog.Log("CPT_PLAYER_UB_RS_REMOVE 받음");

			contentsBase.CPT_PLAYER_UB_RS_REMOVE pPacket = (contentsBase.CPT_PLAYER_UB_RS_REMOVE)packet;

			// The loading page is removed before the result is checked, so it closes on both
			// success and failure.
			UIDefineInfo.RemoveLoadingPage();

			if(pPacket.m_eErrorCode != contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				// 에러 발생
				
				string strErrorText = string.Empty;
				
				// Only the removal-failed code maps to a localized message key. Every other code
				// is shown as "Fail : " followed by the code's name.
				switch(pPacket.m_eErrorCode)
				{
				case contentsBase.ERRORCODE_PACKET.ERRORCODE_PLAYER_REMOVE_FAILED:
					{
						strErrorText = "$KeyString:UI_TRANSFER_pop_4";
						break;
					}
				default:
					{
						strErrorText = string.Format("Fail : {0}", pPacket.m_eErrorCode.ToString());
						break;
					}
				}
				
				appLog.LogError("에러코드 : " + pPacket.m_eErrorCode);
				
				// The popup uses a localized title key, the chosen text, and the alert sound.
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null,"$KeyString:UI_Pop_title_2", strErrorText, null,string.Empty, null,string.Empty,appMgr.E_EffectSoundType.AlertAlarm,string.Empty);
			}
			else
			{
				appLog.Log("전력정보 :: m_serialPlayer : " + pPacket.m_serialPlayer);

				appLog.Log("선수 방출 완료 serialPlayer : " + pPacket.m_serialPlayer.ToString());
				// The lineup screen is updated only if it is currently open. The serial is
				// converted to a long for SquadUI.RemovePlayer.
				if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp))
				{
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().RemovePlayer(Convert.ToInt64(pPacket.m_serialPlayer));
				}
			}
		}
	}

}
