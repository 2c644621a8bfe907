/*
 * Handles server replies for the next-match schedule and for 1-vs-1 friendly match requests, as
 * part of the partial packet dispatcher. The next-match handler either passes the packet to
 * WorldTourDataMgr or rebuilds lobby data in the appDataMgr singleton. In that rebuild it appends
 * matches, picks the upcoming match, sorts the list by competition priority through CheckGameType,
 * and merges team records. It then binds home and away teams to the shared next-match table
 * object, passes the packet to FriendlyMatch and refreshes the main lobby if that UI is open. The
 * three friendly handlers each hide the network loading indicator, log the packet and switch on
 * its error code, either updating FriendlyMatch or attaching a popup.
 */
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Linq;
using UnityEngine;
using utilCommon;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Runs in a fixed order: route to world tour or rebuild the match list, sort it, merge
        /// team records, bind them to the table object, then notify FriendlyMatch and the lobby.
        /// The world-tour return and the missing-table return each skip every later step, including
        /// the FriendlyMatch update and the lobby refresh.
        /// </summary>
        public override void
            ON_PT_MATCH_UB_RS_NEXTMATCH(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_MATCH_UB_RS_NEXTMATCH 응답");

            // The explicit cast throws InvalidCastException if any other packet type is routed to
            // this handler.
            CPT_MATCH_UB_RS_NEXTMATCH rPacket =
            (CPT_MATCH_UB_RS_NEXTMATCH)packet;


            appLog.Log("m_vecNextMatch 길이 : " + rPacket.m_vecNextMatch.Length().ToString());

            // && binds tighter than ||, so this reads as (previous UI WorldTour and single tour)
            // or (previous UI MatchResult and single tour). For example, a single-tour packet
            // after MatchResult takes this branch, while a league packet after WorldTour falls
            // through.
            if(utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType == appMgr.eUIType.WorldTour
                && rPacket.m_competition == (int)contentsBase.eGameType.eGameType_SingleTour 
                || utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType == appMgr.eUIType.MatchResult 
                && rPacket.m_competition == (int)contentsBase.eGameType.eGameType_SingleTour)
            {
                // Only the temporary team list is cleared here; the match list and the stored next
                // match are left as they were.
                utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Clear();

                // 월드투어 적용
                utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket(rPacket);
                // Returning here means the match list is not sorted, the table object is not
                // updated and FriendlyMatch never receives this packet.
                return;
            }

            // Stays null unless a branch below picks a match; a null value later clears the table
            // object's match and team fields.
            T_stMatchInfo_Next stNextMatch = null;
            // Reached by single-tour packets only when the previous UI is neither WorldTour nor
            // MatchResult, because those two cases returned above. No match is chosen from this
            // packet; the next match stored by an earlier response is reused instead.
            if(utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType != appMgr.eUIType.WorldTour && 
                rPacket.m_competition == (int)contentsBase.eGameType.eGameType_SingleTour)
            {
                // 추가
                for (int i = 0; i < rPacket.m_vecNextMatch.Length(); i++)
                {
                    T_stMatchInfo_Next info = (T_stMatchInfo_Next)rPacket.m_vecNextMatch[i];
                    // This handler appends to the match list and never clears it, so each response
                    // adds to what earlier responses stored.
                    utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Add(info);
                };
           

                // Takes the value that the other branch writes into appDataMgr. If nothing was
                // stored, stNextMatch stays null and the table object's next-match fields are
                // cleared further down.
                if (utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch != null)
                {
                    stNextMatch = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch;
                }
                else
                {
                    stNextMatch = null;
                }

            }
            else
            {
                // Handles every non-single-tour packet. The temporary team list is emptied so that
                // the team records merged below come only from this response.
                utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Clear();

                for (int i = 0; i < rPacket.m_vecNextMatch.Length(); i++)
                {
                    T_stMatchInfo_Next info = (T_stMatchInfo_Next)rPacket.m_vecNextMatch[i];
                    // Every match is added to the list, including those that are skipped for
                    // selection just below.
                    utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Add(info);

                    // Competition indexes 4 and 6 remain in the list but can never become the next
                    // match.
                    if (info.m_indexCompetition == 4 ||
                        info.m_indexCompetition == 6)
                        continue;

                    // Keeps the earliest start time. Because the comparison is strict, the earlier
                    // element in the packet wins a tie. Example: eligible start times 300, 100,
                    // 200 select the second entry at 100, and the third is not taken.
                    if (stNextMatch == null || info.m_timeMatchStart < stNextMatch.m_timeMatchStart)
                    {
                        stNextMatch = info;
                        appLog.Log(string.Format("넥스트매치 선택: {0}, time {1}", i, info.m_timeMatchStart.Getn64time()));
                        // The stored next match is overwritten each time a new minimum is found,
                        // so it ends equal to stNextMatch. If no entry is eligible, it keeps its
                        // previous value while stNextMatch stays null.
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch = info;
                    }
                }
            }
            // 넥스트 매치 정렬
            utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Sort(delegate (T_stMatchInfo_Next objA, T_stMatchInfo_Next objB) 
            {
                // Only matches of different competitions reach CheckGameType; equal ones compare
                // as 0. This guard matters because CheckGameType returns -1 when both sides are
                // the same priority type, which would make an element compare smaller than itself.
                // List.Sort is not stable, so matches of one competition may change their relative
                // order.
                if (objA.m_indexCompetition != objB.m_indexCompetition)
                {
                    return CheckGameType((contentsBase.eGameType)objA.m_indexCompetition, (contentsBase.eGameType)objB.m_indexCompetition);
                }
                else
                {
                    return 0;
                }
             });

            // Team records are merged into the temporary list, with Contains relying on the
            // element type's Equals to skip duplicates. On the single-tour path the list was not
            // cleared, so it still holds records from earlier responses.
            for (int i = 0; i < rPacket.m_vecNextMatchTeam.Length(); i++)
            {
                T_stMatchInfoTeam_Next teamInfo =
                    (T_stMatchInfoTeam_Next)rPacket.m_vecNextMatchTeam[i];

                if (!utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Contains(teamInfo))
                {
                    utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Add(teamInfo);
                }
            }

            // Fetches the shared next-match object at index 0 of the table data store. The fields
            // set below live on this shared object, so other readers of the store see them.
            appDataNextMatch nextMatchEvent =
                (appDataNextMatch)utilSingleTon<netCommon.theManagerThirdParty>.Instance
                    .DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0);

            // When the table object is missing, the handler stops after the lists have already
            // changed, and neither FriendlyMatch nor the main lobby is notified.
            if (null == nextMatchEvent)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }

            // 넥스트매치 정보
            if (stNextMatch != null)
            {
                // Stores the chosen match by reference. The home and away fields are then filled
                // by scanning the temporary team list; a side with no matching record keeps its
                // previous value.
                nextMatchEvent.m_stNextMatchInfo = stNextMatch;

                // Each temporary record is also copied into the team dictionary, keyed by its list
                // index. The ContainsKey guard keeps Add away from an existing key, so a key that
                // is already present keeps its old record even if the list now holds a different
                // team at that index.
                for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Count; i++)
                {
                    T_stMatchInfoTeam_Next teamInfo =
                    utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp[i];

                    

                    if (!utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.ContainsKey(i))
                    {
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.Add(i, teamInfo);
                    }

                    //  우리가 갖고 있는 넥스트 매치에서 받은 키와 팀 정보가 갖고 있는 시리얼 게임과 비교해서 일치하는지 체크
                    if (teamInfo.m_serialGames == nextMatchEvent.m_stNextMatchInfo.m_serialGames)
                    {
                        // 비교해서 맞는 홈팀 정보 저장
                        if (teamInfo.m_usTeamSeed == nextMatchEvent.m_stNextMatchInfo.m_usSeedHome)
                        {
                            // A record belongs to the next match when its game serial matches, and
                            // its team seed then picks the side. Home is checked first, so a seed
                            // equal to both the home and away seeds fills only the home fields.
                            // Each side is written to the table object and to appDataMgr.
                            nextMatchEvent.m_stNextMatchHomeTeamInfo = teamInfo;
                            utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo = teamInfo;
                            appLog.LogWarning("Next Match MainRobby - Home info.m_usFame : " + teamInfo.m_usFame);
                        }
                        // 비교해서 맞는 원정팀 정보 저장
                        else if (teamInfo.m_usTeamSeed == nextMatchEvent.m_stNextMatchInfo.m_usSeedAway)
                        {
                            nextMatchEvent.m_stNextMatchAwayTeamInfo = teamInfo;
                            utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchAwayTeamInfo = teamInfo;
                            appLog.LogWarning("Next Match MainRobby - Away info.m_usFame : " + teamInfo.m_usFame);
                        }
                    }
                }
            }
            else
            {
                // With no chosen match, the table object's match and both team fields are cleared.
                // The home and away records held in appDataMgr are left as they were.
                nextMatchEvent.m_stNextMatchInfo = null;
                nextMatchEvent.m_stNextMatchHomeTeamInfo = null;
                nextMatchEvent.m_stNextMatchAwayTeamInfo = null;

                // The team dictionary is still filled by index, so team records are kept even when
                // there is no next match.
                for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Count; i++)
                {
                    T_stMatchInfoTeam_Next teamInfo =
                    utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp[i];

                    if (!utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.ContainsKey(i))
                    {
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.Add(i, teamInfo);
                    }
                }
            }

            // 친선경기 매칭 시스템 정보 갱신
            utilSingleTon<FriendlyMatch>.Instance.SetNextMatch(rPacket);
            
            // The lobby is refreshed only if the MainRobby UI exists, and GetUI is called again
            // for the component lookup. This runs after FriendlyMatch.SetNextMatch, so
            // FriendlyMatch already holds the new packet when the lobby refreshes.
            if(null != utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby))
            {
                utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby).GetComponent<RenewalMainRobby>().SetNextMatch();
            }
        }

        /// <summary>
        /// Orders competitions for the sort: RegularLeague first, then Champs, then FACup, with all
        /// other types after those three. Each priority level is checked on a before b. Example:
        /// for a = FACup and b = Champs, neither is RegularLeague and a is not Champs, but b is, so
        /// the method returns 1 and Champs sorts ahead.
        /// </summary>
        private int CheckGameType(eGameType a, eGameType b)
        {
            if(a == eGameType.eGameType_RegularLeague)
            {
                return -1;
            }
            if(b == eGameType.eGameType_RegularLeague)
            {
                return 1;
            }

            if(a == eGameType.eGameType_Champs)
            {
                return -1;
            }
            if(b == eGameType.eGameType_Champs)
            {
                return 1;
            }

            if(a == eGameType.eGameType_FACup)
            {
                return -1;
            }
            if(b == eGameType.eGameType_FACup)
            {
                return 1;
            }

            // Reached only when neither side is one of the three priority types, so such
            // competitions compare equal.
            return 0;

        }

        /// <summary>
        /// Handles the reply to a random friendly match request. The loading indicator is hidden
        /// before the switch, so it closes on success and on every error.
        /// </summary>
        public override void
            ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM(socketBase client, netPacketBase packet)
        {
            utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
            appLog.Log("ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT recv");

            CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM packetRecv =
                (CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM)packet;

            appLog.Log(packetRecv.m_eErrorCode + "  ,  (int)packetRecv.m_eErrorCode : " + (int)packetRecv.m_eErrorCode);
            appLog.Log(packetRecv.m_keyRoute);
            appLog.Log(packetRecv.m_serialTeamOffer);
            appLog.Log(packetRecv.m_serialTeamTarget);
            appLog.Log(packetRecv.m_byMatchedCountOnToday);
            appLog.Log(packetRecv.m_teamNameTarget);

            switch (packetRecv.m_eErrorCode)
            {
                // 성공처리
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:

                    appLog.Log("친선경기 횟수 구글 퀘스트 처리");
                    // On success only, submits an increment of 1 to the Play Games event with this
                    // id.
                    utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1518, 1);

                    // 친선경기 서버에 시리얼 업데이트.
                    utilSingleTon<FriendlyMatch>.Instance.m_lMatchingSystemRequestSerialTeam = packetRecv.m_serialTeamOffer;
                    utilSingleTon<FriendlyMatch>.Instance.m_lMatchingSystemTargetSerialTeam = packetRecv.m_serialTeamTarget;

                    // The localized template is resolved first so that string.Format can fill its
                    // placeholder with the target team name from the packet. Popups without
                    // placeholders below pass their key strings unresolved.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        string.Format(
                        UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_4"),
                        packetRecv.m_teamNameTarget),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                    // 친선경기 횟수 갱신
                    utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount = packetRecv.m_byMatchedCountOnToday;

                    // GameObject.Find returns only active objects, so the other-team panel's
                    // button label is refreshed only while that panel's clone is active. The count
                    // is written before this call, so anything the refresh reads from
                    // FriendlyMatch already holds today's count.
                    if(GameObject.Find("pfb_RenewalTeamInfoOther(Clone)") != null)
                    {
                        GameObject pfb_TeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
                        RenewalTeamInfoOtherUI TeamInfoOtherUI = pfb_TeamInfoOther.GetComponent<RenewalTeamInfoOtherUI>();
                        TeamInfoOtherUI.SetFriendlyMatchButtonLabel();
                    }

                    break;
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER:
                    // A request timeout uses fixed title and text keys, with no values filled in.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                            null, "$KeyString:UI_Pop_title_3",
                            "$KeyString:UI_Pop_text_4", null,
                            string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE:
                    // Shows the responder team name from FriendlyMatch's current 1vs1 status when
                    // one exists. With no status, it falls back to the same generic text used for
                    // the target cooldown.
                    T_stMatch1vs1Status stMatch1vs1Status =
                        utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();

                    if (null != stMatch1vs1Status)
                    {
                        appLog.Log("null != stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"),
                        stMatch1vs1Status.m_strTeamNameResponser),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        appLog.Log("null == stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_friendship_pop_2",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    break;

                //  상대팀 쿨타임
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_COOLTIME_TARGET:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_friendship_pop_2",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                // 상대팀에서 친선경기 수락 거부 중입니다.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REFUSE_SETTING:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_ERROR_pop_43",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                // 내 쿨타임.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_COOLTIME:
                    // The cooldown minutes are read from base config as a float and truncated by
                    // the int cast before formatting, so 4.9 shows as 4.
                    float fCoolTime = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("minuteFriendlayMatchCoolTime");
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_38"), (int)fCoolTime),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                    break;

                // 내 팀 정보 없음.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_MINE:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_TEXT_pop_78",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;
                // 상대 팀 정보 없음.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_TARGET:
                    // A missing own team and a missing target team show the same popup.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_TEXT_pop_78",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;
                case ERRORCODE_PACKET.ERRORCODE_DB_FAILED:
                    // A database failure uses the same text as the missing-team cases but has an
                    // empty title.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        "$KeyString:UI_TEXT_pop_78",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                default:
                    // Any code without a case of its own goes to the generic error popup with its
                    // numeric value.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUIError((int)packetRecv.m_eErrorCode);
                    break;
            }
        }

        /// <summary>
        /// Follows the same flow as the random request handler, with these differences. On success
        /// it takes the target name from FriendlyMatch.m_strTargetTeamname instead of the packet
        /// and stores no team serials. It has no missing-team or database-failure cases, so those
        /// codes reach default.
        /// </summary>
        public override void
        ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT(socketBase client, netPacketBase packet)
        {
            utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
            appLog.Log("ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT recv");

            CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT packetRecv =
                (CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT)packet;

            appLog.Log(packetRecv.m_eErrorCode + "  ,  (int)packetRecv.m_eErrorCode : " + (int)packetRecv.m_eErrorCode);
            appLog.Log(packetRecv.m_keyRoute);
            appLog.Log(packetRecv.m_serialTeamOffer);
            appLog.Log(packetRecv.m_serialTeamTarget);
            appLog.Log(packetRecv.m_byMatchedCountOnToday);

            switch (packetRecv.m_eErrorCode)
            {
                // 성공처리
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:

                    appLog.Log("친선경기 횟수 구글 퀘스트 처리");
                    utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1518, 1);

                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        string.Format(
                        UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_4"),
                        utilSingleTon<FriendlyMatch>.Instance.m_strTargetTeamname),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                    // 친선경기 횟수 갱신
                    utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount = packetRecv.m_byMatchedCountOnToday;

                    if(GameObject.Find("pfb_RenewalTeamInfoOther(Clone)") != null)
                    {
                        GameObject pfb_TeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
                        RenewalTeamInfoOtherUI TeamInfoOtherUI = pfb_TeamInfoOther.GetComponent<RenewalTeamInfoOtherUI>();
                        TeamInfoOtherUI.SetFriendlyMatchButtonLabel();
                    }


                    break;
                // The timeout, impossible-response, cooldown and refusal cases behave as in the
                // random request handler.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                            null, "$KeyString:UI_Pop_title_3",
                            "$KeyString:UI_Pop_text_4", null,
                            string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE:
                    T_stMatch1vs1Status stMatch1vs1Status =
                        utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();

                    if (null != stMatch1vs1Status)
                    {
                        appLog.Log("null != stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"),
                        stMatch1vs1Status.m_strTeamNameResponser),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        appLog.Log("null == stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_friendship_pop_2",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    break;

                //  상대팀 쿨타임
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_COOLTIME_TARGET:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_friendship_pop_2",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                // 상대팀에서 친선경기 수락 거부 중입니다.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REFUSE_SETTING:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_ERROR_pop_43",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;

                // 내 쿨타임.
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_COOLTIME:
                    float fCoolTime = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("minuteFriendlayMatchCoolTime");
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_38"), (int)fCoolTime),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                    break;

                default:
                    // Inserts the numeric code between two key strings and then passes the whole
                    // string to GetStringLocalizing, rather than calling AttachPopupUIError.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, string.Empty,
                        UIDefineInfo.GetStringLocalizing(string.Format("$KeyString:UI_ERROR_pop_32 ({0})\n\n$KeyString:UI_ERROR_pop_33", (int)packetRecv.m_eErrorCode)),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Handles the reply to a friendly match offer. On success, all state handling is left to
        /// FriendlyMatch.OnPacketOffer; every other code only shows a popup.
        /// </summary>
        public override void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER(socketBase client, netPacketBase packet)
        {
            utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
            appLog.Log("ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER recv");

            CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER packetRecv =
                (CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER)packet;

            // m_byIsCancel is logged, but the branch below depends only on the error code.
            appLog.Log(packetRecv.m_byIsCancel);
            appLog.Log(packetRecv.m_eErrorCode + "  ,  (int)packetRecv.m_eErrorCode : " + (int)packetRecv.m_eErrorCode);
            appLog.Log(packetRecv.m_keyRoute);
            appLog.Log(packetRecv.m_serialTeamOffer);
            appLog.Log(packetRecv.m_serialTeamResponser);

            switch (packetRecv.m_eErrorCode)
            {
                //  성공
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    utilSingleTon<FriendlyMatch>.Instance.OnPacketOffer(packetRecv);
                    
                    break;
                //  오퍼 취소
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED:
                    // The canceled case shows the enum member name itself as the popup text
                    // instead of a localized key.
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        packetRecv.m_eErrorCode.ToString(),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;
                //  친선경기 요청할 수  있는 횟수 초과
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT:
                    // The daily offer limit is read from base config and truncated to int before
                    // it fills the text placeholder.
                    int Count = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("match1vs1OfferMaxCountOnDay");
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_Pop_text_5"), Count),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                    break;
                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE:
                    // Uses the same status-based choice between the responder name and the generic
                    // text as the other two handlers.
                    T_stMatch1vs1Status stMatch1vs1Status =
                        utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();

                    if (null != stMatch1vs1Status)
                    {
                        appLog.Log("null != stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"),
                        stMatch1vs1Status.m_strTeamNameResponser),
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        appLog.Log("null == stMatch1vs1Status");
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                        null, "$KeyString:UI_Pop_title_3",
                        "$KeyString:UI_friendship_pop_2",
                        null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    break;

                case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER:
                    utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                            null, "$KeyString:UI_Pop_title_3",
                            "$KeyString:UI_Pop_text_4", null,
                            string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    break;
                default:
                    // Codes without a named case are matched by their raw integer values, which
                    // are compared as they stand.
                    switch ((int)packetRecv.m_eErrorCode)
                    {
                        case 90:
                            // Joins two text keys with a newline, shown under a different title
                            // from the other branches.
                            string stUiText = "$KeyString:UI_Pop_text_3\n$KeyString:UI_Pop_text_4";
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                                null,
                                "$KeyString:UI_Pop_title_2",
                                stUiText,
                                null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                            break;
                        //  친선경기 중입니다. [제한한 경우]
                        case 110:

                            // Uses the responder team name from FriendlyMatch's current 1vs1
                            // status, with the same text key as the impossible-response case.
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                                null, "$KeyString:UI_Pop_title_3",
                                string.Format(
                                    UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"),
                                    utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status().m_strTeamNameResponser),
                                null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                            break;

                        case 9603:
                            // Shows the same title and text as the request timeout case.
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                                null, "$KeyString:UI_Pop_title_3",
                                "$KeyString:UI_Pop_text_4", null,
                                string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                            break;

                        default:
                            // Enum.ToString gives the member name when the value is defined and
                            // the number's digits otherwise, so the popup shows one of those.
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(
                                null, "$KeyString:UI_Pop_title_3",
                                packetRecv.m_eErrorCode.ToString(),
                                null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                            break;

                    }

                    break;
            }
        }
    }
}
