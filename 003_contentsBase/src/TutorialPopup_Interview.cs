/*
 * Builds the on-screen guidance for each step of the interview tutorial. The method takes one step
 * value and first records the step that follows it and the step just handled on the
 * UIRenewalTutorialMgr singleton. It then shows or hides gobBox and gobBG and looks up a target
 * widget in an already open UI, through appUIMgr.GetUI or GameObject.Find. For most steps it
 * attaches a SendMessage hook that routes the target's click to this object's OnClickCheck, then
 * describes a highlight area and arrow in a TutorialAreaData, appends it to m_ListItemAreaData and
 * calls AllTargetAreaSet. It returns true when the step is handled and false when a needed UI
 * piece is absent or the step is not one of these cases.
 */
using UnityEngine;
using appMgr;

public partial class TutorialPopup : MonoBehaviour
{
    #region SetTutorial_Interview
    /// <summary>
    /// 인터뷰 튜토리얼 셋팅
    /// </summary>
    bool SetTutorial_Interview( UIRenewalTutorialMgr.Tutorial_Step Step )
    {
        // Every case ends in its own return, so no case falls through to the next. A step value
        // not listed here reaches the default and the method returns false. In that case it has
        // touched neither the tutorial manager nor gobBox and gobBG.
        switch( Step )
        {
            // Opens the Squad part of the tutorial. If the Squad UI is closed, the player is first
            // sent to it through a popup. If it is already open, the tutorial moves straight on.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_LocationIdentify_Squad: // 구단운영 위치 표기 전
                {
                    // Chains directly to Interview_ClickInduce_InterviewMenu rather than NoInput.
                    // Whichever path advances the tutorial from here therefore lands on the
                    // menu-highlight case below.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_InterviewMenu;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    // Sets gobBox's own SendMessage to None so the box no longer forwards clicks
                    // while it is hidden. gobBox must carry a SendMessage component, because
                    // GetComponent's result is used without a null check.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    // Both the box and the background are hidden here, so no highlight is drawn
                    // for this step. Only the popup, or the immediate advance, is visible.
                    gobBox.SetActive( false );
                    gobBG.SetActive( false );

                    GameObject gobSquad = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Squad );

                    // GetUI returns null when the Squad UI is not currently open. That null is the
                    // cue to offer the popup instead of advancing.
                    if( null == gobSquad )
                    {
                        // NextUIType is assigned before the popup is attached. Both popup buttons
                        // call GotoUI on this object, so the field already holds Squad by the time
                        // either button is pressed.
                        NextUIType = eUIType.Squad;
                        // The same GameObject and the method name GotoUI are passed for both
                        // button callbacks. Either choice in the popup therefore runs GotoUI, and
                        // the popup plays the AlertAlarm sound.
                        utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, KeyString.GetText( "UI_Pop_title_3" ),
                                KeyString.GetText( "UI_Sponsor_tutorial_155" ), gameObject, "GotoUI", gameObject,
                                "GotoUI", appMgr.E_EffectSoundType.AlertAlarm, string.Empty );
                    }
                    else
                    {
                        // The Squad UI is already open, so OnClickBox is called directly. This
                        // advances exactly as if the player had tapped the box.
                        OnClickBox();
                    }
                    // Returns true on both branches, even though no highlight area was added in
                    // either one.
                    return true;
                }
            // Highlights the menu entry that opens the Interview UI inside the open Squad menu,
            // and hooks that entry's click.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_InterviewMenu: // 구단운영 유도
                {
                    // NoInput is stored as the next step. The click hook on the menu entry, which
                    // calls OnClickCheck, is the only input this case wires up.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    // The background is turned on here, unlike the location steps, so the
                    // highlight drawn by AllTargetAreaSet appears over it.
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobSquad = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Squad );

