/*
 * Handles the lobby server's replies about team creation, tactics load and save, and team colours,
 * and sends the player's option settings to the server once. Each handler reads shared data
 * objects from DataHouse by table id at index 0, updates them, and then attaches a prefab or a
 * popup. A class-level counter, sta_iFailCount, limits retries. Two cases start coMainRequest,
 * which waits a second, sends a main request and then raises the counter: a duplicate-ownership
 * reply to team creation, and an invalid-player-count reply to a tactics save while the team is
 * still incomplete. When either case finds the counter at three, it resets the counter and shows
 * an error popup instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using utilCommon;

using System.Xml;

using appMgr;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        #region FirstSendDefaultOption
        /// <summary>
        /// Builds an XML snapshot of appDataMgr.Instance.m_stOption and sends it to the lobby as
        /// CPT_OPTION_UB_RQ_SAVE, routed by the user serial. In this file it is called only from
        /// the tactics-save reply, when that save turns an incomplete team into a created one. The
        /// login data must exist; if it is missing, nothing is sent and no error is raised to the
        /// caller.
        /// </summary>
        void FirstSendDefaultOption()
        {
            appLog.Log("SendOptionSave()");
            appDataLogin pLogInData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            CPT_OPTION_UB_RQ_SAVE sendPacket = new CPT_OPTION_UB_RQ_SAVE();
            // The packet object is created before this check, but on null it is dropped and the
            // method returns without building the XML.
            if ( pLogInData == null)
            {
                appLog.Log("InfoLogin  Null");
                return;
            }
            XmlDocument doc = new XmlDocument();
            // The two setting groups, ALRAM and NORMAL, become the only children of this root
            // element.
            XmlNode rootNode = doc.CreateElement(string.Empty, "root", string.Empty);
            doc.AppendChild(rootNode);
            XmlElement element;
            {
                int iAttributeValue;
                // Each flag is written as "1" or "0". XmlNode.AppendChild moves a node that is
                // already in the tree rather than copying it, so the repeated appends leave a
                // single ALRAM element that carries every attribute. For example, match start on
                // and club news off give MATCHSTART="1" CLUBNEWS="0" on that one element.
                element = doc.CreateElement(string.Empty, "ALRAM", string.Empty);
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_Team_MatchStart ?1:0);
                element.SetAttribute("MATCHSTART", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);                
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_Team_ClubNews ?1:0);
                element.SetAttribute("CLUBNEWS", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_FriendlyMatch_All ?1:0);
                element.SetAttribute("FRIENDLYMATCHFRIEND", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_Trade_Scout ?1:0);
                element.SetAttribute("SCOUT", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_Trade_TransferMarket ?1:0);
                element.SetAttribute("TRANSFERMARKET", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_Push_Trade_FAMarket ?1:0);
                element.SetAttribute("FA", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);

                // Sound gauges are written as plain integers, the tooltip flag as 1 or 0, and the
                // language value under NATION. As with ALRAM, the repeated appends leave one
                // NORMAL element holding all five attributes.
                element = doc.CreateElement(string.Empty, "NORMAL", string.Empty);
                iAttributeValue = appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge;
                element.SetAttribute("BGSOUND", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = appDataMgr.Instance.m_stOption.iOption_Sound_Effect_Gauge;
                element.SetAttribute("EFFECTSOUND", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge;
                element.SetAttribute("GAMESOUND", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            
                iAttributeValue = (appDataMgr.Instance.m_stOption.bOption_ToolTip ? 1:0);
                element.SetAttribute("TOOLTIP", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);

                iAttributeValue = appDataMgr.Instance.m_stOption.iOption_Language;
                element.SetAttribute("NATION", iAttributeValue.ToString());
                doc.DocumentElement.AppendChild(element);
            }

            string strOptionXml = string.Empty;
            using (System.IO.StringWriter sw =  new System.IO.StringWriter())
            {
                // The writer is flushed before the StringBuilder is read, so all buffered output
                // is in the string. It is read inside the inner using, while the writer is still
                // open.
                using (XmlWriter writer = XmlWriter.Create(sw))
                {
                    doc.WriteTo(writer);
                    writer.Flush();
                    strOptionXml = sw.GetStringBuilder().ToString( );
                }
            }

            // The full XML payload is logged at warning level before it is sent.
            appLog.LogWarning(strOptionXml);


            // m_keyRoute carries the user serial from the login data checked above, and
            // m_xmlOption carries the serialized settings string.
            sendPacket.m_keyRoute = pLogInData.m_serialUser;
            sendPacket.m_xmlOption = strOptionXml;
            theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
            appLog.Log("CPT_OPTION_UB_RQ_SAVE  보냄...         sendPacket.m_keyRoute : "+ sendPacket.m_keyRoute +", sendPacket.m_xmlOption : " +sendPacket.m_xmlOption);
        }
        #endregion

        #region ON_PT_TEAMCREATE_UB_RS_TEAMCREAT
        /// <summary>
        /// Handles the team-creation reply. It first hides the network loading indicator and then
        /// maps the error code to a localization key. On success it sets m_bCreateOk and, on
        /// Android only, calls the NRU hook. A duplicate-ownership reply shows no message here: it
        /// either retries through coMainRequest or, after three retries, shows the error popup.
        /// Every other code falls through to the popup attached under the Foundation UI.
        /// </summary>
        public override void ON_PT_TEAMCREATE_UB_RS_TEAMCREAT(socketBase client, netPacketBase packet)
        {
            appNetMgr.Instance.OnHideNetworkLoading();
            CPT_TEAMCREATE_UB_RS_TEAMCREAT pRecvPacket = (CPT_TEAMCREATE_UB_RS_TEAMCREAT)packet;
            appLog.Log("ON_PT_TEAMCREATE_UB_RS_TEAMCREAT 받음 : " + pRecvPacket.m_eErrorCode);
            string strText = string.Empty;
            switch(pRecvPacket.m_eErrorCode)
            {
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        AndroidManagerTALDAVEX.On_NRU();
                    }
                    strText = "$KeyString:UI_Log-in_Sign_20";
                    appDataMgr.Instance.m_bCreateOk = true; // 팀창단 이후의 모든 패킷 sqlgameuser를 사용하게 된다. 이게 아니면 거부하게 된다.
                break;
                case ERRORCODE_PACKET.ERRORCODE_CREATE_TEAM_NOT_PLAYERS:
                    strText = "$KeyString:UI_Log-in_Sign_13";
                break;
                case ERRORCODE_PACKET.ERRORCODE_CREATE_TEAM_DUP_ALREADY_OWN:
                    strText = "$KeyString:UI_Log-in_Sign_17";
                    // The counter only grows inside coMainRequest, after its one-second wait and
                    // the send. Replies with values 0, 1 and 2 each start a retry. The fourth such
                    // reply sees 3, resets the counter to 0 and shows UI_ERROR_pop_5. If sysMgr is
                    // null, no coroutine runs and the counter stays the same.
                    if (3 <= sta_iFailCount)
                    {
                        sta_iFailCount = 0; 
                        appUIMgr.Instance.AttachPopupUI (null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_ERROR_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                        return;
                    }
                    else
                    {       
                        if (null != appDataMgr.Instance.sysMgr)
                        {
                            appDataMgr.Instance.sysMgr.StartCoroutine(coMainRequest());
                        }
                    }
                // This return skips the Foundation popup and the logger writes below, so a retry
                // shows no message of its own.
                return;
                case ERRORCODE_PACKET.ERRORCODE_CREATE_TEAM_NOT_TEAM_NAME:
                    strText = "$KeyString:UI_Friend_pop_1";
                break;
                case ERRORCODE_PACKET.ERRORCODE_TEAM_DUP_NAME:
                    strText = "$KeyString:UI_ERROR_pop_3";
                break;
                  case ERRORCODE_PACKET.ERRORCODE_CREATE_TEAM_INVALID_TEAM_NAME:
                    strText = "$KeyString:UI_TEXT_pop_141";
                break;
                default:
                    strText = "$KeyString:UI_TEXT_pop_137";
                break;
            }

            // The result popup is parented to the Foundation UI object, which is fetched here and
            // read again below.
            GameObject foundUI = appUIMgr.Instance.GetUI(eUIType.Foundation);
            
            appLog.Log(foundUI.GetComponentInChildren<FoundationUI>().gameObject);
            GameObject gameObjectOK = null;
            string strOK = string.Empty;
            // Only on success does the OK button get a target: the FoundationUI game object with
            // "OnGoToMainRobby". On any error both button targets are null and the method names
            // are empty.
            if ( ERRORCODE_PACKET.ERRORCODE_SUCCESS == pRecvPacket.m_eErrorCode)
            {
                gameObjectOK = foundUI.GetComponentInChildren<FoundationUI>().gameObject;
                strOK = "OnGoToMainRobby";
            }
            appUIMgr.Instance.AttachPopupUI (foundUI, string.Empty , strText, gameObjectOK, strOK , gameObjectOK, strOK , E_EffectSoundType.AlertAlarm);  
            
            // The localization key, not the resolved text, is written to the logger along with the
            // arrival note.
            theManagerLogger.Instance.Write(eLogType.INFO,  strText);
            theManagerLogger.Instance.Write(eLogType.INFO,"서버로부터 팀창단 응답패킷 도착 \n");
        }
        #endregion

        #region ON_PT_TEAM_UB_RS_TACTICS_LOAD
        /// <summary>
        /// Handles the tactics-load reply. On an error it shows a generic popup and changes no
        /// data. On success it loads the packet into the player data object and then opens the
        /// screen that matches the request.
        /// </summary>
        public override void ON_PT_TEAM_UB_RS_TACTICS_LOAD(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TEAM_UB_RS_TACTICS_LOAD 받음");

            CPT_TEAM_UB_RS_TACTICS_LOAD pRecvPacket = (CPT_TEAM_UB_RS_TACTICS_LOAD)packet;

            if ( pRecvPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS )
            {
                string strMsg = string.Empty;
                switch ( pRecvPacket.m_eErrorCode )
                {
                    // The switch has only a default case, so every error code gives "Fail : "
                    // followed by the enum name of the code.
                    default: strMsg = "Fail : " + pRecvPacket.m_eErrorCode.ToString(); break;
                }
                appLog.LogError("에러코드 : " + pRecvPacket.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI ( null , "$KeyString:UI_Pop_title_2" , strMsg , null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }

            appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pPlayerData == null)
            {
                appLog.LogError("선수 정보 얻어오기 실패");
                return;
            }

            // The player data is filled from the packet before any UI runs, so the lineup or
            // tactics screens opened below read the new tactics.
            pPlayerData.InitializeData(pRecvPacket);
            // This flag is used once: it is cleared and FlagAddFromSelectPlayerFormation is set,
            // and the open TeamLineUp UI is rebuilt in place rather than attaching a new prefab.
            // The flags switch even if that UI is not found.
            if (WncMgr.Instance.FlagAddFromSelectPlayer)
            {
                WncMgr.Instance.FlagAddFromSelectPlayer = false;
                WncMgr.Instance.FlagAddFromSelectPlayerFormation = true;
                GameObject go = appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp);
                if (go != null)
                {
                    SquadUI teamLineup = go.GetComponent<SquadUI>();
                    teamLineup.Clear_TeamMembers();
                    teamLineup.Init_TeamMembers();
                    teamLineup.GoPlayerListOfNavi();
                }
            }
            else
            {
                // Only the TeamLineup and Tactics list types open a screen; any other value loads
                // the data and attaches nothing.
                switch (pPlayerData.m_ePlayerListType)
                {
                    case UIDefineInfo.ePlayerListType.TeamLineup:
                        // With the World Nations Cup flag set, the older TeamLineUp prefab is
                        // used; otherwise the Squad prefab is opened.
                        if (appUIMgr.Instance.m_flagWorldNationsCup)
                        {
                            appUIMgr.Instance.AttachPrefab("Prefabs/11_TeamLineUp/pfb_TeamLineUp",false);
                        }
                        else {
                          appUIMgr.Instance.AttachPrefab("Prefabs/11_Squad/pfb_Squad",false);
                        }
                        
                        break;
                    case UIDefineInfo.ePlayerListType.Tactics:
                        appUIMgr.Instance.AttachPrefab("Prefabs/11_Tactics/pfb_Tactics",false);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes a tactics team to the log in three levels. First the team's index, serial and
        /// detail bytes, then each T_stTacticsPlayer with its location, serial and per-player
        /// detail bytes, then each role with every serial it lists.
        /// </summary>
        private void ToDebugLog_T_stTacticsTeam(T_stTacticsTeam pTacticsTeam)
        {
            appLog.Log("pTacticsTeam :: m_indexTactics : " + pTacticsTeam.m_indexTactics + "   m_serialTeam : " + pTacticsTeam.m_serialTeam +
                      "   m_stTacticsTeamDetail : " + pTacticsTeam.m_stTacticsTeamDetail + "   m_vecTacticsPlayer.Length : " + pTacticsTeam.m_vecTacticsPlayer.Length() +
                      "   m_vecTacticsPlayerRoll.Length : " + pTacticsTeam.m_vecTacticsPlayerRoll.Length());
            appLog.Log("pTacticsTeam :: byDefenceLine : " + pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine + "   byOffsideTrap : " +
                        pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap + "   byPassDirection : " + pTacticsTeam.m_stTacticsTeamDetail.byPassDirection +
                        "   byTempo : " + pTacticsTeam.m_stTacticsTeamDetail.byTempo + "   byWasteTime : " + pTacticsTeam.m_stTacticsTeamDetail.byWasteTime + "   byWidth : " +
                        pTacticsTeam.m_stTacticsTeamDetail.byWidth);

            for (int iTTP = 0; iTTP < pTacticsTeam.m_vecTacticsPlayer.Length(); iTTP++)
            {
                T_stTacticsPlayer pTacticsPlayer = (T_stTacticsPlayer)pTacticsTeam.m_vecTacticsPlayer[iTTP];
                appLog.Log("-- T_stTacticsPlayer :: m_eLocation : " + pTacticsPlayer.m_eLocation + "   m_serialPlayer : " + pTacticsPlayer.m_serialPlayer +
                            "   byCross : " + pTacticsPlayer.m_stPlayerTacticsDetail.byCross + "   byDefenceType : " + pTacticsPlayer.m_stPlayerTacticsDetail.byDefenceType +
                            "   byDribble : " + pTacticsPlayer.m_stPlayerTacticsDetail.byDribble + "   byLongShot : " + pTacticsPlayer.m_stPlayerTacticsDetail.byLongShot +
                            "   byMarkingDistance : " + pTacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance + "   byOverlapping : " + pTacticsPlayer.m_stPlayerTacticsDetail.byOverlapping +
                            "   byPassType : " + pTacticsPlayer.m_stPlayerTacticsDetail.byPassType + "   byPressure : " + pTacticsPlayer.m_stPlayerTacticsDetail.byPressure +
                            "   byThroughPass : " + pTacticsPlayer.m_stPlayerTacticsDetail.byThroughPass);
            }

            for (int iTTPR = 0; iTTPR < pTacticsTeam.m_vecTacticsPlayerRoll.Length(); iTTPR++)
            {
                T_stTacticsPlayerRoll pTacticsPlayerRoll = (T_stTacticsPlayerRoll)pTacticsTeam.m_vecTacticsPlayerRoll[iTTPR];
                appLog.Log("-- T_stTacticsPlayerRoll :: m_ePlayerTacticsRoll : " + pTacticsPlayerRoll.m_ePlayerTacticsRoll + "   m_vecSerialPlayers.Length : " +
                            pTacticsPlayerRoll.m_vecSerialPlayers.Length());
                for (int iSerial = 0; iSerial < pTacticsPlayerRoll.m_vecSerialPlayers.Length(); iSerial++)
                {
                    appLog.Log("---- m_vecSerialPlayers :: " + pTacticsPlayerRoll.m_vecSerialPlayers[iSerial]);
                }
            }
        }

        /// <summary>
        /// Retry step shared by the team-creation and tactics-save handlers. It shows the loading
        /// indicator with a 5-second value, waits one second and then sends CPT_MAIN_UB_RQ_MAIN
        /// with the user serial and the configured language. If the login data is missing, it stops
        /// before the wait and the counter is not raised.
        /// </summary>
        IEnumerator coMainRequest()
        {
            appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null); 
            appDataLogin info = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (info == null)
            {
                appLog.LogError("CLoadSceneMainRobby::ChangeScene() 로그인서버 정보 얻어오기 실패");
                yield break;
            }

            yield return new WaitForSeconds(1.0f);
            appLog.LogError("CPT_MAIN_UB_RQ_MAIN 패킷 보냄 - Teamcreate ERRORCODE_TACTICS_INVALID_PLAYER_COUNT");
            CPT_MAIN_UB_RQ_MAIN sendPacket = new CPT_MAIN_UB_RQ_MAIN();
            sendPacket.m_keyRoute = info.m_serialUser;
            sendPacket.m_eLanguageCode = appConfig.GetLaguageTType();
            theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
            // The increment comes after the send, so a reply that arrives during the one-second
            // wait still sees the old count.
            sta_iFailCount ++;
        }
        #endregion

        /// <summary>
        /// Handles the tactics-save reply. The loading page is removed first, whatever the result.
        /// On success it clears the pending-formation key and either completes a new team or
        /// refreshes the saved tactics snapshot. In the second case it shows a save popup once the
        /// last outstanding save has answered.
        /// </summary>
        public override void ON_PT_TEAM_UB_RS_TACTICS_UPDATE(socketBase client, netPacketBase packet)
        {
            CPT_TEAM_UB_RS_TACTICS_UPDATE pRecvPacket = (CPT_TEAM_UB_RS_TACTICS_UPDATE)packet;
            appLog.Log("CPT_TEAM_UB_RS_TACTICS_UPDATE 받음 " + pRecvPacket.m_eErrorCode);
            UIDefineInfo.RemoveLoadingPage();
            if ( pRecvPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS )
            {
                string strMsg = string.Empty;
                switch (pRecvPacket.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_TACTICS_PLAYER_OVERLAP:
                    strMsg = "$KeyString:UI_TEXT_pop_152";
                    break;
                    case ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER_COUNT:
                        // Both the team data and its basic struct are checked before the status is
                        // read. If either is null, or the team is not incomplete, the case breaks
                        // with strMsg still empty, and the error popup below shows an empty
                        // message.
                        if (appDataMgr.Instance.m_pTeamBasicData != null &&
                            appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic != null)
                        {
                            if (appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_eStatusTeam == eStatusTeam.eStatusTeam_Incomplete)
                            {
                                // The same three-step retry rule as the team-creation handler:
                                // values 0 to 2 start coMainRequest, and 3 resets the counter and
                                // shows UI_ERROR_pop_5. Both paths return, so no generic error
                                // popup appears.
                                if (3 <= sta_iFailCount)
                                {
                                    sta_iFailCount = 0; 
                                    appUIMgr.Instance.AttachPopupUI (null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_ERROR_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                                    return;
                                }
                                else
                                {       
                                    if (null != appDataMgr.Instance.sysMgr)
                                    {
                                        appDataMgr.Instance.sysMgr.StartCoroutine(coMainRequest());
                                    }
                                }
                                return;
                            }
                        }
                    break;
                    case ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER:
                        strMsg = "$KeyString:UI_TEXT_pop_149";
                    break;
                    default: strMsg = string.Format("Fail : {0}", pRecvPacket.m_eErrorCode.ToString()); break;
                }
                appLog.LogError("에러코드 : " + pRecvPacket.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI ( null , "$KeyString:UI_Pop_title_2" , strMsg , null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm); 

                return;
            }
            
            
            appLog.Log("전술저장 :: m_eErrorCode : " + pRecvPacket.m_eErrorCode);

            //저장되지 않은 서버의 전술정보가 남아 있을 수 있으니 삭제하고 다시 시도하도록 한다.
            if ( PlayerPrefs.HasKey ( string.Format ( "CreateFormation{0}_Idx", appDataMgr.Instance.m_pLoginData.m_serialUser ) ) )
            {
                // The key includes the user serial, so serial 1234 gives
                // "CreateFormation1234_Idx". PlayerPrefs.Save writes the deletion to storage at
                // once.
                PlayerPrefs.DeleteKey ( string.Format ( "CreateFormation{0}_Idx", appDataMgr.Instance.m_pLoginData.m_serialUser ) );
                PlayerPrefs.Save ();

                appLog.LogError("Delete CreateFormation");
            }

            appDataTeamBasic pTeamBasicData = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pTeamBasicData == null)
            {
                appLog.LogError("appDataTeamBasic 정보 얻어오기 실패");
                return;
            }

            // A first successful save on an incomplete team completes it. The default options are
            // sent, the status is set locally to JustCreated, the next match is requested and the
            // main lobby prefab opens. The early return skips the snapshot rebuild and the
            // send-count handling below.
            if (pTeamBasicData.m_stTeamBasic.m_eStatusTeam == eStatusTeam.eStatusTeam_Incomplete)
            {
                appLog.Log("정상팀이 되었습니다람쥐");
                FirstSendDefaultOption();
                pTeamBasicData.m_stTeamBasic.m_eStatusTeam = eStatusTeam.eStatusTeam_JustCreated;

                // 경기정보 요청
                CPT_MATCH_UB_RQ_NEXTMATCH nextMatch = new CPT_MATCH_UB_RQ_NEXTMATCH();
                nextMatch.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
                nextMatch.m_serialTeam = pTeamBasicData.m_stTeamBasic.m_serialTeam;
                appLog.Log("CPT_MATCH_UB_RQ_NEXTMATCH 보냄");
                theAppMain.Instance.m_client.Send2Server(nextMatch, SERVER_TYPE.SERVER_Lobby);
                // The season info UI and the previous sponsor result request are triggered only
                // while m_bSeasonInfoCheck is false.
                if (SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck == false)
                {
                    appUIMgr.Instance.AttachSeasonInfoUI();
                    SponsorMgr.Instance.RequestBeforeSponsorResult();
                }

                appUIMgr.Instance.AttachPrefab("Prefabs/06_MainRobby/pfb_MainRobby2",false);
                return;
            }

            appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pPlayerData == null)
            {
                appLog.LogError("appDataPlayer 정보 얻어오기 실패");
                return;
            }

            // A null TacticsTeam ends the handler before the snapshot and before
            // m_bySendPacketCount is decreased.
            if (pPlayerData.TacticsTeam == null)
            {
                appLog.LogError("null == pPlayerData.m_TacticsTeam");
                return;
            }

            // TacticsTeamOriginal becomes a clone of the current tactics, but its role list is
            // rebuilt from m_dicTacticsPlayerRoll instead of the cloned list.
            pPlayerData.TacticsTeamOriginal = UIDefineInfo.CloneTacticsTeam(pPlayerData.TacticsTeam);

            pPlayerData.TacticsTeamOriginal.m_vecTacticsPlayerRoll.Clear();

            foreach ( var one in pPlayerData.m_dicTacticsPlayerRoll )
            {
                T_stTacticsPlayerRoll pTacticsPlayerRoll = new T_stTacticsPlayerRoll();

                pTacticsPlayerRoll.m_ePlayerTacticsRoll = one.Value.m_ePlayerTacticsRoll;

                // Zero serials are skipped and roles left empty are not added. For example, a role
                // holding [0, 55, 0] is stored as [55], and a role holding [0, 0] is dropped.
                for ( int subidx = 0; subidx < one.Value.m_vecSerialPlayers.Length(); subidx++ )
                {
                    long serial = (long)one.Value.m_vecSerialPlayers[subidx];

                    if ( serial == 0 ) continue;

                    pTacticsPlayerRoll.m_vecSerialPlayers.Add( serial );
                }

                if ( pTacticsPlayerRoll.m_vecSerialPlayers.Length() > 0 )
                {
                    pPlayerData.TacticsTeamOriginal.m_vecTacticsPlayerRoll.Add( pTacticsPlayerRoll );
                }
            }

            // Each save reply lowers the outstanding-save count, and the popup below appears only
            // for the reply that brings it to zero.
            pPlayerData.m_bySendPacketCount--;
            if (pPlayerData.m_bySendPacketCount == 0)
            {
                // For a tutorial sponsor, the tutorial moves to its next step and the popup's
                // buttons call "SavePopupClose" on the Tactics UI. If that UI is not open, the
                // handler returns without moving the tutorial or showing a popup.
                if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
                {
                    GameObject Tactics = appUIMgr.Instance.GetUI(eUIType.Tactics);
                    if (null == Tactics) 
                    { 
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null"); 
                        return; 
                    }

                    UIRenewalTutorialMgr.Instance.TutorialNextStep();
                    appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_AddList_40", Tactics, "SavePopupClose", Tactics, "SavePopupClose", E_EffectSoundType.AlertAlarm);
                }
                else
                {
                    appUIMgr.Instance.AttachPopupUI ( null , "$KeyString:UI_Pop_title_2" , "$KeyString:UI_AddList_40", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                }
            }
        }

        /// <summary>
        /// Replaces the team-colour lists with the server's colour indices, so the original list
        /// and the to-send list start identical and in the same order. The error code is logged but
        /// not checked.
        /// </summary>
        public override void ON_PT_PLAYER_UB_RS_TEAM_COLOR_LIST(socketBase client, netPacketBase packet)
        {
            CPT_PLAYER_UB_RS_TEAM_COLOR_LIST recvPacket = (CPT_PLAYER_UB_RS_TEAM_COLOR_LIST)packet;
            appLog.Log("ON_PT_PLAYER_UB_RS_TEAM_COLOR_LIST ���� " + recvPacket.m_eErrorCode);

            appDataPlayer pApp = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pApp == null)
            {
                appLog.LogError("appDataPlayer NOT FOUND");
                return;
            }

            // Both lists are cleared first, so an empty vector in the packet leaves both empty.
            pApp.m_listTeamColorToSend.Clear();
            pApp.m_listTeamColorOriginal.Clear();

            for (int i = 0; i < recvPacket.m_vecProtoTeamColor.Length(); i++)
            {
                ushort colorIndex = (ushort)recvPacket.m_vecProtoTeamColor[i];
                pApp.m_listTeamColorOriginal.Add(colorIndex);
                pApp.m_listTeamColorToSend.Add(colorIndex);
            }
        }

        /// <summary>
        /// On a colour-set reply, the to-send list becomes the new baseline and is copied into the
        /// original list. The packet is not read here, so its error code does not affect the
        /// result.
        /// </summary>
        public override void ON_PT_PLAYER_UB_RS_TEAM_COLOR_SET(socketBase client, netPacketBase packet)
        {
            appLog.Log("recv ON_PT_PLAYER_UB_RS_TEAM_COLOR_LIST ����");
            appDataPlayer pApp = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pApp == null)
            {
                appLog.LogError("appDataPlayer NOT FOUND");
                return;
            }

            pApp.m_listTeamColorOriginal.Clear();

            foreach (ushort colorIndex in pApp.m_listTeamColorToSend)
            {
                pApp.m_listTeamColorOriginal.Add(colorIndex);
            }
        }
    }

}
