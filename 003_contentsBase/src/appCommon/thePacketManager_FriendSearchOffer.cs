/*
 * Processes server responses for friend search, friend requests (send, cancel, accept), SNS friend
 * lists and the player's recommendation code info, as part of the packet dispatcher. Each handler
 * casts the packet to its concrete response type and checks m_eErrorCode first. On failure it
 * logs, shows an alert popup with a localization key or "Fail : <code>", and returns without
 * touching data. On success the friend handlers update the coach data object that the data house
 * stores under eTable_Coach index 0, and refresh parts of the Friend UI. The search and SNS
 * handlers read counters set on the request side, so some responses only update data while a later
 * one refreshes the UI.
 */
namespace appCommon
{
    using UnityEngine;
    using appMgr;
    using contentsBase;
    using netCommon;
    using utilCommon;

    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Handles one friend search response. A response with an empty m_strTargetTeamName belongs
        /// to a batch of searches counted by m_nSendPacketCount, and it refreshes the invite list
        /// only when the batch finishes. A response with a name is an exact-name search, and its
        /// first hit is shown in the search popup. Unlike the other handlers, the loading page is
        /// not removed on entry but at the point where each path finishes.
        /// </summary>
        public override void ON_PT_FRIEND_UB_RS_SEARCH(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_SEARCH 받음");

            CPT_FRIEND_UB_RS_SEARCH cpt_friend_ub_rs_search = (CPT_FRIEND_UB_RS_SEARCH)packet;

            // The loading page is removed here for the error case because the success path only
            // removes it once a batch or a name search is complete.
            if (cpt_friend_ub_rs_search.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                UIDefineInfo.RemoveLoadingPage();

                string strErrMsg = string.Empty;
                // Only the default case exists, so every error code shows "Fail : <code>". A
                // specific message needs its own case with a $KeyString key, as in the offer
                // handler.
                switch (cpt_friend_ub_rs_search.m_eErrorCode)
                {
                    default:
                        strErrMsg = string.Format("Fail : {0}", cpt_friend_ub_rs_search.m_eErrorCode);
                        break;
                }

                appLog.LogError("에러코드 : " + cpt_friend_ub_rs_search.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strErrMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            // This debug-only dump of every result and its skills changes no state.
            if (true == appLog.IsDebugLog())
            {
                appLog.LogWarning("친구 요청성공 :: m_serialTeam : " + cpt_friend_ub_rs_search.m_serialTeam + "   m_strTargetTeamName : " + cpt_friend_ub_rs_search.m_strTargetTeamName + "   m_vecSearched.Length : " + cpt_friend_ub_rs_search.m_vecSearched.Length());
                for (int i = 0; i < cpt_friend_ub_rs_search.m_vecSearched.Length(); ++i)
                {
                    T_stFriend_Skill friendSkill = (T_stFriend_Skill)cpt_friend_ub_rs_search.m_vecSearched[i];
                    appLog.Log("T_stFriend_Info :: m_serialTeam : " + friendSkill.m_infoFriend.m_serialTeam + "   m_strTeamName : " + friendSkill.m_infoFriend.m_strTeamName + "   m_byTeamLevel : " + friendSkill.m_infoFriend.m_byTeamLevel + "   m_indexEmblem : " + friendSkill.m_infoFriend.m_indexEmblem + "   m_indexNation : " + friendSkill.m_infoFriend.m_indexNation + "   m_strManagerName : " + friendSkill.m_infoFriend.m_strManagerName + "   m_indexManagerImg : " + friendSkill.m_infoFriend.m_indexManagerImg + "   m_eFriendJoinType : " + friendSkill.m_infoFriend.m_eFriendJoinType + "   m_dateCreated : " + friendSkill.m_infoFriend.m_dateCreated.AsString() + "   m_dateLastJoined : " + friendSkill.m_infoFriend.m_dateLastJoined.AsString() + "   m_eSnsVender : " + friendSkill.m_infoFriend.m_eSnsVender + "   m_strSNS_Unique : " + friendSkill.m_infoFriend.m_strSNS_Unique + "   m_vecSkill.Length : " + friendSkill.m_vecSkill.Length());
                    for (int j = 0; j < friendSkill.m_vecSkill.Length(); ++j)
                    {
                        T_stSkill_Info infoSkill = (T_stSkill_Info)friendSkill.m_vecSkill[j];
                        appLog.Log("스킬정보 :: m_byIsUsable : " + infoSkill.m_byIsUsable + "   m_bySkillLevel : " + infoSkill.m_bySkillLevel + "   m_indexSkill : " + infoSkill.m_indexSkill + "   m_serialSkill : " + infoSkill.m_serialSkill + "   m_serialTeam : " + infoSkill.m_serialTeam);
                    }
                }
            }

            // If the coach data is missing, the success path returns here before any loading-page
            // removal or UI update.
            appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
            if (null == pCoachData)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }
            // Both calls run for every successful response, including each response of a batch,
            // before the branch on the target name decides what the UI shows.
            pCoachData.ClearCaochFriendSearch();
            pCoachData.InitializeData(cpt_friend_ub_rs_search);

            // Batch mode: each response decrements the counter, and only the response that brings
            // it to exactly 0 removes the loading page and rebuilds the invite list with SetData.
            // Example: the request side sets 3, responses take it to 2, 1 and 0, and only the
            // third refreshes. A response arriving when the counter is already 0 takes it to -1
            // and refreshes nothing.
            if (string.Empty == cpt_friend_ub_rs_search.m_strTargetTeamName)
            {
                --pCoachData.m_nSendPacketCount;
                if (0 == pCoachData.m_nSendPacketCount)
                {
                    UIDefineInfo.RemoveLoadingPage();
                    appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.SetData();
                }
            }
            else
            {
                // A name search is a single request, so the loading page is removed as soon as its
                // response arrives.
                UIDefineInfo.RemoveLoadingPage();

                //친구이름으로 정확!!하게 검색

                appLog.LogWarning("1명만 찾기!");
                // No hit: UpdateUI receives null, the same value passed when the only hit is the
                // player's own team.
                if (0 == cpt_friend_ub_rs_search.m_vecSearched.Length())
                {
                    appLog.Log("검색 실패했음");
                    appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup.UpdateUI(null);
                }
                else
                {
                    // Only entry 0 is used; any further entries in m_vecSearched are ignored.
                    T_stFriend_Skill friendSkill = (T_stFriend_Skill)cpt_friend_ub_rs_search.m_vecSearched[0];
                    // Login data supplies the player's own team serial. If it is missing, the
                    // method returns and the popup is never updated.
                    appDataLogin login = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                    if (null == login)
                    {
                        appLog.LogError("appDataLogin이 없을수등 있습니다.");
                        return;
                    }
                    // A hit whose team serial equals the player's own is shown like an empty
                    // result.
                    if (friendSkill.m_infoFriend.m_serialTeam == login.m_serialTeam)
                    {
                        appLog.Log("검색 성공 내 자신");
                        appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup.UpdateUI(null);
                        return;
                    }
                    // Builds the popup entry. The friend info is taken as-is, and each skill is
                    // paired with its base-data record, looked up by m_indexSkill in the
                    // eData_Skill table. The accept handler builds CCoachFriend the same way.
                    CCoachFriend newFriend = new CCoachFriend();
                    newFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                    newFriend.m_infoFriend = friendSkill.m_infoFriend;
                    for (int i = 0; i < friendSkill.m_vecSkill.Length(); ++i)
                    {
                        T_stSkill_Info infoSkill = (T_stSkill_Info)friendSkill.m_vecSkill[i];
                        CCoachSkillData newSkilData = new CCoachSkillData();
                        newSkilData.m_stSkillInfo = infoSkill;
                        newSkilData.m_phdSkill = (hdSkill)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Skill, infoSkill.m_indexSkill);
                        newFriend.m_listSkill.Add(newSkilData);
                    }
                    appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup.UpdateUI(newFriend);
                }
            }
        }