                    // The next and previous steps and the box and background state have already
                    // been changed when this check fails. Returning false leaves those changes in
                    // place.
                    if( null == gobSquad )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Squad) == null" );
                        return false;
                    }

                    // The Squad UI must carry a UIMenuSub component; its MenuList supplies the
                    // icons searched below.
                    UIMenuSub comUIMenuSub = gobSquad.GetComponent<UIMenuSub>();
                    if( null == comUIMenuSub )
                    {
                        appLog.LogError( "gobSquad.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    GameObject goInterviewIcon = null;
                    // This scans every menu entry and keeps the last one whose ChangeScene_T
                    // points at the Interview UI. Each entry must carry a ChangeScene_T, because
                    // comChangeScene is read without a null check.
                    for( int i = 0; i < comUIMenuSub.MenuList.Length; i++ )
                    {
                        ChangeScene_T comChangeScene = comUIMenuSub.MenuList[i].GetComponent<ChangeScene_T>();
                        if( comChangeScene.SceneType == eUIType.Interview )
                        {
                            goInterviewIcon = comChangeScene.gameObject;
                        }
                    }

                    // No menu entry pointed at the Interview UI, so nothing is highlighted and
                    // false is returned. The state set earlier in this case stays as it is.
                    if( null == goInterviewIcon )
                        return false;

                    // A fresh TutorialAreaData is built for each step and appended to the list, so
                    // every case describes exactly one target.
                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    // AddComponent adds a new SendMessage every time this case runs, and nothing
                    // here removes it. Entering the same step twice leaves two hooks on the icon.
                    SendMessage pSendMessage = goInterviewIcon.AddComponent<SendMessage>();
                    // The hook fires on OnClick and passes the clicked GameObject itself
                    // (ThisGameObject) to OnClickCheck on this tutorial object.
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    Vector3 vSize;
                    // The highlight size comes from the icon's BoxCollider size, which is in the
                    // collider's local units. The icon must have a BoxCollider, because
                    // GetComponent's result is used without a check.
                    vSize = goInterviewIcon.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    // Moves gob_TargetPos to the icon's world position and then reads back its
                    // localPosition. This converts the icon's position into the coordinate space
                    // of gob_TargetPos's parent. The write must come before the read, and
                    // gob_TargetPos keeps this position afterwards.
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goInterviewIcon.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    // z is zeroed so the area lies flat on the tutorial layer whatever depth the
                    // icon had.
                    stTutorialAreaData.vPos.z = 0;
                    // Shifts the position by half the collider width to the right and half its
                    // height downward. For example, a local position of (100, 50) with a 200×80
                    // collider becomes (200, 10). Which point of the icon this lands on depends on
                    // the icon's pivot.
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    // Called once vPos and vSzie are final. The text and arrow fields are filled
                    // in only after it.
                    stTutorialAreaData.AreaScreenInit();

                    // The leading [FFE400] is an NGUI color tag that colors the localized text
                    // that follows it.
                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_52" )  );
                    // A Left pivot is chosen for the arrow. Its position starts from the area
                    // position and is then pushed right and down by fractions of the size.
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    // Continuing the example, the x value of 200 gains 100 (half of 200) and
                    // becomes 300. The y value of 10 loses 32 (0.4 of 80) and becomes −22.
                    stTutorialAreaData.vecArrowPosition.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vecArrowPosition.y -= stTutorialAreaData.vSzie.y * 0.4f;
                    // nTextLen is zeroed in every case that shows text here.
                    stTutorialAreaData.nTextLen = 0;
                    // The area is appended, not set, so AllTargetAreaSet works on whatever
                    // m_ListItemAreaData already holds plus this entry.
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    // Applies all areas in the list, including the one just added, to the tutorial
                    // display.
                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the first player entry in the interview list and hooks its click.
            // Scrolling of the list is also switched off.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Player_1: // 선수 탭 유도
                {
                    // Waits on NoInput. The click hook on the player entry calls OnClickCheck.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    // The error text names UIMenuSub, but the component fetched and checked here
                    // is Interview.
                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    GameObject goPlayerIcon = null;
                    // Children are visited in transform order, so the first matching child in the
                    // grid hierarchy wins, not necessarily the first one drawn.
                    foreach( Transform child in comInterview.gobInterviewListGrid.transform )
                    {
                        InterviewItem pInterviewItem = child.GetComponent<InterviewItem>();

                        // Grid children without an InterviewItem, such as decorations, are
                        // skipped.
                        if( null == pInterviewItem )
                            continue;

                        // Only entries whose player location is LOC_NONE qualify. m_pPlayerInfo
                        // and its m_stPlayerInfoBasic are read without null checks, so every
                        // InterviewItem must have them filled.
                        if( pInterviewItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer != contentsBase.eLocationPlayer.LOC_NONE )
                            continue;

                        goPlayerIcon = pInterviewItem.gameObject;
                        break;
                    }

                    // If no entry has location LOC_NONE, including when the grid is empty, nothing
                    // is highlighted and false is returned.
                    if( null == goPlayerIcon )
                        return false;

                    SendMessage pSendMessage = goPlayerIcon.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    // Disables dragging on the grid's parent panel so the highlighted entry stays
                    // where its highlight area was computed. That parent must carry a
                    // UIDraggablePanel. Nothing in this method turns dragging back on.
                    comInterview.gobInterviewListGrid.transform.parent.GetComponent<UIDraggablePanel>().enabled = false;

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    // Size comes from the entry's BoxCollider. Position is converted through
                    // gob_TargetPos exactly as in the menu step.
                    vSize = goPlayerIcon.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goPlayerIcon.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_53" )  );
                    // TopLeft arrow. With a 200×80 entry whose area position is (200, 10), x drops
                    // by 80 (0.4 of 200) to 120 and y drops by 40 to −30.
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.TopLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.4f;
                    stTutorialAreaData.vecArrowPosition.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );


                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the Interview UI's dedicated interview button, gobInterviewBtn, and hooks
            // its click.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Interview: // 구단운영 탭 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    // The button comes from a field on the Interview component rather than from a
                    // search. Null here means the field is unassigned, and the case returns false.
                    GameObject goInterview = comInterview.gobInterviewBtn;

                    if( null == goInterview )
                        return false;

                    SendMessage pSendMessage = goInterview.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    // Reads the button's BoxCollider size. The position conversion follows the
                    // same gob_TargetPos round trip as the other steps.
                    vSize = goInterview.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goInterview.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    // Two localized lines, split by a newline. The first is colored by [FFE400]
                    // and the second by [FFFFFF].
                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}\n[FFFFFF]{1}", KeyString.GetText( "UI_Sponsor_tutorial_54" ), KeyString.GetText( "UI_Sponsor_tutorial_55" )  );
                    // BottomRight arrow placed above the area. For a 200×80 button at area
                    // position (200, 10), x becomes 130 (minus 0.35 of 200) and y becomes 50 (plus
                    // 40).
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomRight;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    // bBoxOffset is cleared here, as on the recovery and back-button steps. Other
                    // steps leave it as the new TutorialAreaData set it.
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the first talk entry, found by the child name obj_TalkItem000 in the talk
            // grid.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_1: // 대화 탭 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    // InterviewTalk is read from a field on Interview. A null field ends the case
                    // with false and logs nothing.
                    InterviewTalk comInterviewTalk = comInterview.comInterviewTalk;

                    if( null == comInterviewTalk )
                        return false;

                    GameObject goInterview = null;
                    // The match is on the exact child name, so renaming the spawned talk items
                    // would stop this lookup. Only the first child with that name is used.
                    foreach( Transform child in comInterviewTalk.gobGrid.transform )
                    {
                        if( child.name == "obj_TalkItem000" )
                        {
                            goInterview = child.gameObject;
                            break;
                        }
                    }

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    // Only x and y are taken from the collider. z is forced to 1 so the area does
                    // not have a zero depth.
                    Vector3 vSize = new Vector3( goInterview.GetComponent<BoxCollider>().size.x,
                                                goInterview.GetComponent<BoxCollider>().size.y,
                                                1f );
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goInterview.transform.position;
                    // vPos is built as a new vector with z set to 0 instead of copying the
                    // localPosition and zeroing z afterwards, which gives the same result.
                    stTutorialAreaData.vPos = new Vector3( m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition.x,
                                                m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition.y, 0 );
                    // Adds the talk panel's clip width (clipRange.z in NGUI's center-and-size clip
                    // range) and then removes half the item width. For example, a clip width of
                    // 600 and an item width of 400 add 400 to x, where other steps add only 200.
                    stTutorialAreaData.vPos.x += comInterviewTalk.GetComponent<UIPanel>().clipRange.z - stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}\n[FFFFFF]{1}",
                                                                KeyString.GetText( "UI_Sponsor_tutorial_154" ),
                                                                KeyString.GetText( "UI_Sponsor_tutorial_56" )  );
                    // TopLeft arrow. Only y is moved, down by half the item height; x stays at the
                    // area position.
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.TopLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Same as the first talk step but for obj_TalkItem001. The plain half-width shift
            // replaces the clip-width offset, and the arrow uses a TopRight pivot.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_2: // 대화 탭 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    InterviewTalk comInterviewTalk = comInterview.comInterviewTalk;

                    if( null == comInterviewTalk )
                        return false;

                    GameObject goInterview = null;
                    // Searches the same talk grid for the second item's exact name. The first
                    // child with that name is used.
                    foreach( Transform child in comInterviewTalk.gobGrid.transform )
                    {
                        if( child.name == "obj_TalkItem001" )
                        {
                            goInterview = child.gameObject;
                            break;
                        }
                    }

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize = new Vector3( goInterview.GetComponent<BoxCollider>().size.x,
                                                goInterview.GetComponent<BoxCollider>().size.y,
                                                1f );
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goInterview.transform.position;
                    stTutorialAreaData.vPos = new Vector3( m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition.x,
                                                m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition.y, 0 );
                    // Unlike the first talk step, no clip-width term is added. A 400-wide item
                    // with local x of 50 ends at x = 250.
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    // Shows the same two localized lines as the first talk step.
                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}\n[FFFFFF]{1}",
                                                                KeyString.GetText( "UI_Sponsor_tutorial_154" ),
                                                                KeyString.GetText( "UI_Sponsor_tutorial_56" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.TopRight;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the whole visible talk panel instead of a single item. It adds no click
            // hook, no text and no arrow.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_3: // 대화 탭 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    InterviewTalk comInterviewTalk = comInterview.comInterviewTalk;

                    if( null == comInterviewTalk )
                        return false;

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    // In NGUI, UIPanel.clipRange holds the clip center in x and y and its width
                    // and height in z and w. The area size is therefore the panel's clipped width
                    // and height, with z set to 1.
                    Vector3 vSize = new Vector3( comInterviewTalk.GetComponent<UIPanel>().clipRange.z,
                                                 comInterviewTalk.GetComponent<UIPanel>().clipRange.w,
                                                1f );
                    stTutorialAreaData.vSzie = vSize;

                    // The area position is the panel's own local position plus its clip center.
                    // For example, a panel at (0, −100) with a clip center of (20, 30) gives (20,
                    // −70). gob_TargetPos is not used in this step.
                    stTutorialAreaData.vPos = new Vector3(
                        comInterviewTalk.transform.localPosition.x + comInterviewTalk.GetComponent<UIPanel>().clipRange.x,
                        comInterviewTalk.transform.localPosition.y + comInterviewTalk.GetComponent<UIPanel>().clipRange.y
                        , 0 );
                    stTutorialAreaData.AreaScreenInit();
                    // bText is cleared so this area shows no text; strText and the arrow fields
                    // are left unset.
                    stTutorialAreaData.bText = false;

                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the OK button of the sponsor mission popup and hooks its click.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Reward_1:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobSponsorMissionPopup = GameObject.Find( "pfb_Popup_SponsorMission(Clone)" );
                    // GameObject.Find looks up the popup by its instance name and only finds
                    // active objects. A closed or renamed popup returns null, and the case fails
                    // with a log.
                    if( null == gobSponsorMissionPopup )
                    {
                        appLog.LogError( "pfb_Popup_SponsorMission(Clone) == null 없음" );
                        return false;
                    }

                    SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
                    if( null == pSponsorMissionPopup )
                    {
                        appLog.LogError( "pSponsorMissionPopup == null 없음" );
                        return false;
                    }

                    // The hook is added to ibtnOK's GameObject, so the OK button reports its click
                    // to OnClickCheck on this object.
                    SendMessage pSendMessage = pSponsorMissionPopup.ibtnOK.gameObject.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    // ibtnOK must have a BoxCollider; its size sets the highlight.
                    vSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    // BottomLeft arrow placed above the button. For a 200×80 button at area
                    // position (200, 10), x becomes 130 and y becomes 74 (plus 0.8 of 80).
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }

            // Pause step. The next step is None, both overlays are hidden and nothing is
            // highlighted.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_Stay_1:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );

                    return true;
                }
            // Same as the first pause step. It differs from the third and fourth pause steps in
            // that gobBox's SendMessage is left unchanged here.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_Stay_2:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );
                    return true;
                }

            // Highlights the Interview UI's back button and chains to
            // Interview_LocationIdentify_Interview as the next step.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Back_1:
                {
                    // This is one of the few cases that names a concrete next step, so leaving
                    // through the back button continues at the interview location step.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Interview_LocationIdentify_Interview;

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );


                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    // gobBackBtn is a field on the Interview component. Null ends the case with
                    // false after the overlays were already switched.
                    GameObject goInterview = comInterview.gobBackBtn;

                    if( null == goInterview )
                        return false;

                    SendMessage pSendMessage = goInterview.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = goInterview.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goInterview.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    // bBoxOffset is cleared for the back button, as on the other back-button
                    // steps.
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    // Set only after the area has been added and applied, and only when every
                    // lookup above succeeded. It does not change if the case returned false
                    // earlier.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;

                    return true;
                }

            // Mirror of the Squad location step for the Interview UI. When the UI is closed, the
            // popup opens and GotoUI runs with NextUIType set to Interview. Otherwise OnClickBox
            // advances at once.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_LocationIdentify_Interview:// 구단운영 위치 표기 전
                {
                    // Chains to Interview_ClickInduce_Recovery, so the recovery-button highlight
                    // is the next case reached.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Recovery;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    // Stops gobBox forwarding clicks before it is hidden. This again requires a
                    // SendMessage component on gobBox.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );

                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        NextUIType = eUIType.Interview;
                        utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, KeyString.GetText( "UI_Pop_title_3" ),
                                KeyString.GetText( "UI_Sponsor_tutorial_155" ), gameObject, "GotoUI", gameObject,
                                "GotoUI", appMgr.E_EffectSoundType.AlertAlarm, string.Empty );
                    }
                    else
                    {
                        // The Interview UI is already open, so the tutorial advances immediately
                        // through OnClickBox.
                        OnClickBox();
                    }
                    return true;
                }
            // Highlights the same first LOC_NONE player entry as the first player step, but adds
            // no click hook and leaves dragging as it is.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Player_2: // 선수 탭 유도
                {
                    // The next step is None here, unlike the first player step, which waits on
                    // NoInput.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    GameObject goPlayerIcon = null;
                    // Same search as the first player step: the first InterviewItem in transform
                    // order whose location is LOC_NONE.
                    foreach( Transform child in comInterview.gobInterviewListGrid.transform )
                    {
                        InterviewItem pInterviewItem = child.GetComponent<InterviewItem>();

                        if( null == pInterviewItem )
                            continue;

                        if( pInterviewItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer != contentsBase.eLocationPlayer.LOC_NONE )
                            continue;

                        goPlayerIcon = pInterviewItem.gameObject;
                        break;
                    }

                    if( null == goPlayerIcon )
                        return false;

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = goPlayerIcon.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goPlayerIcon.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    // Uses the same TopLeft arrow offsets as the first player step but a different
                    // localized text key.
                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.TopLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.4f;
                    stTutorialAreaData.vecArrowPosition.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the Interview UI's recovery button, gobRecoverBtn, and hooks its click.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Recovery: // 회복 버튼 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    GameObject goButton = comInterview.gobRecoverBtn;

                    if( null == goButton )
                        return false;

                    SendMessage pSendMessage = goButton.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = goButton.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = goButton.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    // Adds one extra unit to the half-width shift. A 100-wide button at local x of
                    // 40 ends at x = 91 instead of 90.
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2 + 1f;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_58" )  );
                    // BottomLeft arrow placed above the area. Here y is raised by half the height
                    // rather than 0.8 of it.
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.nTextLen = 0;
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Works in the Coach UI. It finds the first friend list item holding item index 300
            // and highlights that item's select background.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_CoachPack: // 휴식 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobCoach = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Coach );

                    // Fetches the Coach UI. The logged text names a different UI type than the one
                    // requested.
                    if( null == gobCoach )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null" );
                        return false;
                    }

                    Coach comCoach = gobCoach.GetComponent<Coach>();
                    if( null == comCoach )
                    {
                        appLog.LogError( "gobCoach.GetComponent<Coach>() 가 없음." );
                        return false;
                    }

                    // Only the Satisfaction coach type goes on. Any other type returns false
                    // without logging.
                    if( false == ( comCoach.CoachType == Coach.eCoachType.Satisfaction ) )
                    {
                        return false;
                    }

                    // The player sub-panel must be active, because the friend list searched below
                    // belongs to it. When it is inactive the case returns false.
                    if( false == comCoach.comPlayer.gameObject.activeSelf )
                    {
                        return false;
                    }

                    CoachPlayer comCoachPlayer = comCoach.comPlayer.GetComponent<CoachPlayer>();
                    if( null == comCoachPlayer )
                    {
                        return false;
                    }

                    // comCoachFriends is read through GetComponent, so a missing CoachFriends
                    // component returns false.
                    CoachFriends comCoachFriends = comCoachPlayer.comCoachFriends.GetComponent<CoachFriends>();
                    if( null == comCoachFriends )
                    {
                        return false;
                    }

                    GameObject gobItem = null;
                    // Goes through the friends grid in transform order and stops at the first
                    // match.
                    foreach( Transform child in comCoachFriends.gobFriendsListGrid.transform )
                    {
                        CoachFriendsListItem pCoachFriendItem = child.GetComponent<CoachFriendsListItem>();

                        if( null == pCoachFriendItem )
                            continue;

                        // Items without m_pData or m_pItemData are skipped before the index is
                        // read, so GetIndex is never called on a missing item.
                        if( pCoachFriendItem.m_pData == null )
                            continue;


                        if( pCoachFriendItem.m_pItemData == null )
                            continue;

                        // Only an item whose m_hdItem index is exactly 300 is accepted; any other
                        // index is skipped.
                        if( pCoachFriendItem.m_pItemData.m_hdItem.GetIndex() != 300 )
                            continue;


                        // The highlight and the click hook go on comMainSelectBG's GameObject, not
                        // on the list item itself.
                        gobItem = pCoachFriendItem.comMainSelectBG.gameObject;
                        break;
                    }

                    if( null == gobItem )
                        return false;

                    SendMessage pSendMessage = gobItem.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    // The size comes from the transform's localScale instead of a BoxCollider. The
                    // highlight matches the widget only if its scale carries its dimensions.
                    vSize = gobItem.transform.localScale;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobItem.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_57" )  );
                    // Right-pivot arrow moved left by half the width, with y unchanged. A 120-wide
                    // target at area x of 60 puts the arrow at x = 0.
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.5f;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Highlights the Coach player panel's Next button (ibtnNext) and hooks its click.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_OK: // 다음 버튼 유도
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobCoach = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Coach );

                    if( null == gobCoach )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null" );
                        return false;
                    }

                    Coach comCoach = gobCoach.GetComponent<Coach>();
                    if( null == comCoach )
                    {
                        appLog.LogError( "gobCoach.GetComponent<Coach>() 가 없음." );
                        return false;
                    }

                    // Again requires the Satisfaction coach type. Unlike the step above, it does
                    // not check that comPlayer is active.
                    if( false == ( comCoach.CoachType == Coach.eCoachType.Satisfaction ) )
                    {
                        return false;
                    }

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    // Reads the Next button's BoxCollider size before the hook is added. Both
                    // calls use the same ibtnNext object.
                    vSize = comCoach.comPlayer.ibtnNext.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    // ibtnNext is used directly as the target of AddComponent, so the hook lands
                    // on that button object.
                    SendMessage pSendMessage = comCoach.comPlayer.ibtnNext.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = comCoach.comPlayer.ibtnNext.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Same as the first reward step: the sponsor mission popup's OK button is found by
            // instance name, hooked and highlighted.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Reward_2:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( true );

                    // 메뉴 UI
                    GameObject gobSponsorMissionPopup = GameObject.Find( "pfb_Popup_SponsorMission(Clone)" );
                    // GameObject.Find only returns an active object with this exact name. If the
                    // popup is not open, the case logs and fails.
                    if( null == gobSponsorMissionPopup )
                    {
                        appLog.LogError( "pfb_Popup_SponsorMission(Clone) == null 없음" );
                        return false;
                    }

                    SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
                    if( null == pSponsorMissionPopup )
                    {
                        appLog.LogError( "pSponsorMissionPopup == null 없음" );
                        return false;
                    }

                    SendMessage pSendMessage = pSponsorMissionPopup.ibtnOK.gameObject.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    // Arrow offsets match the first reward step. A 200×80 button at (200, 10) puts
                    // the arrow at (130, 74).
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    return true;
                }
            // Pause step that also sets gobBox's SendMessage to None before hiding it, so a later
            // reactivation of the box does not forward clicks.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_Stay_3:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );

                    return true;
                }
            // Identical to the third pause step: next step None, box click forwarding off, both
            // overlays hidden.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_Stay_4:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );
                    return true;
                }
            // Highlights the Interview back button and chains to Interview_ClickInduce_Back_3.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Back_2:
                {
                    // The next step is Back_3, so after this back button the tutorial enters the
                    // case below, which shows the same button without a hook.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Back_3;

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;


                    // The box's forwarding is switched off and both overlays are hidden. The
                    // highlight area is still added and applied afterwards.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );


                    // 메뉴 UI
                    GameObject gobSquad = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobSquad )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    // Despite the local names gobSquad and comUIMenuSub, this fetches the
                    // Interview UI and its Interview component.
                    Interview comUIMenuSub = gobSquad.GetComponent<Interview>();
                    if( null == comUIMenuSub )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    GameObject pBackButton = comUIMenuSub.gobBackBtn;

                    if( null == pBackButton )
                        return false;

                    SendMessage pSendMessage = pBackButton.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = pBackButton.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pBackButton.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    // Marks the back button as in use. This is set only after the highlight has
                    // been applied successfully.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;

                    return true;
                }

            // Shows the Interview back-button highlight again and marks the back button as in use,
            // but attaches no click hook. The next step is None.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Back_3:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;


                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );


                    // 메뉴 UI
                    GameObject gobInterview = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Interview );

                    if( null == gobInterview )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Interview) == null" );
                        return false;
                    }

                    Interview comInterview = gobInterview.GetComponent<Interview>();
                    if( null == comInterview )
                    {
                        appLog.LogError( "gobInterview.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    // Reads the same gobBackBtn field as the previous back-button steps. Null
                    // returns false after the overlays were already hidden.
                    GameObject pBackButton = comInterview.gobBackBtn;

                    if( null == pBackButton )
                        return false;

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = pBackButton.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pBackButton.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    // Applies the area even though both gobBox and gobBG were set inactive at the
                    // start of this case.
                    AllTargetAreaSet();

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;

                    return true;
                }
            // Highlights the Squad menu's BackButton, not the Interview one, and hooks its click.
            // It waits on NoInput.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Back_4:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;


                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );


                    // 메뉴 UI
                    GameObject gobSquad = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Squad );

                    // Requires the Squad UI to be open. Without it the case logs and returns false
                    // after the box and background have already been hidden.
                    if( null == gobSquad )
                    {
                        appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Squad) == null" );
                        return false;
                    }

                    UIMenuSub comUIMenuSub = gobSquad.GetComponent<UIMenuSub>();
                    if( null == comUIMenuSub )
                    {
                        appLog.LogError( "gobSquad.GetComponent<UIMenuSub>() 가 없음." );
                        return false;
                    }

                    // BackButton is read from UIMenuSub. A null value ends the case with false and
                    // logs nothing.
                    GameObject pBackButton = comUIMenuSub.BackButton;

                    if( null == pBackButton )
                        return false;

                    SendMessage pSendMessage = pBackButton.AddComponent<SendMessage>();
                    pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pSendMessage.gobEventTarget = this.gameObject;
                    pSendMessage.strMethodName = "OnClickCheck";

                    TutorialAreaData stTutorialAreaData = new TutorialAreaData();

                    Vector3 vSize;
                    vSize = pBackButton.GetComponent<BoxCollider>().size;
                    stTutorialAreaData.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pBackButton.transform.position;
                    stTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    stTutorialAreaData.vPos.z = 0;
                    stTutorialAreaData.vPos.x += stTutorialAreaData.vSzie.x / 2;
                    stTutorialAreaData.vPos.y -= stTutorialAreaData.vSzie.y / 2;
                    stTutorialAreaData.AreaScreenInit();

                    stTutorialAreaData.strText = string.Format( "[FFE400]{0}", KeyString.GetText( "UI_Sponsor_tutorial_70" )  );
                    stTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                    stTutorialAreaData.vecArrowPosition = stTutorialAreaData.vPos;
                    stTutorialAreaData.vecArrowPosition.x -= stTutorialAreaData.vSzie.x * 0.35f;
                    stTutorialAreaData.vecArrowPosition.y += stTutorialAreaData.vSzie.y * 0.8f;
                    stTutorialAreaData.nTextLen = 0;
                    stTutorialAreaData.bBoxOffset = false;
                    m_ListItemAreaData.Add( stTutorialAreaData );

                    AllTargetAreaSet();

                    // As in the other back-button steps, the flag is set after AllTargetAreaSet
                    // and only on success.
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;

                    return true;
                }

            // Requests the sponsor mission list with argument 1 and hides both overlays. No
            // highlight or hook is set up.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Action_MissionLoad:
                {
                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;

                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive( false );
                    gobBG.SetActive( false );

                    // The request is made after the step state is recorded. Whatever response
                    // handling SponsorMgr performs happens outside this method.
                    utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList( 1 );

                    return true;
                }

            // End step of the interview tutorial. It shows the box with its forwarding set to None
            // and hides the background.
            case UIRenewalTutorialMgr.Tutorial_Step.Interview_Max:
                {
                    // Forwarding is switched off before the box is shown, so the visible box does
                    // not route clicks. This case does not update NextTutorialStep or
                    // PrevTutorialStep.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive( true );
                    gobBG.SetActive( false );

                    return true;
                }
            // Steps outside the interview set break out here and reach the final return.
            default:
                break;
        }

        // Reached only from the default branch. It returns false to signal that the step was not
        // handled by this method.
        return false;
    }
    #endregion
}
