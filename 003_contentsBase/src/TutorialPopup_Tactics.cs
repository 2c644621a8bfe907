/*
 * Runs the tactics part of a step-based tutorial. A single switch maps each Tutorial_Step to an
 * overlay state, a widget to highlight and the step that follows. Most cases record the next and
 * current step on the UIRenewalTutorialMgr singleton, then show or hide the gobBox click catcher
 * and the gobBG background. They then find their target through appMgr.appUIMgr, GameObject.Find
 * or a chain of components. Highlight cases fill a TutorialAreaData with size, position, caption
 * and arrow placement, append it to m_ListItemAreaData and apply it with AllTargetAreaSet. Steps
 * that wait for a real button press attach a SendMessage to that button which calls OnClickCheck
 * on this object, while explanation steps arm the box's own SendMessage instead.
 */
using UnityEngine;

public partial class TutorialPopup : MonoBehaviour 
{
    /// <summary>
    /// Returns true once Step has been set up. It returns false for steps not listed here, when a
    /// required UI object or component is missing, and when no target widget is found. Every listed
    /// case touches gobBox and gobBG. Highlight cases also use m_pBasicItem's TutorialItem and
    /// append to m_ListItemAreaData, so these members must be assigned before the call. The method
    /// appends to m_ListItemAreaData but never clears it.
    /// </summary>
    bool SetTutorial_Tactics(UIRenewalTutorialMgr.Tutorial_Step Step)
    {
        switch (Step)
        {
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_LocationIdentify_SponsorMission:
                {
                
                // The next step is written before any UI work, so it is in place whichever branch
                // runs below. PrevTutorialStep records the step now being shown, as it does in
                // most cases here.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_MissionPage;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                // The box is made inert: its SendMessage type is set to None, and the box and
                // background are both hidden. Nothing on the overlay reacts to input during this
                // step.
                gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);

                GameObject TacticsUI = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
                // If the sponsor mission screen is not open, NextUIType stores it and a confirm
                // popup is attached. The popup's two callback pairs both name GotoUI on this
                // object. If the screen is already open, OnClickBox is called straight away and no
                // popup is shown.
                if (null == TacticsUI) // 확인 팝업
                {
                    NextUIType = appMgr.eUIType.SponsorMission_Mission;
                    appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", this.gameObject, "GotoUI", this.gameObject, "GotoUI", appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    OnClickBox();
                }
                return true;
                }

            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_MissionPage:
                {
                // Explanation step. The box is armed with OnClick and shown over the background,
                // so a press on the box fires its SendMessage. NextTutorialStep already points at
                // the detail-info click step.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_MissionDetailInfo;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                gobBox.SetActive(true);
                gobBG.SetActive(true);

                GameObject gobSponsor = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
                if (null == gobSponsor)
                {
                    // A failed lookup logs and returns false. NextTutorialStep, PrevTutorialStep
                    // and the overlay states set above stay as they are.
                    appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
                    return false;
                }

                Sponsor pSponsor = gobSponsor.GetComponent<Sponsor>();
                if (null == pSponsor)
                {
                    appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
                    return false;
                }

                GameObject pTargetItem = null;
                SponsorMissionList pSponsorMissionList = pSponsor.m_pSponsorMission.m_pSponsorMissionList;
                // Scans the children currently under the list root, in hierarchy order. It takes
                // the first child that has a SponsorMissionItem, whose m_byMissionType is
                // NewChallengeUnit and whose m_isReward is 0. Example: for children [no item,
                // claimed challenge, unclaimed challenge, unclaimed challenge], the third child is
                // chosen.
                for (int i = 0; i < pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; i++)
                {
                    SponsorMissionItem pSponsorMissionItem = pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
                    if (null == pSponsorMissionItem)
                        continue;
                    if(pSponsorMissionItem.m_byMissionType != (byte)SPONSOR_MISSION_TYPE.NewChallengeUnit)//전투미션
                        continue;
                    if(pSponsorMissionItem.m_stSponsorMission.m_isReward!=0)//보상이 수령상태
                        continue;

                    pTargetItem = pSponsorMissionItem.gameObject;
                    break;
                }

                // When no mission qualifies, the method returns false without logging, unlike the
                // lookup failures above.
                if (null == pTargetItem)
                {
                    return false;
                }

                TutorialAreaData pTargetItemAreaData = new TutorialAreaData();
                // The size comes from the block background's localScale, while every later case
                // reads a BoxCollider size. A change to that sprite's scale changes this
                // highlight.
                Vector3 vSize = pTargetItem.GetComponent<SponsorMissionItem>().gobBlockBg.transform.localScale;
                pTargetItemAreaData.vSzie = vSize;
                // Placing gob_TargetPos at the target's world position and then reading its
                // localPosition converts that point into the parent space of gob_TargetPos. That
                // local value is what TutorialAreaData stores in every highlight case.
                m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                pTargetItemAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                pTargetItemAreaData.vPos.z = 0f;
                // vPos moves right by half the width and down by half the height. Example: a
                // localScale of (600, 120) adds 300 to x and subtracts 60 from y.
                pTargetItemAreaData.vPos.x += pTargetItemAreaData.vSzie.x / 2f;
                pTargetItemAreaData.vPos.y -= pTargetItemAreaData.vSzie.y / 2f;
                // AreaScreenInit is called only after vSzie and vPos hold their final values, and
                // every highlight case keeps that order.
                pTargetItemAreaData.AreaScreenInit();
                // [FFE400] is an NGUI color tag that wraps the caption key.
                pTargetItemAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_24");

                pTargetItemAreaData.arrowDirection = UIWidget.Pivot.TopLeft;

                // The arrow starts from the converted position before the half-size shift, not
                // from vPos. With a scale of (600, 120) it ends up 50 to the right of and 120
                // below the item's own converted origin.
                pTargetItemAreaData.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                pTargetItemAreaData.vecArrowPosition.z = 0f;
                pTargetItemAreaData.vecArrowPosition.x += (vSize.x/12);
                pTargetItemAreaData.vecArrowPosition.y -= vSize.y;
                pTargetItemAreaData.nTextLen = 0;

                // The entry is appended before AllTargetAreaSet runs, so the call sees it.
                m_ListItemAreaData.Add(pTargetItemAreaData);
                AllTargetAreaSet();
                return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_MissionDetailInfo:
                {
                    // Click-induce step. NextTutorialStep becomes NoInput, and the box is hidden
                    // while the background stays. The press is routed through the SendMessage
                    // added to the real button below.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobSponsor = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
                    if (null == gobSponsor)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
                        return false;
                    }

                    Sponsor pSponsor = gobSponsor.GetComponent<Sponsor>();
                    if (null == pSponsor)
                    {
                        appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
                        return false;
                    }

                    GameObject pTargetItem = null;
                    SponsorMissionList pSponsorMissionList = pSponsor.m_pSponsorMission.m_pSponsorMissionList;
                    // The search is the same as in the explanation step, but the target is the
                    // item's ibtnActive button. The highlight, the collider size and the added
                    // SendMessage all belong to that button, not the whole item.
                    for (int i = 0; i < pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; i++)
                    {
                        SponsorMissionItem pSponsorMissionItem = pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
                        if (null == pSponsorMissionItem)
                            continue;
                        if (pSponsorMissionItem.m_byMissionType != (byte)SPONSOR_MISSION_TYPE.NewChallengeUnit)//전투미션
                            continue;
                        if (pSponsorMissionItem.m_stSponsorMission.m_isReward != 0)//보상이 수령상태
                            continue;

                        pTargetItem = pSponsorMissionItem.ibtnActive.gameObject;
                        break;
                    }

                    if (null == pTargetItem)
                    {
                        return false;
                    }
                    //Wre.ibtnActive 게임 object 에 send message 추가 하기 
                    SendMessage MissionPage = pTargetItem.AddComponent<SendMessage>();

                    // On click, the added component calls OnClickCheck on this popup's GameObject,
                    // with ThisGameObject as its value type. The same four settings are used for
                    // every button hooked in this method.
                    MissionPage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    MissionPage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    MissionPage.gobEventTarget = this.gameObject;
                    MissionPage.strMethodName = "OnClickCheck";
                    //영역 설정
                    TutorialAreaData MissionInfo = new TutorialAreaData();

                    // The size is the button's BoxCollider size, in the collider's local units.
                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;
                    MissionInfo.vSzie = vSize;
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                // Unlike the other highlight cases, vPos gets no half-size shift here and stays at
                // the button's converted position.
                MissionInfo.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                MissionInfo.vPos.z = 0f;
                MissionInfo.AreaScreenInit();
                    MissionInfo.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");

                    MissionInfo.arrowDirection = UIWidget.Pivot.TopRight;

                    // The arrow starts at vPos and moves left by 30% of the width and down by 80%
                    // of the height. A (160, 60) collider gives -48 on x and -48 on y.
                    MissionInfo.vecArrowPosition = MissionInfo.vPos;
                    MissionInfo.vecArrowPosition.x -= MissionInfo.vSzie.x *0.3f;
                    MissionInfo.vecArrowPosition.y -= MissionInfo.vSzie.y * 0.8f;
                    
                    MissionInfo.nTextLen = 0;

                    m_ListItemAreaData.Add(MissionInfo);
                    AllTargetAreaSet();

                    return true;

                }
                
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_GoTo:
                {
                    // This step needs a sponsor mission popup already in the scene. The popup is
                    // found by its instance name, and GameObject.Find returns only active objects.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    //-------------------------------------------
                    GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
                    if (null == gobSponsorMissionPopup)
                    {
                        appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
                        return false;
                    }

                    SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
                    if (null == pSponsorMissionPopup)
                    {
                        appLog.LogError("pSponsorMissionPopup == null 없음");
                        return false;
                    }
                    //-------------------------------------------
                    SendMessage GotoInfo = pSponsorMissionPopup.ibtnGoTo.gameObject.AddComponent<SendMessage>();
                    // The popup's ibtnGoTo button, not a list item, is hooked to OnClickCheck on
                    // this object.
                    GotoInfo.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    GotoInfo.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    GotoInfo.gobEventTarget = this.gameObject;
                    GotoInfo.strMethodName = "OnClickCheck";

                    //영역 설정
                    TutorialAreaData GotoTactics = new TutorialAreaData();

                    Vector3 vSize = pSponsorMissionPopup.ibtnGoTo.GetComponent<BoxCollider>().size;
                    GotoTactics.vSzie = vSize;

                    //-------------------------------------------

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnGoTo.transform.position;
                    GotoTactics.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    GotoTactics.vPos.z = 0f;
                    // The half-size shift matches the other cases. A (180, 70) collider moves vPos
                    // by +90 on x and -35 on y.
                    GotoTactics.vPos.x += GotoTactics.vSzie.x / 2f;
                    GotoTactics.vPos.y -= GotoTactics.vSzie.y / 2f;
                    GotoTactics.AreaScreenInit();

                    // The caption has two lines: the first key in the [FFE400] color, then a
                    // newline, then the second key under [FFFFFF].
                    GotoTactics.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_12", "$KeyString:UI_Sponsor_tutorial_13");

                    GotoTactics.arrowDirection = UIWidget.Pivot.BottomLeft;

                    // The arrow offsets start from the converted position before the half-size
                    // shift and move up and right by 20% of the size. A (180, 70) collider gives
                    // +36 and +14.
                    GotoTactics.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    GotoTactics.vecArrowPosition.z = 0f;
                    GotoTactics.vecArrowPosition.x += GotoTactics.vSzie.x * 0.2f;
                    GotoTactics.vecArrowPosition.y += GotoTactics.vSzie.y * 0.2f;
                    GotoTactics.nTextLen = 0;

                    m_ListItemAreaData.Add(GotoTactics);
                    AllTargetAreaSet();


                    return true;

                }
     
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_Tactics:
                {
                    // Click-induce step on the main lobby's top menu. The next step is NoInput,
                    // and the real menu entry receives the click hook.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);


                    //-------------------------------------------
                    GameObject gobMainRobby = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby);
                    if (null == gobMainRobby)
                    {
                        // The main lobby UI must be registered with appUIMgr, and its object must
                        // carry RenewalMainRobby. Otherwise the step logs and returns false.
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
                        return false;
                    }

                    RenewalMainRobby pMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
                    if (null == pMainRobby)
                    {
                        appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
                        return false;
                    }

                    GameObject pTargetItem = null;
                    // ChangeSence
                    for (int i = 0; i < pMainRobby.comMainRobbyMainTop.MenuList.Length; i++)
                    {
                        // Every MenuList entry is checked and the loop does not break, so if
                        // several ChangeScene_T entries have SceneType Tactics, the last one is
                        // taken.
                        ChangeScene_T pChangeScene = pMainRobby.comMainRobbyMainTop.MenuList[i].GetComponent<ChangeScene_T>();
                        if (pChangeScene.SceneType == appMgr.eUIType.Tactics)
                        {
                            pTargetItem = pChangeScene.gameObject;
                        }
                    }
                   //-------------------------------------------
                    if (null == pTargetItem)
                    {
                        // When no menu entry leads to Tactics, the method returns false without a
                        // log.
                        return false;
                    }

                    SendMessage ToTacticsTutorial = pTargetItem.AddComponent<SendMessage>();

                    ToTacticsTutorial.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    ToTacticsTutorial.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    ToTacticsTutorial.gobEventTarget = this.gameObject;
                    ToTacticsTutorial.strMethodName = "OnClickCheck";
                    //영역 설정
                    TutorialAreaData ToTacticsArea = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;
                    ToTacticsArea.vSzie = vSize;

                    //-------------------------------------------

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    ToTacticsArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    ToTacticsArea.vPos.z = 0f;
                    ToTacticsArea.vPos.x += ToTacticsArea.vSzie.x / 2f;
                    ToTacticsArea.vPos.y -= ToTacticsArea.vSzie.y / 2f;
                    ToTacticsArea.AreaScreenInit();

                    ToTacticsArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_27");

                    ToTacticsArea.arrowDirection = UIWidget.Pivot.BottomRight;

                    // The arrow starts from the shifted vPos, moves left by 40% of the width and
                    // up by half the height. A (120, 100) button gives -48 and +50.
                    ToTacticsArea.vecArrowPosition = ToTacticsArea.vPos;
                    ToTacticsArea.vecArrowPosition.x -= ToTacticsArea.vSzie.x * 0.4f;
                    ToTacticsArea.vecArrowPosition.y += ToTacticsArea.vSzie.y /2;
                    ToTacticsArea.nTextLen = 0;

                    m_ListItemAreaData.Add(ToTacticsArea);
                    AllTargetAreaSet();
                    return true;

                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_FomationTap:
                {
                    // Explanation step that chains directly to AutoSelection. The box is armed
                    // with OnClick, and the formation tab is only highlighted, not hooked.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_AutoSelection;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                    gobBox.SetActive(true);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }
                             //UIBtnBtn050_Style1_T Formation Tap     
                     GameObject pTargetItem = pTacticsUI.m_pNormalTopNavi.GetComponent<NavigationBase>().GetItem()[0];

                    if (null == pTargetItem)
                    {
                        return false;
                    }



                    TutorialAreaData pTargetItemAreaData = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    pTargetItemAreaData.vSzie = vSize;
                    // The highlight shrinks by 10 on x and 20 on y before the half-size shift, so
                    // the shift uses the reduced size. A (200, 80) collider becomes (190, 60) and
                    // moves vPos by +95 and -30.
                    pTargetItemAreaData.vSzie.x -= 10f;//tactics
                    pTargetItemAreaData.vSzie.y -= 20f;
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    pTargetItemAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pTargetItemAreaData.vPos.z = 0f;
                    pTargetItemAreaData.vPos.x += pTargetItemAreaData.vSzie.x / 2f;
                    pTargetItemAreaData.vPos.y -= pTargetItemAreaData.vSzie.y / 2f;
                    pTargetItemAreaData.AreaScreenInit();
                    pTargetItemAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_25");
                    pTargetItemAreaData.arrowDirection = UIWidget.Pivot.TopLeft;

                    // The arrow starts from the shifted vPos, moves left by 35% of the width and
                    // down by 80% of the height. A (190, 60) area gives -66.5 and -48.
                    pTargetItemAreaData.vecArrowPosition = pTargetItemAreaData.vPos;
                    pTargetItemAreaData.vecArrowPosition.x -= pTargetItemAreaData.vSzie.x * 0.35f;
                    pTargetItemAreaData.vecArrowPosition.y -= pTargetItemAreaData.vSzie.y * 0.8f;
                    pTargetItemAreaData.nTextLen = 0;

                    m_ListItemAreaData.Add(pTargetItemAreaData);
                    
                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_AutoSelection:
                {
                    // NextTutorialStep is None, the box is hidden and no SendMessage is added to
                    // the auto button. This case only draws the highlight over the background.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }

                    // The auto-location button is read straight from comBottomMenu. It is not
                    // searched for like the mission items.
                    GameObject pTargetItem = pTacticsUI.comBottomMenu.m_pAutoLocationBtn;

                    if (null == pTargetItem)
                    {
                        return false;
                    }

                    TutorialAreaData AutoSetArea = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    AutoSetArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    AutoSetArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    AutoSetArea.vPos.z = 0f;
                    AutoSetArea.vPos.x += AutoSetArea.vSzie.x / 2f;
                    AutoSetArea.vPos.y -= AutoSetArea.vSzie.y / 2f;

                    AutoSetArea.AreaScreenInit();
                    AutoSetArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_26");
                    AutoSetArea.arrowDirection = UIWidget.Pivot.BottomRight;
                    AutoSetArea.vecArrowPosition = AutoSetArea.vPos;
                    // The arrow goes left by 35% of the width and up by 60% of the height. A (140,
                    // 60) button gives -49 and +36.
                    AutoSetArea.vecArrowPosition.x -= AutoSetArea.vSzie.x * 0.35f;
                    AutoSetArea.vecArrowPosition.y += AutoSetArea.vSzie.y * 0.6f;
                    AutoSetArea.nTextLen = 0;
                    // bBoxOffset is set to false only in the AutoSelection, Save and Back cases.
                    // All other areas keep the default value from TutorialAreaData.
                    AutoSetArea.bBoxOffset = false;

                    m_ListItemAreaData.Add(AutoSetArea);
                  
                    


                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_Save:
                {
                    // The layout matches AutoSelection, but the target is m_pSaveBtn, which gets
                    // an OnClickCheck hook. The next step is NoInput instead of None.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }

                    GameObject pTargetItem = pTacticsUI.comBottomMenu.m_pSaveBtn;

                    if (null == pTargetItem)
                    {
                        return false;
                    }

                    //----------------------------------
                    SendMessage pSendMessage = pTargetItem.AddComponent<SendMessage>();

                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";
                    //-----------------------------

                    TutorialAreaData AutoSetArea = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    AutoSetArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    AutoSetArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    AutoSetArea.vPos.z = 0f;
                    AutoSetArea.vPos.x += AutoSetArea.vSzie.x / 2f;
                    AutoSetArea.vPos.y -= AutoSetArea.vSzie.y / 2f;

                    AutoSetArea.AreaScreenInit();
                    // The caption key is the same one used by the detail-info and Back steps.
                    AutoSetArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
                    AutoSetArea.arrowDirection = UIWidget.Pivot.BottomRight;
                    AutoSetArea.vecArrowPosition = AutoSetArea.vPos;
                    AutoSetArea.vecArrowPosition.x -= AutoSetArea.vSzie.x * 0.35f;
                    AutoSetArea.vecArrowPosition.y += AutoSetArea.vSzie.y * 0.6f;
                    AutoSetArea.nTextLen = 0;
                    AutoSetArea.bBoxOffset = false;

                    m_ListItemAreaData.Add(AutoSetArea);
                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Action_Stay_1:
                // Waiting step: both overlays are hidden, no highlight is added, and the next step
                // is None. Tactics_Action_Stay_2 below does the same.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
                gobBox.SetActive(false);
                gobBG.SetActive(false);
                return true;
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Action_RewardPopup:
                // The box is shown but made inert, and no background is drawn while the reward
                // popup is created below.
                gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                gobBox.SetActive(true);
                gobBG.SetActive(false);
                //-------------------------------------------
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
               // Resources.Load returns null when no asset exists at the path. That case is logged
               // and returns false after Next/Prev have already been set.
               GameObject pfbSponsorMissionPopup =(GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
               if (null == pfbSponsorMissionPopup)
               {
                   appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
                   return false;
               }
               GameObject pRoot = GameObject.Find("root_UI");
               // The popup is created under the object named root_UI through NGUITools.AddChild.
               // Tactics_ClickInduce_Reward later finds this instance by its cloned name.
               SponsorMissionPopup pMissionPopup = NGUITools.AddChild(pRoot, pfbSponsorMissionPopup).GetComponent<SponsorMissionPopup>();
               Vector3 vecPos = pMissionPopup.transform.localPosition;
               // Only z is forced, to -600. x and y keep the local position the instantiated popup
               // already has.
               vecPos.z = -600f;
               pMissionPopup.transform.localPosition = vecPos;

               
                // SetData fills the popup with the Success state for the mission index held in the
                // manager's m_MissionIndex.
                pMissionPopup.SetData(SponsorMissionItem.eMissionState.Success,utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_MissionIndex);
               

               return true;
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_Reward:
              {
                  // Both overlays are hidden and the next step is None. The popup from the reward
                  // popup step must still be active for the lookup below to succeed.
                  utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                  utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                  gobBox.SetActive(false);
                  gobBG.SetActive(false);
                  //-------------------------------------------// 
                  GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
                  if (null == gobSponsorMissionPopup)
                  {
                      appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
                      return false;
                  }

                  SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
                  if (null == pSponsorMissionPopup)
                  {
                      appLog.LogError("pSponsorMissionPopup == null 없음");
                      return false;
                  }
                  //-------------------------------------------
                  SendMessage GotoInfo = pSponsorMissionPopup.ibtnOK.gameObject.AddComponent<SendMessage>();
                  // The popup's ibtnOK gets the same OnClickCheck hook used for the other
                  // click-induce buttons.
                  GotoInfo.enumMesageType = SendMessage.eSendMessageType.OnClick;
                  GotoInfo.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                  GotoInfo.gobEventTarget = this.gameObject;
                  GotoInfo.strMethodName = "OnClickCheck";

                  //영역 설정
                  TutorialAreaData pMissionSuccess = new TutorialAreaData();

                  Vector3 vSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                  pMissionSuccess.vSzie = vSize;

                  //-------------------------------------------

                  m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
                  pMissionSuccess.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                  pMissionSuccess.vPos.z = 0f;
                  pMissionSuccess.vPos.x += pMissionSuccess.vSzie.x / 2f;
                  pMissionSuccess.vPos.y -= pMissionSuccess.vSzie.y / 2f;
                  pMissionSuccess.AreaScreenInit();

                  pMissionSuccess.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_21");

                  pMissionSuccess.arrowDirection = UIWidget.Pivot.BottomLeft;

                  // The arrow goes left by 35% of the width and up by 80% of the height. A (150,
                  // 50) button gives -52.5 and +40.
                  pMissionSuccess.vecArrowPosition = pMissionSuccess.vPos;
                  pMissionSuccess.vecArrowPosition.x -= pMissionSuccess.vSzie.x *0.35f;
                  pMissionSuccess.vecArrowPosition.y += pMissionSuccess.vSzie.y * 0.8f;

                  pMissionSuccess.nTextLen = 0;

                  m_ListItemAreaData.Add(pMissionSuccess);
                    AllTargetAreaSet();
                  //-------------------------------------------
                    return true;

              }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Action_Stay_2:
                // Same setup as Tactics_Action_Stay_1: no highlight, both overlays hidden, next
                // step None.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.SetActive(false);
                gobBG.SetActive(false);
                return true;
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_Tap_1:
                {
                    // Tap_1 to Tap_3 chain through NextTutorialStep to Tap_2, then Tap_3, then the
                    // Back click. Each is an armed-box explanation of one top navigation tab,
                    // chosen by index 1, 2 or 3 into GetItem().
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_Tap_2;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                    gobBox.SetActive(true);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }
                  
                    GameObject pTargetItem = pTacticsUI.m_pNormalTopNavi.GetComponent<NavigationBase>().GetItem()[1];//UIBtnBtn050_Style1_T MaterialTap

                    if (null == pTargetItem)
                    {
                        return false;
                    }



                    TutorialAreaData pTargetItemAreaData = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    pTargetItemAreaData.vSzie = vSize;
                    // The tab steps shrink the area by 10 and 30, where the formation tab used 10
                    // and 20. A (200, 80) collider becomes (190, 50) and moves vPos by +95 and
                    // -25.
                    pTargetItemAreaData.vSzie.x -= 10f;
                    pTargetItemAreaData.vSzie.y -= 30f;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    pTargetItemAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pTargetItemAreaData.vPos.z = 0f;
                    pTargetItemAreaData.vPos.x += pTargetItemAreaData.vSzie.x / 2f;
                    pTargetItemAreaData.vPos.y -= pTargetItemAreaData.vSzie.y / 2f;
                    pTargetItemAreaData.AreaScreenInit();
                    pTargetItemAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_78");
                    pTargetItemAreaData.arrowDirection = UIWidget.Pivot.TopLeft;

                    pTargetItemAreaData.vecArrowPosition = pTargetItemAreaData.vPos;
                    pTargetItemAreaData.vecArrowPosition.x -= pTargetItemAreaData.vSzie.x *0.35f;
                    pTargetItemAreaData.vecArrowPosition.y -= pTargetItemAreaData.vSzie.y * 0.8f;
                    pTargetItemAreaData.nTextLen = 0;

                    m_ListItemAreaData.Add(pTargetItemAreaData);
                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_Tap_2:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_Tap_3;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                    gobBox.SetActive(true);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }

                    GameObject pTargetItem = pTacticsUI.m_pNormalTopNavi.GetComponent<NavigationBase>().GetItem()[2];//UIBtnBtn050_Style1_T battle

                    if (null == pTargetItem)
                    {
                        return false;
                    }



                    TutorialAreaData pTargetItemAreaData = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    pTargetItemAreaData.vSzie = vSize;
                    pTargetItemAreaData.vSzie.x -= 10f;
                    pTargetItemAreaData.vSzie.y -= 30f;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    pTargetItemAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pTargetItemAreaData.vPos.z = 0f;
                    // The extra 1 moves vPos one unit further right than in Tap_1 and Tap_3. A
                    // width of 190 gives +96.
                    pTargetItemAreaData.vPos.x += (pTargetItemAreaData.vSzie.x/2f)+1f;
                    pTargetItemAreaData.vPos.y -= pTargetItemAreaData.vSzie.y / 2f;
                    pTargetItemAreaData.AreaScreenInit();
                    pTargetItemAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_79");
                    pTargetItemAreaData.arrowDirection = UIWidget.Pivot.TopLeft;

                    pTargetItemAreaData.vecArrowPosition = pTargetItemAreaData.vPos;
                    pTargetItemAreaData.vecArrowPosition.x -= pTargetItemAreaData.vSzie.x * 0.35f;
                    pTargetItemAreaData.vecArrowPosition.y -= pTargetItemAreaData.vSzie.y * 0.8f;
                    pTargetItemAreaData.nTextLen = 0;

                    m_ListItemAreaData.Add(pTargetItemAreaData);
                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Explain_Tap_3:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_Back;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                    gobBox.SetActive(true);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }
                 
                    GameObject pTargetItem = pTacticsUI.m_pNormalTopNavi.GetComponent<NavigationBase>().GetItem()[3];//UIBtnBtn050_Style1_T RankingTap

                    if (null == pTargetItem)
                    {
                        return false;
                    }



                    TutorialAreaData pTargetItemAreaData = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    pTargetItemAreaData.vSzie = vSize;
                    pTargetItemAreaData.vSzie.x -= 10f;
                    pTargetItemAreaData.vSzie.y -= 30f;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    pTargetItemAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pTargetItemAreaData.vPos.z = 0f;
                    pTargetItemAreaData.vPos.x += pTargetItemAreaData.vSzie.x / 2f;
                    pTargetItemAreaData.vPos.y -= pTargetItemAreaData.vSzie.y / 2f;

                    pTargetItemAreaData.AreaScreenInit();
                    pTargetItemAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_80");
                    // This step uses a TopRight arrow, while the two earlier tab steps use
                    // TopLeft. The arrow offsets are the same.
                    pTargetItemAreaData.arrowDirection = UIWidget.Pivot.TopRight;

                    pTargetItemAreaData.vecArrowPosition = pTargetItemAreaData.vPos;
                    pTargetItemAreaData.vecArrowPosition.x -= pTargetItemAreaData.vSzie.x * 0.35f;
                    pTargetItemAreaData.vecArrowPosition.y -= pTargetItemAreaData.vSzie.y * 0.8f;
                    pTargetItemAreaData.nTextLen = 0;

                    m_ListItemAreaData.Add(pTargetItemAreaData);
                    AllTargetAreaSet();
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_ClickInduce_Back:
                {
                    // Click-induce step on m_pBackBtn: the next step is NoInput and the button is
                    // hooked to OnClickCheck.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
                    if (null == gobTactics)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Tactics) == null");
                        return false;
                    }

                    TacticsUI pTacticsUI = gobTactics.GetComponent<TacticsUI>();
                    if (null == pTacticsUI)
                    {
                        appLog.LogError("gobTactics.GetComponent<TacticsUI>() 가 없음.");
                        return false;
                    }

                    GameObject pTargetItem = pTacticsUI.comBottomMenu.m_pBackBtn;

                    if (null == pTargetItem)
                    {
                        return false;
                    }

                    //----------------------------------
                    SendMessage ToUseBackBtn = pTargetItem.AddComponent<SendMessage>();

                    ToUseBackBtn.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    ToUseBackBtn.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    ToUseBackBtn.gobEventTarget = this.gameObject;
                    ToUseBackBtn.strMethodName = "OnClickCheck";
                    //-----------------------------
                    TutorialAreaData UseBackBtn = new TutorialAreaData();

                    Vector3 vSize = pTargetItem.GetComponent<BoxCollider>().size;

                    UseBackBtn.vSzie = vSize;
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pTargetItem.transform.position;
                    UseBackBtn.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    UseBackBtn.vPos.z = 0f;
                    UseBackBtn.vPos.x += UseBackBtn.vSzie.x / 2f;
                    UseBackBtn.vPos.y -= UseBackBtn.vSzie.y / 2f;

                    UseBackBtn.AreaScreenInit();
                    UseBackBtn.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
                    UseBackBtn.arrowDirection = UIWidget.Pivot.BottomLeft;
                    UseBackBtn.vecArrowPosition = UseBackBtn.vPos;
                    UseBackBtn.vecArrowPosition.x -= UseBackBtn.vSzie.x * 0.35f;
                    UseBackBtn.vecArrowPosition.y += UseBackBtn.vSzie.y * 0.6f;
                    UseBackBtn.nTextLen = 0;
                    UseBackBtn.bBoxOffset = false;

                    m_ListItemAreaData.Add(UseBackBtn);
                    AllTargetAreaSet();
                    // m_bUseBackBtn is set on the manager only after the area has been registered,
                    // and no other case in this method sets it.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Action_MissionLoad:
                {
                    // Both overlays are hidden and SponsorMgr is asked for the sponsor mission
                    // list with argument 1. NextTutorialStep and PrevTutorialStep are not changed.
                    gobBox.SetActive(false);
                    gobBG.SetActive(false);
                    utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
                    return true;
                }
            case UIRenewalTutorialMgr.Tutorial_Step.Tactics_Max:
                    // An inert box is shown with no background, and NextTutorialStep and
                    // PrevTutorialStep are not changed.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);
                return true;

            default:
                // A step not listed above changes no state and reports false.
                return false;
        }
    }
}
