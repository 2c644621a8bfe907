using UnityEngine;
using appMgr;
//
// TutorialPopup.cs
// 체험생 튜토리얼 및 관련 팝업 캡슐
//
//=============================================================================================
using utilCommon;

public partial class TutorialPopup : MonoBehaviour
{
    /// <summary>
    /// Builds the overlay for one step of the trial sign-up tutorial and returns true once that
    /// step has been set up. It returns false when a screen, component or target it needs is not
    /// present, or when the step is not a trial step, so the caller can tell a handled step from a
    /// skipped one.
    /// </summary>
    private bool SetTutorial_Tryout(UIRenewalTutorialMgr.Tutorial_Step Step)
    {
        // Each case first writes NextTutorialStep and PrevTutorialStep on the tutorial manager. It
        // does this before any early return, so even a step that fails later has already moved the
        // manager's next and previous steps.
        switch (Step)
        {
            // The main lobby must be open before the trade button can be found. If it is missing,
            // the popup's "GotoUI" callback opens it through NextUIType. If it is already open,
            // the step goes straight on, as if the box had been clicked.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_LocationIdentify_MainRobby:            // 보유 체험생 없이 바로 들어가면 작동되며 진일단 진행을 차단하는 팝업을 보여줍니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Trade;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    // The box's click relay is switched off first, so a stray tap on the hidden
                    // box cannot fire a second advance while the popup or the screen change is
                    // pending.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(false);
                    gobBG.SetActive(false);
                    GameObject gobMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);

                    if (null == gobMainRobby)
                    {
                        // NextUIType has to be set before the popup is attached, because both the
                        // confirm and cancel callbacks call GotoUI, and GotoUI reads it.
                        NextUIType = eUIType.MainRobby;

                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", gameObject,
                               "GotoUI", gameObject, "GotoUI", E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        // The lobby is already showing, so the same advance a box click would
                        // trigger runs at once.
                        OnClickBox();
                    }
                }
                return true;


