/*
 * Sends training requests to the lobby server when this component is clicked. A click first copies
 * m_bDoTraining onto the shared TrainingMgr, then m_eSaveType chooses SavePlayers or SaveOption.
 * SavePlayers gathers the queued players from every non-empty list in TrainingMgr.m_dicTraningType
 * into one packet. SaveOption sends the edited option values held in
 * TrainingMgr.m_stTrainingOptionTemp. DoTraining is public and not called from this file: it shows
 * a popup when no player is queued, and otherwise sends the skills placed in the coach skill slots
 * of TrainingCoachSkillScript. Each send shows the network loading indicator and routes the packet
 * by the logged-in user's serial, and each send returns silently when there is no login data.
 */
using appTraining;
using contentsBase;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using UnityEngine;
using System;

/// <summary>
/// The training save.
/// </summary>
public class TrainingSave : MonoBehaviour
{
    /// <summary>
    /// The m b do training.
    /// </summary>
    public bool m_bDoTraining;

    /// <summary>
    /// The training coach skill script.
    /// </summary>
    public UITrainingCoachSkill TrainingCoachSkillScript;

    /// <summary>
    /// The m e save type.
    /// </summary>
    public E_TrainingSaveType m_eSaveType;

    /// <summary>
    /// The type of the e training save.
    /// </summary>
    public enum E_TrainingSaveType
    {
        /// <summary>
        /// Players makes OnClick call SavePlayers and Option makes it call SaveOption; any other
        /// value sends nothing.
        /// </summary>
        Players,
        Option
    }

    #region UNITY_METHOD
    private void Start()
    {
    }

    private void Update()
    {
    }
    #endregion

    #region CLICK_METHOD
    /// <summary>
    /// Raises the click event.
    /// </summary>
    private void OnClick()
    {
        // The flag is stored before the switch, so it is set whichever save follows, even when
        // that save returns early for missing login data.
        utilSingleTon<TrainingMgr>.Instance.m_bGoTraining = this.m_bDoTraining;

        switch (this.m_eSaveType)
        {
            case E_TrainingSaveType.Players:
                this.SavePlayers();
                break;

            case E_TrainingSaveType.Option:
                this.SaveOption();
                break;
        }
    }

    #endregion

    #region PUBLIC_METHOD

    /// <summary>
    /// Saves the players.
    /// </summary>
    public void SavePlayers()
    {
        appLog.LogError("SavePlayers()");
        appDataLogin login = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
        // Without login data there is no user serial to route the packet, so nothing is sent and
        // no loading indicator is shown.
        if (null == login)
        {
            return;
        }

        CPT_TRAINING_UB_RQ_SAVE packet = new CPT_TRAINING_UB_RQ_SAVE();
        
        // Each list is looked up again by its key, and empty lists are skipped, so the packet
        // holds one entry per queued player across all training types, in the dictionary's order.
        foreach (var traininTypeList in utilSingleTon<TrainingMgr>.Instance.m_dicTraningType.Keys)
        {
            if (utilSingleTon<TrainingMgr>.Instance.m_dicTraningType[traininTypeList].Count <= 0)
            {
                continue;
            }

            foreach (var traininType in utilSingleTon<TrainingMgr>.Instance.m_dicTraningType[traininTypeList])
            {
                // Only the training type and the player serial are copied into each packet entry.
                T_stPlayerTraining playerTraining = new T_stPlayerTraining();
                playerTraining.m_ePlayerTrainigType = traininType.m_ePlayerTrainigType;
                playerTraining.m_serialPlayer = traininType.m_serialPlayer;
                appLog.LogError(playerTraining.m_ePlayerTrainigType + " " + UIDefineInfo.GetStringLocalizing(utilSingleTon<TrainingMgr>.Instance.GetPlayerData(playerTraining).m_stPlayerInfoBasic.m_strPlayerName));
                packet.m_vecPlayerTraining.Add(playerTraining);
            }
        }

        appLog.LogError(packet.m_vecPlayerTraining.Length());
        Debug.LogWarning("훈련 저장 길이 : " + packet.m_vecPlayerTraining.Length());
        // The routing key is the logged-in user's serial and is set once the vector is filled,
        // before sending.
        packet.m_keyRoute = login.m_serialUser;

        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Saves the option.
    /// </summary>
    public void SaveOption()
    {
        appLog.LogError("SaveOption()");

        appDataLogin login = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
        if (null == login)
        {
            return;
        }

        // Unlike in SavePlayers, the loading indicator is shown before the packet is filled; the
        // routing key and the option are then set before the send.
        CPT_TRAINING_UB_RQ_SAVE_OPTION packet = new CPT_TRAINING_UB_RQ_SAVE_OPTION();

        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5);
        packet.m_keyRoute = login.m_serialUser;

        appLog.LogError(utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting);
        appLog.LogError(utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub);
        // The saved values come from the temporary option that TrainingSettingControl's switch
        // buttons write (0 for rest, 1 for training), not from the committed m_stTrainingOption.
        packet.m_stTrainingOption = utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp;

        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
    }

