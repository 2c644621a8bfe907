/*
 * Drives a training screen where the user picks one of five training types, filters squad players
 * by position tab and squad kind, and manages training slots, stamina and injury refreshes.
 * Choosing a type calls SetTrainingType, which calls ChangeScroll; ChangeScrollInfo then collects
 * players from TrainingMgr that are in none of the scene's five training lists and match the
 * current position tab into m_ltSavePlayerInfo. ModifyScroll2 then filters that list by squad
 * kind, transfer status and contract season into the standby list, and rewrites the per-type and
 * total slot counters. Position, kind and training-type changes all re-enter this same pipeline,
 * so m_ltSavePlayerInfo is the state they share. The Refresh* methods act on
 * m_pTrainingItemForRecovery, which must be assigned before they run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Training : MonoBehaviour
{
    [HideInInspector]
    private Training.SELECTKIND m_eSelectKind;
    public Training.SELECTTYPE m_eSelectTraingType;
    /// <summary>
    /// Five slots written by SetTriningTypeCount in the order attack, defence, physical, mental, GK
    /// (indices 0 to 4).
    /// </summary>
    private int[] m_nTypeCount = new int[5];
    public contentsBase.ePlayerTrainigType m_eTrainingType = contentsBase.ePlayerTrainigType.ePlayerTraining_Att;
    public UISprite m_sprBG;
    public UIImageButton m_iBtnExcept;
    public UIImageButton m_iBtnClose;
    public UILabel m_lblTrainingType;
    public UILabel m_lblTrainingCount;
    public UISprite m_sprPrev;
    public UISprite m_sprNext;
    [Space(10f)]
    public TrainingSelectImage[] m_pSelectImage;
    public TrainingPositionSelect[] m_pPositionSelect;
    public UIGrid m_gd;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    public List<TrainingItem> m_pScrollItem;
    [HideInInspector]
    private List<contentsBase.T_stPlayerInfo> m_ltSavePlayerInfo;
    public TrainingSelectPlayer m_pSelectPlayer;
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;
    public GameObject m_goScene;
    public RenewalTrainingUI.PLAYERPOSITIONTYPE m_ePlayerListType;
    public UILabel m_lblPlayerCount;
    public GameObject m_goTrainingSelect;
    public GameObject m_goTrainingList;
    /// <summary>
    /// Target of RefreshRecovery, RefreshRecoveryUI, RefreshInjury and RefreshInjiryUI; each of
    /// them dereferences it without a null check.
    /// </summary>
    public TrainingItem m_pTrainingItemForRecovery;
    public TrainingSelectItem m_pTrainingSelectItemForRecovery;
    public GameObject m_gobPlayerCountRedBG;
    public TraningStandByList m_pStandByList;
    private bool m_flagOnce;

    private void Awake()
    {
        // Index 0 is hard-wired, so on load the first position button is highlighted and the rest
        // are off, matching the FW list type set below. No rebuild runs here, unlike
        // SelectPosition.
        int i = 0;
        for (int j = 0; j < m_pPositionSelect.Length; j++)
        {
            if (i == j)
                m_pPositionSelect[j].SetBGImage(true);
            else
                m_pPositionSelect[j].SetBGImage(false);
        }
        m_ePlayerListType = RenewalTrainingUI.PLAYERPOSITIONTYPE.FW;
    }

    private void Start()
    {
        m_flagOnce = false;
    }

    private void Reset05PanelPos()
    {
        // The reset offset is 0 without an AutoRelocator; with one it scales 480 by the width
        // expansion, e.g. an expansion of 1.5 gives 720.
        float fResetX = 0f;
        AutoRelocator autoRelocator = m_pnlScroll.GetComponent<AutoRelocator>();
        if (autoRelocator)
        {
            fResetX = 480f * autoRelocator.m_fWidthExpansion;
        }
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ResetListHori(m_pnlScroll, 0f, fResetX);
    }

    /// <summary>
    /// Handler for a position tab. It highlights only the button whose index equals nValue and
    /// casts that same index to the position type, so the button order must follow the enum order.
    /// </summary>
    private void SelectPosition(int nValue)
    {
        appLog.Log(("TrainingSelect::SelectPosition           nValue : " + nValue));
        for (int i = 0; i < m_pPositionSelect.Length; i++)
        {
            if (nValue == i)
                m_pPositionSelect[i].SetBGImage(true);
            else
                m_pPositionSelect[i].SetBGImage(false);
        }
        m_ePlayerListType = (RenewalTrainingUI.PLAYERPOSITIONTYPE)nValue;
        // Rebuilds the candidate list so it only holds players of the newly chosen position
        // category.
        ChangeScroll();
    }

    public void ClearScroll()
    {
        appLog.Log("TrainingSelect::ClearScroll()");
        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            // Walks backwards so removing an element never shifts an index that is still to be
            // visited.
            for (int i = m_pScrollItem.Count - 1; i >= 0; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }
            m_pScrollItem.Clear();
        }
        // After this the list is null rather than empty. GetScrollItemCount handles that by
        // returning 0.
        m_pScrollItem = null;
    }

    private void ResetScrollPos()
    {
        appLog.Log("TrainingSelect::ResetScrollPos()");
    }

    public int GetScrollItemCount()
    {
        if (m_pScrollItem == null)
        {
            return 0;
        }
        return m_pScrollItem.Count;
    }

    /// <summary>
    /// Sets the current type, refreshes the selected-player scroll for it, shows the type's
    /// localisation key and the number of players already in that type's list, then rebuilds the
    /// candidates. For a value outside the five cases the type label becomes empty and the count
    /// label is left unchanged.
    /// </summary>
    public void SetTrainingType(contentsBase.ePlayerTrainigType eType)
    {
        appLog.Log(("Training::SetTrainingType()      eType : " + eType));
        string strTrainingType = string.Empty;
        m_eTrainingType = eType;
        m_pSelectPlayer.SetScroll(m_eTrainingType);
        switch (eType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
                strTrainingType = "$KeyString:UI_training_menu_27";
                m_lblTrainingCount.text = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count.ToString();
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:
                strTrainingType = "$KeyString:UI_training_menu_28";
                m_lblTrainingCount.text = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count.ToString();
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:
                strTrainingType = "$KeyString:UI_training_menu_29";
                m_lblTrainingCount.text = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count.ToString();
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:
                strTrainingType = "$KeyString:UI_training_menu_30";
                m_lblTrainingCount.text = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count.ToString();
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:
                strTrainingType = "$KeyString:UI_training_menu_31";
                m_lblTrainingCount.text = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count.ToString();
                break;
        }
        m_lblTrainingType.text = strTrainingType;
        ChangeScroll();
    }

    public void SetTrainingCount()
    {
        appLog.Log("Training::SetTrainingCount()");
        m_lblTrainingCount.text = "10000";
    }

    /// <summary>
    /// Empties the selected-player scroll, then rebuilds the candidate list from current data.
    /// </summary>
    private void ExceptClick()
    {
        appLog.Log("Training::ExceptClick()");
        m_pSelectPlayer.ClearScroll();
        ChangeScroll();
    }

    private void CloseClick()
    {
        appLog.Log("Training::CloseClick()");
        // Closing returns to the type-selection panel and hides the player list.
        SetTraingMainObject(Training.SELECTTYPE.TRAINING);
    }

    private void PrevClick()
    {
        appLog.Log("Training::PrevClick()");
        // Steps back one type with wrap-around: from the attack type the value drops below it, so
        // the selection jumps to the GK type. This relies on the enum values from attack to GK
        // being ordered.
        contentsBase.ePlayerTrainigType ePlayerTrainigType = m_eTrainingType - 1;
        if (ePlayerTrainigType < contentsBase.ePlayerTrainigType.ePlayerTraining_Att)
        {
            ePlayerTrainigType = contentsBase.ePlayerTrainigType.ePlayerTraining_GK;
        }
        SetTrainingType(ePlayerTrainigType);
    }

    private void NextClick()
    {
        appLog.Log("Training::NextClick()");
        // Steps forward with wrap-around. From GK the next value is greater than GK, so the
        // selection returns to the attack type.
        contentsBase.ePlayerTrainigType ePlayerTrainigType = m_eTrainingType + 1;
        if (ePlayerTrainigType > contentsBase.ePlayerTrainigType.ePlayerTraining_GK)
        {
            ePlayerTrainigType = contentsBase.ePlayerTrainigType.ePlayerTraining_Att;
        }
        SetTrainingType(ePlayerTrainigType);
    }

    public void SetTriningTypeCount(int nAtt, int nDef, int nPhy, int nMen, int nGK)
    {
        m_nTypeCount[0] = nAtt;
        m_nTypeCount[1] = nDef;
        m_nTypeCount[2] = nPhy;
        m_nTypeCount[3] = nMen;
        m_nTypeCount[4] = nGK;
    }

    private void SimpleInfoClicked()
    {
        appLog.Log("Training::SimpleInfoClicked()");
    }

    /// <summary>
    /// Handler for a candidate player being picked. It adds the player to the selection for the
    /// current training type, then rebuilds the candidate list from current data.
    /// </summary>
    private void ClickRetentionPlayer(contentsBase.T_stPlayerInfo pInfo)
    {
        appLog.Log("Training::ClickRetentionPlayer()");
        // Always leaves a fresh empty list before it is filled with every scroll item except the
        // clicked player, matched by serial.
        if (m_ltSavePlayerInfo == null)
        {
            m_ltSavePlayerInfo = new List<contentsBase.T_stPlayerInfo>();
        }
        else
        {
            m_ltSavePlayerInfo.Clear();
            m_ltSavePlayerInfo = null;
            m_ltSavePlayerInfo = new List<contentsBase.T_stPlayerInfo>();
        }
        for (int i = 0; i < m_pScrollItem.Count; i++)
        {
            if (m_pScrollItem[i].m_tPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer != pInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                appLog.LogWarning(" Training ClickRetentionPlayer 이름 : " + m_pScrollItem[i].m_tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + " 부상 : " + m_pScrollItem[i].m_tPlayerInfo.m_indexProtoInjury + " " + m_pScrollItem[i].m_tPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
                m_ltSavePlayerInfo.Add(m_pScrollItem[i].m_tPlayerInfo);
            }
        }
        m_pSelectPlayer.AddScroll(m_eTrainingType, pInfo);
        ChangeScroll();
        // During the tutorial sponsor flow, picking a player advances the tutorial by one step.
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }

    public void DeleteTrainingPalyer(contentsBase.T_stPlayerInfo pInfo)
    {
        appLog.Log("DeleteTrainingPalyer()");
        // Removes the player from the current type's selection, then rebuilds the candidates so
        // the list reflects the change.
        m_pSelectPlayer.DeleteScroll(m_eTrainingType, pInfo);
        ChangeScroll();
    }

    /// <summary>
    /// Entry point for every candidate rebuild. It starts from an empty list because
    /// ChangeScrollInfo only appends; without the reset, players would pile up as duplicates across
    /// calls.
    /// </summary>
    public void ChangeScroll()
    {
        if (m_ltSavePlayerInfo == null)
        {
            m_ltSavePlayerInfo = new List<contentsBase.T_stPlayerInfo>();
        }
        else
        {
            m_ltSavePlayerInfo.Clear();
            m_ltSavePlayerInfo = null;
            m_ltSavePlayerInfo = new List<contentsBase.T_stPlayerInfo>();
        }
        ChangeScrollInfo();
    }

    public void ModifyScroll2()
    {
        appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
        // Standby filtering only runs once a candidate list exists. The slot counters below are
        // updated either way.
        if (m_ltSavePlayerInfo != null)
        {
            // The standby list is cleared first, so it holds only players that pass this filter
            // pass.
            m_pStandByList.ClearData();
            if (m_ltSavePlayerInfo.Count > 0)
            {
                for (int i = 0; i < m_ltSavePlayerInfo.Count; i++)
                {
                    // Each candidate is checked against the selected squad kind. A player of the
                    // other kind is skipped without a log.
                    if (m_eSelectKind == Training.SELECTKIND.A)
                    {
                        if (m_ltSavePlayerInfo[i].m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_1)
                        {
                            bool bExcluded = false;
                            // A player listed on the transfer market is excluded.
                            if (m_ltSavePlayerInfo[i].m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch)
                            {
                                appLog.Log("PlayerName : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 이적시장에 등록된 녀식이구만..");
                                bExcluded = true;
                            }
                            // A contract ending before the current season excludes the player.
                            // With the season at 6, an end season of 5 is dropped, while 6 is
                            // kept.
                            if (m_ltSavePlayerInfo[i].m_nContractEndSeason < appDataMain.GetSerialSeason())
                            {
                                appLog.Log("PlayerName : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 계약이 만료 된 녀석이군..");
                                bExcluded = true;
                            }

                            if (!bExcluded)
                            {
                                appLog.LogWarning("         모디파이 스크롤!!!! 1 : ltKindPlayer[i] : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + " " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_serialPlayer + " " + m_ltSavePlayerInfo[i].m_indexProtoInjury);
                                m_pStandByList.AddData(m_ltSavePlayerInfo[i]);
                            }
                        }
                    }
                    else if (m_eSelectKind == Training.SELECTKIND.B)
                    {
                        if (m_ltSavePlayerInfo[i].m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_2)
                        {
                            bool bExcluded = false;
                            if (m_ltSavePlayerInfo[i].m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch)
                            {
                                appLog.Log("PlayerName : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 이적시장에 등록된 녀식이구만..");
                                bExcluded = true;
                            }
                            if (m_ltSavePlayerInfo[i].m_nContractEndSeason < appDataMain.GetSerialSeason())
                            {
                                appLog.Log("PlayerName : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 계약이 만료 된 녀석이군..");
                                bExcluded = true;
                            }

                            if (!bExcluded)
                            {
                                appLog.LogWarning("         모디파이 스크롤!!!! 1 : ltKindPlayer[i] : " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_strPlayerName + " " + m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_serialPlayer + " " + m_ltSavePlayerInfo[i].m_indexProtoInjury);
                                m_pStandByList.AddData(m_ltSavePlayerInfo[i]);
                            }
                        }
                    }
                    else
                    {
                        // Reached only when m_eSelectKind holds a value other than A or B, which
                        // RecvPlayerKind's cast allows.
                        appLog.LogWarning("이 선수는 1군도 2군도 아니다.. 뮈징??");
                    }
                }
            }
           
            appLog.Log("m_pStandByList.m_ePlayerListType  : " + m_pStandByList.m_ePlayerListType + ", m_eTrainingType : " + m_ePlayerListType);
            // A position tab change reloads the list for the new tab.
            if (m_pStandByList.m_ePlayerListType != m_ePlayerListType)
            {
                 m_pStandByList.SetList(m_ePlayerListType, m_eTrainingType);
            }
            // A training type change is applied with UpdateList. Otherwise SetList runs, so when
            // only the tab changed, SetList is called twice.
            if (m_pStandByList.m_eTrainingType != m_eTrainingType)
            {
                m_pStandByList.UpdateList(m_eTrainingType);
                
            }
            else
            {
                m_pStandByList.SetList(m_ePlayerListType, m_eTrainingType);
            }
        }
        // Despite its name, this holds the number of players in the current type's list, which the
        // type's count label shows.
        int nTrainingCountListIndex = 0;
        switch (m_eTrainingType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
                nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count;
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:
                nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count;
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:
                nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count;
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:
                nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count;
                break;
            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:
                nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count;
                break;
        }
        // Refreshes all five per-type counters on the selection images from the scene's lists.
        TriningTypeCount(m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count, m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count, m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count, m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count, m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count);
        m_lblTrainingCount.text = nTrainingCountListIndex.ToString();
        // Reused as the total across all five lists, shown as used/max slots. For example
        // 3+2+0+1+0 with a maximum of 10 gives "6/10".
        nTrainingCountListIndex = (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count);
        m_lblPlayerCount.text = nTrainingCountListIndex.ToString() + "/" + utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount;
    }

    private void ChangeScrollInfo()
    {
        appLog.LogWarning("m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck[i].m_serialPlayer : " + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count);
        // Each TrainingMgr player is checked against the attack, defence, physical, mental and GK
        // lists in turn, by serial. A later list is searched only if the player was not found in
        // an earlier one, so a player already training in any type never becomes a candidate.
        for (int i = 0; i < utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers.Count; i++)
        {
            bool bInTraining = false;
            for (int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count; j++)
            {
                // The match is by serial only. A hit sets the flag but the loop does not stop, so
                // each list is scanned in full.
                if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck[j].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer)
                {
                    bInTraining = true;
                }
            }
            if (!bInTraining)
            {
                bInTraining = false;
                for (int k = 0; k < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count; k++)
                {
                    if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence[k].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer)
                    {
                        bInTraining = true;
                    }
                }
                if (!bInTraining)
                {
                    bInTraining = false;
                    for (int l = 0; l < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count; l++)
                    {
                        if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical[l].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            bInTraining = true;
                        }
                    }
                    if (!bInTraining)
                    {
                        bInTraining = false;
                        for (int m = 0; m < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count; m++)
                        {
                            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental[m].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer)
                            {
                                bInTraining = true;
                            }
                        }
                        if (!bInTraining)
                        {
                            bInTraining = false;
                            for (int n = 0; n < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count; n++)
                            {
                                if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill[n].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer)
                                {
                                    bInTraining = true;
                                }
                            }
                            if (!bInTraining)
                            {
                                // A free player's best position is reduced to a category. The
                                // player is added only when that category matches the active tab:
                                // FW needs ST, MC needs MC, DC needs DC, and GK needs GK.
                                UIDefineInfo.PositionType positionType = UIDefineInfo.ConvertBestPosition(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPosition);
                                UIDefineInfo.PositionCate positionCategory = UIDefineInfo.GetPositionCategory(positionType);
                                appLog.LogWarning("Training.cs 727        체인지 스크롤 이름 : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_strPlayerName + " m_fAvgAbility : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_fAvgAbility);
                                // A list type outside these four cases adds nobody, so the
                                // candidate list stays empty.
                                switch (m_ePlayerListType)
                                {
                                    case RenewalTrainingUI.PLAYERPOSITIONTYPE.FW:
                                        if (positionCategory == UIDefineInfo.PositionCate.ST)
                                        {
                                            m_ltSavePlayerInfo.Add(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i]);
                                        }
                                        break;
                                    case RenewalTrainingUI.PLAYERPOSITIONTYPE.MC:
                                        if (positionCategory == UIDefineInfo.PositionCate.MC)
                                        {
                                            m_ltSavePlayerInfo.Add(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i]);
                                        }
                                        break;
                                    case RenewalTrainingUI.PLAYERPOSITIONTYPE.DC:
                                        if (positionCategory == UIDefineInfo.PositionCate.DC)
                                        {
                                            m_ltSavePlayerInfo.Add(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i]);
                                        }
                                        break;
                                    case RenewalTrainingUI.PLAYERPOSITIONTYPE.GK:
                                        if (positionCategory == UIDefineInfo.PositionCate.GK)
                                        {
                                            m_ltSavePlayerInfo.Add(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i]);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Passes the freshly built candidates on to the squad-kind and contract filtering.
        ModifyScroll2();
    }

    /// <summary>
    /// Handler for a type button. It switches to the player list, sets the chosen type (nValue is
    /// cast directly to the training enum), and during the tutorial sponsor flow advances the
    /// tutorial.
    /// </summary>
    private void ClickTrainingType(int nValue)
    {
        appLog.Log(("Training::ClickTrainingType()          nValue : " + nValue));
        SetTraingMainObject(Training.SELECTTYPE.PALYER);
        SetTrainingType((contentsBase.ePlayerTrainigType)nValue);
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }

    /// <summary>
    /// TRAINING shows the type-selection panel and PALYER shows the player list. Any other value,
    /// such as STANDBY, is only recorded, with no panel toggled.
    /// </summary>
    private void SetTraingMainObject(Training.SELECTTYPE eType)
    {
        m_eSelectTraingType = eType;
        switch (m_eSelectTraingType)
        {
            case Training.SELECTTYPE.TRAINING:
                m_goTrainingSelect.SetActive(true);
                m_goTrainingList.SetActive(false);
                return;
            case Training.SELECTTYPE.PALYER:
                m_goTrainingSelect.SetActive(false);
                m_goTrainingList.SetActive(true);
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// val must be a boxed int, since the unboxing cast would throw on another boxed type. Only the
    /// standby filtering is re-run, on the existing candidate list, because the squad kind does not
    /// affect ChangeScrollInfo's position filter.
    /// </summary>
    private void RecvPlayerKind(object val)
    {
        appLog.Log("value : " + (int)val);
        m_eSelectKind = (Training.SELECTKIND)(int)val;
        ModifyScroll2();
    }

    /// <summary>
    /// Writes the five counts to the labels of selection images 0 to 4, so m_pSelectImage needs at
    /// least five entries.
    /// </summary>
    public void TriningTypeCount(int nAtt, int nDef, int nPhy, int nMen, int nGK)
    {
        appLog.Log("TriningTypeCount nAtt : " + nAtt + " nDef : " + nDef + " nPhy : " + nPhy + "nMen : " + nMen + " nGK : " + nGK);
        m_pSelectImage[0].m_lblValue.text = nAtt.ToString();
        m_pSelectImage[1].m_lblValue.text = nDef.ToString();
        m_pSelectImage[2].m_lblValue.text = nPhy.ToString();
        m_pSelectImage[3].m_lblValue.text = nMen.ToString();
        m_pSelectImage[4].m_lblValue.text = nGK.ToString();
    }

    private void SendPacket_TrainingMaxCount_Increase()
    {
        appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
        // Without login data the request is logged as an error and not sent.
        if (appDataLogin == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }
        // Builds a cash-use request that raises the training slot maximum. It is routed by the
        // user serial, carries no player serial and a zero parameter, and is sent to the lobby
        // server.
        contentsBase.CPT_CASH_UB_RQ_USE_COMM cPT_CASH_UB_RQ_USE_COMM = new contentsBase.CPT_CASH_UB_RQ_USE_COMM();
        cPT_CASH_UB_RQ_USE_COMM.m_keyRoute = appDataLogin.m_serialUser;
        cPT_CASH_UB_RQ_USE_COMM.m_eCashUseType = contentsBase.eCashUseType.eCashUseType_TrainingMaxCount_Increase;
        cPT_CASH_UB_RQ_USE_COMM.m_fParam = 0f;
        cPT_CASH_UB_RQ_USE_COMM.m_serialPlayer = 0L;
        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log(string.Concat(new object[]
        {
            "m_eCashUseType : ",
            cPT_CASH_UB_RQ_USE_COMM.m_eCashUseType,
            "  m_fParam : ",
            cPT_CASH_UB_RQ_USE_COMM.m_fParam
        }));
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_CASH_UB_RQ_USE_COMM, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Builds two cost entries for the extension popup and opens it. The first extends the slot
    /// count, priced from the current maximum; the second restores all stamina.
    /// </summary>
    private void PlusIconClick()
    {
        List<ExtentionPopupType> list = new List<ExtentionPopupType>();
        ExtentionPopupType item = new ExtentionPopupType();
        item.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
        item.eTitleType = UIPlayerExtentionContent.TITLETYPE.EXTEND;
        item.m_vPos = new Vector3(108f, -74f, -10f);
        item.m_lMoneyValue = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_TrainingMaxCount_Increase, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount, 0f, 0f, 0f);
        appLog.Log("eCashUseType_TrainingMaxCount_Increase : " + item.m_lMoneyValue);
        // A price of zero or less is shown as 0.
        if (0L >= item.m_lMoneyValue)
        {
            item.m_lMoneyValue = 0L;
        }
        list.Add(item);
        item = new ExtentionPopupType();
        item.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
        item.eTitleType = UIPlayerExtentionContent.TITLETYPE.RESTOREALL;
        item.m_vPos = new Vector3(351f, -74f, -10f);
        item.m_lMoneyValue = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_Stamina_RecoveryAll, 0f, 0f, 0f, 0f);
        list.Add(item);

        // The shared popup-info list on appUIMgr is replaced by the new two-entry list before the
        // popup is instantiated under root_UI, so the list is already in place when the popup
        // object is created.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_ltExtentionPopupInfo != null)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_ltExtentionPopupInfo.Clear();
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_ltExtentionPopupInfo = null;
        }
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_ltExtentionPopupInfo = new List<ExtentionPopupType>();
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_ltExtentionPopupInfo = list;
        GameObject goRoot = GameObject.Find("root_UI");
        GameObject prefab = (GameObject)Resources.Load("prefabs/pfb_PlayerExtention");
        UIPlayerExtentionPopup extentionPopup = prefab.GetComponent<UIPlayerExtentionPopup>();
        GameObject goPopup = NGUITools.AddChild(goRoot, prefab);
        goPopup.name = "pfb_PlayerExtention";
    }

    /// <summary>
    /// Applied after a slot purchase. It adds the configured per-purchase increment to the locally
    /// held maximum and redraws "used/max". For example 6 used with a maximum of 10 and an
    /// increment of 2 shows "6/12". Each call adds the increment once more.
    /// </summary>
    public void RefreshSlot()
    {
        int nTrainingCountListIndex = m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count;
        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount += (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("trainingSlotMaxCountIncrementPerCash");
        m_lblPlayerCount.text = nTrainingCountListIndex.ToString() + "/" + utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount;
        m_pSelectPlayer.SetScroll(m_eTrainingType);
    }

    /// <summary>
    /// After a restore-all, the selected-player scroll and the standby list are both redrawn from
    /// current data.
    /// </summary>
    public void RefreshRecoveryAll()
    {
        m_pSelectPlayer.SetScroll(m_eTrainingType);
        ModifyScroll2();
    }

    /// <summary>
    /// Applies a stamina change to the recovery target and mirrors it into the selected player's
    /// card data.
    /// </summary>
    public void RefreshRecovery(int nDeltaVal)
    {
        byte byStamina = UIDefineInfo.GetPlayerStamina(m_pTrainingItemForRecovery.m_tPlayerInfo);
        // Byte arithmetic wraps modulo 256 in the default unchecked context. 90 plus 20 gives 110,
        // which is clamped to 100, and a delta of -10 becomes 246, so 80 turns into 70. The clamp
        // only catches sums from 101 to 255.
        byStamina += (byte)nDeltaVal;
        if (byStamina > 100)
        {
            byStamina = 100;
        }
        m_pTrainingItemForRecovery.m_tPlayerInfo.m_stPlayerInfoBasic.m_byStamina = byStamina;
        RefreshRecoveryUI(byStamina);
        appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
        // The stamina timestamp moves to server time only when main data is available; otherwise
        // the old timestamp stays.
        if (appDataMain != null)
        {
            m_pTrainingItemForRecovery.m_tPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = appDataMain.GetServerMinidate();
        }
        appCommon.appDataPlayer appDataPlayer = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0L);
        // The selected player's stamina and timestamp are copied over only when a player card
        // exists, and the card's buttons are then refreshed from that info.
        if (appDataPlayer != null && null != appDataPlayer.m_pPlayerCard)
        {
            appDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_byStamina = m_pTrainingItemForRecovery.m_tPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
            appDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = m_pTrainingItemForRecovery.m_tPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime;
            appDataPlayer.m_pPlayerCard.SetButtonUpdate(appDataPlayer.m_pSelectedPlayerInfo);
        }
    }

    /// <summary>
    /// Stamina is recomputed for the recovery target first. Injury and experience follow only if
    /// main data exists; otherwise the method returns after the stamina step.
    /// </summary>
    public void RefreshRecoveryUI(byte byStamina)
    {
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerStamina(m_pTrainingItemForRecovery, m_eTrainingType);
        appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
        if (appDataMain == null)
        {
            return;
        }
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerInjury(appDataMain, m_pTrainingItemForRecovery);
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerExp(m_pTrainingItemForRecovery);
    }

    /// <summary>
    /// Moves the recovery target's injury end date by nDeltaVal through DateAdd, then redraws it.
    /// </summary>
    public void RefreshInjury(int nDeltaVal)
    {
        m_pTrainingItemForRecovery.m_tPlayerInfo.m_stInjuryEndDate = contentsBase.T_MINIDATETIME.DateAdd(m_pTrainingItemForRecovery.m_tPlayerInfo.m_stInjuryEndDate, 0, nDeltaVal, 0, 0, 0);
        RefreshInjiryUI(m_pTrainingItemForRecovery.m_tPlayerInfo);
    }

    public void RefreshInjiryUI(contentsBase.T_stPlayerInfo pPlayerInfo)
    {
        appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
        if (appDataMain != null)
        {
            contentsBase.T_MINIDATETIME serverMinidate = appDataMain.GetServerMinidate();
            // Seconds from server time until the injury end, based on the recovery target's own
            // end date. nDay truncates toward zero and is only logged, e.g. 90000 seconds gives 1
            // day.
            double dbSecondElsp = contentsBase.T_MINIDATETIME.DateDiff("s", serverMinidate, m_pTrainingItemForRecovery.m_tPlayerInfo.m_stInjuryEndDate);
            int nDay = (int)(dbSecondElsp / 86400.0);
            appLog.Log(string.Concat(new object[]
            {
                "Training RefreshInjury nDay : ",
                nDay,
                " dbSecondElsp : ",
                dbSecondElsp
            }));
            // A negative remainder means the injury has ended, so stamina, injury and experience
            // are recomputed. For example -5 seconds takes this branch even though nDay is 0.
            if (dbSecondElsp < 0.0)
            {
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerStamina(m_pTrainingItemForRecovery, m_eTrainingType);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerInjury(appDataMain, m_pTrainingItemForRecovery);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerExp(m_pTrainingItemForRecovery);
            }
        }
        // Always redraws the item from the passed info, even when main data is missing.
        m_pTrainingItemForRecovery.SetData(pPlayerInfo);
    }

    /// <summary>
    /// Runs when relocation finishes. During the tutorial sponsor flow it advances the tutorial by
    /// one step.
    /// </summary>
    public void AutoRelocateEnd()
    {
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }

    /// <summary>
    /// Squad kind selected through RecvPlayerKind. In ModifyScroll2, A keeps ePlayerKind_1 players
    /// and B keeps ePlayerKind_2.
    /// </summary>
    public enum SELECTKIND
    {
        A,
        B
    }

    /// <summary>
    /// Which panel is active. SetTraingMainObject toggles panels only for TRAINING and PALYER.
    /// </summary>
    public enum SELECTTYPE
    {
        TRAINING,
        PALYER,
        STANDBY
    }
}
