/*
 * Handles the server's World Cup responses on the client: base info, the extended rank data,
 * coach-bid nation lists, coach bid results and paged squad data. Each handler casts its packet
 * and, on success, copies fields into the shared WncMgr singleton, which later handlers and the UI
 * read; every handler except the squad one first hides the network loading indicator. The base
 * info handler sends the extended request itself, after it has filled the team table that its
 * coach lookup searches. The bid-list handler stores my current bid nation before
 * OnCheckAbleSupport reads it, and the bid result handler works from the nation map and selection
 * kept in WncMgr. Most error codes end in a popup.
 */
using UnityEngine;
using System.Collections.Generic;
using dataCommon;
using netCommon;
using contentsBase;

namespace appCommon
{
  public partial class thePacketManager : netPacketDispatcher
  {
    /// <summary>
    /// On success, fills WncMgr with the host nation, game serial, match server id, the three
    /// schedule windows and the team, coach and nation-point tables, then sends the extended
    /// request and opens the World Nations Cup prefab. The dictionaries are upserted by key, so
    /// entries from an earlier call stay unless the same key arrives again.
    /// </summary>
    public override void ON_PT_WORLDCUP_UB_RS_BASEINFO(socketBase client, netPacketBase packet)
    {
      appLog.Log(string.Format("CPT_WORLDCUP_UB_RS_BASEINFO 받음"));
      appMgr.appNetMgr.Instance.OnHideNetworkLoading();
      CPT_WORLDCUP_UB_RS_BASEINFO castPacket = (CPT_WORLDCUP_UB_RS_BASEINFO)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_BASEINFO 도착 \n");

      appLog.Log(string.Format("ErrorCode : {0}", castPacket.m_eErrorCode));
      if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
        WncMgr.Instance.m_wHostNation = castPacket.m_indexNationHost;
        WncMgr.Instance.m_lserialGames = castPacket.m_serialGames;

        appLog.Log(string.Format("WncMgr.Instance.m_lserialGames: {0}", WncMgr.Instance.m_lserialGames.ToString()));
        WncMgr.Instance.m_MatchServerID = castPacket.m_usMatchServerId;

        appLog.Log(string.Format("시간 관련 : {0}", castPacket.m_vecWorldcupDate.Length()));

        // Each date entry is matched by its time type. A type sent twice keeps the later entry,
        // and types other than coach betting, entry control and match betting are dropped.
        for (int a = 0; a < castPacket.m_vecWorldcupDate.Length(); a++)
        {
          T_stWorldcupDate pDate = (T_stWorldcupDate)castPacket.m_vecWorldcupDate[a];
          appLog.Log(string.Format("{0} {1} {2}",
                                   pDate.m_eWorldcupTimeType, pDate.m_dateBegin, pDate.m_dateEnd));
          if (pDate.m_eWorldcupTimeType == eWorldcupTimeType.eWorldcupTimeType_Coach_Betting)
          {
            WncMgr.Instance.m_T_stWorldcupDate_Coach_Betting = pDate;
          }
          if (pDate.m_eWorldcupTimeType == eWorldcupTimeType.eWorldcupTimeType_Entry_Control)
          {
            WncMgr.Instance.m_T_stWorldcupDate__Entry_Control = pDate;
          }
          if (pDate.m_eWorldcupTimeType == eWorldcupTimeType.eWorldcupTimeType_Match_Betting)
          {
            WncMgr.Instance.m_T_stWorldcupDate_Match_Betting = pDate;
          }
        }

        appLog.Log(string.Format("전체 팀 : {0}", castPacket.m_vecWorldcupTeam.Length()));
        // The team table is keyed by team seed and is filled before the coach loop below, because
        // that loop searches it by nation to find the World Cup team serial.
        for (int a = 0; a < castPacket.m_vecWorldcupTeam.Length(); a++)
        {
          T_stWorldcupTeam pTeam = (T_stWorldcupTeam)castPacket.m_vecWorldcupTeam[a];
          if (WncMgr.Instance.m_DicT_stWorldcupTeam.ContainsKey(pTeam.m_usTeamSeed))
          {
            WncMgr.Instance.m_DicT_stWorldcupTeam[pTeam.m_usTeamSeed] = pTeam;
          }
          else
          {
            WncMgr.Instance.m_DicT_stWorldcupTeam.Add(pTeam.m_usTeamSeed, pTeam);
          }
        }

        appDataLogin pLoginData = appMgr.appDataMgr.Instance.m_pLoginData;
        // With no login data the method stops here. No extended request is sent, the coach and
        // nation-point tables are not updated and the prefab is not attached.
        if (pLoginData == null)
          return;

        CPT_WORLDCUP_UB_RQ_BASEINFO_EXTEND pExtendPacket = new CPT_WORLDCUP_UB_RQ_BASEINFO_EXTEND();
        pExtendPacket.m_serialTeam = pLoginData.m_serialTeam;
        pExtendPacket.m_keyRoute = pLoginData.m_serialUser;
        appLog.LogError(string.Format("CPT_WORLDCUP_UB_RQ_BASEINFO_EXTEND 보냄 pExtendPacket.m_serialTeam : {0}", pExtendPacket.m_serialTeam));
        
        // The loading indicator shown here is hidden at the start of
        // ON_PT_WORLDCUP_UB_RS_BASEINFO_EXTEND when the extended response arrives.
        appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false);
        theAppMain.Instance.m_client.Send2Server(pExtendPacket, SERVER_TYPE.SERVER_Lobby);

