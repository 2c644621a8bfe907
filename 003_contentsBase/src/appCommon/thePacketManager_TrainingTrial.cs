/*
 * Handles the lobby server's replies for training and tryout trials, reading and updating shared
 * singletons such as TrainingMgr.Instance, appDataMgr data and the data house tables. A save reply
 * either only confirms with a popup or, when TrainingMgr.Instance.m_bGoTraining is set, builds a
 * training request from the five slots picked in the open Coach UI, checks it against the coach's
 * usable skill count and sends it. The training reply then lowers local item amounts, records
 * injuries on players, fills TrainingMgr's result list and switches the training UI to its action
 * page. The trial create reply deducts money or cash locally and refreshes the trial page, while
 * the trial list reply either refreshes the open trial UI or loads its prefab.
 */
using System.Xml;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

namespace appCommon
{
    public partial class thePacketManager : contentsBase.netPacketDispatcher
    {
        #region netPacketDispatcher  함수 재정의

        /// <summary>
        /// 훈련 저장
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_TRAINING_UB_RS_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            appLog.Log("ON_PT_TRAINING_UB_RS_SAVE       수신");

            // Hidden first, so every return below leaves the loading indicator off; it is shown
            // just before Send2Server further down, and the training reply hides it again.
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "서버로부터 훈련세팅 저장 수신 \n");
            contentsBase.CPT_TRAINING_UB_RS_SAVE packetRecv = (contentsBase.CPT_TRAINING_UB_RS_SAVE)packet;

            // Any error code shows its enum name as the popup text and stops, so the code below
            // only runs for a successful save.
            if(packetRecv.m_eErrorCode != contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {       // 실패
                appLog.LogError("ON_PT_TRAINING_UB_RS_SAVE" +" : "+ packetRecv.m_eErrorCode);
                appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, packetRecv.m_eErrorCode.ToString(), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // A plain save, with no training queued, only confirms with a popup and does not send
            // a training request.
            if (TrainingMgr.Instance.m_bGoTraining == false)
            {
                if (packetRecv.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, UIDefineInfo.GetStringLocalizing("$KeyString:UI_training_pop_4"), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, UIDefineInfo.GetStringLocalizing(string.Format("$KeyString:UI_training_pop_5 \n{0}", packetRecv.m_eErrorCode)), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }

                return;
            }

            // 훈련을시작
            if (TrainingMgr.Instance.m_bGoTraining == true)
            {
                // Training needs at least one player in any of the training type lists; the scan
                // stops at the first non-empty list, and if every list has count 0 the
                // UI_training_pop_1 popup is shown and nothing is sent.
                bool isExistPlayer = false;
                foreach (contentsBase.ePlayerTrainigType key in TrainingMgr.Instance.m_dicTraningType.Keys)
                {
                    if (TrainingMgr.Instance.m_dicTraningType[key].Count > 0)
                    {
                        isExistPlayer = true;
                        break;
                    }
                }

                if (isExistPlayer == false)
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, UIDefineInfo.GetStringLocalizing("$KeyString:UI_training_pop_1"), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    return;
                }

                contentsBase.CPT_TRAINING_UB_RQ_TRAINING sendPacket = new contentsBase.CPT_TRAINING_UB_RQ_TRAINING();

                // Without login data the method returns silently and no request is sent; the user
                // serial from that data becomes the packet's route key.
                if (appMgr.appDataMgr.Instance.m_pLoginData == null)
                {
                    return;
                }

                sendPacket.m_keyRoute = appMgr.appDataMgr.Instance.m_pLoginData.m_serialUser;

                // The selected slots are read from the live Coach UI object, so if that UI is not
                // open the request is dropped without a message.
                GameObject coachPrefab = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Coach);

                if(null == coachPrefab)
                {
                    return;
                }

                // Each of the five item/slot pairs below maps to a fixed slot enum (Attack,
                // Defence, Physical, Mental, GK); a null item means an empty slot and is skipped,
                // and its slot's IndexSkill is only read when the item is set.
                CoachTraining comCoachTraining = coachPrefab.GetComponent<Coach>().comTraining;

                appLog.Log("comCoachTraining.comSelectItem1 : " + comCoachTraining.comSelectItem1);
                appLog.Log("comCoachTraining.comSelectItem2 : " + comCoachTraining.comSelectItem2);
                appLog.Log("comCoachTraining.comSelectItem3 : " + comCoachTraining.comSelectItem3);
                appLog.Log("comCoachTraining.comSelectItem4 : " + comCoachTraining.comSelectItem4);
                appLog.Log("comCoachTraining.comSelectItem5 : " + comCoachTraining.comSelectItem5);

                if (null != comCoachTraining.comSelectItem1)
                {
                    AddSkill2Packet(sendPacket, comCoachTraining.comSelectItem1, comCoachTraining.comSelectSlot1.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Training_Attack);
                }

                if (null != comCoachTraining.comSelectItem2)
                {
                    AddSkill2Packet(sendPacket, comCoachTraining.comSelectItem2, comCoachTraining.comSelectSlot2.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Training_Defence);
                }


                if (null != comCoachTraining.comSelectItem3)
                {
                    AddSkill2Packet(sendPacket, comCoachTraining.comSelectItem3, comCoachTraining.comSelectSlot3.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Training_Physical);
                }


                if (null != comCoachTraining.comSelectItem4)
                {
                    AddSkill2Packet(sendPacket, comCoachTraining.comSelectItem4, comCoachTraining.comSelectSlot4.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Training_Mental);
                }

                if (null != comCoachTraining.comSelectItem5)
                {
                    AddSkill2Packet(sendPacket, comCoachTraining.comSelectItem5, comCoachTraining.comSelectSlot5.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Training_GK);
                }


                // Only skill entries are counted; item entries added by AddSkill2Packet do not
                // count against the coach's usable skill limit.
                int skillCount = sendPacket.m_vecSkill.Length();

                // Row 0 of the coach table holds m_byUsableSkillCount, which the trial create
                // reply also overwrites.
                appDataCoach coachDataPtr = (appDataCoach)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);

