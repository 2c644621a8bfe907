/*
 * Client-side data holders kept in the data house, each built through a static Allocator that
 * takes a table number and a key. appDataCoach turns coach and skill reply packets into
 * CCoachFriend and CCoachSkillData objects, looking up each skill's table row in
 * theManagerBaseData, and appends them to lists and a dictionary that UI screens read. It also
 * caches injury levels looked up from the skill tables, and routes usable-skill replies to the
 * trial, training, scout or interview screen. CCoachFriendComparer orders friends by team level or
 * by manager attribute. appDataInterview keeps interview history and works out the current
 * interview count from the server clock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using appMgr;
using netCommon;
using dataCommon;
using contentsBase;
using System;
using System.Net.Sockets;
using appScout;

namespace appCommon{
    /// <summary>
    /// Holds coach state that packet handlers and UI screens share: the team's own skills, several
    /// coach-friend collections, an injury-level cache and references to the screens that
    /// usable-skill replies are sent to.
    /// </summary>
    public class appDataCoach : utilDataHouse.IObject
    {
        public enum eDataCoachType
        {
            None = 0,
            TeamInfoMe,
            Coach,
        }

        // 코치
        public eDataCoachType m_eDataCoachType = eDataCoachType.TeamInfoMe;
        /// <summary>
        /// Null until InitializeData(CPT_SKILL_UB_RS_LOAD_MINE) builds it, and null again after
        /// ClearCoachData.
        /// </summary>
        public CCoachData m_pCoachData;

        // 코치친구
        public bool m_bSendPackFriendInvite = false;
        /// <summary>
        /// Set to true by both SNS loaders. Only ClearCoachFriend sets it back to false;
        /// ClearCaochFriendSNS leaves it as it is.
        /// </summary>
        public bool m_bLoadCoachFriendSNS = false;

        /// <summary>
        /// Takes entries from two sources: the normal branch of the friend-list reply (type Friend)
        /// and the usable-skill reply (type Effect). Both append without clearing, so
        /// m_eFriendsType is what tells the entries apart.
        /// </summary>
        public List<CCoachFriend> m_listCoachFriend = new List<CCoachFriend>();
        public List<CCoachFriend> m_listCoachFriendSearch = new List<CCoachFriend>();
        public List<CCoachFriend> m_listCoachFriendRequest = new List<CCoachFriend>();
        /// <summary>
        /// Keyed by the friend's SNS unique string. For a repeated key the first entry loaded stays
        /// and later ones are only logged, whether they come from the SNS packet or the Google
        /// vector.
        /// </summary>
        public Dictionary<string, CCoachFriend> m_dicCoachFriendSNS = new Dictionary<string, CCoachFriend>();
        public List<T_stInvitedFacebook> m_listInviteFriend = new List<T_stInvitedFacebook>();
        /// <summary>
        /// ClearAll puts this back to -1; no method in this class gives it any other value.
        /// </summary>
        public int m_iFriendInviteCount = -1;

        // 팀 내부에 몇명의 코치가 스킬을 사용할 수 있는지?
        public byte m_byUsableSkillCount = 0;
        /// <summary>
        /// Written by both the own-skill load and the usable-skill reply, so it holds whichever of
        /// the two arrived last.
        /// </summary>
        public  T_MINIDATETIME m_dateUsed;
        public eSkillLoadingGroup m_eLoadingGroup;

        /// <summary>
        /// RecvPaketData sets this to false first and sets it to true only in its default branch,
        /// that is, for a loading group with no screen case.
        /// </summary>
        public bool m_bCoachPrefabAdd = false;

        //트라이아웃
        public TrialUI m_pTrialUI  = null;
        /// <summary>
        /// Read-only alias for m_pTrialUI. RecvPaketData reaches the trial screen through this
        /// name.
        /// </summary>
        public TrialUI m_pTryoutUI { get { return m_pTrialUI; } }
        /// <summary>
        /// RecvPaketData uses this without a null check for the Scout group, so it must be assigned
        /// before such a reply arrives.
        /// </summary>
        public ScoutUI m_pScoutUI = null;
        public appTraining.TrainingUI m_pTrainingUI = null;

        public short                        m_nSendPacketCount = 0;

        /// <summary>
        /// Injury index to level. Only GetInjuryLv writes it, and only after a lookup finds a
        /// nonzero level.
        /// </summary>
        public Dictionary<ushort, byte> m_dicInjuryLv = new Dictionary<ushort, byte>();

        public appDataCoach(int nTable, long n64Key) : base(nTable, n64Key)
        {
        }

        /// <summary>
        /// Factory in the shape the data house expects. The param argument is ignored.
        /// </summary>
        public static utilDataHouse.IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataCoach(nTable, n64Key);
        }

        /// <summary>
        /// Returns the cached level when there is one. Otherwise it finds the first skill row whose
        /// loading group is Injury and walks that skill's linked effects. A nonzero m_fParam01 on
        /// an effect serves as both an injury-group index and the level. If that group's injury
        /// list contains the index, the level is cached and returned. Example: an effect with
        /// m_fParam01 = 2 whose group lists injury 7 makes GetInjuryLv(7) return 2. A miss returns
        /// 0 and is not cached, so the next call scans again.
        /// </summary>
        public byte GetInjuryLv(ushort index)
        {
            // TryGetValue writes byLv even on a miss, so the lookup below starts from 0.
            byte byLv = 0;
            if(false == m_dicInjuryLv.TryGetValue(index, out byLv))
            {
                theManagerBaseData mgr = utilSingleTon<theManagerBaseData>.Instance;
                dataLinkBase dataBase = mgr.GetTableData(TTYPE.eData_Skill);
                List<IBaseData> listSkill = dataBase.GetLinked();
                CLinkData linkEffectGroup = null;
                foreach (hdSkill skill in listSkill)
                {
                    // Only the first Injury-group skill in table order is used; any later ones are
                    // never examined.
                    if (skill.m_eLoadingGroup == (ushort)eSkillLoadingGroup.eSkillLoadingGroup_Injury)
                    {
                        linkEffectGroup = skill.m_linkEffect;
                        break;
                    }
                }
                // With no Injury-group skill in the table, the error is logged and 0 is returned
                // uncached.
                if (linkEffectGroup == null)
                {
                    appLog.LogError("linkEffect Is null!!");
                    return 0;
                }

                List<IBaseData> listEffect = linkEffectGroup.GetLinked();
                // Effects are checked in link order. If an injury appears in more than one group,
                // the first matching effect's level wins.
                foreach(hdEffect effect in listEffect)
                {
                    // A zero parameter names no injury group, so the effect is skipped.
                    if(effect.m_fParam01 == 0)
                    {
                        continue;
                    }

                    // P_흔들통증 또는 P_힘빠짐
                    hdPlayerInjuryGroup PlayerInjuryGroup = mgr.GetBaseData(TTYPE.eData_PlayerInjuryGroup, (ushort)effect.m_fParam01) as hdPlayerInjuryGroup;

                    // 부상테이블 리스트
                    List<IBaseData> listInjury = PlayerInjuryGroup.m_linkInjury.GetLinked();
                    foreach(hdPlayerInjury injury in listInjury)
                    {
                        if(injury.GetIndex() == index)
                        {
                            // Convert.ToByte on a float rounds to the nearest whole number, with
                            // halves going to the even neighbour. It throws OverflowException
                            // outside 0 to 255.
                            byLv = Convert.ToByte(effect.m_fParam01);
                            // Add cannot collide here because this path runs only after
                            // TryGetValue missed for this index.
                            m_dicInjuryLv.Add(index, byLv);
                            break;
                        }
                    }
                    // Ends the effect scan as soon as a level has been found.
                    if(byLv != 0)
                    {
                        break;
                    }
                }
            }

            return byLv;
        }

        /// <summary>
        /// The team's own coach data: its skill point, usable-skill count, last-use date and skills.
        /// </summary>
        public void InitializeData(CPT_SKILL_UB_RS_LOAD_MINE packet)
        {
            m_byUsableSkillCount = packet.m_byUsableSkillCount;
            m_dateUsed = packet.m_dateUsed;

            // Each load replaces the previous coach data object instead of merging into it.
            // m_phdAttribute is left unassigned.
            m_pCoachData = new CCoachData();
            m_pCoachData.m_bySkillPoint = packet.m_bySkillPoint;
            for (int i = 0; i < packet.m_vecSkill.Length(); ++i)
            {
                CCoachSkillData pCoachSkillData = new CCoachSkillData();
                pCoachSkillData.m_stSkillInfo = packet.m_vecSkill[i] as T_stSkill_Info;
                pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, pCoachSkillData.m_stSkillInfo.m_indexSkill) as hdSkill;
                // The indexer is used, so a repeated skill index overwrites the earlier entry
                // rather than throwing.
                m_pCoachData.m_dicSkill[pCoachSkillData.m_stSkillInfo.m_indexSkill] = pCoachSkillData;
            }
        }

        /// <summary>
        /// One reply type fills one of two lists depending on its flags. m_byIsNormal == 1 goes to
        /// m_listCoachFriend; otherwise m_byIsAccept == 1 together with m_byIsOffer == 1 goes to
        /// m_listCoachFriendRequest. Any other flag combination adds nothing. Entries are appended,
        /// so a list keeps earlier results until its Clear method runs.
        /// </summary>
        public void InitializeData(CPT_FRIEND_UB_RS_LIST packet)
        {
            appLog.LogError("코치팀 갯수 : " + packet.m_vecFriend.Length());
            if (packet.m_byIsNormal == 1)
            {
                // 코치친구 리스트 정리
                for (int i = 0; i < packet.m_vecFriend.Length(); ++i)
                {
                    T_stFriend_Skill stFriend = packet.m_vecFriend[i] as T_stFriend_Skill;

                    // 친구생성
                    CCoachFriend pCoachFriend = new CCoachFriend();
                    pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                    pCoachFriend.m_infoFriend = stFriend.m_infoFriend;

                    for (int j = 0; j < stFriend.m_vecSkill.Length(); ++j)
                    {
                        // 친구의 스킬을 생성해다가 지정
                        T_stSkill_Info stSkill = stFriend.m_vecSkill[j] as T_stSkill_Info;
                        CCoachSkillData pCoachSkillData = new CCoachSkillData();
                        pCoachSkillData.m_stSkillInfo = stSkill;
                        pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                        // 칫_칫 제거
                        if(stSkill.m_indexSkill == 5)
                        {
                            pCoachSkillData = null;
                            continue;
                        }

                        // 지정
                        pCoachFriend.m_listSkill.Add(pCoachSkillData);
                    }

                    // The manager attribute comes from the first remaining skill's first linked
                    // attribute row, and CCoachFriendComparer sorts on it. A friend with no skills
                    // keeps the default 0.
                    if(0 < pCoachFriend.m_listSkill.Count)
                    {
                        pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                    }
                    m_listCoachFriend.Add(pCoachFriend);
                }
            }
            else if (packet.m_byIsAccept == 1 && packet.m_byIsOffer == 1)
            {
                // 코치친구 요청 리스트
                for (int i = 0; i < packet.m_vecFriend.Length(); ++i)
                {
                    // Built the same way as the branch above, without the index 5 filter, and
                    // stored in the request list.
                    T_stFriend_Skill stFriend = packet.m_vecFriend[i] as T_stFriend_Skill;

                    // 친구생성
                    CCoachFriend pCoachFriend = new CCoachFriend();
                    pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                    pCoachFriend.m_infoFriend = stFriend.m_infoFriend;

                    for (int j = 0; j < stFriend.m_vecSkill.Length(); ++j)
                    {
                        // 친구의 스킬을 생성해다가 지정
                        T_stSkill_Info stSkill = stFriend.m_vecSkill[j] as T_stSkill_Info;
                        CCoachSkillData pCoachSkillData = new CCoachSkillData();
                        pCoachSkillData.m_stSkillInfo = stSkill;
                        pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                        // 지정
                        pCoachFriend.m_listSkill.Add(pCoachSkillData);
                    }

                    if (0 < pCoachFriend.m_listSkill.Count)
                    {
                        pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                    }
                    m_listCoachFriendRequest.Add(pCoachFriend);
                }
            }
        }

        /// <summary>
        /// Converts search results the same way as the request branch and appends them to
        /// m_listCoachFriendSearch.
        /// </summary>
        public void InitializeData(CPT_FRIEND_UB_RS_SEARCH packet)
        {
            appLog.LogError("코치팀 갯수 : " + packet.m_vecSearched.Length());
            // 코치친구 리스트 정리
            for (int i = 0; i < packet.m_vecSearched.Length(); ++i)
            {
                T_stFriend_Skill stFriend = packet.m_vecSearched[i] as T_stFriend_Skill;

                // 친구생성
                CCoachFriend pCoachFriend = new CCoachFriend();
                pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                pCoachFriend.m_infoFriend = stFriend.m_infoFriend;

                for (int j = 0; j < stFriend.m_vecSkill.Length(); ++j)
                {
                    // 친구의 스킬을 생성해다가 지정
                    T_stSkill_Info stSkill = stFriend.m_vecSkill[j] as T_stSkill_Info;
                    CCoachSkillData pCoachSkillData = new CCoachSkillData();
                    pCoachSkillData.m_stSkillInfo = stSkill;
                    pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                    // 지정
                    pCoachFriend.m_listSkill.Add(pCoachSkillData);
                }

                if (0 < pCoachFriend.m_listSkill.Count)
                {
                    pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                }
                m_listCoachFriendSearch.Add(pCoachFriend);
            }
        }


        /// <summary>
        /// Also copies the usable-skill count, last-use date and loading group from the reply. Each
        /// team is turned into an Effect-type entry and appended to m_listCoachFriend, the same
        /// list the normal friend branch fills.
        /// </summary>
        public void InitializeData(CPT_SKILL_UB_RS_USABLE packet)
        {
            appLog.Log("코치팀 갯수 : " + packet.m_vecUsableSkill.Length());
            m_byUsableSkillCount = packet.m_byUsableSkillCount;
            m_dateUsed = packet.m_dateUsed;
            m_eLoadingGroup = packet.m_eLoadingGroup;

            // 코치친구 리스트 정리
            for (int i = 0; i < packet.m_vecUsableSkill.Length(); ++i)
            {
                T_stSkill_Usable stSkillUsable = packet.m_vecUsableSkill[i] as T_stSkill_Usable;

                // A team with an empty skill vector is skipped, so every entry added here has at
                // least one skill.
                if (stSkillUsable.m_vecSkill.Length() <= 0)
                    continue;

                // 친구생성
                CCoachFriend pCoachFriend = new CCoachFriend();
                pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Effect;
                pCoachFriend.m_infoFriend = stSkillUsable.m_infoFriend;

                for (int j = 0; j < stSkillUsable.m_vecSkill.Length(); ++j)
                {
                    // 친구의 스킬을 생성해다가 지정
                    T_stSkill_Info stSkill = stSkillUsable.m_vecSkill[j] as T_stSkill_Info;
                    CCoachSkillData pCoachSkillData = new CCoachSkillData();
                    pCoachSkillData.m_stSkillInfo = stSkill;
                    pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                    // 지정
                    pCoachFriend.m_listSkill.Add(pCoachSkillData);
                }

                if (0 < pCoachFriend.m_listSkill.Count)
                {
                    pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                }
                m_listCoachFriend.Add(pCoachFriend);
            }
        }

        /// <summary>
        /// Builds CCoachFriend_Invite entries into m_dicCoachFriendSNS. The loaded flag is set
        /// before the loop, so it is true even when the reply is empty.
        /// </summary>
        public void InitializeData(CPT_FRIEND_UB_RS_SNS_FRIEND packet)
        {
            m_bLoadCoachFriendSNS = true;

            UnityEngine.Debug.LogError("InitializeData(CPT_FRIEND_UB_RS_SNS_FRIEND packet) " + packet.m_vecSearched.Length());
            for (int i = 0; i < packet.m_vecSearched.Length(); ++i)
            {
                T_stFriend_Skill stFriend = packet.m_vecSearched[i] as T_stFriend_Skill;
                CCoachFriend_Invite pCoachFriend = new CCoachFriend_Invite();
                pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                pCoachFriend.m_infoFriend = stFriend.m_infoFriend;

                for (int j = 0; j < stFriend.m_vecSkill.Length(); ++j)
                {
                    // 친구의 스킬을 생성해다가 지정
                    T_stSkill_Info stSkill = stFriend.m_vecSkill[j] as T_stSkill_Info;
                    CCoachSkillData pCoachSkillData = new CCoachSkillData();
                    pCoachSkillData.m_stSkillInfo = stSkill;
                    pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                    // 지정
                    pCoachFriend.m_listSkill.Add(pCoachSkillData);
                }

                if (0 < pCoachFriend.m_listSkill.Count)
                {
                    pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                }

                UnityEngine.Debug.LogError("m_dicCoachFriendSNS.Count : " + m_dicCoachFriendSNS.Count);
                UnityEngine.Debug.LogError("pCoachFriend.m_infoFriend.m_strSNS_Unique : " + pCoachFriend.m_infoFriend.m_strSNS_Unique);

                // Checking ContainsKey before Add keeps a repeated SNS key from throwing. The
                // duplicate object built in this pass is dropped.
                if (m_dicCoachFriendSNS.ContainsKey(pCoachFriend.m_infoFriend.m_strSNS_Unique.ToString()) == false)
                {
                    // Invite status is worked out only for entries that are actually added.
                    pCoachFriend.m_bInvite = GetIsInviteFriend(pCoachFriend.m_infoFriend.m_strSNS_Unique);
                    appLog.LogWarning("pCoachFriend.m_bInvite : " + pCoachFriend.m_infoFriend.m_strSNS_Unique + " " + pCoachFriend.m_bInvite);
                    m_dicCoachFriendSNS.Add(pCoachFriend.m_infoFriend.m_strSNS_Unique.ToString(), pCoachFriend);
                }
                else
                {
                    appLog.LogError("m_dicCoachFriendSNS already make [key] : " + pCoachFriend.m_infoFriend.m_serialTeam);
                }
            }

            UnityEngine.Debug.LogError("InitializeData(CPT_FRIEND_UB_RS_SNS_FRIEND packet) - m_dicCoachFriendSNS.Count : " + m_dicCoachFriendSNS.Count);
        }

        /// <summary>
        /// Same conversion as the SNS reply, but it reads the friend vector held by appUIMgr. Both
        /// loaders write into the same dictionary, so a key loaded by one is skipped by the other.
        /// </summary>
        public void InitializeData_Google()
        {
            appLog.LogError("InitializeData_Google");

            utilCommon.packetVector packetVector = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_vecT_stFriend_Skill_GoogleFrds;
            m_bLoadCoachFriendSNS = true;
            for (int i = 0; i < packetVector.Length(); ++i)
            {
                T_stFriend_Skill stFriend = packetVector[i] as T_stFriend_Skill;
                CCoachFriend_Invite pCoachFriend = new CCoachFriend_Invite();
                pCoachFriend.m_eFriendsType = CoachFriendsListItem.eCoachFriendsItemType.Friend;
                pCoachFriend.m_infoFriend = stFriend.m_infoFriend;

                for (int j = 0; j < stFriend.m_vecSkill.Length(); ++j)
                {
                    // 친구의 스킬을 생성해다가 지정
                    T_stSkill_Info stSkill = stFriend.m_vecSkill[j] as T_stSkill_Info;
                    CCoachSkillData pCoachSkillData = new CCoachSkillData();
                    pCoachSkillData.m_stSkillInfo = stSkill;
                    pCoachSkillData.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;

                    // 지정
                    pCoachFriend.m_listSkill.Add(pCoachSkillData);
                }

                if (0 < pCoachFriend.m_listSkill.Count)
                {
                    pCoachFriend.m_indexManagerAttribute = ((hdSkillManagerAttribute)pCoachFriend.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetLinked()[0]).GetIndex();
                }

                appLog.Log("m_dicCoachFriendSNS.Count : " + m_dicCoachFriendSNS.Count);
                appLog.Log("pCoachFriend.m_infoFriend.m_strSNS_Unique : " + pCoachFriend.m_infoFriend.m_strSNS_Unique);

                if (m_dicCoachFriendSNS.ContainsKey(pCoachFriend.m_infoFriend.m_strSNS_Unique.ToString()) == false)
                {
                    pCoachFriend.m_bInvite = GetIsInviteFriend(pCoachFriend.m_infoFriend.m_strSNS_Unique);
                    appLog.LogWarning("pCoachFriend.m_bInvite : " + pCoachFriend.m_infoFriend.m_strSNS_Unique + " " + pCoachFriend.m_bInvite);
                    m_dicCoachFriendSNS.Add(pCoachFriend.m_infoFriend.m_strSNS_Unique.ToString(), pCoachFriend);
                }
                else
                {
                    appLog.LogError("m_dicCoachFriendSNS already make [key] : " + pCoachFriend.m_infoFriend.m_serialTeam);
                }
            }

            UnityEngine.Debug.LogError("InitializeData(CPT_FRIEND_UB_RS_SNS_FRIEND packet) - m_dicCoachFriendSNS.Count : " + m_dicCoachFriendSNS.Count);
        }

        /// <summary>
        /// Linear scan of the invited list in appDataMgr.m_recvPacketOnlyOne, comparing with
        /// ordinal string equality. Returns false when that packet or its vector is null, or when
        /// no entry matches. Example: the key "abc" against invited keys "xyz" and "abc" returns
        /// true on the second entry.
        /// </summary>
        bool GetIsInviteFriend(string strSNS_Key)
        {
            if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne == null)
            {
                return false;
            }

            if (utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook == null)
            {
                return false;
            }

            utilCommon.packetVector packetVector = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook;
            for (int i = 0; i < packetVector.Length(); i++)
            {
                T_stInvitedFacebook invitedFacebook = (T_stInvitedFacebook)packetVector[i];

                if (strSNS_Key == invitedFacebook.m_strSNS_Unique)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hides the network loading indicator, then hands the usable-skill reply to the screen for
        /// its loading group. Each of the Training and Satisfaction cases looks up its screen
        /// through appUIMgr.
        /// </summary>
        public void RecvPaketData(CPT_SKILL_UB_RS_USABLE packetRecv)
        {
            appLog.Log("RecvPaketData(CPT_SKILL_UB_RS_USABLE packetRecv)");

            //사운드 재생 완료시 Prefab 데이터 만들기 위함.
            m_bCoachPrefabAdd = false; 
            utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

            switch (packetRecv.m_eLoadingGroup)
            {
                // With no trial screen the method returns early, and m_bCoachPrefabAdd stays
                // false.
                case eSkillLoadingGroup.eSkillLoadingGroup_TrialPlayer:
                {
                    //트라이 아웃 코치 
                    if (null == m_pTryoutUI)
                    {
                        return;
                    }
                    // The reply is stored on the screen before SetCoachSkillUI runs.
                    m_pTryoutUI.m_packetRecvCoachSkill = packetRecv;
                    m_pTryoutUI.SetCoachSkillUI();
                }
                break;
                case eSkillLoadingGroup.eSkillLoadingGroup_Training:
                {
                    //훈련장 코치 
                    utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training).GetComponent<RenewalTrainingUI>().AddCoach();
                }
                break;
                case eSkillLoadingGroup.eSkillLoadingGroup_Scout:
                {
                    //스카우트
                    utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_packetRecvCoachSkill = packetRecv;
                    m_pScoutUI.SetPage(E_ScoutPage.CoachSkill);
                }
                break;
                case eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction:
                {
                    //인터뷰 코치
                    utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().AddCoach();
                }
                break;
                default:
                {
                    // Only a group without a screen case reaches here and sets the flag to true.
                    m_bCoachPrefabAdd = true; 
                }
                break;
            }
        }

        /// <summary>
        /// Sets the type to None, not to the field's starting value, TeamInfoMe.
        /// </summary>
        public void ClearCoachData()
        {
            if (m_pCoachData != null)
            {
                m_pCoachData.ClearAll();
                m_pCoachData = null;
            }

            m_eDataCoachType = eDataCoachType.None;
        }

        /// <summary>
        /// Empties each friend's skill list and then the list itself. It also resets the SNS-loaded
        /// flag but leaves the SNS dictionary alone.
        /// </summary>
        public void ClearCoachFriend()
        {
            m_bLoadCoachFriendSNS = false;
            foreach (CCoachFriend pCoachFriend in m_listCoachFriend)
            {
                pCoachFriend.ClearAll();
            }
            m_listCoachFriend.Clear();
        }

        /// <summary>
        /// Empties the SNS dictionary and every entry's skill list. The SNS-loaded flag is left
        /// unchanged.
        /// </summary>
        public void ClearCaochFriendSNS()
        {
            foreach (KeyValuePair<string, CCoachFriend> kvp in m_dicCoachFriendSNS)
            {
                kvp.Value.ClearAll();
            }
            m_dicCoachFriendSNS.Clear();
        }

        /// <summary>
        /// Empties the search list and every entry's skill list.
        /// </summary>
        public void ClearCaochFriendSearch()
        {
            foreach(CCoachFriend pCoachFriend in m_listCoachFriendSearch)
            {
                pCoachFriend.ClearAll();
            }
            m_listCoachFriendSearch.Clear();
        }

        /// <summary>
        /// Empties the request list and every entry's skill list.
        /// </summary>
        public void ClearCaochFriendRequest()
        {
            foreach (CCoachFriend pCoachFriend in m_listCoachFriendRequest)
            {
                pCoachFriend.ClearAll();
            }
            m_listCoachFriendRequest.Clear();
        }

        /// <summary>
        /// Clears the coach data and all four friend collections, then resets the counters and the
        /// invite flag. The usable-skill count, date, loading group, injury cache, invite list and
        /// screen references are left as they are.
        /// </summary>
        public void ClearAll()
        {
            ClearCoachData();
            ClearCoachFriend();
            ClearCaochFriendSearch();
            ClearCaochFriendRequest();
            ClearCaochFriendSNS();
            m_nSendPacketCount = 0;
            m_bSendPackFriendInvite = false;
            m_iFriendInviteCount = -1;
        }
    }

    /// <summary>
    /// Holds the team's skill point and its skills keyed by skill index.
    /// </summary>
    public class CCoachData
    {
        public byte m_bySkillPoint;
        public hdSkillManagerAttribute m_phdAttribute; // 코치 속성(감독/왕떠버리 등)
        public Dictionary<ushort, CCoachSkillData> m_dicSkill = new Dictionary<ushort, CCoachSkillData>(); //헤더 클래스 받는 Dic(인덱스, 데이터)

        public CCoachData()
        {

        }

        /// <summary>
        /// Only the skill dictionary is emptied; the skill point and attribute keep their values.
        /// </summary>
        public void ClearAll()
        {
            m_dicSkill.Clear();
        }
    }

    /// <summary>
    /// Pairs the server's skill info with its skill table row. The InitializeData methods here do
    /// not set m_byIncLevel or m_indexItem.
    /// </summary>
    public class CCoachSkillData
    {
        public byte m_byIncLevel;
        public ushort m_indexItem;
        public T_stSkill_Info m_stSkillInfo;
        public hdSkill m_phdSkill;

        public CCoachSkillData()
        {

        }
    }

    /// <summary>
    /// One coach entry in any of the friend collections. m_indexManagerAttribute is the key
    /// CCoachFriendComparer uses for attribute sorting.
    /// </summary>
    public class CCoachFriend
    {
        public CoachFriendsListItem.eCoachFriendsItemType m_eFriendsType;
        public T_stFriend_Info m_infoFriend;
        public ushort m_indexManagerAttribute;
        public List<CCoachSkillData> m_listSkill = new List<CCoachSkillData>();

        public CCoachFriend()
        {

        }

        public void ClearAll()
        {
            m_listSkill.Clear();
        }
    }

    //자유계약선수 UI에 맞게 수정한 데이터
    public class CCoachFriend_Invite : CCoachFriend
    {
        /// <summary>
        /// Set from GetIsInviteFriend when the entry is added to the SNS dictionary.
        /// </summary>
        public bool m_bInvite = false; //초대 여부

        public CCoachFriend_Invite() : base()
        {
   
        }
    }

    //코치 정렬
    public class CCoachFriendComparer : IComparer<CCoachFriend>
    {
        /// <summary>
        /// Level sorts only by team level. The next four put entries with a given manager attribute
        /// on one side and compare by level among the rest. None falls to the default case.
        /// </summary>
        public enum eCCoachFriendComparerType
        {
            None = -1,
            Level,
            Scout,
            FinancialExpert,
            Doctor,
            Coach,
        }

        public eCCoachFriendComparerType m_eComparerType;
        private bool m_IsAscendingOrder;

        public CCoachFriendComparer(eCCoachFriendComparerType type, bool IsAscendingOrder)
        {
            m_eComparerType = type;
            m_IsAscendingOrder = IsAscendingOrder;
        }

        /// <summary>
        /// When the flag is false, x and y are swapped so that every case below reverses. Level is
        /// compared as yCoach against xCoach. With the flag true, x at level 10 and y at level 5
        /// gives a negative result, so x comes first and higher levels lead. In the attribute
        /// cases, an entry with the attribute sorts before one without it when the flag is true,
        /// and after it when the flag is false.
        /// </summary>
        public int Compare(CCoachFriend x, CCoachFriend y)
        {
            CCoachFriend xCoach;
            CCoachFriend yCoach;
            
            // 오름 차순
            if (m_IsAscendingOrder)
            {
                xCoach = x;
                yCoach = y;
            }
            else // 내림 차순
            {
                xCoach = y;
                yCoach = x;
            }

            switch (m_eComparerType)
            {
                case eCCoachFriendComparerType.Level:
                    {
                        // Team level is the only key here. Equal levels return 0, so their
                        // relative order is left to the sort.
                        return yCoach.m_infoFriend.m_byTeamLevel.CompareTo(xCoach.m_infoFriend.m_byTeamLevel);
                    }
                case eCCoachFriendComparerType.Scout:
                    {
                        //감독 
                        if ((yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Evaluate && xCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Evaluate) ||
                            (yCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Evaluate && xCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Evaluate))
                        {
                            //둘다 같거나 둘다 다른 경우
                            return yCoach.m_infoFriend.m_byTeamLevel.CompareTo(xCoach.m_infoFriend.m_byTeamLevel);
                        }
                        else
                        {
                            // Exactly one of the two has the attribute. Returning 1 when it is
                            // yCoach places y before x.
                            if (yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Evaluate)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                // Same rule as the Scout case, with FinancialExpert as the attribute.
                case eCCoachFriendComparerType.FinancialExpert:
                    {
                        //재무전문가
                        if ((yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.FinancialExpert && xCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.FinancialExpert) ||
                            (yCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.FinancialExpert && xCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.FinancialExpert))
                        {
                            //둘다 같거나 둘다 다른 경우
                            return yCoach.m_infoFriend.m_byTeamLevel.CompareTo(xCoach.m_infoFriend.m_byTeamLevel);
                        }
                        else
                        {
                            if (yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.FinancialExpert)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                // Same rule as the Scout case, with Doctor as the attribute.
                case eCCoachFriendComparerType.Doctor:
                    {
                        //의료진
                        if ((yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Doctor && xCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Doctor) ||
                            (yCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Doctor && xCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Doctor))
                        {
                            //둘다 같거나 둘다 다른 경우
                            return yCoach.m_infoFriend.m_byTeamLevel.CompareTo(xCoach.m_infoFriend.m_byTeamLevel);
                        }
                        else
                        {
                            if (yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Doctor)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                // Same rule as the Scout case, with Coach as the attribute.
                case eCCoachFriendComparerType.Coach:
                    {
                        //코치
                        if ((yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Coach && xCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Coach) ||
                            (yCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Coach && xCoach.m_indexManagerAttribute != (ushort)appDefine.eCOACH.Coach))
                        {
                            //둘다 같거나 둘다 다른 경우
                            return yCoach.m_infoFriend.m_byTeamLevel.CompareTo(xCoach.m_infoFriend.m_byTeamLevel);
                        }
                        else
                        {
                            if (yCoach.m_indexManagerAttribute == (ushort)appDefine.eCOACH.Coach)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                // An unhandled type logs an error and returns 0, treating every pair as equal.
                default:
                    {
                        appLog.LogError("CCoachFriendComparer 오류!! : " + m_eComparerType);
                        return 0;
                    }
            }
        }
     } 
}

namespace appCommon
{
    /// <summary>
    /// Plain holder for three strings that start empty. Nothing in this class fills them.
    /// </summary>
    public class appDataConfig : utilDataHouse.IObject
    {
        public string m_strLogMethod = string.Empty;
        public string m_urlLog = string.Empty;
        public string m_strWho = string.Empty;

        public appDataConfig(int nTable, long n64Key) : base(nTable, n64Key)
        {
        }

        /// <summary>
        /// Factory for the data house. The param argument is ignored.
        /// </summary>
        public static utilDataHouse.IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataConfig(nTable, n64Key);
        }
    }
}

namespace appCommon
{
	/// <summary>
	/// Interview history for one player, plus a count that grows with time. The three config limits
	/// are loaded on demand from the base-data config table.
	/// </summary>
	public class appDataInterview : utilDataHouse.IObject
	{
        /// <summary>
        /// A value of 0 means not yet loaded. AppendInterview reloads it on every call while it
        /// stays 0.
        /// </summary>
        public float m_fInterviewCountMax;
        public float m_fInterviewCountIncreasePerHour;
        public float m_fInterviewHistoryCounts;

        public long m_serialTeam            = 0L;
        public long m_serialPlayer          = 0L;
        public byte m_byInterviewCount      = 0;
        public T_MINIDATETIME m_dateLastUpdate	= new T_MINIDATETIME();
        public List<InterviewItemData> m_listInterviewItemData = new List<InterviewItemData>();
        /// <summary>
        /// The history entry whose answer number is 0; if several have answer 0, the last one wins.
        /// Neither ClearAll nor AppendInterview resets it.
        /// </summary>
        public InterviewItemData m_pTempInterviewData = null;

        public appDataInterview(int nTable, long n64Key) : base(nTable, n64Key)
        {
        }

        public static utilDataHouse.IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataInterview(nTable, n64Key);
        }

        /// <summary>
        /// Resets the per-player values and the history list, but keeps the three config limits and
        /// the unanswered entry.
        /// </summary>
        public void ClearAll()
        {
            m_serialTeam = 0L;
            m_serialPlayer = 0L;
            m_byInterviewCount = 0;
            m_dateLastUpdate = new T_MINIDATETIME();
            m_listInterviewItemData.Clear();
        }

        /// <summary>
        /// Fills in any config limit still at 0, copies the reply's team, player, count and update
        /// time, then rebuilds the history list from scratch. Always returns true.
        /// </summary>
        public bool AppendInterview(CPT_INTERVIEW_UB_RS_HISTORY_LOAD pData)
        {
            if(m_fInterviewCountMax == 0.0f)
            {
                m_fInterviewCountMax = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("interviewCountMax");
            }

            if(m_fInterviewCountIncreasePerHour == 0.0f)
            {
                m_fInterviewCountIncreasePerHour = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("interviewCountIncreasePerHour");
            }

            if(m_fInterviewHistoryCounts == 0.0f)
            {
                m_fInterviewHistoryCounts = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("interviewHistoryCounts");
            }

            m_serialTeam = pData.m_serialTeam;
            m_serialPlayer = pData.m_serialPlayer;
            m_byInterviewCount = pData.m_byInterviewCount;
            m_dateLastUpdate = pData.m_dateLastUpdate;
            m_listInterviewItemData.Clear();
            for(int i = 0; i < pData.m_vecHistory.Length(); ++i)
            {
                T_stInterview_History pInterviewHistory = pData.m_vecHistory[i] as T_stInterview_History;

                // 데이터 생성
                InterviewItemData pInterviewItemData = new InterviewItemData();
                pInterviewItemData.m_pInterviewHistory = pInterviewHistory;
                // Convert.ToUInt16 throws OverflowException if the interview index is outside 0 to
                // 65535.
                pInterviewItemData.m_hdInterview = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Interview_Interview, Convert.ToUInt16(pInterviewHistory.m_indexInterview)) as hdInterview;

                // 오늘 갯수에 따라 넣기
                if(0 == pInterviewHistory.m_byAnswerNumber)
                {
                    m_pTempInterviewData = pInterviewItemData;
                }
                else
                {
                    m_listInterviewItemData.Add(pInterviewItemData);
                }
            }

            return true;
        }

        //실제 획득가능한 포인트(클라에서 계산)
        public byte GetRealInterviewCount()
        {
            // Count = stored count + minutes since the last update × (hourly increase / 60), cut
            // to a whole number and then clamped to between 0 and the max. Example: stored 2,
            // increase 3 per hour, 90 minutes gone: 2 + 90 × 0.05 = 6.5, which becomes 6; with a
            // max of 5 the result is 5.
            int totalCount = 0;

            //서버시간(appDataMain 참조)
            utilDataHouse.IObject dataObj = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            // Without the main data object there is no server time, so 0 is returned.
            if (null == dataObj)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                return 0;
            }
            appDataMain pData = (appDataMain)dataObj;
            // Server time comes from appDataMain, so the result follows the server clock rather
            // than the device clock.
            T_MINIDATETIME serverDate = pData.GetServerMinidate();

            //마지막으로 본 시간(appDataInterview : m_dateLastUpdate 참조)
            T_MINIDATETIME lastDate = m_dateLastUpdate;

            //시간 계산
            int diffMinute = (int)T_MINIDATETIME.DateDiff("n", lastDate, serverDate);
            // The (int) cast drops the fractional part, so partial progress toward the next point
            // is not counted.
            totalCount = (int)(m_byInterviewCount + diffMinute * (m_fInterviewCountIncreasePerHour/60));            
            // A last-update time later than the server time makes the minute difference negative;
            // the else branch clamps that result to 0.
            if (m_fInterviewCountMax < totalCount)
            {
                totalCount = (int)m_fInterviewCountMax;
            }
            else if(0 > totalCount)
            {
                totalCount = 0;
            }

            return (byte)totalCount;
        }
    }

    /// <summary>
    /// Pairs one history record with its interview table row. m_InterviewAnswerKey is not assigned
    /// by AppendInterview.
    /// </summary>
    public class InterviewItemData
    {
        public T_stInterview_History m_pInterviewHistory;
        public hdInterview m_hdInterview;

        public int m_InterviewAnswerKey;

        public InterviewItemData()
        {

        }
    }
}
