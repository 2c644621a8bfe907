/*
 * Builds the reward popup's list of reward cards and handles its two buttons. On Start, SetScroll
 * takes the pending reward entries from RankHistoryMgr and looks each one up in the reward table.
 * For every row found, GetRewardObject fills one of three shared template cards (player, team or
 * money) through a builder method, and SetScroll then clones the filled template under the panel
 * or the grid. The builders share scratch fields, so cards are built one at a time and each
 * template is cloned before the next reward fills it again. The OK button confirms a pending team
 * level-up with the lobby server, and both buttons destroy the popup and may advance the tutorial.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using appMgr;
using appCommon;
using netCommon;
using contentsBase;
using dataCommon;

/// <summary>
/// A MonoBehaviour on the popup's root object; the templates, panel and grid are public fields, and
/// the card list is built once from Start.
/// </summary>
public class UIRenewalRewardParent : MonoBehaviour
{
    /// <summary>
    /// Read only by OnOkayButtonEvent: EVENT closes with no server work, while LEVELUP may send a
    /// level-up confirmation first.
    /// </summary>
    public enum POPUPTYPE
    {
        EVENT = 0,
        LEVELUP,
    }

    /// <summary>
    /// Set on the instance before OK is pressed; an unset field holds EVENT, the member with value
    /// 0.
    /// </summary>
    public POPUPTYPE ePopupType;
    /// <summary>
    /// Static, so one counter is shared by every popup instance; each button handler lowers it by
    /// one before destroying the popup.
    /// </summary>
    private static int PopupCount = 0;

    /// <summary>
    /// Unity runs Start once before the first frame update, so the cards are built a single time;
    /// m_nItemIndex and the manager state that SetScroll reads must be ready before then.
    /// </summary>
    void Start()
    {
        SetScroll();
    }

    #region public

    // ============================================================================
    // public member 
    // ============================================================================
    // 팝업이 종류별 보상 정보가 정리된 리스트
    public List<IBaseData> m_lListBase = new List<IBaseData>();
    // Reward Popup Type
    public appMgr.E_EffectSoundType eEffectSoundType = appMgr.E_EffectSoundType.AlertAlarm;
    #endregion

    /// <summary>
    /// Passed by ref into the card builders, which overwrite it with PLAYER or TEAM; the value is
    /// not handed back to SetScroll, so it never steers the layout.
    /// </summary>
    public enum REWARDTYPE
    {
        PLAYER = 0,
        TEAM,
        MONEY
    }

    #region UI COMPONENTS
    /// <summary>
    /// Parent for cards when there are too many for the fixed positions; its Reposition lays them
    /// out.
    /// </summary>
    public UIGrid m_gd;
    /// <summary>
    /// Parent for cards when one, two or three cards are shown; cards under it are placed by
    /// RewardOnePos, RewardTwoPos or RewardThree.
    /// </summary>
    public UIPanel m_pnlScroll;
    /// <summary>
    /// Its disableDragIfFits is turned off when four or more cards are shown, so the list can still
    /// be dragged.
    /// </summary>
    public UIDraggablePanel m_dbpScroll;
    // Player Reward Prefab
    public UIDragPanelContents m_dbcScrollItemPlayer;
    // Team Reward Prefab
    public UIDragPanelContents m_dbcScrollItemTeam;
    // Money Reward Prefab
    public UIDragPanelContents m_dbcScrollItemMoney;
    /// <summary>
    /// Clones made in SetScroll, in creation order; entry n is the object named item_n,
    /// zero-padded, and the layout methods address the cards by this order.
    /// </summary>
    private List<GameObject> m_pScrollItem;
    public UILabel m_lblTitle;
    #endregion

    #region value

    [HideInInspector]
    public string m_sTitle;
    [HideInInspector]
    public string m_sTargetPlayer = string.Empty;
    /// <summary>
    /// Level sent in the level-up confirmation packet; cleared to 0 once the packet is sent.
    /// </summary>
    public byte m_byLevelUp;
    /// <summary>
    /// -1 means no attribute was chosen; reward type 4 reads this when the row's first parameter is
    /// -1, so it must be set before Start builds the cards.
    /// </summary>
    [HideInInspector]
    public int m_nItemIndex = -1;

    /// <summary>
    /// Scratch label texts for the card being built (first, second and third label);
    /// ResetStringValue clears them after each card.
    /// </summary>
    private string m_sSaveValue_1 = string.Empty;
    private string m_sSaveValue_2 = string.Empty;
    private string m_sSaveValue_3 = string.Empty;
    /// <summary>
    /// Arrow sprite name shared by all card builders; its value outlives a single card.
    /// </summary>
    private string m_sFlucIcon = string.Empty;
    /// <summary>
    /// Holds the last result of SetPlayerName.
    /// </summary>
    private string m_sTargetPlayerName = string.Empty;
    /// <summary>
    /// Set by reward type 18, together with m_nPackageNumber, which stores that reward's goods
    /// index.
    /// </summary>
    private bool m_bPackageCheck;
    private int m_nPackageNumber;
    /// <summary>
    /// Amount shown on the money card, set by reward types 1 and 20.
    /// </summary>
    private int m_nRewardMoney;
    /// <summary>
    /// Goods indices linked to the matched package element, rebuilt for every package card; only
    /// the first one is looked up.
    /// </summary>
    private List<int> m_lnItemTemp;
    #endregion

    // SetScroll function Start
    public void SetScroll()
    {
        appLog.LogWarning("UIRenewalRewardParent::SetScroll  m_lListBase : " + utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList.Count);
        /*이벤트 또는 레벨 업 보상을 계산하여 Scrollview 셋팅*/

        // 초기화 해준다.
        m_dbcScrollItemPlayer.gameObject.SetActive(false);
        // The templates are hidden first, so an early return below leaves the popup with no
        // visible template cards.
        m_dbcScrollItemTeam.gameObject.SetActive(false);
        m_dbcScrollItemMoney.gameObject.SetActive(false);

        // An absent or empty reward list leaves the popup with no cards; the real-event money card
        // and the player-name reset further down are skipped then too.
        if (null == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList)
        {
            return;
        }

        if (0 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList.Count)
        {
            return;
        }

        // 전달받은 리스트를 담는다.
        m_lListBase = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList;
        int nListCount = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList.Count;

        // Reward table rows, collected in the order of the pending entries; an index that appears
        // twice yields two cards, and an index with no table row yields none.
        List<hdReward> pHdRewardList = new List<hdReward>();

        foreach (IBaseData pBase in m_lListBase)
        {
            appLog.LogError("보상 번호에 따른 보상 종류의 번호 : " + pBase.GetIndex());

            // eData_Reward
            dataLinkBase pTableData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Reward);
            // The full reward table is fetched and scanned for every pending entry, so the work
            // grows with entries times rows.
            List<IBaseData> pList = pTableData.GetLinked();

            foreach (IBaseData pData in pList)
            {
                // Every row is cast to hdReward before the index check, so the reward table is
                // expected to hold only hdReward rows.
                hdReward hData = (hdReward)pData;

                // Each row whose GetIndex equals the pending entry's index is added, so several
                // rows that share an index all become cards.
                if (pBase.GetIndex() == pData.GetIndex())
                {
                    pHdRewardList.Add(hData);
                }
            }
        }

        // 활성화
        m_dbcScrollItemPlayer.gameObject.SetActive(true);
        // The templates are switched on before cloning because an instantiated copy keeps the
        // active state of its source; they are switched off again once all clones exist.
        m_dbcScrollItemTeam.gameObject.SetActive(true);
        m_dbcScrollItemMoney.gameObject.SetActive(true);

        // 자식 리스트 초기화.
        m_pScrollItem = new List<GameObject>();

        // 인덱스를 잡고 돌아갈 값
        int nIndex = 0;

        Debug.LogWarning("m_lListBase.Count : " + m_lListBase.Count);
        
        // 얻은 값을 맞는 형태로 가공
        foreach (hdReward itemReward in pHdRewardList)
        {
            appLog.Log("hData.GetIndex() : " + itemReward.GetIndex());

            // GetRewardObject fills a shared template and returns its GameObject, or null for
            // reward type 2, unhandled types or a failed check; the call is repeated below, so the
            // template is filled a second time and that second result is the one cloned.
            if (null != GetRewardObject(itemReward))
            {
                // The parent depends on whether a real-event money card will follow. With no cost
                // value, up to three pending entries go straight onto the panel; with a cost, only
                // up to two, since the extra card makes three. Example: two entries and a cost of
                // 300 put all three cards on the panel. The check counts pending entries, not
                // built cards.
                if (0 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue)
                {
                    if (m_lListBase.Count <= 3)
                    {
                        m_pScrollItem.Add(NGUITools.AddChild(m_pnlScroll.gameObject, GetRewardObject(itemReward)));
                    }
                    else
                    {
                        m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, GetRewardObject(itemReward)));
                    }
                }
                else
                {
                    if (m_lListBase.Count <= 2)
                    {
                        m_pScrollItem.Add(NGUITools.AddChild(m_pnlScroll.gameObject, GetRewardObject(itemReward)));
                    }
                    else
                    {
                        m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, GetRewardObject(itemReward)));
                    }
                }

                // The clone's root takes the player template's layer, whatever template or parent
                // it came from; only the root object is changed.
                m_pScrollItem[nIndex].gameObject.layer = m_dbcScrollItemPlayer.gameObject.layer;

                // 이름정해주기
                m_pScrollItem[nIndex].name = string.Format("item_{0:D4}", nIndex);

                // nIndex advances only when a card was added, so it always equals the number of
                // clones and the index of the next clone.
                nIndex++;
            }
            else
            {
                appLog.LogError("GetRewardObject(hData) : null");
            }
        }
        
        // 5.9.4 일 경우 돈 보상을 추가해아 함.
        REWARDTYPE eRewardType = REWARDTYPE.MONEY;
        string sFlucIcon = String.Empty;

        // Money card for the signed real-event cost: a positive value gets popup_aw_01, a negative
        // one popup_aw_02, and the label shows the magnitude. Example: -500 shows 500 next to
        // popup_aw_02.
        if (0 != utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue)
        {
            if (0 < utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue)
            {
                sFlucIcon = "popup_aw_01";
            }
            else
            {
                sFlucIcon = "popup_aw_02";
            }

            // Same split as above: three or more pending entries put the money card under the grid
            // (four cards or more), fewer keep it on the panel.
            if (3 <= m_lListBase.Count)
            {
                m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, SetMoneyTypeInfo(ref eRewardType, ref m_dbcScrollItemMoney, sFlucIcon,
                            "popup_icon_01", "$KeyString:UI_TeamInformation_finance_2", Math.Abs(utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue), "Results_icon_rmoney")));
            }
            else
            {
                m_pScrollItem.Add(NGUITools.AddChild(m_pnlScroll.gameObject, SetMoneyTypeInfo(ref eRewardType, ref m_dbcScrollItemMoney, sFlucIcon,
                    "popup_icon_01", "$KeyString:UI_TeamInformation_finance_2", Math.Abs(utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue), "Results_icon_rmoney")));
            }

            // nIndex equals the number of reward cards already added, so it addresses the money
            // card just appended.
            m_pScrollItem[nIndex].gameObject.layer = m_dbcScrollItemPlayer.gameObject.layer;

            // 이름정해주기
            m_pScrollItem[nIndex].name = string.Format("item_{0:D4}", nIndex);

            // Zeroed once the card exists, so a later popup does not show the same cost again.
            utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue = 0;
        }
        // 액티브를 다시 꺼준다.
        m_dbcScrollItemPlayer.gameObject.SetActive(false);
        // The templates go back off so that only the clones are visible; the clones keep their own
        // active state.
        m_dbcScrollItemTeam.gameObject.SetActive(false);
        m_dbcScrollItemMoney.gameObject.SetActive(false);

        // 재배치해서 최종 모습으로 정리한다.
        m_gd.Reposition();
        // The grid is laid out at once and flagged to reposition again on its next update, so
        // children still settling are placed too.
        m_gd.repositionNow = true;

        // Layout by clone count: one card sits at x 409, two at 292 and 530, three at 238, 410 and
        // 582, all at y -213 and z -10 on the panel; zero, or four and more, fall to the grid.
        if (1 == m_pScrollItem.Count)
        {
            // 1개일 경우 위치 잡기
            RewardOnePos();
        }
        else if (2 == m_pScrollItem.Count)
        {
            // 2개 잡을 경우 위치 잡기
            RewardTwoPos();
        }
        else if (3 == m_pScrollItem.Count)
        {
            // 3개 잡을 경우 위치 잡기
            RewardThree();
        }
        else
        {
            // Four or more cards live under the grid, which lays them out; turning off
            // disableDragIfFits keeps the scroll view draggable even when they fit.
            m_gd.Reposition();
            m_dbpScroll.disableDragIfFits = false;
        }

        // 실시간 이벤트 플레이어 이름 초기화
        appCommon.appDataMain pMainData = (appDataMain)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));
        pMainData.m_sRealEventPlayerName = string.Empty;
    }

    #region UI EVENT
    /// <summary>
    /// Yes 버튼 이벤트
    /// 패킷 관련 처리를 해줌.
    /// </summary>
    public void OnOkayButtonEvent()
    {
        appLog.Log("UIRenewalRewardPopup::OnOkayButtonEvent()");
        // The shared static count drops by one whatever the popup type.
        PopupCount--;

        switch (ePopupType)
        {
            // EVENT rewards need no server step; the popup simply closes.
            case POPUPTYPE.EVENT:
                {
                    // 이벤트 보상이라면 아무런 작업도하지 않아도 된다.
                }
                break;
            // 레벨업 보상이라면 서버와 통신상태를 거쳐야만 한다.
            case POPUPTYPE.LEVELUP:
                {
                    // A confirmation is sent only when RankHistoryMgr's m_nCheckLevel differs from
                    // the team's current level; when they match, nothing is sent and no queued
                    // level-up entry is removed.
                    appDataTeamBasic pBasicData = (appDataTeamBasic)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0));
                    if (utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nCheckLevel != pBasicData.m_stTeamBasic.m_byTeamLevel)
                    {
                        appDataLogin pCheckData = (appDataLogin)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0));

                        // The packet carries the user serial as route key, the team serial and
                        // m_byLevelUp, the level stored on this popup rather than the team's
                        // current level.
                        CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM sendPacket = new CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM();
                        sendPacket.m_keyRoute = pCheckData.m_serialUser;
                        sendPacket.m_serialTeam = pBasicData.m_stTeamBasic.m_serialTeam;
                        sendPacket.m_byTeamLevel = m_byLevelUp;

                        appLog.Log("sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + ", sendPacket.m_byTeamLevel : " + sendPacket.m_byTeamLevel);

                        // 팀레벨업 RQ 처리.
                        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
                        // Cleared right after sending, so this instance does not send the same
                        // level again.
                        m_byLevelUp = 0;

                        // 처리한 레벨업 정보를 하나 제거한다.
                        appDataMain pMainData = (appDataMain)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));
                        // m_lbyLevelUpInfo works as a queue: each confirmation drops its head
                        // entry, and an empty queue is only logged. Removing the value at index 0
                        // takes the first equal value, which is that head entry.
                        if (0 < pMainData.m_lbyLevelUpInfo.Count)
                        {
                            pMainData.m_lbyLevelUpInfo.Remove(pMainData.m_lbyLevelUpInfo[0]);
                        }
                        else
                        {
                            appLog.LogError("pMainData.m_lbyLevelUpInfo.Count : " + pMainData.m_lbyLevelUpInfo.Count);
                        }
                    }
                }
                break;
        }

        // Unity destroys the object at the end of the frame, so the tutorial step below still runs
        // in this call.
        DestroyObject(gameObject);

        // 튜토리얼 처리.
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            // Closing the popup advances the tutorial one step only while the current sponsor is a
            // tutorial sponsor.
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
    /// <summary>
    /// No 버튼 이벤트
    /// </summary>
    public void OnCloseButtonEvent()
    {
        // Closing lowers the counter and destroys the popup but sends no packet, and a queued
        // level-up entry stays in m_lbyLevelUpInfo, unlike OnOkayButtonEvent.
        appLog.Log("UIRenewalRewardPopup::OnCloseButtonEvent()");
        // 초기화..
        PopupCount--;

        // 여기는 기본 정리만 해주면 됨.
        DestroyObject(gameObject);

        // 튜토리얼 처리.
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
    #endregion

    /// <summary>
    /// GetRewardObject function Start
    /// 보상 정보를 토대로 세팅을 해줌.
    /// </summary>
    private GameObject GetRewardObject(hdReward pReward)
    {
        // Stays null unless a case builds a card; reward type 2, unlisted types and failed builder
        // checks all return null, which SetScroll logs and skips.
        GameObject pReturnObject = null;

        // Handed by ref to the card builders, which overwrite it; the result is not read
        // afterwards.
        REWARDTYPE eType = REWARDTYPE.TEAM;

        Debug.LogError("pReward.m_nRewardType :  " + pReward.m_nRewardType);

        // Each case fills the scratch strings and m_sFlucIcon, passes them to one builder that
        // writes them into a template, and then clears the strings; the arrow name stays as the
        // case set it.
        switch (pReward.m_nRewardType)
        {
            case 1: // 보상 - 돈 증감
                {
                    // Type 1 shows param1 as it is on the money card, so a negative amount keeps
                    // its minus sign; the arrow is fixed to popup_aw_01.
                    m_nRewardMoney = 0;
                    m_sFlucIcon = "popup_aw_01";
                    m_nRewardMoney = pReward.m_nRewardParam1;
                    pReturnObject = SetMoneyTypeInfo(ref eType, ref m_dbcScrollItemMoney,
                            m_sFlucIcon, "popup_icon_01", "$KeyString:UI_TeamInformation_finance_2", m_nRewardMoney, "Results_icon_rmoney");
                }
                break;
            // Type 2 builds no card, so the entry shows nothing on screen; it only clears the
            // arrow name.
            case 2: // 보상 - 아이템 지급.
                {
                    Debug.LogWarning("아템이다.아템이다.아템이다.아템이다.아템이다.아템이다.아템이다.아템이다.아템이다.아템이다.");
                    m_sFlucIcon = string.Empty;
                }
                break;
            // Type 3: the sign of param1 picks the arrow sprite and the suffix key, and its
            // magnitude is shown. Example: param1 -2 gives popup_aw_02 and 2 followed by the
            // localized UI_Reward_Pop_4.
            case 3: // 보상 - 플레이어 추가 인상
                {
                    m_sSaveValue_2 = "$KeyString:UI_PlyerList_menu_7";

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sFlucIcon = "popup_aw_01";
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_2";
                    }
                    else
                    {
                        m_sFlucIcon = "popup_aw_02";
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                    }

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                            m_sFlucIcon, "popup_icon_03", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 4: // 보상 - 플레이어 특성 증감.
                {
                    // Type 4 builds a player card; it picks the attribute label from param1 and
                    // shows the magnitude of param2.
                    eType = REWARDTYPE.PLAYER;
 
                    // A param1 of -1 defers to m_nItemIndex with the same 0 to 29 mapping; an
                    // unset index of -1 leaves the label empty, so it is hidden.
                    if (-1 == pReward.m_nRewardParam1)
                    {
                        if (-1 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = string.Empty;
                            appLog.LogError("m_nItemIndex : " + m_nItemIndex);
                        }
                        else if (0 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_7";
                        }
                        else if (1 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_8";
                        }
                        else if (2 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_9";
                        }
                        else if (3 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_10";
                        }
                        else if (4 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_11";
                        }
                        else if (5 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_12";
                        }
                        else if (6 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_13";
                        }
                        else if (7 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_14";
                        }
                        else if (8 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_15";
                        }
                        else if (9 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_16";
                        }
                        else if (10 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_17";
                        }
                        else if (11 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_18";
                        }
                        else if (12 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_19";
                        }
                        else if (13 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_20";
                        }
                        else if (14 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_21";
                        }
                        else if (15 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_22";
                        }
                        else if (16 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_23";
                        }
                        else if (17 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_24";
                        }
                        else if (18 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_25";
                        }
                        else if (19 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_26";
                        }
                        else if (20 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_27";
                        }
                        else if (21 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_28";
                        }
                        else if (22 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_29";
                        }
                        else if (23 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_30";
                        }
                        else if (24 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_31";
                        }
                        else if (25 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_32";
                        }
                        else if (26 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_33";
                        }
                        else if (27 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_34";
                        }
                        else if (28 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_35";
                        }
                        else if (29 == m_nItemIndex)
                        {
                            m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_36";
                        }
                        else
                        {
                            // An index outside 0 to 29 gets the literal error text, which is shown
                            // on the card and logged below.
                            m_sSaveValue_2 = "Reward Type Error..";
                        }
                    }
                    else if (0 == pReward.m_nRewardParam1) // 개인기
                    {
                        // Values 0 to 29 map in order to ab_7 through ab_36, so the key number is
                        // the value plus 7; example: 5 gives ab_12.
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_7";
                    }
                    else if (1 == pReward.m_nRewardParam1) // 돌파
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_8";
                    }
                    else if (2 == pReward.m_nRewardParam1) // 가로채기
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_9";
                    }
                    else if (3 == pReward.m_nRewardParam1) // 차단
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_10";
                    }
                    else if (4 == pReward.m_nRewardParam1) // 태클
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_11";
                    }
                    else if (5 == pReward.m_nRewardParam1) // 다이빙 태클
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_12";
                    }
                    else if (6 == pReward.m_nRewardParam1) // 인터셉트
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_13";
                    }
                    else if (7 == pReward.m_nRewardParam1) // 킥캐치
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_14";
                    }
                    else if (8 == pReward.m_nRewardParam1) // 헤딩
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_15";
                    }
                    else if (9 == pReward.m_nRewardParam1) // 오버헤드
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_16";
                    }
                    else if (10 == pReward.m_nRewardParam1) // 가슴받기
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_17";
                    }
                    else if (11 == pReward.m_nRewardParam1) // 패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_18";
                    }
                    else if (12 == pReward.m_nRewardParam1) // 하프패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_19";
                    }
                    else if (13 == pReward.m_nRewardParam1) // 롱패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_20";
                    }
                    else if (14 == pReward.m_nRewardParam1) // 관통 패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_21";
                    }
                    else if (15 == pReward.m_nRewardParam1) // 피드 패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_22";
                    }
                    else if (16 == pReward.m_nRewardParam1) // 강한 슈팅
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_23";
                    }
                    else if (17 == pReward.m_nRewardParam1) // 슈팅
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_24";
                    }
                    else if (18 == pReward.m_nRewardParam1) // 중거리 슈팅
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_25";
                    }
                    else if (19 == pReward.m_nRewardParam1) // 감아차기
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_26";
                    }
                    else if (20 == pReward.m_nRewardParam1) // 발리슈팅
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_27";
                    }
                    else if (21 == pReward.m_nRewardParam1) // 중거리 감아차기
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_28";
                    }
                    else if (22 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_29";
                    }
                    else if (23 == pReward.m_nRewardParam1) // 시저스 컷
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_30";
                    }
                    else if (24 == pReward.m_nRewardParam1) // 인사이드 백 패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_31";
                    }
                    else if (25 == pReward.m_nRewardParam1) // 백 클리어 패스
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_32";
                    }
                    else if (26 == pReward.m_nRewardParam1) // 강제 하프발리슈팅
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_33";
                    }
                    else if (27 == pReward.m_nRewardParam1) // 강제 헤딩
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_34";
                    }
                    else if (28 == pReward.m_nRewardParam1) // 강제 시저스킥 딜레이
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_35";
                    }
                    else if (29 == pReward.m_nRewardParam1) // 강제 힐킥 딜레이
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_ab_36";
                    }
                    else
                    {
                        m_sSaveValue_2 = "Reward Type Error..";
                    }

                    // The arrow is always popup_aw_01 here, and the amount is the magnitude of
                    // param2.
                    m_sFlucIcon = "popup_aw_01";
                    m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";

                    // The literal fallback text is compared here to report unmapped values.
                    if ("Reward Type Error.." == m_sSaveValue_2)
                    {
                        appLog.LogError("m_sValueTemp : Error");
                    }

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                            m_sFlucIcon, "popup_icon_04", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam2) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 5: // 보상 - 의무팀 스태프 멤버 변화.            
                {
                    // Type 5 uses the sign of param1 for the arrow and suffix and its magnitude
                    // for the amount.
                    m_sSaveValue_2 = "$KeyString:UI_Pop_Reward_02";

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                             m_sFlucIcon, "popup_icon_05", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 6: // 보상 - 재정팀 스태프 멤버 변화.
                {
                    // Type 6 picks the arrow and suffix from the sign of param1 but shows the
                    // magnitude of param2.
                    m_sSaveValue_2 = "$KeyString:Interview_Title_118";

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                             m_sFlucIcon, "popup_icon_06", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam2) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 7: // 보상 - 수색팀 스태프 멤버 변화.
                {
                    // Type 7 pairs a positive param1 with the UI_Reward_Pop_2 suffix, where types
                    // 5 and 6 use UI_Reward_Pop_3.
                    m_sSaveValue_2 = "$KeyString:UI_Pop_Reward_03";

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_2";
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                                        m_sFlucIcon, "popup_icon_07", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 8: // 보상 - 팀 인지도 변화.
                {
                    // Type 8 shows param1 without Math.Abs, so a negative change keeps its minus
                    // sign next to the popup_aw_02 arrow; the empty first label is hidden.
                    eType = REWARDTYPE.TEAM;
                    m_sSaveValue_1 = string.Empty;

                    m_sSaveValue_2 = "$KeyString:UI_Pop_Reward_10";

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                             m_sFlucIcon, "popup_icon_08", m_sSaveValue_1, m_sSaveValue_2, pReward.m_nRewardParam1 + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 9: // 보상 - 지역 보고서 추가
                {
                    appLog.Log("pReward.m_nRewardParam1 : " + pReward.m_nRewardParam1);

                    // Type 9: a nonzero param1 is a scout region id, narrowed to ushort for the
                    // lookup; a zero id or a missing region leaves the first label empty and
                    // hidden. The amount comes from param2.
                    if (0 != pReward.m_nRewardParam1)
                    {
                        hdScoutRegion pHdScoutRegion = (hdScoutRegion)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_Region, (ushort)pReward.m_nRewardParam1);
                        if (null != pHdScoutRegion)
                        {
                            m_sSaveValue_1 = pHdScoutRegion.m_strRegionName;
                        }
                        else
                        {
                            m_sSaveValue_1 = string.Empty;
                        }
                    }
                    else
                    {
                        m_sSaveValue_1 = string.Empty;
                    }

                    m_sSaveValue_2 = "$KeyString:UI_scout_menu_4";

                    // m_sFlucIcon is not assigned in this case, so the arrow follows whatever
                    // value the previously built reward left behind.
                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                            m_sFlucIcon, "popup_icon_09", m_sSaveValue_1, m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam2) + " " + UIDefineInfo.GetStringLocalizing("$KeyString:UI_Reward_Pop_1"));

                    ResetStringValue();
                }
                break;
            case 10: // 보상 - 실시간 이벤트 퀘스트 보상
                {
                    // Type 10 uses fixed keys and the popup_aw_01 arrow, with the magnitude of
                    // param1 as the amount.
                    m_sSaveValue_1 = "$KeyString:UI_RealEvent_Talker_6";
                    m_sSaveValue_2 = "$KeyString:UI_reward_Gameend_18";
                    m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_1";
                    m_sFlucIcon = "popup_aw_01";
                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                            m_sFlucIcon, "popup_icon_10", m_sSaveValue_1, m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 12: // 보상 - 타격감 보너스
                {
                    // Types 12 and 13 show only the title: the empty first and third values hide
                    // those labels, and the sign of param1 only chooses the arrow.
                    m_sSaveValue_1 = string.Empty;
                    m_sSaveValue_2 = "$KeyString:UI_Reward_Pop_6";
                    m_sSaveValue_3 = string.Empty;

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                            m_sFlucIcon, "popup_icon_12", m_sSaveValue_1, m_sSaveValue_2, m_sSaveValue_3);

                    ResetStringValue();
                }
                break;
            case 13: // 보상 - 명성 보너스
                {
                    m_sSaveValue_1 = string.Empty;
                    m_sSaveValue_2 = "$KeyString:UI_Pop_Reward_06";
                    m_sSaveValue_3 = string.Empty;

                    if (0 < pReward.m_nRewardParam1)
                    {
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                            m_sFlucIcon, "popup_icon_13", m_sSaveValue_1, m_sSaveValue_2, m_sSaveValue_3);

                    ResetStringValue();
                }
                break;
            case 14: // 보상 - 특정선수 강제능력치 증가
                {
                    // Type 14: param1 values 1 to 8 select an attribute key; 6, and any value
                    // outside 1 to 8, leave the second label empty, so it is hidden.
                    m_sSaveValue_2 = string.Empty;

                    if (1 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_info_13";
                    }
                    else if (2 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_1";
                    }
                    else if (3 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_2";
                    }
                    else if (4 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_3";
                    }
                    else if (5 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_5";
                    }
                    else if (6 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = string.Empty;
                    }
                    else if (7 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_4";
                    }
                    else if (8 == pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_Hiden_6";
                    }

                    // An empty arrow name hides the arrow on this card and carries over to the
                    // next reward that does not set its own.
                    m_sFlucIcon = string.Empty;
                    m_sSaveValue_3 = "$KeyString:UI_Test_pop_4";

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                            m_sFlucIcon, "popup_icon_14", SetPlayerName(), m_sSaveValue_2, m_sSaveValue_3);

                    ResetStringValue();
                }
                break;
            case 15: // 보상 - 특정 명성 증감
                {
                    // Type 15 always uses the popup_aw_01 arrow and shows the magnitude of param1.
                    m_sSaveValue_2 = "$KeyString:UI_PlayerInformation_info_14";
                    m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";
                    m_sFlucIcon = "popup_aw_01";

                    pReturnObject = SetPlayerTypeInfo(ref eType, ref m_dbcScrollItemPlayer,
                            m_sFlucIcon, "popup_icon_15", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 18: // 보상 - 패키지 상품 구매(티어 갱신상품, 스팩업 상품)
                {
                    Debug.LogWarning("왔구나.. 패키지 상품이 ㅠㅠ     pReward.m_nRewardParam1 : " + pReward.m_nRewardParam1);
                    // Type 18 uses the package overload of SetTeamTypeInfo, which fills the card
                    // from shop data keyed by param1 instead of the scratch strings.
                    m_bPackageCheck = true;
                    m_nPackageNumber = pReward.m_nRewardParam1;
                    m_sSaveValue_1 = m_sSaveValue_2 = m_sSaveValue_3 = string.Empty;
                    
                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam, pReward.m_nRewardParam1);

                    ResetStringValue();
                }
                break;
            case 19: // 보상 - 팀 레벨
                {
                    // Type 19 puts SetPlayerName's result in the first label of a team card; the
                    // sign and magnitude of param1 work as in type 5.
                    eType = REWARDTYPE.TEAM;

                    m_sSaveValue_2 = "$KeyString:UI_Pop_Reward_09";

                    if(0 < pReward.m_nRewardParam1)
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_3";
                        m_sFlucIcon = "popup_aw_01";
                    }
                    else
                    {
                        m_sSaveValue_3 = "$KeyString:UI_Reward_Pop_4";
                        m_sFlucIcon = "popup_aw_02";
                    }

                    pReturnObject = SetTeamTypeInfo(ref eType, ref m_dbcScrollItemTeam,
                             m_sFlucIcon, "popup_icon_19", SetPlayerName(), m_sSaveValue_2, Math.Abs(pReward.m_nRewardParam1) + " " + UIDefineInfo.GetStringLocalizing(m_sSaveValue_3));

                    ResetStringValue();
                }
                break;
            case 20: // 보상 - 다이아몬드
                {
                    // 동전 모양만 변경~
                    m_nRewardMoney = pReward.m_nRewardParam1;
                    // Type 20 uses the money card with the cash sprite and its own title key;
                    // param1 is shown as it is, and m_sFlucIcon is left untouched.
                    pReturnObject = SetMoneyTypeInfo(ref eType, ref m_dbcScrollItemMoney,
                                "popup_aw_01", "popup_icon_20", "$KeyString:UI_TeamInformation_finance_3", m_nRewardMoney, "Results_icon_cash");
                }
                break;
            default:
                {
                    // Unlisted types, such as 11, 16 and 17, only log and yield no card.
                    appLog.Log("pReward.m_nRewardType : " + pReward.m_nRewardType);
                }
                break;
        }

        return pReturnObject;
    }

    /// <summary>
    /// Empties m_pScrollItem from the end back to the start; only the list entries go, and the card
    /// objects stay in the scene.
    /// </summary>
    private void RewardListClear()
    {
        appLog.Log("UIRenewalRewardPopup::RewardListClear()");

        if ((null != m_pScrollItem) && (m_pScrollItem.Count > 0))
        {
            for (int nIndex = m_pScrollItem.Count - 1; nIndex >= 0; nIndex--)
            {
                m_pScrollItem.Remove(m_pScrollItem[nIndex]);
            }

            m_pScrollItem.Clear();
        }
    }

    /// <summary>
    /// Puts every clone at the single-card spot; SetScroll calls it only when exactly one clone
    /// exists.
    /// </summary>
    private void RewardOnePos()
    {
        appLog.Log("UIRenewalRewardPopup::RewardOnePos()");
        for (int nIndex = 0; nIndex < m_pScrollItem.Count; nIndex++)
        {
            appLog.Log("i : " + nIndex);
            m_pScrollItem[nIndex].transform.localPosition = new Vector3(409.0f, -213.0f, -10.0f);
        }
    }

    /// <summary>
    /// Puts the first clone at x 292 and the second at 530, 238 apart around x 411, and activates
    /// each clone; any further clones are not moved.
    /// </summary>
    private void RewardTwoPos()
    {
        appLog.Log("UIRenewalRewardPopup::RewardTwoPos()");
        for (int nIndex = 0; nIndex < m_pScrollItem.Count; nIndex++)
        {
            m_pScrollItem[nIndex].gameObject.SetActive(true);

            switch (nIndex)
            {
                case 0:
                    {
                        m_pScrollItem[nIndex].transform.localPosition = new Vector3(292.0f, -213.0f, -10.0f);
                    }
                    break;
                case 1:
                    {
                        m_pScrollItem[nIndex].transform.localPosition = new Vector3(530.0f, -213.0f, -10.0f);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Three cards 172 apart, at x 238, 410 and 582; the middle one sits almost where a single card
    /// would, at 409.
    /// </summary>
    private void RewardThree()
    {
        appLog.Log("UIRenewalRewardPopup::RewardThree()          m_pScrollItem : " + m_pScrollItem.Count);
        for (int nIndex = 0; nIndex < m_pScrollItem.Count; nIndex++)
        {
            switch (nIndex)
            {
                case 0:
                    {
                        m_pScrollItem[nIndex].transform.localPosition = new Vector3(238, -213, -10);
                    }
                    break;
                case 1:
                    {
                        m_pScrollItem[nIndex].transform.localPosition = new Vector3(410, -213, -10);
                    }
                    break;
                case 2:
                    {
                        m_pScrollItem[nIndex].transform.localPosition = new Vector3(582, -213, -10);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// 표시 할 보상 리스트를 전달 받는다.
    /// </summary>
    /// <param name="pListBase"></param>
    public void SetRewardLlist(List<IBaseData> pListBase)
    {
        appLog.LogWarning("SetRewardLlist()      pListBase : " + (null != pListBase ? pListBase.Count : 0));
        // A null or empty list is ignored and the previous list kept, otherwise the list itself is
        // stored; SetScroll replaces m_lListBase with RankHistoryMgr's list whenever that list is
        // not empty.
        if (null == pListBase)
        {
            return;
        }
        if (0 == pListBase.Count)
        {
            return;
        }

        m_lListBase = pListBase;
    }

    #region Display Prefab Seting...
    /// <summary>
    /// 플레이어에 대한 보상 종류의 UI 값을 세팅하는 함수
    /// </summary>
    private GameObject SetPlayerTypeInfo(ref REWARDTYPE eType, ref UIDragPanelContents dbcScrollItem, string sFlucIcon, string sRewardIcon, string sValue1, string sValue2, string sValue3)
    {
        appLog.Log("UIRenewalRewardPopup::SetPlayerTypeInfo()");
        // The template must exist and carry UIRenewalRewardPlayer; otherwise null is returned and
        // the template is left unchanged.
        if (null == dbcScrollItem)
        {
            appLog.LogError("dbcScrollItem = Null");
            return null;
        }

        if (null == dbcScrollItem.GetComponent<UIRenewalRewardPlayer>())
        {
            appLog.LogError("dbcScrollItem.GetComponent<UIRenewalRewardPlayer>() = Null");
            return null;
        }

        // Tells the caller that this is a player card.
        eType = REWARDTYPE.PLAYER;
        dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprRewardIcon.spriteName = sRewardIcon;
        dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprRewardIcon.MakePixelPerfect();

        // An empty string hides its element rather than showing blank content; since the template
        // is reused, an element with a value is shown again explicitly, undoing a hide left by an
        // earlier card.
        if (string.Empty == sFlucIcon)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprFlucIcon.gameObject.SetActive(false); // -방향성 비우기
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprFlucIcon.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprFlucIcon.spriteName = sFlucIcon;
        }
        // MakePixelPerfect sizes the arrow to its sprite's native size, whether or not the arrow
        // is hidden.
        dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_sprFlucIcon.MakePixelPerfect();

        if (string.Empty == sValue1)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue1.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue1.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue1.text = sValue1;
        }

        if (string.Empty == sValue2)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue2.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue2.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblVlaue2.text = sValue2;
        }

        if (string.Empty == sValue3)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblValue3.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblValue3.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardPlayer>().m_lblValue3.text = sValue3;
        }

        // Returns the template itself, not a copy; SetScroll clones it, so the next reward may
        // overwrite it.
        return dbcScrollItem.gameObject;
    }

    /// <summary>
    /// 팀에 대한 보상 종류의 UI 값을 세팅하는 함수
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="dbcScrollItem"></param>
    /// <param name="sFlucIcon"></param>
    /// <param name="sRewardIcon"></param>
    /// <param name="sValue1"></param>
    /// <param name="sValue2"></param>
    /// <param name="sValue3"></param>
    private GameObject SetTeamTypeInfo(ref REWARDTYPE eType, ref UIDragPanelContents dbcScrollItem, string sFlucIcon, string sRewardIcon, string sValue1, string sValue2, string sValue3)
    {
        appLog.Log("UIRenewalRewardPopup::SetTeamTypeInfo");

        // Same checks as the player builder, but against UIRenewalRewardTeam.
        if (null == dbcScrollItem)
        {
            appLog.LogError("dbcScrollItem = Null");
            return null;
        }

        if (null == dbcScrollItem.GetComponent<UIRenewalRewardTeam>())
        {
            appLog.LogError("dbcScrollItem.GetComponent<UIRenewalRewardTeam>() = Null");
            return null;
        }

        // The package builder switches the shared team template to the item atlas, so this builder
        // sets the reward atlas back before naming a sprite.
        eType = REWARDTYPE.TEAM;
        // 보상 Atlas를 바탕으로 보게함.
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.atlas = dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_alsReward;
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.spriteName = sRewardIcon;
        // 아이콘이 가려지지 않도록 z축을 앞으로 당겨준다.
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition = new Vector3(dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition.x, dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition.y, -20);

        // The icon was moved to z -20 just before; the package builder uses -70, so each builder
        // sets its own depth on the shared template.
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.MakePixelPerfect();

        if (string.Empty == sFlucIcon)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprFlucIcon.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprFlucIcon.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprFlucIcon.spriteName = sFlucIcon;
        }
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprFlucIcon.MakePixelPerfect();

        if (string.Empty == sValue1)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.text = sValue1;
        }

        if (string.Empty == sValue2)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.text = sValue2;
        }

        if (string.Empty == sValue3)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblValue3.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblValue3.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblValue3.text = sValue3;
        }

        return dbcScrollItem.gameObject;
    }

    // TeamTypeInfo Create
    /// <summary>
    /// 패키지 상품 보상의 UI 값을 세팅하는 함수
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="dbcScrollItem"></param>
    /// <param name="nRewardItem"></param>
    private GameObject SetTeamTypeInfo(ref UIRenewalRewardParent.REWARDTYPE eType, ref UIDragPanelContents dbcScrollItem, int nRewardItem)
    {
        // 타이틀
        appLog.Log(string.Format("UIRenewalRewardParent::SetTeamTypeInfo      -       UIRenewalRewardParent : {0}", nRewardItem));

        // This builder does no null check on the template; the arrow is always hidden and the item
        // atlas is used.
        eType = REWARDTYPE.TEAM;
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprFlucIcon.gameObject.SetActive(false);    //  플러스마이너스
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.atlas = dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_alsItem;

        // 여기서 뽑아내야함.
        hdShopGoodsElement pHdSge = null;

        // 이전 리스트로부터 리스트 가져옴
        dataLinkBase pTableData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Shop_GoodsElement);
        // A missing shop goods element table ends the build with null.
        if (null == pTableData)
        {
            appLog.LogError("pTableData : null");
            return null;
        }

        // eData_Shop_GoodsElement         데이터 head
        List<IBaseData> pList = pTableData.GetLinked();

        // foreach 돌려서
        foreach (IBaseData pData in pList)
        {
            // The inner break leaves only the goods loop and the outer loop goes on, so when
            // several elements link the same goods index, the last one in the table is kept.
            hdShopGoodsElement hds = (hdShopGoodsElement)pData;

            // 값이 같다면 찾아냄.
            List<IBaseData> pGoodsList = hds.m_linkShopGoods.GetLinked();

            foreach (IBaseData pGoods in pGoodsList)
            {
                if (pGoods.GetIndex() == nRewardItem)
                {
                    pHdSge = hds;
                    break;
                }
            }
        }

        // With at least one element in the table, an unmatched goods index ends the build here
        // with null.
        foreach (IBaseData pData in pList)
        {
            if (null == pHdSge)
            {
                appLog.LogError("hdSge : null");
                return null;
            }
        }

        // Get pList2
        List<IBaseData> pList2 = pHdSge.m_linkShopGoods.GetLinked();
        if (null == pList2)
        {
            appLog.LogError("pList2 : null");
            return null;
        }
        if (0 == pList2.Count)
        {
            appLog.LogError("pList2.Count : 0");
            return null;
        }
        // The previous package's goods list is dropped and rebuilt from the matched element.
        if (null != m_lnItemTemp)
        {
            m_lnItemTemp.Clear();
            m_lnItemTemp = null;
        }

        m_lnItemTemp = new List<int>();
        foreach (IBaseData pGoods in pList2)
        {
            m_lnItemTemp.Add(pGoods.GetIndex());
        }

        appLog.Log("m_lnItemTemp.Count : " + m_lnItemTemp.Count);
        if (0 == m_lnItemTemp.Count)
        {
            appLog.LogError("m_lnItemTemp.Count : 0");
            return null;
        }

        // Only the first linked goods row supplies the name; its index is narrowed to ushort for
        // the lookup.
        hdShopGoods hdSgs = (hdShopGoods)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)m_lnItemTemp.First());
        if (null == hdSgs)
        {
            appLog.LogError("hdSgs : null");
            return null;
        }

        // 값 처리
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.gameObject.SetActive(true);
        // For the random-player goods type the name is a format string, localized first and with
        // its placeholder filled with 1; other types show the goods name directly.
        if (contentsBase.eShopGoodsType.eShopGoodsType_RandomPlayer != pHdSge.m_eShopGoodsType)
        {
            // 상점으로부터 가져옴
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.text = hdSgs.m_strGoodsName;
        }
        else
        {
            // 랜덤일경우
            // {0} 명의 알 강화 선수 발견
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue1.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSgs.m_strGoodsName), "1");
        }

        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.gameObject.SetActive(true);
        // Only the item goods type shows the element's m_nParam2 as the quantity; every other type
        // shows 1.
        if (contentsBase.eShopGoodsType.eShopGoodsType_Item == pHdSge.m_eShopGoodsType)
        {
            // 가져온 양
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.text = pHdSge.m_nParam2.ToString();
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblVlaue2.text = "1";
        }

        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblValue3.gameObject.SetActive(true);
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_lblValue3.text = "$KeyString:UI_Reward_Pop_1";

        // 아이템 아이콘은 item에서 가져옴
        hdItem dataItem = (hdItem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Item, (ushort)pHdSge.m_nParam1);
        // The icon comes from the item table row for the element's m_nParam1 and is pulled forward
        // to z -70.
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.spriteName = dataItem.m_strIcon;
        dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition = new Vector3(dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition.x, dbcScrollItem.GetComponent<UIRenewalRewardTeam>().m_sprRewardIcon.transform.localPosition.y, -70);

        return dbcScrollItem.gameObject;
    }

    // MoneyTypeInfo Create
    /// <summary>
    /// 돈에 대한 보상 종류의 UI 값을 세팅하는 함수
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="dbcScrollItem"></param>
    /// <param name="sFlucIcon"></param>
    /// <param name="sRewardIcon"></param>
    /// <param name="sMoneyTitle"></param>
    /// <param name="nMoneyValue"></param>
    /// <param name="sMoneyIcon"></param>
    private GameObject SetMoneyTypeInfo(ref REWARDTYPE eType, ref UIDragPanelContents dbcScrollItem, string sFlucIcon, string sRewardIcon, string sMoneyTitle, int nMoneyValue, string sMoneyIcon)
    {
        appLog.Log("UIRenewalRewardPopup::SetMoneyTypeInfo");
        // Checks the template and its UIRenewalRewardMoney component, and returns null when either
        // is missing.
        if (null == dbcScrollItem)
        {
            appLog.LogError("dbcScrollItem = Null");
            return null;
        }

        if (null == dbcScrollItem.GetComponent<UIRenewalRewardMoney>())
            {
                appLog.LogError("dbcScrollItem.GetComponent<UIRenewalRewardMoney>() = Null");
                return null;
        }
        
        eType = REWARDTYPE.TEAM;
        dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprRewardIcon.spriteName = sRewardIcon;
        dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprRewardIcon.MakePixelPerfect();        
        
        // The arrow is shown or hidden as in the other builders but is not resized with
        // MakePixelPerfect.
        if (string.Empty == sFlucIcon)
        {
            dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprFlucIcon.gameObject.SetActive(false);
        }
        else
        {
            dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprFlucIcon.gameObject.SetActive(true);
            dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprFlucIcon.spriteName = sFlucIcon;
        }

        // Title, amount and money icon are always written; the money card hides no labels.
        dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_lblTitle.text = sMoneyTitle;
        // The pattern groups thousands and always prints at least one digit: 1234567 becomes
        // 1,234,567, 0 becomes 0, and -500 becomes -500.
        dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_lblMoneyValue.text = nMoneyValue.ToString("###,##0");
        dbcScrollItem.GetComponent<UIRenewalRewardMoney>().m_sprMoneyIcon.spriteName = sMoneyIcon;
        return dbcScrollItem.gameObject;
    }

    private void SetPackageItem()
    {
    }
    #endregion

    // 스트링 값 초기화
    private void ResetStringValue()
    {
        // Called after each card is built, so the next reward starts from empty text values.
        // m_sFlucIcon is not reset here.
        m_sSaveValue_1 = string.Empty;
        m_sSaveValue_2 = string.Empty;
        m_sSaveValue_3 = string.Empty;
    }

    // 개인보상의 경우 이쪽에서 체크해줌.(테이블에서 직접 받아오지 않는 부분이라..
    private string SetPlayerName()
    {
        // 실시간 이벤트, 인터뷰 실행
        appCommon.appDataMain pMainData = (appDataMain)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));

        // An open Interview UI comes first and gives its selected player's name, with any missing
        // link on the way leaving the name empty; otherwise an open RealTimeEvent UI decides; with
        // neither open, the name is empty.
        if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview))
        {
            if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>())
            {
                if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem)
                {
                    if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo)
                    {
                        if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo.m_stPlayerInfoBasic)
                        {
                            m_sTargetPlayerName = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
                        }
                        else
                        {
                            appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo.m_stPlayerInfoBasic : Null");
                            m_sTargetPlayerName = string.Empty;
                        }
                    }
                    else
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo : Null");
                        m_sTargetPlayerName = string.Empty;
                    }
                }
                else
                {
                    appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().comSelectItem : Null");
                    m_sTargetPlayerName = string.Empty;
                }
            }
            else
            {
                appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Interview).GetComponent<Interview>(): Null");
                m_sTargetPlayerName = string.Empty;
            }
        }
        else if (null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent))
        {
            // Event type 20 always uses its fixed key; other types use a fixed key only when no
            // player name is stored. Example: type 60 with no stored name gives Talker_3 and with
            // a stored name gives that name; an unlisted type with no name gives the empty stored
            // name.
            if (string.Empty == pMainData.m_sRealEventPlayerName || 20 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
            {
                if (1 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_1";
                }
                else if (2 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_6";
                }
                else if (20 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_7";
                }
                else if (50 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_2";
                }
                else if (60 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_3";
                }
                else if (70 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_5";
                }
                else if (80 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType)
                {
                    m_sTargetPlayerName = "$KeyString:UI_RealEvent_Talker_4";
                }
                else
                {
                    m_sTargetPlayerName = pMainData.m_sRealEventPlayerName;
                }
            }
            else
            {
                m_sTargetPlayerName = pMainData.m_sRealEventPlayerName;
            }
        }
        else
        {
            appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Interview) : Null");
            m_sTargetPlayerName = string.Empty;
        }

        // The result also stays in m_sTargetPlayerName.
        return m_sTargetPlayerName;
    }
}