        /// <summary>
        /// Handles the response to a sent friend request. On success the target is looked up in the
        /// invite list by its team serial, marked with join type Offer and appended to the coach
        /// data's request list. When the search popup exists, that popup is also closed.
        /// </summary>
        public override void ON_PT_FRIEND_UB_RS_OFFER(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_OFFER 받음");

            // The loading page is removed on entry, so both the error path and the success path
            // leave no loading page.
            UIDefineInfo.RemoveLoadingPage();

            CPT_FRIEND_UB_RS_OFFER packetRecv = (CPT_FRIEND_UB_RS_OFFER)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strErrMsg = string.Empty;
                // ERRORCODE_FRIEND_OFFER_NOT_USER and ERRORCODE_FRIEND_OFFER_COUNT_OVER_FRIEND map
                // to the same key, UI_TEXT_pop_86. The accept handler also uses that key for its
                // friend-side count error. Unmapped codes show "Fail : <code>".
                switch (packetRecv.m_eErrorCode)
                {

                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_NOT_USER:
                        strErrMsg = "$KeyString:UI_TEXT_pop_86";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ALREADY_FRIEND:
                        strErrMsg = "$KeyString:UI_TEXT_pop_80";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_COUNT_OVER_MINE:
                        strErrMsg = "$KeyString:UI_OtherTeam_Pop_1";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_COUNT_OVER_FRIEND:
                        strErrMsg = "$KeyString:UI_TEXT_pop_86";
                        break;
                    default:
                        strErrMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode);
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strErrMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            appLog.LogWarning("친구 요청성공 :: m_serialTeam : " + packetRecv.m_serialTeam + "   m_serialTargetTeam : " + packetRecv.m_serialTargetTeam);

            // The Google Play Games event is submitted only on Android, with an increment of 1.
            if (Application.platform == RuntimePlatform.Android)
            {
				GooglePlayGameUtil.Instance.SubmitEvent(1513, 1);
            }

            // The success popup is shown before the Friend UI check. It therefore appears even
            // when the Friend UI is not loaded and no list is updated.
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Friend_pop_4", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

            // Without the Friend UI there is no invite list to look the target up in, so the coach
            // request list is left unchanged.
            if (null == appUIMgr.Instance.GetUI(eUIType.Friend))
            {
                return;
            }
            appLog.Log("CPT_FRIEN appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup : " + appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup);
            // Both branches first look the target up with comFriendInvite.UpdateList, which yields
            // the matching CCoachFriend or null. They differ in what happens on null and in
            // whether the search popup is closed.
            if (null != appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup)
            {
                CCoachFriend newFriend = appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.UpdateList(packetRecv.m_serialTargetTeam);

                appLog.Log("CPT_FRIEN appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.UpdateList(packetRecv.m_serialTargetTeam) : " + appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.UpdateList(packetRecv.m_serialTargetTeam));

                if (null != newFriend)
                {
                    appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
                    if (null == pCoachData)
                    {
                        appLog.LogError("appDataNextMatch 정보가 없습니다.");
                        return;
                    }
                    newFriend.m_infoFriend.m_eFriendJoinType = eFriendJoinType.eFriendJoinType_Offer;
                    pCoachData.m_listCoachFriendRequest.Add(newFriend);
                }
                else
                {
                    // This is the fallback when the target is not in the invite list. The request
                    // is taken from entry 0 of m_listCoachFriendSearch, so this path requires that
                    // list to hold at least one entry.
                    appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
                    if (null == pCoachData)
                    {
                        appLog.LogError("appDataNextMatch 정보가 없습니다.");
                        return;
                    }
                    CCoachFriend ccoachFriend = pCoachData.m_listCoachFriendSearch[0];
                    ccoachFriend.m_infoFriend.m_eFriendJoinType = eFriendJoinType.eFriendJoinType_Offer;
                    pCoachData.m_listCoachFriendRequest.Add(ccoachFriend);
                }

                // The popup is closed only after the request list has been updated.
                appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup.ClosePopup();
            }
            else
            {
                // Without the search popup there is no fallback: a target missing from the invite
                // list is only logged.
                CCoachFriend newFriend = appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.UpdateList(packetRecv.m_serialTargetTeam);

                if (null != newFriend)
                {
                    appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
                    if (null == pCoachData)
                    {
                        appLog.LogError("appDataNextMatch 정보가 없습니다.");
                        return;
                    }
                    newFriend.m_infoFriend.m_eFriendJoinType = eFriendJoinType.eFriendJoinType_Offer;
                    pCoachData.m_listCoachFriendRequest.Add(newFriend);
                }
                else
                {
                    appLog.LogError("없을수등 찾을 수 없을때!! m_serialTargetTeam : " + packetRecv.m_serialTargetTeam);
                }
            }
        }