    #endregion

    /// <summary>
    /// Dos the training.
    /// </summary>
    public void DoTraining()
    {
        // This becomes true once any training-type list holds at least one player, and the scan
        // stops at the first such list. Example: lists of sizes 0, 0 and 2 set it at the third
        // key.
        bool bCheckTrainingCount = false;
        foreach (var type in utilSingleTon<TrainingMgr>.Instance.m_dicTraningType.Keys)
        {
            if (utilSingleTon<TrainingMgr>.Instance.m_dicTraningType[type].Count > 0)
            {
                bCheckTrainingCount = true;
                break;
            }
        }

        if (!bCheckTrainingCount)
        {
            // When no player is queued, an alert popup with the UI_training_pop_1 key string is
            // shown and no packet is built.
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_training_pop_1", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            return;
        }

        CPT_TRAINING_UB_RQ_TRAINING packet = new CPT_TRAINING_UB_RQ_TRAINING();
        
        appDataLogin login = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
        // This login check runs after the empty check, so the popup can still appear when there is
        // no login data.
        if (null == login)
        {
            return;
        }

        packet.m_keyRoute = login.m_serialUser;
        // The vector is created with the element type name T_stSkill_Use, which matches the items
        // added below.
        packet.m_vecSkill = new packetVector("T_stSkill_Use");
        
        // The non-generic enumerator yields each key as object, so it is cast through int back to
        // eSkillSlot for the lookup.
        System.Collections.IEnumerator keys = this.TrainingCoachSkillScript.m_DicTrainingSkillSlot.Keys.GetEnumerator();
        while (keys.MoveNext())
        {
            
            CoachFriendsListItem SkillSlot;
            this.TrainingCoachSkillScript.m_DicTrainingSkillSlot.TryGetValue((eSkillSlot)((int)keys.Current), out SkillSlot);
            // A slot with no item, or an item with no coach data, adds nothing.
            if (null == SkillSlot || null == SkillSlot.m_pData)
            {
                continue;
            }

            T_stSkill_Use skillUse = new T_stSkill_Use();

            foreach (CCoachSkillData sd in SkillSlot.m_pData.m_listSkill)
            {
                for (int i = 0; i < sd.m_phdSkill.m_vecSlot.Length(); i++)
                {
                    int iSlotNum = (int)sd.m_phdSkill.m_vecSlot[i];
                    // A skill is added only when one of its own slots equals the current slot key.
                    // Example: for key 2 and a skill whose m_vecSlot is [1, 2], the second entry
                    // matches and the skill is added with slot 2.
                    if ((int)keys.Current == iSlotNum)
                    {
                        skillUse.m_eSlot = (eSkillSlot)iSlotNum;
                        skillUse.m_serialSkill = sd.m_stSkillInfo.m_serialSkill;
                        appLog.LogError("skillUse.m_eSlot : " + skillUse.m_eSlot + " sd.m_stSkillInfo.m_serialSkill : " + sd.m_stSkillInfo.m_serialSkill);
                        packet.m_vecSkill.Add(skillUse);
                    }
                }
            }
        }

        // The routing key was set earlier, so only the loading indicator and the send remain.
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
    }
}