            // The next step is set to NoInput, so no further step is queued here. The step moves
            // on only when the highlighted trade button reports its click through OnClickCheck.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Trade:                    // 메인 로비의 거래 버튼에 대한 언급과 UI 진행을 하면 이 스탭을 진행하고 1초 대기 해 줍니다. 거래 버튼을 확인한 후 클릭을 유도합니다..
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);

                    if (null == gobMainRobby)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
                        return false;
                    }

                    RenewalMainRobby comMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();

                    if (null == comMainRobby)
                    {
                        appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
                        return false;
                    }

                    GameObject gobTradeBtn = null;
                    // The trade button may sit in either the top or the bottom menu. The top list
                    // is searched first, and the first ChangeScene_T whose scene is Trade wins.
                    // Both loops stop once a match is found, so the bottom list is skipped when
                    // the top one has it.
                    for (int i = 0; i < comMainRobby.comMainRobbyMainTop.MenuList.Length; ++i)
                    {
                        if (null != gobTradeBtn)
                            break;
                        ChangeScene_T comChangeScene = comMainRobby.comMainRobbyMainTop.MenuList[i].GetComponent<ChangeScene_T>();

                        if (comChangeScene.SceneType == eUIType.Trade)
                        {
                            gobTradeBtn = comChangeScene.gameObject;
                        }
                    }
                    for (int i = 0; i < comMainRobby.comMainRobbyMainBottom.MenuList.Length; ++i)
                    {
                        if (null != gobTradeBtn)
                            break;
                        ChangeScene_T comChangeScene = comMainRobby.comMainRobbyMainBottom.MenuList[i].GetComponent<ChangeScene_T>();

                        if (comChangeScene.SceneType == eUIType.Trade)
                        {
                            gobTradeBtn = comChangeScene.gameObject;
                        }
                    }

                    // If neither menu has a Trade entry, nothing is highlighted and the step
                    // reports failure without logging.
                    if (null == gobTradeBtn)
                    {
                        return false;
                    }

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트에 컴포넌트 등록하는 것
                    SendMessage comTradeBtnSendMessage = gobTradeBtn.AddComponent<SendMessage>();
                    // A SendMessage relay is added to the real button, so the user's click on it
                    // also reaches this popup's OnClickCheck. AddComponent runs on every entry, so
                    // entering the step again stacks another relay on the same button.
                    comTradeBtnSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comTradeBtnSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comTradeBtnSendMessage.gobEventTarget = gameObject;               // OnClickCheck는 튜토리얼 팝업에 있습니다. 똑같은 이름의 함수를 하나만 쓸 수 밖에 없어서 명시합니다.
                    comTradeBtnSendMessage.strMethodName = "OnClickCheck";

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = gobTradeBtn.GetComponent<BoxCollider>().size;
                    // The highlight size is the collider size, in the collider's local units. It
                    // is not scaled by the button's transform.
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTradeBtn.transform.position;
                    // The helper gob_TargetPos is moved to the button's world position and then
                    // read back in local space. This converts the target's position into the
                    // overlay's own coordinate space.
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    // Objects in the tutorial overlay must have z set to 0, or they are drawn
                    // incorrectly.
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    // The position is shifted from the target's centre to its top-left corner. For
                    // example, with a 200 x 80 collider, x increases by 100 and y decreases by 40.
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_81");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomRight;
                    // The arrow position starts from that corner and is offset by fractions of the
                    // target size. With a 200 x 80 button, the arrow ends up 70 left of the corner
                    // and 48 above it.
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
                    tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.6f;

                    // nTextLen must stay 0, because only that value is recognised.
                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;

            // The trial button is searched for on the trade screen's submenu. This loop has no
            // early break, so if several entries point to TradeTrial, the last one wins.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Tryout:                   // 튜토리얼 팝업에서 거래 버튼을 클릭을 강요 하지 않고 거래 버튼에 대한 설명 이후 체험생 버튼에 대한 언급 이후 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTrade = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Trade);

                    if (null == gobTrade)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Trade) == null");
                        return false;
                    }

                    UIMenuSub comTrade = gobTrade.GetComponent<UIMenuSub>();

                    if (null == comTrade)
                    {
                        appLog.LogError("gobTrade.GetComponent<UIMenuSub>() 가 없음.");
                        return false;
                    }

                    GameObject gobTradeTrialBtn = null;
                    for (int i = 0; i < comTrade.MenuList.Length; ++i)
                    {
                        ChangeScene_T comChangeScene = comTrade.MenuList[i].GetComponent<ChangeScene_T>();
                        if (comChangeScene.SceneType == eUIType.TradeTrial)
                        {
                            gobTradeTrialBtn = comChangeScene.gameObject;
                        }
                    }

                    // If no TradeTrial entry exists, the step fails without logging anything.
                    if (null == gobTradeTrialBtn)
                    {
                        return false;
                    }

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트에 컴포넌트 등록하는 것
                    SendMessage comTradeTrialBtnSendMessage = gobTradeTrialBtn.AddComponent<SendMessage>();
                    comTradeTrialBtnSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comTradeTrialBtnSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comTradeTrialBtnSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comTradeTrialBtnSendMessage.strMethodName = "OnClickCheck";

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = gobTradeTrialBtn.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTradeTrialBtn.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_31");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                    // This arrow is placed from the button's centre rather than the shifted
                    // corner, and then lowered by 0.8 of the button's height. For an 80-high
                    // button, it sits 64 below the centre.
                    tutorialAreaData.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vecArrowPosition.z = 0;                             // 튜토리얼 팝업에서 사용하는 오브젝트들은 z축을 0으로 맞춰 주어야만 똑바로 나옵니다.
                    tutorialAreaData.vecArrowPosition.y -= tutorialAreaData.vSzie.y * 0.8f;

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;

            // This is a pure wait step. The relay, box and background are all turned off and
            // NextTutorialStep is set to None, so something outside this method has to resume the
            // tutorial.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_Stay_1:                        // 대기 스탭입니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(false);
                    gobBG.SetActive(false);

                }
                return true;

            // The same move-or-continue pattern as the main lobby step, but for the trial screen.
            // Here the advance leads into the step that scrolls to the free trial.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_LocationIdentify_Tryout:              // 체험생 UI 가 없으면 이동 팝업을 보여줍니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_MoveFreeTryout;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(false);
                    gobBG.SetActive(false);
                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        // NextUIType must be set before the popup is attached, because both of the
                        // popup's buttons call GotoUI.
                        NextUIType = eUIType.TradeTrial;

                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", gameObject,
                               "GotoUI", gameObject, "GotoUI", E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        OnClickBox();
                    }
                }
                return true;

            // The box is shown while the background is hidden. This covers the screen during the
            // scroll animation without dimming it.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_MoveFreeTryout:                // 무료 체험이 선택된 상태로 스크롤을 조정해 줌.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_FreeTryout;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    // The free-trial cards exist only on the ADSetting page. On any other page the
                    // step fails quietly.
                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.ADSetting)
                    {
                        return false;
                    }

                    // 무료 체험 선택 오브젝트를 가져온다.
                    int nFreeItemNum = 0;
                    GameObject gobFreeTryout = null;
                    // A card counts as free when both m_nMoney and m_nCash are 0. Only the first
                    // such child, in child order, is used.
                    foreach (Transform tfAdItem in comTradeTrial.AdDragPanel.transform)
                    {
                        TryoutUIRenewal_ADInfo ADInfoComponent = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
                        if (ADInfoComponent.AdvertiseInfo.m_nMoney != 0 || ADInfoComponent.AdvertiseInfo.m_nCash != 0)
                            continue;

                        nFreeItemNum = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.m_nNumUI;
                        gobFreeTryout = tfAdItem.gameObject;
                        break;
                    }

                    // If the free card is not yet the selected one, its own OnClick selects it.
                    // The selection is made before the scroll starts.
                    if (comTradeTrial.SelectAdItem != gobFreeTryout)
                    {
                        gobFreeTryout.GetComponent<TryoutUIRenewal_ADInfo>().OnClick();
                    }
                    float fCardWidth = gobFreeTryout.GetComponent<BoxCollider>().size.x;
                    // The scroll coroutine is given the card's m_nNumUI, the total number of
                    // cards, one card's collider width and the visible width of the panel's clip
                    // (clipRange.z).
                    StartCoroutine(IE_MoveTryoutAniDelay(nFreeItemNum, comTradeTrial.AdDragPanel.transform.childCount, fCardWidth, comTradeTrial.AdDragPanel.GetComponent<UIPanel>().clipRange.z));
                }
                return true;

            // This step highlights the free card that the previous step selected and scrolled into
            // view.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_FreeTryout:                // 무료 체험을 선택했다면 그부분을 1번 표시 해주며 알려줌
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.ADSetting)
                    {
                        return false;
                    }

                    // 무료 체험 선택 오브젝트를 가져온다.
                    int nFreeItemNum = 0;
                    GameObject gobFreeTryout = null;
                    foreach (Transform tfAdItem in comTradeTrial.AdDragPanel.transform)
                    {
                        TryoutUIRenewal_ADInfo ADInfoComponent = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
                        if (ADInfoComponent.AdvertiseInfo.m_nMoney != 0 || ADInfoComponent.AdvertiseInfo.m_nCash != 0)
                            continue;

                        nFreeItemNum = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.m_nNumUI;
                        appLog.Log("nFreeItemNum : " + nFreeItemNum);
                        gobFreeTryout = tfAdItem.gameObject;
                        break;
                    }

                    // Unlike the scrolling step, this one checks whether a free card was found
                    // before it uses one.
                    if (null == gobFreeTryout)
                    {
                        return false;
                    }

                    // Dragging the list is turned off so the card cannot scroll out from under the
                    // fixed highlight. Nothing in this method turns dragging back on.
                    comTradeTrial.AdDragPanel.GetComponent<UIDraggablePanel>().enabled = false;

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트에 컴포넌트 등록하는 것
                    SendMessage comFreeTryoutSendMessage = gobFreeTryout.AddComponent<SendMessage>();
                    comFreeTryoutSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comFreeTryoutSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comFreeTryoutSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comFreeTryoutSendMessage.strMethodName = "OnClickCheck";

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = new Vector3(271.0f, 466.0f, 1.0f);
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    appLog.Log("gobOriItemlocalPosition : " + gobFreeTryout.transform.localPosition);
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobFreeTryout.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    // The arrow is lowered by 0.3 of the card's height, which is 139.8 for a
                    // height of 466.
                    tutorialAreaData.vecArrowPosition.y -= tutorialAreaData.vSzie.y * 0.3f;

                    //  -----💡 튜토리얼 박스는 벽을 넘어가게 되면  안나타 납니다. 그래서 벽에 걸쳐 있을때만 옆으로 보내주어 안가리게 합니다. 💡 -----
                    float fSumX = gobFreeTryout.transform.localPosition.x + comTradeTrial.AdDragPanel.transform.localPosition.x;
                    // 배열의 절반보다 앞에 있을 경우 의 처리
                    if (fSumX < appConfig.GetAppliedScreen().x / 2)
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                        tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2.0f;
                    }
                    else
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                        tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x / 2.0f;
                    }

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_33");

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // This step highlights the specific card found by index and shows its cash price in
            // the hint.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_100Tryout:          // 체험생 100회 체험권 클릭 유도
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.ADSetting)
                    {
                        return false;
                    }

                    GameObject gobTryout_100 = null;
                    // This loop has no break, so if several children share the index, the last one
                    // is used.
                    foreach (Transform tfAdItem in comTradeTrial.AdDragPanel.transform)
                    {
                        if (tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.GetIndex() != 60)     // 100회 SS   에 인덱스 접근 그래서 60
                            continue;

                        gobTryout_100 = tfAdItem.gameObject;
                    }

                    if (null == gobTryout_100)
                        return false;

                    // 오브젝트에 컴포넌트 등록하는 것
                    SendMessage comTryout100SendMessage = gobTryout_100.AddComponent<SendMessage>();
                    comTryout100SendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comTryout100SendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comTryout100SendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comTryout100SendMessage.strMethodName = "OnClickCheck";
                    comTradeTrial.AdDragPanel.GetComponent<UIDraggablePanel>().enabled = false;

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트에 컴포넌트 등록하는 것
                    SendMessage comTryout100SecondSendMessage = gobTryout_100.AddComponent<SendMessage>();
                    comTryout100SecondSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comTryout100SecondSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comTryout100SecondSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comTryout100SecondSendMessage.strMethodName = "OnClickCheck";

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = new Vector3(271.0f, 466.0f, 1.0f);             // 체험트라이얼 UI 오브젝트 전체
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTryout_100.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정 - y축 20 만큼 오프셋
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    // The y shift is 20 less than half the height, so the box sits 20 units lower.
                    // With a height of 466, y decreases by 213 instead of 233.
                    tutorialAreaData.vPos.y -= (tutorialAreaData.vSzie.y / 2.0f) - 20.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    string strNote = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_Sponsor_tutorial_82"), gobTryout_100.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.m_nCash);
                    tutorialAreaData.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_32", strNote);

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.y -= tutorialAreaData.vSzie.y * 0.3f;

                    //  -----💡 튜토리얼 박스는 벽을 넘어가게 되면  안나타 납니다. 그래서 벽에 걸쳐 있을때만 옆으로 보내주어 안가리게 합니다. 💡 -----
                    float fSumX = gobTryout_100.transform.localPosition.x + comTradeTrial.AdDragPanel.transform.localPosition.x;
                    // 배열의 절반보다 앞에 있을 경우 의 처리
                    if (fSumX < appConfig.GetAppliedScreen().x / 2)
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                        tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2.0f;
                    }
                    else
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                        tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x / 2.0f;
                    }

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // Before the 100-trial card is highlighted, that card is selected and the list is
            // scrolled toward it.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_Move100Tryout:                // 100회 체험권 버튼이 얼추 중심에 오도록 스크롤을 조정
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_100Tryout;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.ADSetting)
                    {
                        return false;
                    }

                    int XTickets = 0;
                    GameObject gobXTryout = null;
                    foreach (Transform tfAdItem in comTradeTrial.AdDragPanel.transform)
                    {
                        // Unlike the highlight step, this search stops at the first matching card.
                        if (tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.GetIndex() != 60)     // 100회 SS   에 인덱스 접근 그래서 60
                            continue;

                        XTickets = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo.m_nNumUI;
                        gobXTryout = tfAdItem.gameObject;
                        break;
                    }

                    if (null == gobXTryout)
                        return false;

                    // 선택버튼을 누른 효과
                    gobXTryout.GetComponent<TryoutUIRenewal_ADInfo>().OnClick();

                    // XCards 가 화면에 보이는 갯수
                    float fXCardCnt = XTickets;

                    // SnalList ScrollView 폭
                    float fScrollViewWidth = comTradeTrial.AdDragPanel.GetComponent<UIPanel>().clipRange.z;

                    // 카드 하나의 폭
                    float fCardWidth = gobXTryout.GetComponent<BoxCollider>().size.x;

                    // m_nTicketNum 카드는 몇개 보이는지 카운트
                    if (fXCardCnt < fScrollViewWidth / fCardWidth)
                    {
                        // 해당 카드가 다 보일 때는 아무것도 안하고
                        OnClickBox();
                    }
                    else
                    {
                        // 해당 카드 이전까지 보이도록 이동
                        StartCoroutine(IE_TryoutFreeChanceFindAni((XTickets - 1) / (float)comTradeTrial.AdDragPanel.transform.childCount));
                    }
                }
                return true;


            // This step runs only while the coach is in Tryout mode. The coach's trade Next button
            // is then highlighted, and clicking it reports back through OnClickCheck.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_CoachOK:                 // 코치의 다음 말을 스킵하지 않았다면 코치의 곁으로 가리키면서 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobCoach = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);

                    if (null == gobCoach)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    Coach comCoach = gobCoach.GetComponent<Coach>();

                    if (null == comCoach)
                    {
                        appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
                        return false;
                    }

                    // The coach screen can be open in other modes. In any mode other than Tryout,
                    // this step fails quietly.
                    if (comCoach.CoachType != Coach.eCoachType.Tryout)
                    {
                        return false;
                    }

                    SendMessage comNextBtnSendMessage = comCoach.comTrade.ibtnNext.gameObject.AddComponent<SendMessage>();
                    comNextBtnSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comNextBtnSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comNextBtnSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comNextBtnSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = comCoach.comTrade.ibtnNext.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = comCoach.comTrade.ibtnNext.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
                    // The arrow sits 0.35 of the button's width to the left of the corner and 0.8
                    // of its height above it.
                    tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.8f;

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // This step highlights the first player card on the TryoutPlayers page. Unlike the
            // Left and Right card steps, it logs an error when the page is wrong.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_CardOpen:                 // 다음 대사를  스킵하지 않았다면 카드 쪽으로 가리키면서 클릭을 유도합니다.
                {
                    // NextTutorialStep is set to None, so this step itself queues nothing. What
                    // follows depends on the card's click reaching OnClickCheck.
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.TryoutPlayers)
                    {
                        appLog.LogError("TryoutUIRenewal.eTryoutPage.TryoutPlayers != pTradeTrial.m_ePage");
                        return false;
                    }

                    // 선수 SS맨 앞쪽 카드
                    GameObject gobLeftTryoutPlayerCardObj = comTradeTrial.TryoutsPlayerUI.GetComponent<TryoutUIRenewal_Players>().PlayerGroup.transform.GetChild(0).GetComponent<TrialPlayerInfoUI>().InfoObject[0].transform.parent.gameObject;

                    if (null == gobLeftTryoutPlayerCardObj)
                    {
                        return false;
                    }

                    SendMessage comLeftCardSendMessage = gobLeftTryoutPlayerCardObj.AddComponent<SendMessage>();
                    comLeftCardSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comLeftCardSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comLeftCardSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comLeftCardSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = gobLeftTryoutPlayerCardObj.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobLeftTryoutPlayerCardObj.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_131");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    // The arrow points from the left and sits half the card's width to the right
                    // of the corner.
                    tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.nTextLen = 0;

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;

            // This is the same layout as the CardOpen step, but it does not log when the page is
            // wrong.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_LeftCardOpen:           // 다음 대사를  스킵하지 않았다면 카드 쪽으로 가리키면서 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.TryoutPlayers)
                    {
                        return false;
                    }

                    // 선수 SS맨 앞쪽 카드
                    GameObject gobLeftTryoutPlayerCardObj = comTradeTrial.TryoutsPlayerUI.GetComponent<TryoutUIRenewal_Players>().PlayerGroup.transform.GetChild(0).GetComponent<TrialPlayerInfoUI>().InfoObject[0].transform.parent.gameObject;

                    if (null == gobLeftTryoutPlayerCardObj)
                    {
                        return false;
                    }

                    SendMessage comLeftCardSendMessage = gobLeftTryoutPlayerCardObj.AddComponent<SendMessage>();
                    comLeftCardSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comLeftCardSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comLeftCardSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comLeftCardSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = gobLeftTryoutPlayerCardObj.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobLeftTryoutPlayerCardObj.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_131");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.nTextLen = 0;

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_RightCardOpen:                  // 다음 대사를  스킵하지 않았다면 카드 쪽으로 가리키면서 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.TryoutPlayers)
                    {
                        return false;
                    }

                    // 선수 두 번째 카드
                    GameObject gobTryoutPlayerCardObj = comTradeTrial.TryoutsPlayerUI.GetComponent<TryoutUIRenewal_Players>().PlayerGroup.transform.GetChild(1).GetComponent<TrialPlayerInfoUI>().InfoObject[0].transform.parent.gameObject;

                    if (null == gobTryoutPlayerCardObj)
                    {
                        return false;
                    }

                    SendMessage comRightCardSendMessage = gobTryoutPlayerCardObj.AddComponent<SendMessage>();
                    comRightCardSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    comRightCardSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    comRightCardSendMessage.gobEventTarget = gameObject;               // 원래 GameObject 를 사용했으나 Unknown GameObject 를 자꾸 참조 하고 있어서 할수 없이 this를 지정 하였음.
                    comRightCardSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = gobTryoutPlayerCardObj.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTryoutPlayerCardObj.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_131");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                    // For the right card, the arrow is mirrored: it points from the right and sits
                    // half the card's width to the left of the corner.
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.nTextLen = 0;

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // Back_1 and Back_2 highlight the same back button. Back_1 raises the arrow by half
            // the button's height and queues None, while Back_2 raises it by 0.8 of the height and
            // queues NoInput.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Back_1:                          // 튜토리얼에서 설명한 체험권  카드 들을 다시 선택 하려고 할때 뒤로가기 버튼을 가리키며 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    // No SendMessage relay is added to the back button. The m_bUseBackBtn flag set
                    // below is what lets the manager react to its use.
                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = comTradeTrial.BackButten.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = comTradeTrial.BackButten.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_34");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
                    tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y / 2.0f;

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // bBoxOffset is turned off for the back-button highlight only. Every other
                    // step keeps the default.
                    tutorialAreaData.bBoxOffset = false;

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();

                    // The flag is set after the overlay has been built, and this method never
                    // clears it.
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
                }
                return true;


            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Back_2:                          // 뒤로가기 버튼을 가리키며 클릭을 유도합니다.
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기
                    Vector3 vecObjSize = comTradeTrial.BackButten.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = comTradeTrial.BackButten.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_34");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
                    tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.8f;

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    tutorialAreaData.bBoxOffset = false;

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();

                    utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
                }
                return true;


            // This is the only step that turns on the box's click relay. The user taps the box to
            // continue to the step that returns to the main lobby.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Explain_FreeTryout:                // 무료 체험에 대한 설명
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_GotoMainRobby;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
                    gobBox.SetActive(true);
                    gobBG.SetActive(true);

                    GameObject gobTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

                    if (null == gobTradeTrial)
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
                        return false;
                    }

                    TrialUI comTradeTrial = gobTradeTrial.GetComponent<TrialUI>();

                    if (null == comTradeTrial)
                    {
                        appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
                        return false;
                    }

                    if (comTradeTrial.m_ePage != TrialUI.eTrialPage.ADSetting)
                    {
                        return false;
                    }

                    // 무료 체험 선택 오브젝트를 가져온다.
                    GameObject gobFreeTryout = null;
                    foreach (Transform tfAdItem in comTradeTrial.AdDragPanel.transform)
                    {
                        TryoutUIRenewal_ADInfo ADInfoComponent = tfAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
                        if (ADInfoComponent.AdvertiseInfo.m_nMoney != 0 || ADInfoComponent.AdvertiseInfo.m_nCash != 0)
                            continue;

                        gobFreeTryout = tfAdItem.gameObject;
                        break;
                    }

                    // This step reuses the free-card layout with the fixed 271 x 466 size and the
                    // same left/right arrow flip.
                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기 --- 💡ScrollView - UIPanal 속성의 clippingRange 에서 z 값 == 오브젝트 폭 입니다.
                    Vector3 vecObjSize = new Vector3(271.0f, 466.0f, 1.0f);
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobFreeTryout.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_35");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.y -= tutorialAreaData.vSzie.y * 0.3f;

                    //  -----💡 튜토리얼 박스는 벽을 넘어가게 되면  안나타 납니다. 그래서 벽에 걸쳐 있을때만 옆으로 보내주어 안가리게 합니다. 💡 -----
                    float fSumX = gobFreeTryout.transform.localPosition.x + comTradeTrial.AdDragPanel.transform.localPosition.x;
                    // 배열의 절반보다 앞에 있을 경우 의 처리
                    if (fSumX < appConfig.GetAppliedScreen().x / 2)
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                        tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2.0f;
                    }
                    else
                    {
                        tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                        tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x / 2.0f;
                    }

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // The lobby is opened directly through GotoUI, with no confirm popup. NextUIType must
            // be set before that call.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_GotoMainRobby:                  // 메인 로비로 보내줌
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    // The box covers the screen while the UI changes.
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);

                    NextUIType = eUIType.MainRobby;
                    GotoUI();
                }
                return true;


            // This step asks for the sponsor mission list with the argument 1. The reward step
            // expects the mission popup that appears after this request.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Action_MissionLoad:                    // 미션 리스트를 불러옴
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(false);

                    utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
                }
                return true;


            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_ClickInduce_Reward:                    // 미션 리스트를 불러온뒤 미션 리스트에서 보상 팝업 확인을 유도
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    // The popup is looked up by the name of its instantiated clone. Renaming the
                    // prefab breaks this lookup.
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


                    TutorialAreaData tutorialAreaData = new TutorialAreaData();

                    // 오브젝트 폭 값은 gob의 BoxCollider의 크기 --- 💡ScrollView - UIPanal 속성의 clippingRange 에서 z 값 == 오브젝트 폭 입니다.
                    Vector3 vecObjSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                    tutorialAreaData.vSzie = vecObjSize;

                    // 오브젝트 중앙의 위치는 기준 게임 오브젝트가 중앙 위치가 되는 것
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
                    tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    tutorialAreaData.vPos.z = 0.0f;

                    // 튜토리얼 포인트 조정
                    tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2.0f;
                    tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2.0f;

                    // 모든 TutorialItemAreaDatas 의 값들 계산 완료후에 호출 💡 TutorialAreaData.vScreenPos 값이 미리 계산되어질 것.
                    tutorialAreaData.AreaScreenInit();

                    // ☆ 텍스트 창은 text_closed 오브젝트가 자동 적용 합니다.  \n은 자동 줄 바꿈이 가능 합니다.
                    tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");

                    // 화살표
                    tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
                    tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
                    // The arrow is raised by 0.4 of the OK button's height, which is lower than
                    // the 0.8 used for the coach's Next button.
                    tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.4f;

                    tutorialAreaData.nTextLen = 0; // 0 에서 만 인식됨.

                    // 위 것들을 진행 했던 UI 데이터 리스트에 추가
                    m_ListItemAreaData.Add(tutorialAreaData);

                    // m_ListItemAreaData 가 완전하게 구성이 다 되었으면 호출.
                    AllTargetAreaSet();
                }
                return true;


            // This final step sets neither NextTutorialStep nor PrevTutorialStep. It only leaves
            // the box showing, with its relay off.
            case UIRenewalTutorialMgr.Tutorial_Step.Tryout_Max:                                    // 튜토리얼 끝남
                {
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);
                }
                return true;

            default:
                break;
        }

        // Any step not handled here returns false, so the caller can hand it to another handler.
        return false;
    }
}