                if(coachDataPtr == null)
                {
                    appLog.LogError("appDataCoach가 존재하체 않습니다.");
                    return;
                }

                if (skillCount > 0)
                {
                    // Example: with m_byUsableSkillCount 2 and three slots resolved to skills, 2 <
                    // 3, so the UI_TEXT_pop_89 popup is shown and nothing is sent. With no skill
                    // entries the check is skipped.
                    if (coachDataPtr.m_byUsableSkillCount < skillCount)
                    {
                        // 팝업
                        appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                        return;
                    }
                }

                // Debug dump of the outgoing item and skill entries only; it does not change the
                // packet.
                if(appLog.IsDebugLog())
                {

                    appLog.LogWarning("CPT_TRAINING_UB_RQ_TRAINING 보냄  :: " + "m_keyRoute: " + sendPacket.m_keyRoute + "   sendPacket.m_vecItem.Length()  : " + sendPacket.m_vecItem.Length() + "   sendPacket.m_vecSkill.Length()  : " + sendPacket.m_vecSkill.Length());
                    for (int i = 0; i < sendPacket.m_vecItem.Length(); i++)
                    {
                        contentsBase.T_stItem_Use stItemUse = (contentsBase.T_stItem_Use)sendPacket.m_vecItem[i];
                        appLog.LogWarning("T_stItem_Use  :: m_eSlot: " + stItemUse.m_eSlot + "   pDD.m_serialSkill  : " + stItemUse.m_indexItem);
                    }

                    for (int j = 0; j < sendPacket.m_vecSkill.Length(); j++)
                    {
                        contentsBase.T_stSkill_Use stSkillUse = (contentsBase.T_stSkill_Use)sendPacket.m_vecSkill[j];
                        appLog.LogWarning("T_stSkill_Use  :: m_eSlot: " + stSkillUse.m_eSlot + "   pDD.m_serialSkill  : " + stSkillUse.m_serialSkill);
                    }
                }

                // Loading is shown before sending; ON_PT_TRAINING_UB_RS_TRAINING hides it when the
                // reply arrives.
                appMgr.appNetMgr.Instance.OnShowNetworkLoading();

                theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
            }
        }

        /// <summary>
        /// Appends at most one entry for a selected slot. Effect entries search the item's
        /// m_listSkill for the skill whose prototype index equals usSkill_Index and append its
        /// serial as a skill use, stopping at the first match; if none matches, nothing is added.
        /// Item entries append a use of the item's table index in the same slot. Any other item
        /// type adds nothing.
        /// </summary>
        private void AddSkill2Packet(contentsBase.CPT_TRAINING_UB_RQ_TRAINING sendPacket,CoachFriendsListItem item, ushort usSkill_Index, contentsBase.eSkillSlot skillSlotType)
        {
            if (item.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Effect)
            {

                appLog.Log("item : " + item);
                appLog.Log("item.name : " + item.name);
                appLog.Log("item.m_pData : " + item.m_pData);
                appLog.Log("item.m_pData.m_listSkill : " + item.m_pData.m_listSkill.Count);

                contentsBase.T_stSkill_Use skillUse = new contentsBase.T_stSkill_Use();
                foreach (CCoachSkillData skill in item.m_pData.m_listSkill)
                {
                    // The match is on the prototype index from the slot, but what is sent is the
                    // owned skill's serial from m_stSkillInfo.
                    if (usSkill_Index == skill.m_phdSkill.GetIndex())
                    {
                        contentsBase.T_stSkill_Use stSkillUse = new contentsBase.T_stSkill_Use();
                        stSkillUse.m_eSlot = skillSlotType;
                        stSkillUse.m_serialSkill = skill.m_stSkillInfo.m_serialSkill;
                        sendPacket.m_vecSkill.Add(stSkillUse);
                        appLog.LogError("skillUse.m_eSlot : " + skillUse.m_eSlot + " sd.m_stSkillInfo.m_serialSkill : " + skill.m_stSkillInfo.m_serialSkill);
                        break;
                    }                         
                }
            }
            else if (item.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Item)
            {
                // Item entries carry the item's table index rather than a serial, and are listed
                // in m_vecItem, separate from m_vecSkill.
                contentsBase.T_stItem_Use itemUse = new contentsBase.T_stItem_Use();
                itemUse.m_eSlot = skillSlotType;
                itemUse.m_indexItem = item.m_pItemData.m_hdItem.GetIndex();
                sendPacket.m_vecItem.Add(itemUse);
            }
        }

        /// <summary>
        /// 훈련 세팅 저장
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_TRAINING_UB_RS_SAVE_OPTION(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            // Reply to a training option save; the option edited in the UI is held in
            // m_stTrainingOptionTemp until this reply arrives.
            appLog.Log("ON_PT_TRAINING_UB_RS_SAVE_OPTION         수신..");

            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "서버로부터 훈련옵션 저장 수신 \n");
            contentsBase.CPT_TRAINING_UB_RS_SAVE_OPTION packetRecv = (contentsBase.CPT_TRAINING_UB_RS_SAVE_OPTION)packet;

            // Only on success is the temporary option committed through SetTrainingOption; on
            // failure it stays uncommitted and the error code is appended to the popup text.
            if (packetRecv.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {   
                // 성공
                appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_training_pop_2", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                TrainingMgr.Instance.SetTrainingOption(TrainingMgr.Instance.m_stTrainingOptionTemp);
            }
            else
            {   // 실패
                appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format("$KeyString:UI_training_pop_3 \n{0}", packetRecv.m_eErrorCode), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }
        
        /// <summary>
        /// 훈련 리턴
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_TRAINING_UB_RS_TRAINING(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            // Reply to the training request sent from ON_PT_TRAINING_UB_RS_SAVE; applies the
            // results to local data and opens the training action page.
            appLog.Log("ON_PT_TRAINING_UB_RS_TRAINING()          수신..");

            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            // The team basic row is read here only for the log line below; this method does not
            // write the packet's level or experience values back to it.
            utilDataHouse.IObject teamBasicDataPtr = netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            appDataTeamBasic tbDataPtr = (appDataTeamBasic)teamBasicDataPtr;

            appLog.Log("m_nTeamLevelExp : " + tbDataPtr.m_stTeamBasic.m_nTeamLevelExp + ", m_byTeamLevel : " + tbDataPtr.m_stTeamBasic.m_byTeamLevel);

            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "서버로부터 훈련 시작 수신 \n");
            contentsBase.CPT_TRAINING_UB_RS_TRAINING resultPacket = (contentsBase.CPT_TRAINING_UB_RS_TRAINING)packet;

            // Skill-limit and missing-player errors get their own popups and any other code shows
            // its enum name; all of them return before any local state is changed.
            if (resultPacket.m_eErrorCode != contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {   // 실패
                if (resultPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT)
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else if(resultPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_TRAINING_PLAYER_NOT_EXISTED)
                {      
                    appMgr.appNetMgr.Instance.OnHideNetworkLoading();
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_12", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format("{0}", resultPacket.m_eErrorCode), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }

                appLog.Log("ON_PT_TRAINING_UB_RS_TRAINING" + " : " + resultPacket.m_eErrorCode);
                return;
            }

            appLog.LogWarning("CPT_TRAINING_UB_RS_TRAINING 수신  :: " + "m_byRemainSkillPoint: " + resultPacket.m_byRemainSkillPoint + "   m_byTeamLevel : " + resultPacket.m_byTeamLevel+ "   m_eErrorCode : " + resultPacket.m_eErrorCode
            + "   m_nDeltaSkillCount : " + resultPacket.m_nDeltaSkillCount + "   m_nDeltaTeamLevelExp : " + resultPacket.m_nDeltaTeamLevelExp + "   m_nTeamLevelExp : " + resultPacket.m_nTeamLevelExp
            + "   m_vecPlayerTrainingResult.Length() : " + resultPacket.m_vecPlayerTrainingResult.Length() + "   m_xmlSkill : " + resultPacket.m_xmlSkill);

            // On Android only, one Google Play Games event is submitted per training, and a second
            // one if the skill XML contains an element named SKILL.
            if(Application.platform == RuntimePlatform.Android)
            {
                GooglePlayGameUtil.Instance.SubmitEvent(1501, 1);

                XmlDocument document = new XmlDocument();
                XmlTextReader reader = new XmlTextReader(new StringReader(resultPacket.m_xmlSkill));
                // A null XmlResolver keeps the reader from resolving external resources referenced
                // by the server's XML.
                reader.XmlResolver = null;
                // The scan stops at the first SKILL element, so the second event is submitted at
                // most once per reply.
                while (reader.Read())
                {
                    if (reader.Name.Equals("SKILL"))
                    {

                        if (Application.platform == RuntimePlatform.Android)
                            GooglePlayGameUtil.Instance.SubmitEvent(1528, 1);

                        break;
                    }
                }
            }

            // Each index in the list lowers that item's local amount by one, so a repeated index
            // counts twice; for example [A, A, B] lowers A by 2 and B by 1.
            List<int> itemIndex = UIDefineInfo.GetSkillXMLIndexItemList(resultPacket.m_xmlSkill);

            if (itemIndex.Count > 0)
            {
                appDataInven pdInven = (appDataInven)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
                if (pdInven == null)
                {
                    appLog.LogError("appDataInven 없을수 없습니다.");
                    // A missing inventory table ends the handler before the Coach UI is closed and
                    // before any results are recorded.
                    return;
                }

                foreach (int idx in itemIndex)
                {
                    pdInven.GetMyItemDataType(idx).m_tItem.m_usAmounts--;
                }
            }

            // If the Coach UI is not open the handler returns here, so the result list is not
            // rebuilt and the result page is not shown.
            GameObject coachPrefab = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Coach);

            if (null == coachPrefab)
            {
                return;
            }

            coachPrefab.GetComponent<Coach>().CloseButtonClicked();

            // Cleared so that only this reply's results are shown on the action page.
            TrainingMgr.Instance.m_vecTrainingResult.Clear();

            appLog.Log("훈련 대상 선수 : " + resultPacket.m_vecPlayerTrainingResult.Length());
            for (int i = 0; i < resultPacket.m_vecPlayerTrainingResult.Length(); i++)
            {
                contentsBase.T_stPlayerTrainingResult info = (contentsBase.T_stPlayerTrainingResult)resultPacket.m_vecPlayerTrainingResult[i];

                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("serialPlayer:{0}, 결과{1}\n", info.m_serialPlayer, info.m_eTrainingResultType));
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("부상:{0}, 부상일수{1}\n", info.m_indexInjury, info.m_byInjuryDay));

                appLog.Log(info.m_serialPlayer + "    info.m_eTrainingResultType : " + info.m_eTrainingResultType + " info.m_useStamina : " + info.m_useStamina + " 부상 : " + info.m_indexInjury);

                // Success and injury results are both added to the result list; a short-experience
                // result is only logged, and any other value is ignored.
                switch (info.m_eTrainingResultType)
                {
                    case contentsBase.eTrainingResultType.eTrainingResultType_Success:
                        {
                            TrainingMgr.Instance.m_vecTrainingResult.Add(info);
                            
                        }
                        break;
                    case contentsBase.eTrainingResultType.eTrainingResultType_Injury:
                        {
                            TrainingMgr.Instance.m_vecTrainingResult.Add(info);

                            appLog.Log("TrainingMgr.Instance.m_listPlayers.Count : " + TrainingMgr.Instance.m_listPlayers.Count);
                            // Every player in m_listPlayers whose serial matches gets the injury
                            // index, and an end date computed by DateAdd from the server date with
                            // m_byInjuryDay as the first offset and zero for the others.
                            for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                            {
                                appLog.Log("m_serialPlayer : " + TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer + ", info.m_serialPlayer : " + info.m_serialPlayer);
                                if (TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer == info.m_serialPlayer)
                                {
                                    appLog.LogWarning(" 부상!! info.m_indexInjury : " + info.m_indexInjury + " " + info.m_byInjuryDay);
                                    TrainingMgr.Instance.m_listPlayers[j].m_indexProtoInjury = info.m_indexInjury;
                                    appDataMain dataMain = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

                                    TrainingMgr.Instance.m_listPlayers[j].m_stInjuryEndDate = contentsBase.T_MINIDATETIME.DateAdd(dataMain.GetServerMinidate(),info.m_byInjuryDay, 0, 0, 0, 0);
                                }
                            }
                            
                        }
                        break;
                    case contentsBase.eTrainingResultType.eTrainingResultType_ShortExpLevel:
                        appLog.Log("감소레벨경험");
                        break;
                }

                // Only successful players have their ability increases logged; injured players are
                // still on the result list but skip this loop.
                if (info.m_eTrainingResultType != contentsBase.eTrainingResultType.eTrainingResultType_Success)
                {
                    continue;
                }

                for (int j = 0; j < info.m_vecTrainingResult.Length(); j++)
                {
                    contentsBase.T_stTrainingResult trainingResult = (contentsBase.T_stTrainingResult)info.m_vecTrainingResult[j];
                    utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("능력치:{0}, 상승+{1}\n", trainingResult.m_eAbilPlayer, trainingResult.m_increasePoint));
                }
            }

            appLog.Log("Training End packetRecv -    m_nDeltaTeamLevelExp : " + resultPacket.m_nDeltaTeamLevelExp + ", m_nTeamLevelExp : " + resultPacket.m_nTeamLevelExp);

            // A non-empty list, even one holding only injuries, opens the action page; if every
            // player got a short-experience result, the list is empty and the UI_TEXT_pop_12 popup
            // is shown instead, the same one as for the missing-player error.
            if (TrainingMgr.Instance.m_vecTrainingResult.Count > 0)
            {
                appLog.Log("훈련한 선수가 있다...     이만큼~~>       TrainingMgr.Instance.m_vecTrainingResult.Count : " + TrainingMgr.Instance.m_vecTrainingResult.Count);

                GameObject trainingPrefab = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Training);

                if (null == trainingPrefab)
                {
                    return;
                }

                // Switches the training UI to its action page, clears the skip flag and sets up
                // the scroll from TrainingMgr's result list.
                RenewalTrainingUI comTraining = trainingPrefab.GetComponent<RenewalTrainingUI>();
                comTraining.SetPageUI(RenewalTrainingUI.PAGETYPE.TRAININGACTION);
                comTraining.m_pTrainingAction.m_flagSkip = false;
                comTraining.m_pTrainingAction.SetScroll();
            }
            else
            {
                appMgr.appNetMgr.Instance.OnHideNetworkLoading();
                appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_12", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }


        /// <summary>
        /// 체험 광고 입력 리턴
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_TRIAL_UB_RS_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            // Reply to creating a tryout trial from an advertisement.
            appLog.Log("ON_PT_TRIAL_UB_RS_CREATE 수신");
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();
            contentsBase.CPT_TRIAL_UB_RS_CREATE packRecv = (contentsBase.CPT_TRIAL_UB_RS_CREATE)packet;
            
            appLog.Log(packRecv.m_nDeltaSkillCount);
            appLog.Log(packRecv.m_xmlSkill);
            // The usable skill count is overwritten before the error check, so it changes even on
            // failure; the byte cast keeps only the low 8 bits, so 300 would become 44.
            appMgr.appDataMgr.Instance.m_pCoachData.m_byUsableSkillCount = (byte)packRecv.m_nDeltaSkillCount;

            string msg;
            // Picks the message for the reply code. For NOMONEY and NOCASH, when sysMgr exists, a
            // dedicated popup is shown at once and the method returns, skipping the log line
            // below; the NOCASH popup sends "NoCashPopup" to the sysMgr object.
            switch (packRecv.m_eErrorCode)
            {
                case contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    msg = string.Format(GameDefine.STIRNG_OFTEN_SERVER_INFO_01);
                    break;

                case contentsBase.ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_COOLTIME:
                    msg = "$KeyString:UI_Test_pop_14";
                    break;

                case contentsBase.ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                    if (null != appMgr.appDataMgr.Instance.sysMgr)
                    {
                        appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                        return;
                    }
                    else
                    {
                        msg = "$KeyString:UI_TEXT_pop_88";
                    }
                    break;

                case contentsBase.ERRORCODE_PACKET.ERRORCODE_NOCASH:
                    if (null != appMgr.appDataMgr.Instance.sysMgr)
                    {
                        appMgr.appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", appMgr.appDataMgr.Instance.sysMgr.gameObject,
                                            "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
                        return;
                    }
                    else
                    {
                        msg = "$KeyString:UI_TEXT_pop_87";
                    }
                    break;

                case contentsBase.ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT:
                    msg = "$KeyString:UI_TEXT_pop_89";
                    break;

                default:
                    // Unknown codes are formatted into the localized UI_AddList_7 text.
                    msg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_7"), packRecv.m_eErrorCode);
                    break;
            }

            appLog.Log(packRecv.m_eErrorCode);
           

            // On success this logs the GameDefine server info string; on failure it logs the
            // message shown in the popup below.
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, msg);
            GameObject go = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TradeTrial);
            // Any failure shows the chosen message and returns; the TradeTrial UI fetched above is
            // only used on success.
            if (packRecv.m_eErrorCode != contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", msg, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // The success path expects the TradeTrial UI to be open with a TrialUI among its
            // children and a selected advertisement item.
            TrialUI com = go.GetComponentInChildren<TrialUI>();

            appMgr.appDataMgr.Instance.m_pTradeData.m_bCreate = true;
            // The money cost comes from the selected advertisement's data, while the cash cost
            // comes from the server's reply.
            contentsBase.hdAdvertisement hd = com.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();

            long n64Money = hd.m_nMoney;
            long n64Cash = packRecv.m_nUseCash;

            if (appMgr.appDataMgr.Instance.m_pTradeData.m_bOneMore)
            {
                n64Cash = packRecv.m_nUseCash;
                n64Money = hd.m_nMoney;
            }

            // The money sound plays on every success, even if both costs are zero.
            appMgr.appSoundMgr.Instance.OnEffect(appMgr.E_EffectSoundType.Money, -1.0f);

            // Money is checked first: for example, with a fund of 1000 and an ad cost of 300, the
            // effect runs from 1000 to 700 and the fund becomes 700, and cash is left untouched
            // even if m_nUseCash is positive. Cash is deducted only when the ad money is 0 or
            // less.
            if (0 < n64Money)
            {
                com.GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund
                , appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund - n64Money);

                appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -= n64Money;
            }
            else if (0 < n64Cash)
            {
                // The cash label is set straight to the new value, with no effect animation as the
                // money path uses.
                com.RealMoneyLabel.GetComponent<UILabel>().text = (appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash - packRecv.m_nUseCash).ToString();
                appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= packRecv.m_nUseCash;
            }

            // After a successful create the trial UI moves to its tryout players page, and the
            // Coach UI is closed if it is open.
            com.RefreshPage(TrialUI.eTrialPage.TryoutPlayers);
            
            if (null != appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Coach))
            {
                appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Coach).GetComponent<Coach>().CloseButtonClicked();
            }
        }

        /// <summary>
        /// 체험 광고 리프레쉬
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_TRIAL_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            // Reply with the team's current tryout trials and trial players.
            appLog.Log("ON_PT_TRIAL_UB_RS_LIST 수신");

            contentsBase.CPT_TRIAL_UB_RS_LIST packRecv = (contentsBase.CPT_TRIAL_UB_RS_LIST)packet;

            // A failure shows the error code in the localized UI_AddList_7 text and stops; the
            // refresh flag is not checked.
            if (contentsBase.ERRORCODE_PACKET.ERRORCODE_SUCCESS != packRecv.m_eErrorCode)
            {
                appLog.Log(packRecv.m_eErrorCode);
                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_7"), packRecv.m_eErrorCode), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // Team trial entries are only logged here.
            for (int i = 0; i < packRecv.m_vecTeamTrial.Length(); i++)
            {
                contentsBase.T_stTeamTrial teamtryout = (contentsBase.T_stTeamTrial)packRecv.m_vecTeamTrial[i];
                appLog.Log(string.Format("m_indexAdvertisement:{0}, m_indexAdvertisement:{1}, m_dateTrialEndDate:{2}\n",
                    teamtryout.m_serialTeam, teamtryout.m_indexAdvertisement, teamtryout.m_dateTrialEndDate));
            }

            for (int i = 0; i < packRecv.m_vecPlayerTrial.Length(); i++)
            {
                contentsBase.T_stPlayerTrial playertryout = (contentsBase.T_stPlayerTrial)packRecv.m_vecPlayerTrial[i];
                // Each received player trial has its best position reset to POS_NONE; the loop
                // otherwise only logs the entries.
                playertryout.m_stPlayerInfoBasic.m_eBestPosition = contentsBase.ePositionPlayer.POS_NONE;
                appLog.Log(string.Format("m_indexAdvertisement:{0}, m_nSlotNum:{1}, m_strPlayerName:{2}\n", playertryout.m_indexAdvertisement, playertryout.m_nSlotNum, playertryout.m_stPlayerInfoBasic.m_strPlayerName));
            }

            appLog.Log("appDataMgr.Instance.m_pTradeData.m_bRefresh : " + appMgr.appDataMgr.Instance.m_pTradeData.m_bRefresh);

            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "서버로부터 어드버타이즈 수신 \n");
            // With m_bRefresh set, the open trial UI reloads its current page and restarts its
            // advertisement timer, which expects the TradeTrial UI to be open; otherwise the trial
            // prefab is attached.
            if (appMgr.appDataMgr.Instance.m_pTradeData.m_bRefresh)
            {
                GameObject go = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TradeTrial);
                
                TrialUI com = go.GetComponentInChildren<TrialUI>();                
                appLog.Log(com.m_ePage);
                com.OnPageChange(com.m_ePage);
                com.UpdateUIADTimer();
            }
            else
            {
                appMgr.appUIMgr.Instance.AttachPrefab("Prefabs/03_Trade/pfb_Tryout_Renewal", false);
            }
        }
        #endregion
    }
}