        appLog.Log(string.Format(" 감독이 발탁된 팀의 수 : {0}", castPacket.m_vecWorldcupTeamCoach.Length()));
        // These are reset before the loop so a coach status from an earlier call does not carry
        // over. Only a coach entry whose team serial equals the logged-in team sets them again.
        // m_lTeamWorldcup is not reset and keeps its previous value when no match is found.
        WncMgr.Instance.m_wMyWncNation = 0;
        WncMgr.Instance.m_flagIamCoach = false;
        for (int a = 0; a < castPacket.m_vecWorldcupTeamCoach.Length(); a++)
        {
          T_stWorldcupCoachTeam pCoachTeam = (T_stWorldcupCoachTeam)castPacket.m_vecWorldcupTeamCoach[a];

          appLog.Log(string.Format("{0} {1} {2} {3} {4}", pCoachTeam.m_indexNationCoach, UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pCoachTeam.m_indexNationCoach)),
                                   pCoachTeam.m_indexNationWorldcup, UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pCoachTeam.m_indexNationWorldcup)),
                                   pCoachTeam.m_strTeamNameCoach
                                   ));
          // Keyed by the World Cup nation the coach was picked for, so a later entry for the same
          // nation replaces the earlier one.
          if (WncMgr.Instance.m_DicT_stWorldcupCoachTeam.ContainsKey(pCoachTeam.m_indexNationWorldcup))
          {
            WncMgr.Instance.m_DicT_stWorldcupCoachTeam[pCoachTeam.m_indexNationWorldcup] = pCoachTeam;
          }
          else
          {
            WncMgr.Instance.m_DicT_stWorldcupCoachTeam.Add(pCoachTeam.m_indexNationWorldcup, pCoachTeam);
          }
          if (pCoachTeam.m_serialTeamCoach == pLoginData.m_serialTeam)
          {
            WncMgr.Instance.m_flagIamCoach = true;
            foreach (KeyValuePair<ushort, T_stWorldcupTeam> kv in WncMgr.Instance.m_DicT_stWorldcupTeam)
            {
              if (kv.Value.m_indexNation == pCoachTeam.m_indexNationWorldcup)
              {
                WncMgr.Instance
                .m_wMyWncNation = kv.Value.m_indexNation;
                WncMgr.Instance.m_lTeamWorldcup = kv.Value.m_serialTeam;
                break;
              }
            }
          }
        }

        appLog.Log(string.Format("개최 국가 : {0} 나의 국가 : {1} 팀 : {2}", WncMgr.Instance.m_wHostNation, WncMgr.Instance.m_wMyWncNation, WncMgr.Instance.m_lTeamWorldcup));

        appLog.Log(string.Format(" 팀 정보 : {0}", castPacket.m_vecWorldcupNation.Length()));
        // Nation points are keyed by nation index. ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO
        // reads m_usNationPoint from this table when it builds the nation list.
        for (int a = 0; a < castPacket.m_vecWorldcupNation.Length(); a++)
        {
          T_stWorldcupNationInfo pNationInfo = (T_stWorldcupNationInfo)castPacket.m_vecWorldcupNation[a];
          appLog.Log(string.Format("팀의 국가 점수 : {0} {1} {2}", UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pNationInfo.m_indexNation)), pNationInfo.m_indexNation, pNationInfo.m_usNationPoint));
          if (WncMgr.Instance.m_DicT_stWorldcupNationInfo.ContainsKey(pNationInfo.m_indexNation))
          {
            WncMgr.Instance.m_DicT_stWorldcupNationInfo[pNationInfo.m_indexNation] = pNationInfo;
          }
          else
          {
            WncMgr.Instance.m_DicT_stWorldcupNationInfo.Add(pNationInfo.m_indexNation, pNationInfo);
          }
        }

        appMgr.appUIMgr.Instance.AttachPrefab("Prefabs/07_WorldNationsCup/pfb_WorldNationsCup", false);
        // This flag is set only on the success path, after the prefab is attached.
        WncMgr.Instance.m_flagCahsing_EnterFirst = true;
      }
      else if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE)
      {
        // An invalid state gets a fixed message. Every other error code goes to AttachPopupUIError
        // and is logged.
        appMgr.appUIMgr.Instance.AttachPopupUI(null, "", "$KeyString:UI_TEXT_pop_103", null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
      }
      else
      {
        string strError = string.Empty;
        switch (castPacket.m_eErrorCode)
        {
          default:
            appMgr.appUIMgr.Instance.AttachPopupUIError(castPacket.m_eErrorCode);
            break;
        }

        appLog.LogError(string.Format("에러코드 : {0}", castPacket.m_eErrorCode));
      }
    }

    /// <summary>
    /// Stores where my team's nation finished earlier. It scans the rank list for the first entry
    /// whose nation equals the nation in the team basic table and copies that entry's final stage
    /// index and its rank within that stage. If nothing matches, m_usBeforeStage and
    /// m_usBeforeStageInRank keep their earlier values.
    /// </summary>
    public override void ON_PT_WORLDCUP_UB_RS_BASEINFO_EXTEND(socketBase client, netPacketBase packet)
    {
      appLog.Log(string.Format("CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND 받음"));
      appMgr.appNetMgr.Instance.OnHideNetworkLoading();
      CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND castPacket = (CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND 도착 \n");

      // Any error shows a popup reading "Fail : " plus the error code name and returns before the
      // rank data is touched.
      if (castPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
        appLog.Log("ErrorCode : " + castPacket.m_eErrorCode);

        string strError = string.Empty;
        switch (castPacket.m_eErrorCode)
        {
          default:
            strError = string.Format("Fail : {0}", castPacket.m_eErrorCode.ToString());
            break;
        }

        appMgr.appUIMgr.Instance.AttachPopupUI(
          null, "$KeyString:UI_Pop_title_3", strError, null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
        return;
      }
      // Without team basic data there is no nation to match against, so the stored ranks are left
      // unchanged.
      appDataTeamBasic pTeamData =
  (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
      if (pTeamData == null)
      {
        return;
      }
      for (int l = 0; l < castPacket.m_vecWorldcupRankDate.Length(); l++)
      {
        T_stWorldcupRankInfo pInfo = (T_stWorldcupRankInfo)castPacket.m_vecWorldcupRankDate[l];
        if (pInfo.m_nProtoNation == pTeamData.m_stTeamBasic.m_indexNation)
        {
          appLog.Log("T_stWorldcupRankInfo : m_serialTeam : " + pInfo.m_nProtoNation);
          WncMgr.Instance.m_usBeforeStage = pInfo.m_byFinalStageIdx;
          WncMgr.Instance.m_usBeforeStageInRank = (ushort)pInfo.m_nRankInfinalStage;
          break;
        }
      }
    }

    //  코치 지원 정보
    public override void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO(socketBase client, netPacketBase packet)
    {
      // On success, records my current bid and its amount and opens the coach application UI. If
      // that UI exists, its nation list is rebuilt from the nation data table, merged with the
      // packet's top bidders, free nations and bid counts.
      appLog.Log(string.Format("CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO 받음"));
      appMgr.appNetMgr.Instance.OnHideNetworkLoading();
      CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO castPacket = (CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO 도착 \n");

      appLog.Log("ErrorCode : " + castPacket.m_eErrorCode);
      if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
        appLog.Log(string.Format("감독 지원 정보 내가 입찰한 국가 : {0} {1} 금액 : {2}", UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(castPacket.m_indexNationMyBetting)), castPacket.m_indexNationMyBetting, castPacket.m_64FundMyBetting));
        //  저장
        WncMgr.Instance.m_LastApplyNationListSendTime = System.DateTime.Now;
        // This must be stored before the nation loop below, because OnCheckAbleSupport reads
        // m_wMyBettingNation to decide which nations can be chosen.
        WncMgr.Instance.m_wMyBettingNation = castPacket.m_indexNationMyBetting;
        // m_lLastBettingMoney is the amount already paid. ON_PT_WORLDCUP_UB_RS_COACH_BETTING
        // subtracts it from the new bid to find how much to take from the fund.
        WncMgr.Instance.m_lLastBettingMoney = castPacket.m_64FundMyBetting;

        //  코치 지원 UI 붙기
        WncMgr.Instance.GoApplyCoach();

        if (null != WncMgr.Instance.m_pObjectBeforeApplyCoach)
        {
          GameObject.Destroy(WncMgr.Instance.m_pObjectBeforeApplyCoach);
        }

        //  UI 가 생성이 되었다면
        if (null != WncMgr.Instance.m_pWncApplyCoach)
        {
          appLog.Log(string.Format("최상위 입찰자 정보 : {0}", castPacket.m_vecBettingTop.Length()));
          Dictionary<ushort, T_stWorldcupCoachBettingTop> dicBettingTop = new Dictionary<ushort, T_stWorldcupCoachBettingTop>();
          for (int a = 0; a < castPacket.m_vecBettingTop.Length(); a++)
          {
            T_stWorldcupCoachBettingTop pBettingTop = (T_stWorldcupCoachBettingTop)castPacket.m_vecBettingTop[a];
            appLog.Log(string.Format("입찰자의 국가 : {0} : {1} 입찰한 국가  : {2} : {3} 입찰자 이름 : {4} 시리얼 팀 : {5}",
                                     UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pBettingTop.m_indexNation)),
                                     pBettingTop.m_indexNation,
                                     UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pBettingTop.m_indexNationBetting)),
                                     pBettingTop.m_indexNationBetting,
                                     pBettingTop.m_strTeamName,
                                     pBettingTop.m_serialTeam));
            // Keyed by the nation that was bid on. Only the first top bidder per nation is kept,
            // and later duplicates for the same nation are ignored.
            if (dicBettingTop.ContainsKey(pBettingTop.m_indexNationBetting) == false)
            {
              dicBettingTop.Add(pBettingTop.m_indexNationBetting, pBettingTop);
            }
          }

          List<ushort> lstFreeNation = new List<ushort>();
          appLog.Log("24시간 인기 없는 국가 : " + castPacket.m_vecIndexNationFreeBetting.Length());
          for (int a = 0; a < castPacket.m_vecIndexNationFreeBetting.Length(); a++)
          {
            ushort wNation = (ushort)castPacket.m_vecIndexNationFreeBetting[a];
            appLog.Log(string.Format("24시간 인기 없는 국가 이름 : {0} {1}", wNation, UIDefineInfo.GetNationFullEnglishName(wNation)));
            // Duplicate free nations are skipped, so each nation appears in the list at most once.
            if (lstFreeNation.Contains(wNation) == false)
            {
              lstFreeNation.Add(wNation);
            }
          }

          appLog.Log("배팅정보 : " + castPacket.m_vecWorldcupCoachBettingSummary.Length());
          Dictionary<ushort, T_stWorldcupCoachBettingNationSummary> dicBetting = new Dictionary<ushort, T_stWorldcupCoachBettingNationSummary>();
          for (int a = 0; a < castPacket.m_vecWorldcupCoachBettingSummary.Length(); a++)
          {
            T_stWorldcupCoachBettingNationSummary pBetting = (T_stWorldcupCoachBettingNationSummary)castPacket.m_vecWorldcupCoachBettingSummary[a];
            appLog.Log(string.Format("{0} {1}", UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(pBetting.m_indexNation)), pBetting.m_nBidCount));
            // Only the first summary per nation is kept, like the top bidder dictionary above.
            if (dicBetting.ContainsKey(pBetting.m_indexNation) == false)
            {
              dicBetting.Add(pBetting.m_indexNation, pBetting);
            }
          }

          // The list is cleared first, so a repeated response replaces the entries instead of
          // appending to them.
          WncMgr.Instance.m_pWncApplyCoach.m_pNationList.ClearNationInfoList();

          dataLinkBase pNationTable = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Nation);

          List<IBaseData> pLinkIdx = pNationTable.GetLinked();

          // There is one entry per row of the nation table, not per packet entry. A nation missing
          // from the packet gets no point, bid count, coach or selected flag assigned here, and
          // packet entries for nations not in the table are not shown.
          foreach (hdNation pNation in pLinkIdx)
          {
            //  저장
            WncNationInfo pWncNationInfo = new WncNationInfo();
            pWncNationInfo.m_wNation = pNation.GetIndex();

            if (WncMgr.Instance.m_DicT_stWorldcupNationInfo.ContainsKey(pWncNationInfo.m_wNation))
            {
              // The point comes from the table filled by ON_PT_WORLDCUP_UB_RS_BASEINFO, so a
              // nation absent from that table gets no point here.
              pWncNationInfo.m_nPoint = WncMgr.Instance.m_DicT_stWorldcupNationInfo[pWncNationInfo.m_wNation].m_usNationPoint;
            }

            pWncNationInfo.m_flagAbleSupport = OnCheckAbleSupport(pWncNationInfo, lstFreeNation);

            if (dicBetting.ContainsKey(pWncNationInfo.m_wNation))
            {
              pWncNationInfo.m_nBidCount = dicBetting[pWncNationInfo.m_wNation].m_nBidCount;
            }

            if (dicBettingTop.ContainsKey(pWncNationInfo.m_wNation))
            {
              pWncNationInfo.m_wCoachNation = dicBettingTop[pWncNationInfo.m_wNation].m_indexNation;
              pWncNationInfo.m_wCoachEmblem = dicBettingTop[pWncNationInfo.m_wNation].m_indexEmblem;
              pWncNationInfo.m_szCoachName = dicBettingTop[pWncNationInfo.m_wNation].m_strTeamName;
              // m_flagSelected is set only for nations that have a top bidder in this packet.
              pWncNationInfo.m_flagSelected = true;
            }

            WncMgr.Instance.m_pWncApplyCoach.m_pNationList.AddNationInfo(pWncNationInfo);
          }

          WncMgr.Instance.m_pWncApplyCoach.InitUI();
        }
      }
      else
      {
        string strError = string.Empty;
        switch (castPacket.m_eErrorCode)
        {
          default:
            strError = string.Format("Fail : {0}", castPacket.m_eErrorCode.ToString());
            break;
        }

        appLog.LogError("에러코드 : " + castPacket.m_eErrorCode);
        appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
      }
    }

    bool OnCheckAbleSupport(WncNationInfo pWncNationInfo, List<ushort> lstFreeNation)
    {
      //  내가 입찰한 국가 인지 확인
      //  있다면 선택 가능하게
      if (WncMgr.Instance.m_wMyBettingNation != 0)
      {
        if (pWncNationInfo.m_wNation == WncMgr.Instance.m_wMyBettingNation)
        {
          return true;
        }

        return false;
      }

      //  내 추천 국가인지 확인
      appDataTeamBasic pTeamData = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject(
      (int)eTableData.eTable_TeamBasic, 0);

      // The team basic table is read on every call, which means once per nation while the list is
      // built.
      if (pTeamData.m_stTeamBasic.m_indexNation == pWncNationInfo.m_wNation)
      {
        return true;
      }

      //  24시간 인기 없는 국가 중 자유롭게 선택 가능한가
      if (lstFreeNation.Contains(pWncNationInfo.m_wNation))
      {
        return true;
      }

      return false;
    }

    public override void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO(socketBase client, netPacketBase packet)
    {
      // Hides the loading indicator and logs the error code. Neither outcome changes any state or
      // UI.
      appLog.Log(string.Format("ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO 받음"));
      appMgr.appNetMgr.Instance.OnHideNetworkLoading();
      CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO castPacket = (CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO 도착 \n");

      appLog.Log("ErrorCode : " + castPacket.m_eErrorCode);
      if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
      }
    }

    public override void ON_PT_WORLDCUP_UB_RS_COACH_BETTING(socketBase client, netPacketBase packet)
    {
      // On success, and only when the selected nation index is a key of m_mpAllNationInfo, applies
      // the bid locally. It updates the bid count and the selectable nation, refreshes the UI,
      // closes the input popup and charges the fund. If the index is not in the map, nothing
      // changes, not even the fund.
      appLog.Log(string.Format("ON_PT_WORLDCUP_UB_RS_COACH_BETTING 받음"));
      appMgr.appNetMgr.Instance.OnHideNetworkLoading();
      CPT_WORLDCUP_UB_RS_COACH_BETTING castPacket = (CPT_WORLDCUP_UB_RS_COACH_BETTING)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_COACH_BETTING 도착 \n");

      appLog.Log("ErrorCode : " + castPacket.m_eErrorCode);
      if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
        if (WncMgr.Instance.m_mpAllNationInfo.ContainsKey(WncMgr.Instance.m_pCurWncApplyCoachNationIdx))
        {
          //  내가 이미 입찰한 국가를 다시 입찰 한 것이 아니라면
          if (WncMgr.Instance.m_flagMyBettingNationAgain == false)
          {
            ++WncMgr.Instance.m_mpAllNationInfo[WncMgr.Instance.m_pCurWncApplyCoachNationIdx].m_nBidCount;
          }

          //  입찰 국가 정보 갱신
          if (null != WncMgr.Instance.m_pCurWncApplyCoachNationItem)
          {
            // When no list item is held, the whole reusable list is invalidated instead of
            // updating a single item.
            WncMgr.Instance.m_pCurWncApplyCoachNationItem.SetBidCount(WncMgr.Instance.m_mpAllNationInfo[WncMgr.Instance.m_pCurWncApplyCoachNationIdx].m_nBidCount);
          }
          else
          {
            WncMgr.Instance.m_pWncApplyCoach.m_pNationList.m_pReusableItemList.Invalidate();
          }

          //  선택 국가 갱신
          foreach (KeyValuePair<ushort, WncNationInfo> kv in WncMgr.Instance.m_mpAllNationInfo)
          {
            // Every nation is cleared first, then only the nation just bid on is set. This matches
            // OnCheckAbleSupport, where an existing bid leaves only that nation selectable. The
            // match uses the held item's nation when an item exists, otherwise the stored index.
            kv.Value.m_flagAbleSupport = false;

            if (null != WncMgr.Instance.m_pCurWncApplyCoachNationItem)
            {
              if (WncMgr.Instance.m_pCurWncApplyCoachNationItem.m_wNation == kv.Value.m_wNation)
              {
                kv.Value.m_flagAbleSupport = true;
              }
            }
            else
            {
              if (WncMgr.Instance.m_pCurWncApplyCoachNationIdx == kv.Value.m_wNation)
              {
                kv.Value.m_flagAbleSupport = true;
              }
            }
          }

          //  선택 국가 정보 다시 불러 오기
          WncMgr.Instance.m_pWncApplyCoach.m_pNationList.m_pReusableItemList.Invalidate();

          //  내 지원국가의 지원 금액 변경하기(금액 다시 쓰기 가능)
          WncMgr.Instance.m_pWncApplyCoach.MyNationInfoUI.SetData();

          //  입력 UI 등록 화면 끄기
          GameObject UI_RM_Betting = GameObject.Find("pfb_Popup_Input(Clone)");
          // The input popup is found by its instantiated object name. If it is not open, Find
          // returns null and nothing is closed.
          if (null != UI_RM_Betting)
          {
            UI_RM_Betting.GetComponent<UIPopup_Input>().ClosePopupUI();
          }

          appMgr.appUIMgr.Instance.AttachPopupUI(null, "", "$KeyString:UI_World_pop_4", null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);

          appLog.Log(string.Format("입찰 금액 만큼 감소 m_n64Fund : {0} m_lCurBettingMoney : {1} m_lLastBettingMoney : {2}",
            appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund,
            WncMgr.Instance.m_lCurBettingMoney, WncMgr.Instance.m_lLastBettingMoney));
          //  차감된 금액 설정(서버에는 차감된 금액이 들어오지 않음
          appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -= WncMgr.Instance.m_lCurBettingMoney - WncMgr.Instance.m_lLastBettingMoney;

          WncMgr.Instance.m_pWncApplyCoach.SetFund(appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund);

          WncMgr.Instance.m_lLastBettingMoney = WncMgr.Instance.m_lCurBettingMoney;
        }
      }
      else
      {
        // On any failure the stored bid nation is cleared to 0, the value that OnCheckAbleSupport
        // treats as having no bid.
        WncMgr.Instance.m_wMyBettingNation = 0;

        // An invalid state gets a fixed message. Other codes show "Fail : " plus the code name and
        // are logged.
        if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE)
        {
          appMgr.appUIMgr.Instance.AttachPopupUI(null, "", "$KeyString:UI_TEXT_pop_88", null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
        }
        else
        {
          string strError = string.Empty;
          switch (castPacket.m_eErrorCode)
          {
            default:
              strError = string.Format("Fail : {0}", castPacket.m_eErrorCode.ToString());
              break;
          }

          appLog.LogError("에러코드 : " + castPacket.m_eErrorCode);
          appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
        }
      }
    }
    public override void ON_PT_WORLDCUP_UB_RS_SQUAD(socketBase client, netPacketBase packet)
    {
      // Squad players arrive over several packets numbered up to m_byTotalPacketCount. Packet 1
      // clears the stored players, every packet adds its own players, and the packet whose number
      // equals the total sends the tactics load request. Example: with a total of 3, packet 1
      // clears and adds, packet 2 adds, and packet 3 adds and then requests tactics. Unlike the
      // other handlers, this one does not hide the loading indicator.
      appLog.Log(string.Format("CPT_WORLDCUP_UB_RS_SQUAD 받음"));
      CPT_WORLDCUP_UB_RS_SQUAD castPacket = (CPT_WORLDCUP_UB_RS_SQUAD)packet;
      utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_WORLDCUP_UB_RS_SQUAD 도착 \n");

      appLog.Log(string.Format("ErrorCode : {0}", castPacket.m_eErrorCode));
      if (castPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
      {
        appDataPlayer dataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

        // Without the player table, nothing is cleared or added and no tactics request is sent.
        if (null == dataPlayer)
        {
          appLog.LogError("선수 정보 얻어오기 실패");
          return;
        }

        if (castPacket.m_byPacketNum == 1)
          dataPlayer.ClearAll(false);

        for (int a = 0; a < castPacket.m_vecPlayerInfo.Length(); a++)
        {
          T_stPlayerInfo pPlayerInfo = (T_stPlayerInfo)castPacket.m_vecPlayerInfo[a];
          dataPlayer.InitializeData(pPlayerInfo);
        }

        if (castPacket.m_byTotalPacketCount == castPacket.m_byPacketNum)
        {
          appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

          CPT_TEAM_UB_RQ_TACTICS_LOAD pRQPacket = new CPT_TEAM_UB_RQ_TACTICS_LOAD();
          // Tactics slot 1 is requested for m_lTeamWorldcup, the World Cup team serial that
          // ON_PT_WORLDCUP_UB_RS_BASEINFO sets only when the logged-in team is a coach.
          pRQPacket.m_keyRoute = pLoginData.m_serialUser;
          pRQPacket.m_nTacticsIdx = 1;
          pRQPacket.m_serialTeam = WncMgr.Instance.m_lTeamWorldcup;

          appLog.Log(string.Format("CPT_TEAM_UB_RQ_TACTICS_LOAD 보내기 serialUser : {0} tacticsIdx : {1} serialTeam : {2}",
                                   pRQPacket.m_keyRoute, pRQPacket.m_nTacticsIdx, pRQPacket.m_serialTeam));
          theAppMain.Instance.m_client.Send2Server(pRQPacket, SERVER_TYPE.SERVER_Lobby);
        }
      }
      else
      {
        // Any error shows a popup reading "Fail : " plus the error code name, and no player data
        // is changed.
        string strError = string.Empty;
        switch (castPacket.m_eErrorCode)
        {
          default:
            strError = string.Format("Fail : {0}", castPacket.m_eErrorCode.ToString());
            break;
        }

        appLog.LogError(string.Format("에러코드 : {0}", castPacket.m_eErrorCode));
        appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strError, null, "", null, "", appMgr.E_EffectSoundType.AlertAlarm);
      }
    }
  }
}
