/*
 * Handles the server replies for coach skills as part of the packet dispatcher: loading the
 * player's own skills, levelling skills up, resetting skills, and the list of friends' usable
 * skills. Each handler casts the packet to its reply type. On any error code it shows a popup and
 * returns; otherwise it writes the reply into shared data objects taken from the DataHouse
 * singleton by table id at index 0, then refreshes UI or sends a follow-up request. Level-up
 * replies, on both success and failure, count down a pending-save number kept in the team info
 * data, so the screen is refreshed once per batch. The usable-skill reply is reordered in place by
 * SetSortSkill before the coach data reads it.
 */
using contentsBase;
using System;
using System.Collections.Generic;
using netCommon;
using appMgr;
using utilCommon;
using UnityEngine;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        private byte m_byInterviewCount;
        private T_MINIDATETIME m_dateLastUpdate;
        private ERRORCODE_PACKET m_eErrorCode;
        private long m_serialPlayer;
        private long m_serialTeam;
        private packetVector m_vecHistory;

        /// <summary>
        /// Handles the reply to loading the player's own coach skills. It rebuilds the coach data
        /// from the packet, then either opens the own team info or asks the lobby for the friend
        /// list, depending on the context stored in that data.
        /// </summary>
        public override void ON_PT_SKILL_UB_RS_LOAD_MINE(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_SKILL_UB_RS_LOAD_MINE ����");
            CPT_SKILL_UB_RS_LOAD_MINE packetRecv = (CPT_SKILL_UB_RS_LOAD_MINE)packet;

            // Every error code other than success ends here. The switch has only a default branch,
            // so each failure shows "Fail : " followed by the enum name, for example "Fail :
            // ERRORCODE_NOCASH".
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
                // The popup plays the AlertAlarm sound, and returning here leaves the coach data
                // unchanged.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            appLog.LogWarning("�� ���� :: ��ų ����Ʈ: " + packetRecv.m_bySkillPoint + 
                              "   ���밡�� ��ų Ƚ�� : " + packetRecv.m_byUsableSkillCount +
                              "   ������Ʈ �ð� : " + packetRecv.m_dateUsed.AsString() +
                              "   ��ų ���� : " + packetRecv.m_vecSkill.Length());
            // The coach data is the single object at eTable_Coach, index 0. If it is missing,
            // nothing is cleared or rebuilt and no follow-up request is sent.
            appDataCoach pDataCoach = (appDataCoach)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
            if(null == pDataCoach)
            {
                appLog.LogError("appDataNextMatch ������ �����ϴ�.");
                return;
            }

            // The old coach data is cleared before it is rebuilt from the packet, so skills from
            // an earlier load do not remain. Clearing resets the type the skills were asked for, so
            // it is read first.
            appDataCoach.eDataCoachType eDataCoachType = pDataCoach.m_eDataCoachType;
            pDataCoach.ClearCoachData();
            pDataCoach.InitializeData(packetRecv);

            // When the coach data is being loaded for the player's own team info, the team's
            // detail is asked for, and its reply shows the team info prefab. In any other context,
            // loading the player's own skills is followed by a lobby request for the normal friend
            // list. That request is flagged as not offers and not accepts.
            if (eDataCoachType == appDataCoach.eDataCoachType.TeamInfoMe)
            {
                utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam);
            }
            else
            {
                // The login data supplies the user serial, used as the route key, and the team
                // serial for the friend list request. Without it the request is not sent, although
                // the coach data has already been rebuilt.
                appDataLogin pDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                if (null == pDataLogin)
                {
                    appLog.LogError("appDataLogin�� �����ü� �����ϴ�.");
                    return;
                }

                CPT_FRIEND_UB_RQ_LIST pPacket = new CPT_FRIEND_UB_RQ_LIST();
                pPacket.m_keyRoute = pDataLogin.m_serialUser;
                pPacket.m_serialTeam = pDataLogin.m_serialTeam;

                pPacket.m_byIsNormal = 1;
                pPacket.m_byIsOffer = 0;
                pPacket.m_byIsAccept = 0;
                appLog.Log("CPT_FRIEND_UB_RQ_LIST ����");
                // The request goes to the lobby server; its reply is handled elsewhere in the
                // dispatcher.
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, 0);
            }
        }

        /// <summary>
        /// Handles the reply to a skill level-up save. It stores the remaining skill points and
        /// copies each returned skill into the matching entry of the own team's coach data. On
        /// Android it unlocks level achievements. When the last pending save reply arrives, it
        /// redraws the team info screen.
        /// </summary>
        public override void ON_PT_SKILL_UB_RS_LEVELUP(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_SKILL_UB_RS_LEVELUP ����");
            CPT_SKILL_UB_RS_LEVELUP packetRecv = (CPT_SKILL_UB_RS_LEVELUP)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMessage = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }
                appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                // The refused save is answered too: it leaves the count of pending replies, and
                // the loading page goes when it was the last one.
                appDataTeamInfoMe pDataErr = (appDataTeamInfoMe)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
                // The prefix decrement means the test sees the new value: with one reply pending,
                // the count goes from 1 to 0 and the loading page is removed. If the team info
                // data is missing, the count is not touched.
                if (null != pDataErr && 0 == --pDataErr.m_usSavePacketNum)
                    UIDefineInfo.RemoveLoadingPage();
                return;
            }
            appLog.LogWarning("��ų ���� :: m_byRemainSkillPoint: " + packetRecv.m_byRemainSkillPoint +
                              "   m_serialTeam : " + packetRecv.m_serialTeam +
                              "   m_vecinfoSkill : " + packetRecv.m_vecSkill.Length());

            // The remaining points are written to TradeMgr before the team info data is fetched.
            // They are updated even when that data is missing and the handler returns early, in
            // which case the pending count is not lowered.
            utilSingleTon<TradeMgr>.Instance.m_byCoachCount = packetRecv.m_byRemainSkillPoint;

            appLog.Log("TradeMgr.Instance.m_byCoachCount : " + utilSingleTon<TradeMgr>.Instance.m_byCoachCount);

            appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
            if(null == pDataTeamInfoMe)
            {
                appLog.LogError("appDataTeamInfoMe ������ �����ϴ�.");
                return;
            }

            pDataTeamInfoMe.m_bIsNewSkill_Point = false;

            // Each returned skill is matched by m_indexSkill against the coach's skill dictionary.
            // A match receives the server's skill info and has its m_byIncLevel reset to 0. An
            // index with no entry is only logged, so skills unknown to the client are ignored.
            for (int i = 0; i < packetRecv.m_vecSkill.Length(); ++i)
            {
                T_stSkill_Info stSkillInfo = (T_stSkill_Info)(packetRecv.m_vecSkill[i]);
                CCoachSkillData skillData;

                if (!pDataTeamInfoMe.m_pCoachData.m_dicSkill.TryGetValue(stSkillInfo.m_indexSkill, out skillData))
                {
                    appLog.LogError("��ų ������ ������ ���� ���� !!");
                    appLog.LogError("���� ��ų���� :: m_byIsUsable : " + stSkillInfo.m_byIsUsable +
                              "   m_bySkillLevel : " + stSkillInfo.m_bySkillLevel +
                              "   m_indexSkill : " + stSkillInfo.m_indexSkill +
                              "   m_serialSkill : " + stSkillInfo.m_serialSkill +
                              "   m_serialTeam : " + stSkillInfo.m_serialTeam);
                }
                else
                {
                    skillData.m_byIncLevel = 0;
                    skillData.m_stSkillInfo = stSkillInfo;

                    appLog.LogWarning("��ų���� :: m_byIsUsable : " + stSkillInfo.m_byIsUsable +
                              "   m_bySkillLevel : " + stSkillInfo.m_bySkillLevel +
                              "   m_indexSkill : " + stSkillInfo.m_indexSkill +
                              "   m_serialSkill : " + stSkillInfo.m_serialSkill +
                              "   m_serialTeam : " + stSkillInfo.m_serialTeam);
                }

                // The level checks are not exclusive. A skill at level 12 unlocks the entries for
                // 5 and 10, and a level-30 skill makes all six unlock calls. These calls repeat
                // for every returned skill in every reply, including skills that were not found in
                // the dictionary.
                if (Application.platform == RuntimePlatform.Android)
                {
	                if(stSkillInfo.m_bySkillLevel >= 5)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_5]);
                    }
        
	                if(stSkillInfo.m_bySkillLevel >= 10)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_10]);
                    }

	                if(stSkillInfo.m_bySkillLevel >= 15)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_15]);
                    }

	                if(stSkillInfo.m_bySkillLevel >= 20)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_20]);
                    }

	                if(stSkillInfo.m_bySkillLevel >= 25)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_25]);
                    }

                    if(stSkillInfo.m_bySkillLevel >= 30)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[(int)GooglePlayGameUtil.eAchevementId.eAchevementId_30]);
                    }
                }
            }

            // m_usSavePacketNum counts the save replies still pending. The screen refresh and
            // loading page removal happen only once the last one arrives.
            --pDataTeamInfoMe.m_usSavePacketNum;
            if (0 == pDataTeamInfoMe.m_usSavePacketNum)
            {
                GameObject goUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe);
                TeamInfoMe teamInfoMe = goUI.GetComponent<TeamInfoMe>();
                teamInfoMe.UpdateUI();

                UIDefineInfo.RemoveLoadingPage();
            }
        }

        /// <summary>
        /// Handles the reply to a paid skill reset. It subtracts the cash spent from the locally
        /// held team cash, refreshes the lobby's money display if that UI exists, and restarts the
        /// team info.
        /// </summary>
        public override void ON_PT_SKILL_UB_RS_RESET(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_SKILL_UB_RS_RESET ����");
            CPT_SKILL_UB_RS_RESET packetRecv = (CPT_SKILL_UB_RS_RESET)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode)
                {
                    // Not enough cash gets its own handling. If sysMgr exists, an alert popup with
                    // the no-cash key strings is attached to sysMgr's game object along with the
                    // name "NoCashPopup", and the handler returns without the generic popup.
                    // Otherwise the same key string is shown through the generic popup below.
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        {
                            if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                            {
                                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty,
                                    "$KeyString:UI_TEXT_pop_87", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject
                                    , "NoCashPopup", null,
                                    string.Empty, null,
                                    string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
                                return;
                            }
                            else
                                strMessage = "$KeyString:UI_TEXT_pop_87";
                            
                        }
                        break;
                    default:
                        strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            appLog.LogWarning("�� ���� :: m_byRemainSkillPoint : " + packetRecv.m_byRemainSkillPoint +
                              "   m_nUseCash : " + packetRecv.m_nUseCash +
                              "   m_serialTeam : " + packetRecv.m_serialTeam);

            // The team cash is held in the main data at eTable_Main, index 0. If that data is
            // missing, the deduction and the UI refresh are both skipped.
            appDataMain pData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

            if (null == pData)
            {
                appLog.LogError("appDataMain ������ �����ϴ�.");
                return;
            }

            // The cash is deducted locally by the amount the server reports as used, with no
            // further request. For example, 500 cash with m_nUseCash 100 leaves 400.
            pData.m_stMainInfo.m_stMyTeam.m_n64Cash -= packetRecv.m_nUseCash;


            // The money display is refreshed only if the main lobby UI currently exists. The team
            // info restart runs either way.
            GameObject pMain = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);
            if (null != pMain)
            {
                RenewalMainRobby pRobby = pMain.GetComponent<RenewalMainRobby>();
                pRobby.UpdateMoneyUI();
            }

            UIDefineInfo.RestartTeamInfome();
        }

        /// <summary>
        /// Handles the reply listing friends whose skills can be used. It sorts the friends,
        /// rebuilds the friend part of the coach data from the sorted packet, and adds the coach
        /// prefab when the coach data asks for it.
        /// </summary>
        public override void ON_PT_SKILL_UB_RS_USABLE(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_SKILL_UB_RS_USABLE ����");
            // The loading page is removed before the error check, so a failed reply also clears
            // it.
            UIDefineInfo.RemoveLoadingPage();

            CPT_SKILL_UB_RS_USABLE packetRecv = (CPT_SKILL_UB_RS_USABLE)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // The per-friend and per-skill dump runs only when debug logging is on. It has no
            // effect on the data.
            if (true == appLog.IsDebugLog())
            {
                appLog.LogWarning("ģ�� ���� :: m_vecUsableSkill.Length : " + packetRecv.m_vecUsableSkill.Length()
                                + "m_eLoadingGroup : " + packetRecv.m_eLoadingGroup);
                for (int i = 0; i < packetRecv.m_vecUsableSkill.Length(); ++i)
                {
                    T_stSkill_Usable stSkillInfo = (T_stSkill_Usable)(packetRecv.m_vecUsableSkill[i]);

                    appLog.Log("T_stFriend_Info :: m_serialTeam : " + stSkillInfo.m_infoFriend.m_serialTeam +
                              "   m_strTeamName : " + stSkillInfo.m_infoFriend.m_strTeamName +
                              "   m_byTeamLevel : " + stSkillInfo.m_infoFriend.m_byTeamLevel +
                              "   m_indexEmblem : " + stSkillInfo.m_infoFriend.m_indexEmblem +
                              "   m_indexNation : " + stSkillInfo.m_infoFriend.m_indexNation +
                              "   m_strManagerName : " + stSkillInfo.m_infoFriend.m_strManagerName +
                              "   m_indexManagerImg : " + stSkillInfo.m_infoFriend.m_indexManagerImg +
                              "   m_eFriendJoinType : " + stSkillInfo.m_infoFriend.m_eFriendJoinType +
                              "   m_strSNS_Unique : " + stSkillInfo.m_infoFriend.m_strSNS_Unique +
                              "   m_vecSkill.Length : " + stSkillInfo.m_vecSkill.Length());
                    for (int j = 0; j < stSkillInfo.m_vecSkill.Length(); ++j)
                    {
                        T_stSkill_Info infoSkill = (T_stSkill_Info)(stSkillInfo.m_vecSkill[j]);

                        appLog.Log("��ų���� :: m_byIsUsable : " + infoSkill.m_byIsUsable +
                                   "   m_bySkillLevel : " + infoSkill.m_bySkillLevel +
                                   "   m_indexSkill : " + infoSkill.m_indexSkill +
                                   "   m_serialSkill : " + infoSkill.m_serialSkill +
                                   "   m_serialTeam : " + infoSkill.m_serialTeam);
                    }

                }
            }


            // SetSortSkill rewrites packetRecv.m_vecUsableSkill in place. Because it runs before
            // InitializeData and RecvPaketData, both of them read the friends in sorted order.
            SetSortSkill(packetRecv);

            appDataCoach pDataCoach = (appDataCoach)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0));
            if (null == pDataCoach)
            {
                appLog.LogError("appDataCoach ������ �����ϴ�.");
                return;
            }

            // The old friend entries are cleared first, so friends from an earlier reply do not
            // remain alongside the new ones.
            pDataCoach.ClearCoachFriend();
            pDataCoach.InitializeData(packetRecv);
            pDataCoach.RecvPaketData(packetRecv);

            // The coach is added for the reply's loading group. If the PlayerDetailInfo UI exists,
            // that UI is passed with -100.0f; otherwise no object is passed, with -400.0f.
            if (true == pDataCoach.m_bCoachPrefabAdd)
            {
                GameObject goUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
                if (null != goUI)
                {
                    UIDefineInfo.AddCoach(packetRecv.m_eLoadingGroup, goUI, -100.0f);
                }
                else
                {
                    UIDefineInfo.AddCoach(packetRecv.m_eLoadingGroup, null, -400.0f);
                }
            }

        }

        static int sta_iFailCount = 0;
        /// <summary>
        /// Reorders the friends in the usable-skill reply. It copies them into a list, sorts the
        /// list, then clears the packet's vector and refills it in the new order. The comparison
        /// computes three keys for each friend, and List.Sort is not stable, so friends that
        /// compare equal may change their relative order.
        /// </summary>
        void SetSortSkill(CPT_SKILL_UB_RS_USABLE packetRecv)
        {
            List<T_stSkill_Usable> listFriendSkill = new List<T_stSkill_Usable>();

            for (int i = 0; i < packetRecv.m_vecUsableSkill.Length(); ++i )
            {
                T_stSkill_Usable stSkillInfo = (T_stSkill_Usable)(packetRecv.m_vecUsableSkill[i]);
                listFriendSkill.Add(stSkillInfo);
            }

            listFriendSkill.Sort(
                delegate(T_stSkill_Usable obj_a, T_stSkill_Usable obj_b)
                {
                    int iEachSum_A = 0;
                    int iEachSum_B = 0;

                    // The usable key starts at 1 and can only drop, so it is the smaller of 1 and
                    // every skill's m_byIsUsable. A friend with no skills, or whose flags are all
                    // 1 or higher, gets 1; any skill with flag 0 makes it 0.
                    int iSkill_UseableCount_A = 1;
                    int iSkill_UseableCount_B = 1;

                    int iSkill_Count_A = obj_a.m_vecSkill.Length();
                    int iSkill_Count_B = obj_b.m_vecSkill.Length();

                    for (int i = 0; i < iSkill_Count_A; ++i)
                    {
                        T_stSkill_Info stSkillInfo_A = (T_stSkill_Info)(obj_a.m_vecSkill[i]);

                        if (iSkill_UseableCount_A > stSkillInfo_A.m_byIsUsable )
                        {
                            iSkill_UseableCount_A = stSkillInfo_A.m_byIsUsable;
                        }

                        // The second key is the plain sum of the friend's skill levels. For
                        // example, levels 3 and 4 give 7.
                        iEachSum_A += stSkillInfo_A.m_bySkillLevel;
                    }
                    for (int i = 0; i < iSkill_Count_B; ++i)
                    {
                        T_stSkill_Info stSkillInfo_B = (T_stSkill_Info)(obj_b.m_vecSkill[i]);

                        if (iSkill_UseableCount_B > stSkillInfo_B.m_byIsUsable)
                        {
                            iSkill_UseableCount_B = stSkillInfo_B.m_byIsUsable;
                        }

                        iEachSum_B += stSkillInfo_B.m_bySkillLevel;
                    }

                    // The keys are compared in order: a higher usable key comes first, then a
                    // higher level sum, then fewer skills. For example, friend A with flags 1,1
                    // and levels 3,4 (usable 1, sum 7) sorts before friend B with flags 1,0 and
                    // levels 10,10 (usable 0, sum 20), despite A's lower sum.
                    if (iSkill_UseableCount_A == iSkill_UseableCount_B)
                    {
                        if (iEachSum_A == iEachSum_B)
                        {
                            if (iSkill_Count_A == iSkill_Count_B)
                            {
                                return 0;
                            }
                            else
                            {
                                return iSkill_Count_A < iSkill_Count_B ? -1 : 1;
                            }
                        }
                        else
                        {
                            return iEachSum_A > iEachSum_B ? -1 : 1;
                        }
                    }
                    else
                    {
                        return iSkill_UseableCount_A > iSkill_UseableCount_B ? -1 : 1;
                    }

                } /*End delgate Function*/
            ); /*End Sort*/

            // The packet's own vector is refilled rather than replaced, so later readers of
            // packetRecv see the same vector object in sorted order.
            packetRecv.m_vecUsableSkill.Clear();
            foreach (T_stSkill_Usable iter in listFriendSkill)
            {
                packetRecv.m_vecUsableSkill.Add(iter);
            }
        }
    }
}