        /// <summary>
        /// Handles the response to cancelling a sent friend request. On success it shows a
        /// confirmation and passes the target serial to comFriendRequest.UpdateList. In this packet
        /// the serial is m_serialTeamTarget, not m_serialTargetTeam as in the offer packet.
        /// </summary>
        public override void ON_PT_FRIEND_UB_RS_OFFER_CALCEL(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_OFFER_CALCEL 받음");

            UIDefineInfo.RemoveLoadingPage();

            CPT_FRIEND_UB_RS_OFFER_CALCEL packetRecv = (CPT_FRIEND_UB_RS_OFFER_CALCEL)packet;


            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strErrMsg = string.Empty;
                // ERRORCODE_FRIEND_OFFER_CANCEL_NOT_READY is the only code with its own message;
                // all others show "Fail : <code>".
                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_CANCEL_NOT_READY:
                        strErrMsg = "$KeyString:UI_Friend_pop_7";
                        break;
                    default:
                        strErrMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode);
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strErrMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            appLog.LogWarning("친구 요청취소 성공 :: m_serialTeam : " + packetRecv.m_serialTeam + "   m_serialTargetTeam : " + packetRecv.m_serialTeamTarget);

            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Friend_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

            // GetUI is dereferenced here without a null check, so this success path expects the
            // Friend UI to be loaded.
            appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendRequest.UpdateList(packetRecv.m_serialTeamTarget);
        }

        /// <summary>
        /// Handles a friend accept response. On success the request list is updated for the target
        /// serial, and the FriendCount config may be set. The first entry of m_vecFriend then
        /// becomes a new CCoachFriend appended to m_listCoachFriend.
        /// </summary>
        public override void ON_PT_FRIEND_UB_RS_ACCEPT(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_ACCEPT 받음");

            UIDefineInfo.RemoveLoadingPage();

            CPT_FRIEND_UB_RS_ACCEPT packetRecv = (CPT_FRIEND_UB_RS_ACCEPT)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strErrMsg = string.Empty;
                // Count errors map as in the offer handler: the own limit goes to
                // UI_OtherTeam_Pop_1 and the other side's limit to UI_TEXT_pop_86. NOT_READY gets
                // UI_TEXT_pop_4.
                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_MINE:
                        strErrMsg = "$KeyString:UI_OtherTeam_Pop_1";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_FRIEND:
                        strErrMsg = "$KeyString:UI_TEXT_pop_86";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ACCEPT_NOT_READY:
                        strErrMsg = "$KeyString:UI_TEXT_pop_4";
                        break;
                    default:
                        strErrMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode);
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strErrMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            if (true == appLog.IsDebugLog())
            {
                appLog.LogWarning("친구 수락/거절 성공 :: m_serialTeam : " + packetRecv.m_serialTeam + "   m_serialTeamTarget : " + packetRecv.m_serialTeamTarget + "   m_vecFriend.Length() : " + packetRecv.m_vecFriend.Length());
                for (int i = 0; i < packetRecv.m_vecFriend.Length(); ++i)
                {
                    T_stFriend_Skill friendSkill = (T_stFriend_Skill)packetRecv.m_vecFriend[i];
                    appLog.Log("T_stFriend_Info :: m_serialTeam : " + friendSkill.m_infoFriend.m_serialTeam + "   m_strTeamName : " + friendSkill.m_infoFriend.m_strTeamName + "   m_byTeamLevel : " + friendSkill.m_infoFriend.m_byTeamLevel + "   m_indexEmblem : " + friendSkill.m_infoFriend.m_indexEmblem + "   m_indexNation : " + friendSkill.m_infoFriend.m_indexNation + "   m_strManagerName : " + friendSkill.m_infoFriend.m_strManagerName + "   m_indexManagerImg : " + friendSkill.m_infoFriend.m_indexManagerImg + "   m_eFriendJoinType : " + friendSkill.m_infoFriend.m_eFriendJoinType + "   m_dateCreated : " + friendSkill.m_infoFriend.m_dateCreated.AsString() + "   m_dateLastJoined : " + friendSkill.m_infoFriend.m_dateLastJoined.AsString() + "   m_eSnsVender : " + friendSkill.m_infoFriend.m_eSnsVender + "   m_strSNS_Unique : " + friendSkill.m_infoFriend.m_strSNS_Unique + "   m_vecSkill.Length : " + friendSkill.m_vecSkill.Length());
                    for (int j = 0; j < friendSkill.m_vecSkill.Length(); ++j)
                    {
                        T_stSkill_Info infoSkill = (T_stSkill_Info)friendSkill.m_vecSkill[j];
                        appLog.Log("스킬정보 :: m_byIsUsable : " + infoSkill.m_byIsUsable + "   m_bySkillLevel : " + infoSkill.m_bySkillLevel + "   m_indexSkill : " + infoSkill.m_indexSkill + "   m_serialSkill : " + infoSkill.m_serialSkill + "   m_serialTeam : " + infoSkill.m_serialTeam);
                    }
                }
            }

            // This runs for every successful response, whether or not m_vecFriend holds anything.
            // Like the cancel handler, it expects the Friend UI to be loaded.
            appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendRequest.UpdateList(packetRecv.m_serialTeamTarget);

            // An empty m_vecFriend is logged as an error, and nothing is added to the friend list.
            if (0 != packetRecv.m_vecFriend.Length())
            {
                // The FriendCount config works as a gate. While it is 0 or below, the Android-only
                // call runs and the config is set to the number of friends in this packet.
                // Example: with the config at 0 and one friend returned, the call is made and the
                // config becomes 1. The next accept reads 1 and skips both steps.
                int friendCount = appConfig.GetConfigInt(appConfig.E_ConfigType.FriendCount);
                if (0 >= friendCount)
                {
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        AndroidManagerTALDAVEX.On_1_invite_message();
                    }

                    appConfig.SetConfig(appConfig.E_ConfigType.FriendCount, packetRecv.m_vecFriend.Length());
                }

                // The config is written before this check, so it is updated even when coach data
                // is missing and no friend is added.
                appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
                if (null == pCoachData)
                {
                    appLog.LogError("appDataNextMatch 정보가 없습니다.");
                    return;
                }
                // Only entry 0 becomes a new friend. It is built the same way as in the search
                // handler, with each skill resolved from the eData_Skill base data.
                T_stFriend_Skill friendSkill = (T_stFriend_Skill)packetRecv.m_vecFriend[0];
                CCoachFriend newFriend = new CCoachFriend();
                newFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                newFriend.m_infoFriend = friendSkill.m_infoFriend;
                for (int i = 0; i < friendSkill.m_vecSkill.Length(); ++i)
                {
                    T_stSkill_Info infoSkill = (T_stSkill_Info)friendSkill.m_vecSkill[i];
                    CCoachSkillData newSkilData = new CCoachSkillData();
                    newSkilData.m_stSkillInfo = infoSkill;
                    newSkilData.m_phdSkill = (hdSkill)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Skill, infoSkill.m_indexSkill);
                    newFriend.m_listSkill.Add(newSkilData);
                }
                pCoachData.m_listCoachFriend.Add(newFriend);
            }
            else
            {
                appLog.LogError("없을수등 찾을 수 없을때!! m_serialTargetTeam : " + packetRecv.m_serialTeamTarget);
            }
        }

        /// <summary>
        /// Handles a response listing SNS friends. Google+ results may arrive in several packets;
        /// they are accumulated in appUIMgr before the coach data is rebuilt with
        /// InitializeData_Google. Other vendors hand this packet straight to InitializeData.
        /// Afterwards the invite list is rebuilt from the stored invited-Facebook entries, and the
        /// Friend UI's social friend list is refreshed.
        /// </summary>
        public override void ON_PT_FRIEND_UB_RS_SNS_FRIEND(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_SNS_FRIEND 받음");

            UIDefineInfo.RemoveLoadingPage();

            CPT_FRIEND_UB_RS_SNS_FRIEND packetRecv = (CPT_FRIEND_UB_RS_SNS_FRIEND)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strErrMsg = string.Empty;
                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strErrMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode);
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strErrMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            if (true == appLog.IsDebugLog())
            {
                appLog.LogWarning("친구 요청 성공 :: m_eSnsVender : " + packetRecv.m_eSnsVender + "   m_vecSearched.Length() : " + packetRecv.m_vecSearched.Length());
                for (int i = 0; i < packetRecv.m_vecSearched.Length(); ++i)
                {
                    T_stFriend_Skill friendSkill = (T_stFriend_Skill)packetRecv.m_vecSearched[i];
                    appLog.Log("T_stFriend_Info :: m_serialTeam : " + friendSkill.m_infoFriend.m_serialTeam + "   m_strTeamName : " + friendSkill.m_infoFriend.m_strTeamName + "   m_byTeamLevel : " + friendSkill.m_infoFriend.m_byTeamLevel + "   m_indexEmblem : " + friendSkill.m_infoFriend.m_indexEmblem + "   m_indexNation : " + friendSkill.m_infoFriend.m_indexNation + "   m_strManagerName : " + friendSkill.m_infoFriend.m_strManagerName + "   m_indexManagerImg : " + friendSkill.m_infoFriend.m_indexManagerImg + "   m_eFriendJoinType : " + friendSkill.m_infoFriend.m_eFriendJoinType + "   m_dateCreated : " + friendSkill.m_infoFriend.m_dateCreated.AsString() + "   m_dateLastJoined : " + friendSkill.m_infoFriend.m_dateLastJoined.AsString() + "   m_eSnsVender : " + friendSkill.m_infoFriend.m_eSnsVender + "   m_strSNS_Unique : " + friendSkill.m_infoFriend.m_strSNS_Unique + "   m_vecSkill.Length : " + friendSkill.m_vecSkill.Length());
                    for (int j = 0; j < friendSkill.m_vecSkill.Length(); ++j)
                    {
                        T_stSkill_Info infoSkill = (T_stSkill_Info)friendSkill.m_vecSkill[j];
                        appLog.Log("스킬정보 :: m_byIsUsable : " + infoSkill.m_byIsUsable + "   m_bySkillLevel : " + infoSkill.m_bySkillLevel + "   m_indexSkill : " + infoSkill.m_indexSkill + "   m_serialSkill : " + infoSkill.m_serialSkill + "   m_serialTeam : " + infoSkill.m_serialTeam);
                    }
                }
            }

            appDataCoach pCoachData = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
            if (null == pCoachData)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }

            // Every Google+ response increments the received count and appends its results to the
            // shared vector before the count check, so results from extra packets are still
            // stored. Once the count exceeds m_nGoogleFriendPacketCount, the method returns before
            // the rebuild, the invite-list rebuild and SetSocialFriends. Example: with 2 expected,
            // responses 1 and 2 rebuild (1 > 2 and 2 > 2 are false), while a third only appends.
            if (packetRecv.m_eSnsVender == eSnsVender.eSns_GooglePlus)
            {
                ++appUIMgr.Instance.m_nCurGoogleFriendPacketCount;
                for (int i = 0; i < packetRecv.m_vecSearched.Length(); ++i)
                {
                    T_stFriend_Skill friendSkill = (T_stFriend_Skill)packetRecv.m_vecSearched[i];
                    appUIMgr.Instance.m_vecT_stFriend_Skill_GoogleFrds.Add(friendSkill);
                }

                if (appUIMgr.Instance.m_nCurGoogleFriendPacketCount > appUIMgr.Instance.m_nGoogleFriendPacketCount)
                {
                    return;
                }

                pCoachData.InitializeData_Google();
            }
            else
            {
                pCoachData.InitializeData(packetRecv);
            }

            // The invite list is cleared on every response that gets this far. It is refilled only
            // when the stored one-time packet and its m_vecInvitedFacebook both exist; otherwise
            // it stays empty.
            pCoachData.m_listInviteFriend.Clear();

            if (null != appDataMgr.Instance.m_recvPacketOnlyOne)
            {
                if (null != appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook)
                {
                    for (int i = 0; i < appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook.Length(); ++i)
                    {
                        T_stInvitedFacebook invitedFacebook = (T_stInvitedFacebook)appDataMgr.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook[i];
                        appLog.Log("T_stInvitedFacebook :: m_strSNS_Unique : " + invitedFacebook.m_strSNS_Unique);
                        pCoachData.m_listInviteFriend.Add(invitedFacebook);
                    }
                }
            }

            //appDataMgr.Instance.m_recvPacketOnlyOne가 null일수있다.
            appUIMgr.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendInvite.SetSocialFriends();
        }

        /// <summary>
        /// Handles the player's recommendation info response. On success it stores the code string
        /// and both counts in appDataMgr.m_PacketMyInfo, and refreshes the account panel of the
        /// Option UI if that UI is open.
        /// </summary>
        public override void ON_PT_RECOMMAND_UB_RS_MYINFO(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_RECOMMAND_UB_RS_MYINFO 받음");

            // This handler hides the network loading indicator through appNetMgr, not the loading
            // page that the friend handlers remove.
            appNetMgr.Instance.OnHideNetworkLoading();

            CPT_RECOMMAND_UB_RS_MYINFO cpt_recommand_ub_rs_myinfo = (CPT_RECOMMAND_UB_RS_MYINFO)packet;

            if (cpt_recommand_ub_rs_myinfo.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log("packetRecv.m_eErrorCode");

                // The popup title is a key, but the message is the raw enum name of the error
                // code.
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", cpt_recommand_ub_rs_myinfo.m_eErrorCode.ToString(), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }
            // A fresh instance replaces the stored one on each success, so only the three fields
            // copied below carry values. m_keyRoute is logged but not copied, and keeps its
            // default.
            appDataMgr.Instance.m_PacketMyInfo = new CPT_RECOMMAND_UB_RS_MYINFO();

            appLog.Log("m_keyRoute : " + cpt_recommand_ub_rs_myinfo.m_keyRoute + ", m_strUniqueCodeString : " + cpt_recommand_ub_rs_myinfo.m_strUniqueCodeString + ", m_byRecommanderCount : " + cpt_recommand_ub_rs_myinfo.m_byRecommanderCount + ", m_byRecommandedCount : " + cpt_recommand_ub_rs_myinfo.m_byRecommandedCount);

            appDataMgr.Instance.m_PacketMyInfo.m_strUniqueCodeString = cpt_recommand_ub_rs_myinfo.m_strUniqueCodeString;
            appDataMgr.Instance.m_PacketMyInfo.m_byRecommanderCount = cpt_recommand_ub_rs_myinfo.m_byRecommanderCount;
            appDataMgr.Instance.m_PacketMyInfo.m_byRecommandedCount = cpt_recommand_ub_rs_myinfo.m_byRecommandedCount;

            // When the Option UI is not open, only an error is logged.
            GameObject goOption = appUIMgr.Instance.GetUI(eUIType.Option);
            if (null != goOption)
            {
                // SetCodeText runs before CodeButtonCheck(true), both on the account panel. A
                // missing panel is reported through Unity's Debug.LogError instead of appLog.
                if (goOption.GetComponent<UIOption>().m_goAccount != null)
                {
                    goOption.GetComponent<UIOption>().m_goAccount.SetCodeText();
                    goOption.GetComponent<UIOption>().m_goAccount.CodeButtonCheck(true);
                }
                else
                {
                    UnityEngine.Debug.LogError("goOption.GetComponent<UIOption>().m_goAccount is null");
                }
            }
            else
            {
                appLog.LogError("UIOption null");
            }
        }
    }
}
