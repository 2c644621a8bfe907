/*
 * Handles the match-related server responses for the packet manager. A static helper pairs the
 * leg-1 and leg-2 schedules, results and teams of a two-leg tournament into one record per tie.
 * The handlers cast the packet to its concrete type and read or write shared tables taken from
 * DataHouse at index 0: the schedule table for the schedule packet and the match-result table for
 * the reward packet. They also set flags on MatchDataMgr and open or refresh screens through
 * appUIMgr. On a failed error code or a missing table, a handler logs and returns before any data
 * is changed.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;
using netCommon;
using appMatch;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace appCommon
{
	public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Builds one LeagueTournamentData for each leg-1 schedule. It indexes the schedules and
        /// results into dictionaries, then joins them in memory, so the inputs are only read. It
        /// throws if two schedules of the same leg share a serial and home seed, or if two kept
        /// results share a key, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        static private List<LeagueTournamentData> SetTournamentData(List<T_stMatchInfoRank_Team> tlChampRankTeam,
            List<T_stMatchInfoRank_TornStyleSchedule> tlChampRankSchedule, List<T_stMatchInfoRank_TornStyleResult> tlChampRankResult)
        {
            List<LeagueTournamentData> tlTournamentData = new List<LeagueTournamentData>();

            Dictionary<string, T_stMatchInfoRank_TornStyleSchedule> Matches1dic = new Dictionary<string, T_stMatchInfoRank_TornStyleSchedule>();
            Dictionary<string, T_stMatchInfoRank_TornStyleSchedule> Matches2dic = new Dictionary<string, T_stMatchInfoRank_TornStyleSchedule>();

            Dictionary<string, T_stMatchInfoRank_TornStyleResult> Matches1FinalResultdic = new Dictionary<string, T_stMatchInfoRank_TornStyleResult>();
            Dictionary<string, T_stMatchInfoRank_TornStyleResult> Matches2FinalResultdic = new Dictionary<string, T_stMatchInfoRank_TornStyleResult>();

            appLog.Log("//////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////");

            // Schedules are split by m_usSeqHomeAway into leg 1 and leg 2, each keyed as
            // "serial|homeSeed", for example "12|3". Any other leg value is dropped.
            for (int count = 0; count < tlChampRankSchedule.Count; count++)
            {
                if (tlChampRankSchedule[count].m_usSeqHomeAway == 1)
                {
                    string TotalKeySchedule1 = tlChampRankSchedule[count].m_serialMatch + "|" + tlChampRankSchedule[count].m_usHomeSeed;
                    Matches1dic.Add(TotalKeySchedule1, tlChampRankSchedule[count]);

                    appLog.Log("1경기 스케줄 Dictonary : " + tlChampRankSchedule[count].m_serialMatch +" " +  tlChampRankSchedule[count].m_usHomeSeed +" " + tlChampRankSchedule[count].m_usAwaySeed +" " +  TotalKeySchedule1);
                }
                else if(tlChampRankSchedule[count].m_usSeqHomeAway == 2)
                {
                    string TotalKeySchedule2 = tlChampRankSchedule[count].m_serialMatch.ToString() + "|" + tlChampRankSchedule[count].m_usHomeSeed;
                    Matches2dic.Add(TotalKeySchedule2, tlChampRankSchedule[count]);

                    appLog.Log("2경기 스케줄 Dictonary : " + tlChampRankSchedule[count].m_serialMatch + " " + tlChampRankSchedule[count].m_usHomeSeed + " " + tlChampRankSchedule[count].m_usAwaySeed + " " + TotalKeySchedule2);
                }
            }

            // A result is kept only when its "serial|teamSeed" key matches a schedule key. That
            // means the team seed must be the home seed of that match's schedule. Leg 1 is checked
            // before leg 2.
            for (int count = 0; count < tlChampRankResult.Count; count++)
            {
                string TotalKeyResult = tlChampRankResult[count].m_serialMatch + "|" + tlChampRankResult[count].m_usTeamSeed;

                appLog.Log("    스케줄 키값 : " + TotalKeyResult);

                if (Matches1dic.ContainsKey(TotalKeyResult) == true)
                {
                    // The stored key has no separator: serial 12 with seed 3 gives "123". The
                    // lookups further down rebuild keys the same way.
                    string TotalKeyResult1 = tlChampRankResult[count].m_serialMatch.ToString() + tlChampRankResult[count].m_usTeamSeed.ToString();

                    Matches1FinalResultdic.Add(TotalKeyResult1, tlChampRankResult[count]);

                    appLog.Log("1경기 경기결과 Dictonary : " + tlChampRankResult[count].m_serialMatch + " " + tlChampRankResult[count].m_usTeamSeed + " " + TotalKeyResult1);
                }
                else if(Matches2dic.ContainsKey(TotalKeyResult) == true)
                {
                    string TotalKeyResult2 = tlChampRankResult[count].m_serialMatch.ToString() + tlChampRankResult[count].m_usTeamSeed.ToString();

                    Matches2FinalResultdic.Add(TotalKeyResult2, tlChampRankResult[count]);

                    appLog.Log("2경기 경기결과 Dictonary : " + tlChampRankResult[count].m_serialMatch + " " + tlChampRankResult[count].m_usTeamSeed + " " + TotalKeyResult2);
                }
            }

            // The output has one entry per leg-1 schedule. A leg-2 schedule or a result that never
            // pairs with one of them does not appear.
            foreach (var item in Matches1dic)
            {
                // Every slot starts as an empty object, so a leg, result or team that is not found
                // stays non-null rather than null.
                LeagueTournamentData leagueTournamentData = new LeagueTournamentData();
                leagueTournamentData.m_tSchedule1 = new T_stMatchInfoRank_TornStyleSchedule();
                leagueTournamentData.m_tFResult1 = new T_stMatchInfoRank_TornStyleResult();
                leagueTournamentData.m_tTeam1 = new T_stMatchInfoRank_Team();
                leagueTournamentData.m_tSchedule2 = new T_stMatchInfoRank_TornStyleSchedule();
                leagueTournamentData.m_tFResult2 = new T_stMatchInfoRank_TornStyleResult();
                leagueTournamentData.m_tTeam2 = new T_stMatchInfoRank_Team();

                leagueTournamentData.m_tSchedule1 = item.Value;

                // The dictionary key is split back into its serial and home seed. For "12|3" this
                // gives serialMatch1 = 12 and usHomeSeed = 3, which then form ResultKey "123".
                string [] SplitKey = item.Key.Split('|');

                ulong serialMatch1 = ulong.Parse(SplitKey[0]);
                ushort usHomeSeed = ushort.Parse(SplitKey[1]);

                appLog.Log("1경기 스케줄 serialMatch 값 : " + serialMatch1 +" " + usHomeSeed);

                string ResultKey = serialMatch1.ToString() + usHomeSeed.ToString();

                appLog.Log("1경기 경기 결과 값 : " + ResultKey);

                if (Matches1FinalResultdic.ContainsKey(ResultKey) == true)
                {
                    leagueTournamentData.m_tFResult1 = Matches1FinalResultdic[ResultKey];
                }

                // The return leg is the leg-2 schedule whose away seed equals the leg-1 home seed,
                // so the sides are swapped. If several leg-2 schedules qualify, each overwrites
                // the previous one and the last one enumerated is kept.
                foreach (var items in Matches2dic)
                {
                    if(usHomeSeed == items.Value.m_usAwaySeed)
                    {
                        leagueTournamentData.m_tSchedule2 = items.Value;

                        SplitKey = items.Key.Split('|');

                        ulong serialMatch2 = ulong.Parse(SplitKey[0]);

                        // The leg-2 result is looked up by that leg's own home seed, not by
                        // usHomeSeed.
                        string ResultKey2 = serialMatch2.ToString() + items.Value.m_usHomeSeed.ToString();

                        appLog.Log("2경기 경기 결과 값 : " + ResultKey2);

                        if (Matches2FinalResultdic.ContainsKey(ResultKey2) == true)
                        {
                            leagueTournamentData.m_tFResult2 = Matches2FinalResultdic[ResultKey2];
                        }
                    }
                }

                // Team 1 is the team whose seed is the leg-1 home seed, and team 2 is the one
                // whose seed is the leg-1 away seed. With seeds 3 and 6, the team with seed 3 goes
                // to m_tTeam1.
                foreach (var items in tlChampRankTeam)
                {
                    if (leagueTournamentData.m_tSchedule1.m_usHomeSeed == items.m_usTeamSeed)
                    {
                        leagueTournamentData.m_tTeam1 = items;
                    }
                    else if(leagueTournamentData.m_tSchedule1.m_usAwaySeed == items.m_usTeamSeed)
                    {
                        leagueTournamentData.m_tTeam2 = items;
                    }
                }

                tlTournamentData.Add(leagueTournamentData);
            }

            return tlTournamentData;
        }

        // update to week league schedule matches
        public override void ON_PT_MATCH_UB_RS_SCHEDULE(socketBase client, netPacketBase packet)
        {
            appLog.Log(string.Format("[CPT_MATCH_UB_RS_SCHEDULE] 도착\n"));

            // Loads the league schedule sent by the server into the match table in start-time
            // order. It then either creates the schedule screen or refreshes the one that is
            // already open.
            CPT_MATCH_UB_RS_SCHEDULE CPacketPointer = (CPT_MATCH_UB_RS_SCHEDULE)packet;

            appDataMatch matchData = (appDataMatch)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);

            // The schedule screen is looked up before the null check, so that a missing table can
            // still be reported on the screen when it is open.
            GameObject uiLeagueSchedule = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueSchedule);

            if (matchData == null)		// 서버에서 안씀 그렇기 때문에 null로 체크
            {
                if (null != uiLeagueSchedule)
                {
                    RenewalLeagueScheduleAll scheduleAll = uiLeagueSchedule.GetComponent<RenewalLeagueScheduleAll>();
                    // Shows the "no match" label on the open screen. Nothing else on that screen
                    // is changed.
                    scheduleAll.lbl_NoMatch.gameObject.SetActive(true);
                }
				appLog.LogError("appDataMatch를 찾을 수 없습니다.");
				return;
			}

			matchData.ClearSchedule();										// 기존 데이터 클리어

			// Each packet entry is cast to T_stMatchInfoSchedule and appended to
			// m_listLeagueSchedule, in the order the packet gives them.
			for (int i = 0; i < CPacketPointer.m_vecMatchSchedule.Length(); i++)
			{
				T_stMatchInfoSchedule info = (T_stMatchInfoSchedule)CPacketPointer.m_vecMatchSchedule[i];
				matchData.m_listLeagueSchedule.Add(info);
			}

			// The list is sorted ascending by m_timeMatchStart. List.Sort is not stable, so
			// entries with the same start time may end up in any order relative to each other.
			matchData.m_listLeagueSchedule.Sort((T_stMatchInfoSchedule obj_a, T_stMatchInfoSchedule obj_b) => 
			{
				if (obj_a.m_timeMatchStart > obj_b.m_timeMatchStart)
					return 1;
				else if (obj_a.m_timeMatchStart < obj_b.m_timeMatchStart)
					return -1;
				else
					return 0;
			});


            // When the screen is not open, the schedule prefab is attached. When it is open, its
            // RenewaLeagueSchedule component rebuilds the list items instead.
            GameObject UI = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueSchedule);
            if (null == UI)
            {
                utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/21_LeagueSchedule/pfb_LeagueSchedule");
            }
            else if (UI)
            {
                RenewaLeagueSchedule schedule = UI.GetComponent<RenewaLeagueSchedule>();
                schedule.SetScheduleListItems();
            }
        }


        // 경기 결과 리워드
        public override void ON_PT_MATCH_UB_RS_MATCH_RESULT_REWARD(socketBase client, netPacketBase packet)
        {
            // Parses the reward XML of a finished match into matchResult.m_Reward. It also sets
            // the forfeit, download and missing-XML flags on MatchDataMgr.
            CPT_MATCH_UB_RS_MATCH_RESULT_REWARD CPacketPointer = (CPT_MATCH_UB_RS_MATCH_RESULT_REWARD)packet;
                        
            appLog.Log(string.Format("[CPT_MATCH_UB_RS_MATCH_RESULT_REWARD] 도착"));

            // On failure the loading page is removed and a popup shows "Fail : " followed by the
            // error code name. The switch has only a default case, so every error code gets the
            // same message.
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != CPacketPointer.m_eErrorCode)
            {
                // 로딩중 띄운거 제거
                UIDefineInfo.RemoveLoadingPage();

                string _strMsg = string.Empty;
                switch (CPacketPointer.m_eErrorCode)
                {
                    default:
                        _strMsg = string.Format("Fail : {0}", CPacketPointer.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + CPacketPointer.m_eErrorCode);

                // 메세지 박스 띄움
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", _strMsg);
                return;
            }

            appLog.LogWarning(
                    "매치 선수 정보 :: m_byIsEnableReplay : " + CPacketPointer.m_stMatchReward.m_byIsEnableReplay
                    + "   m_byIsReward : " + CPacketPointer.m_stMatchReward.m_byIsReward + "   m_rewardXml : "
                    + CPacketPointer.m_stMatchReward.m_rewardXml + "   m_serialGame : " + CPacketPointer.m_stMatchReward.m_serialGame
                    + "   m_serialMatch : " + CPacketPointer.m_stMatchReward.m_serialMatch + "   m_serialTeam : " + CPacketPointer.m_stMatchReward.m_serialTeam);

            // 경기정보가 몰수인지 판단하는 분기점
            if (0 == CPacketPointer.m_stMatchReward.m_byIsEnableReplay)     // 경기정보가 (지난경기) 몰수인지
            {
                // This flag is only ever set to true here, never cleared. It is also set before
                // the result table is checked, so it stays set even if the handler returns early.
                utilSingleTon<MatchDataMgr>.Instance.MatchResult_Forfeiture = true;        // 몰수상태로 확인
            }

            T_stMatchReward matchReward = CPacketPointer.m_stMatchReward;
            appDataMatchResult matchResult = (appDataMatchResult)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);

            if (matchResult == null)
            {
                appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
                return;
            }

            matchResult.m_Reward.m_byIsEnableReplay = matchReward.m_byIsEnableReplay;
            // A non-zero replay flag clears EndDownloadDay. A zero value leaves that flag as it
            // was.
            if (matchReward.m_byIsEnableReplay != 0)
            {
                utilSingleTon<MatchDataMgr>.Instance.EndDownloadDay = false;
            }

            matchResult.m_Reward.m_byIsReward = matchReward.m_byIsReward;

            // With no reward XML, the replay and reward flags are already stored. The handler then
            // marks NonExistentXml, hides the network loading indicator and stops before any
            // amounts are parsed.
            if(string.Empty == matchReward.m_rewardXml)
            {
                appLog.LogError("xml 데이터가 없습니다. 아마 압축경기?");                
                utilSingleTon<MatchDataMgr>.Instance.NonExistentXml = true;
                utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
                
                return;
            }

            XmlDocument xdoc = new XmlDocument();
            if (null == xdoc)
                return;

            // The reader reads straight from the string. Its XmlResolver is null, so references to
            // external entities or DTDs in the XML are not resolved.
            XmlTextReader xtreader = new XmlTextReader(
                new StringReader(matchReward.m_rewardXml));
            xtreader.XmlResolver = null;
            xdoc.Load(xtreader);

            XmlElement xelRoot = xdoc.DocumentElement;                      // xml root 참조

            XmlNodeList xnlPlayerReward = null;


            /// money
            xnlPlayerReward = xelRoot.GetElementsByTagName(eRewardType.eRewardType_Money.ToString());    // 돈 데이터 획득
            // GetElementsByTagName matches elements at any depth. Every match writes the same
            // three fields, so when there are several Money elements the last one wins. A missing
            // attribute or a non-numeric value throws. When that happens, the fields written
            // earlier keep their new values.
            foreach (XmlNode attrProperty in xnlPlayerReward)
            {
                string strSerialTeam = attrProperty.Attributes["serialTeam"].Value;
                string strTotalFund = attrProperty.Attributes["fund"].Value;
                string strIndex = attrProperty.Attributes["indexRewardGroup"].Value;

                matchResult.m_Reward.m_RewardMoney.m_serialTeam =
                    Convert.ToInt64(strSerialTeam);
                matchResult.m_Reward.m_RewardMoney.m_totalFund =
                    Convert.ToInt64(strTotalFund);
                matchResult.m_Reward.m_RewardMoney.m_rewardGroupIndex =
                    Convert.ToInt64(strIndex);
                appLog.Log(string.Format("strSerialTeam :{0}", strSerialTeam));
                appLog.Log(string.Format("TOTAL FUND:{0}", strTotalFund));
                appLog.Log(string.Format("indexRewardGroup:{0}", strIndex));
            }


            /// fame
            xnlPlayerReward = xelRoot.GetElementsByTagName(eRewardType.eRewardType_TeamFame.ToString());    // 인기도 데이터 획득
            foreach (XmlNode attrProperty in xnlPlayerReward)
            {
                string strSerialTeam = attrProperty.Attributes["serialTeam"].Value;
                string strDeltaFame = attrProperty.Attributes["deltaFame"].Value;

                matchResult.m_Reward.m_RewardTeamFame.m_serialTeam =
                    Convert.ToInt64(strSerialTeam);
                // The "0" shortcut gives the same value that Convert.ToInt64 would give. Any other
                // text must be a valid long, for example "-15" becomes -15.
                matchResult.m_Reward.m_RewardTeamFame.m_deltaTeamFame =
                    (strDeltaFame == "0") ? (0) : (Convert.ToInt64(strDeltaFame));
                appLog.Log(string.Format("strSerialTeam :{0}", strSerialTeam));
                appLog.Log(string.Format("m_deltaTeamFame :{0}", strDeltaFame));
            }


            /// exp
            xnlPlayerReward = xelRoot.GetElementsByTagName(eRewardType.eRewardType_TeamExp.ToString());    // 팀 경험치 데이터 획득
            foreach (XmlNode attrProperty in xnlPlayerReward)
            {
                string strSerialTeam = attrProperty.Attributes["serialTeam"].Value;
                string strTeamExp = attrProperty.Attributes["deltaTeamExp"].Value;
                // As with money and fame, only the last TeamExp element's serial team and delta
                // are kept.
                matchResult.m_Reward.m_RewardTeamExp.m_serialTeam =
                    Convert.ToInt64(strSerialTeam);
                matchResult.m_Reward.m_RewardTeamExp.m_deltaTeamExp =
                    (strTeamExp == "0") ? (0) : (Convert.ToInt64(strTeamExp));
                appLog.Log(string.Format("strSerialTeam :{0}", strSerialTeam));
                appLog.Log(string.Format("m_deltaTeamExp :{0}", strTeamExp));
            }


            // 상세 내역
            appLog.Log(string.Format("보상 상세 내역"));
            // Unlike the totals above, these paths start at the document root. They find REASON
            // children only when the root element is named REWARD and the reward element sits
            // directly under it.
            var selectedNodes = xdoc.SelectNodes("REWARD/" +
               eRewardType.eRewardType_Money.ToString() + "/REASON");          // 돈
            foreach (XmlNode node in selectedNodes)
            {
                // The index is read from the attribute named idexReward, while the amount
                // attribute differs by type: fund, fame or teamExp. Each REASON element appends
                // one entry.
                var indexReward = node.Attributes["idexReward"].Value;
                var fundReward = node.Attributes["fund"].Value;
                CRewardMoney.S_Fund stFund = new CRewardMoney.S_Fund();
                stFund.n64Index = Convert.ToInt64(indexReward);
                stFund.n64Fund = Convert.ToInt64(fundReward);
                // Entries are appended to m_listReward and the list is not emptied in this
                // handler. What it holds before this packet is left in place.
                matchResult.m_Reward.m_RewardMoney.m_listReward.Add(stFund);
                appLog.Log(string.Format("indexReward:{0}, fund:{1}", indexReward, fundReward));
            }

            selectedNodes = xdoc.SelectNodes("REWARD/" +
               eRewardType.eRewardType_TeamFame.ToString() + "/REASON");       // 인기도
            foreach (XmlNode node in selectedNodes)
            {
                var indexReward = node.Attributes["idexReward"].Value;
                var fameReward = node.Attributes["fame"].Value;
                CRewardTeamFame.S_TeamFame stTeamFame = new CRewardTeamFame.S_TeamFame();
                stTeamFame.n64Index = Convert.ToInt64(indexReward);
                stTeamFame.n64TeamFame = Convert.ToInt64(fameReward);
                matchResult.m_Reward.m_RewardTeamFame.m_listReward.Add(stTeamFame);
                appLog.Log(string.Format("indexReward:{0}, fame:{1}", indexReward, fameReward));
            }

            selectedNodes = xdoc.SelectNodes("REWARD/" +
               eRewardType.eRewardType_TeamExp.ToString() + "/REASON");        // 경험치
            foreach (XmlNode node in selectedNodes)
            {
                var indexReward = node.Attributes["idexReward"].Value;
                var teamExpReward = node.Attributes["teamExp"].Value;
                CRewardTeamExp.S_TeamExp stTeamExp = new CRewardTeamExp.S_TeamExp();
                stTeamExp.n64Index = Convert.ToInt64(indexReward);
                stTeamExp.n64TeamExp = Convert.ToInt64(teamExpReward);
                matchResult.m_Reward.m_RewardTeamExp.m_listReward.Add(stTeamExp);
                appLog.Log(string.Format("indexReward:{0}, teamExp:{1}", indexReward, teamExpReward));
            }
        }

        public override void ON_PT_MATCH_UB_RS_IS_MATCH_REWARD(socketBase client, netPacketBase packet)
        {
            // Removes the loading page and, when the server reports a reward (any non-zero
            // m_byIsRewarded), marks a new match on the lobby screen. If the lobby is not open or
            // the value is zero, only a log line is written.
            appLog.Log("새 경기확인 패킷 받음");
            UIDefineInfo.RemoveLoadingPage();
            CPT_MATCH_UB_RS_IS_MATCH_REWARD CPacketPointer = (CPT_MATCH_UB_RS_IS_MATCH_REWARD)packet;

            byte byIsRewarded = CPacketPointer.m_byIsRewarded;
            
            if (0 != byIsRewarded)
            {
                GameObject UI = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
                if (null != UI)
                {
                    RenewalMainRobby MainRobbyUI = UI.GetComponent<RenewalMainRobby>();
                    MainRobbyUI.SetNewMatchGame();
                }                
            }

            appLog.Log(string.Format("경기상태:{0}", byIsRewarded));
        }

        public override void ON_PT_MATCH_UM_RS_MATCH_RECORD(socketBase client, netPacketBase packet)
        {
            // Converts the received match record and then shows it, either inside World Tour or in
            // the match result screen.
            appLog.Log("ON_PT_MATCH_UM_RS_MATCH_RECORD 받음");

            CPT_MATCH_UM_RS_MATCH_RECORD CPacketPointer = (CPT_MATCH_UM_RS_MATCH_RECORD)packet;

            // On failure only an error is logged. The network loading indicator is not hidden on
            // this path.
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != CPacketPointer.m_eErrorCode)
            {
                appLog.LogError(string.Format("[ON_PT_MATCH_UM_RS_MATCH_RECORD] error{0}\n", CPacketPointer.m_eErrorCode));
                return;
            }


            // 경기 정보 컨버트 (overlapping이나 추후 아스키코드 등의 문제로 수정해야 할 수도 있음)
            ConvertMatchData(CPacketPointer);


            // GetUI returns a GameObject, and Unity's implicit bool conversion is true only for an
            // existing, undestroyed object. That decides whether the World Tour screen is switched
            // to its review scene.
            if( utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.WorldTour) )
            {
                utilSingleTon< appNetMgr >.Instance.OnHideNetworkLoading();

                // The scene type is set before SetWorldTourUI is called, so the refresh uses
                // MatchInfo_Review.
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType = WorldTourUI.SceneType.MatchInfo_Review;
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetWorldTourUI();
            }
            else
            {
		        // Without World Tour, the match result prefab is attached, and the loading
		        // indicator is not hidden on this path.
		        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/04_Match/pfb_MatchResult");
            }
	    }

    }
}
