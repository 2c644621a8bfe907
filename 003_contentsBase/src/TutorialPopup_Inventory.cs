/*
 * Drives the inventory and mailbox part of the tutorial, one step per call. Each step records the
 * next and previous step in the UIRenewalTutorialMgr singleton and shows or hides the gobBox and
 * gobBG objects. Most steps then find a target control and add a SendMessage component to it that
 * names this object and "OnClickCheck". They also turn the control's position and collider size
 * into a TutorialAreaData with a highlight box, text key and arrow, add it to m_ListItemAreaData
 * and call AllTargetAreaSet. Steps that only wait or load data skip the highlight.
 */
using UnityEngine;

using contentsBase;
using appMgr;
using utilCommon;

public partial class TutorialPopup : MonoBehaviour 
{
#region Inventory
  
    /// <summary>
    /// Returns true when the step is handled, and false for a step not in this switch or when a
    /// needed UI object or component is missing. Most cases write NextTutorialStep and
    /// PrevTutorialStep before doing any lookups, so those values are already changed when a case
    /// returns false.
    /// </summary>
    bool SetTutorial_Inventory(UIRenewalTutorialMgr.Tutorial_Step Step)
    {
        switch(Step)
        {
            // First inventory step. It only has to make sure the main lobby is on screen and then
            // move on to the click-the-inventory step.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_LocationIdentify_MainRobby:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Invetory;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    // Clears the box's click routing and hides both the box and the background, so
                    // nothing from the tutorial overlay covers the lobby while the step waits.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;

                    gobBox.SetActive(false);
                    gobBG.SetActive(false);

                    // When the main lobby UI is not open, an alert popup is shown instead. Both of
                    // its callbacks name this object and "GotoUI", and NextUIType is set to
                    // MainRobby before the popup is attached.
                    GameObject gobMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MainRobby );

                    if( null == gobMainRobby )
                    {
                        this.NextUIType = appMgr.eUIType.MainRobby;

                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI
                            ( null,
                            "$KeyString:UI_Pop_title_3",
                            "$KeyString:UI_Sponsor_tutorial_155",
                            this.gameObject, "GotoUI",
                            this.gameObject,
                            "GotoUI",
                            E_EffectSoundType.AlertAlarm,
                            string.Empty);
                    }
                    else
                    {
                        // The lobby is already up, so OnClickBox is called straight away instead
                        // of waiting for the player to dismiss a popup.
                        OnClickBox();
                    }

                    return true;
                }
             
            // Highlights the lobby's inventory button and routes its click to OnClickCheck.
            // NextTutorialStep is set to NoInput, so the step after this one is not fixed here.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Invetory:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    // Both lookups must succeed before the button can be reached. A missing lobby
                    // or a missing RenewalMainRobby component logs an error and ends the step with
                    // false.
                    GameObject gobMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MainRobby );

                    if( null == gobMainRobby )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
                        return false;
                    }

                    RenewalMainRobby pMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();

                    if( null == pMainRobby)
                    {
                        appLog.LogError( "gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
                        return false;
                    }

                    // A new SendMessage component is added to the button each time this case runs.
                    // Its fields set OnClick as the trigger, this object as the event target and
                    // "OnClickCheck" as the method.
                    SendMessage pMessageComponent = pMainRobby.gobInvenBtn.AddComponent< SendMessage >();
				    pMessageComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pMessageComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pMessageComponent.gobEventTarget = this.gameObject;
                    pMessageComponent.strMethodName = "OnClickCheck";

                    // Builds the highlight area. vSzie takes the collider size, and vPos is the
                    // button's position expressed in the tutorial's own local space.
                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = pMainRobby.gobInvenBtn.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    // gob_TargetPos serves as a scratch transform. Setting its world position to
                    // the button's position and then reading localPosition converts the point into
                    // the coordinate space of gob_TargetPos's parent. z is zeroed so the area lies
                    // flat.
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMainRobby.gobInvenBtn.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pItemArea.vPos.z = 0f;

                    // Moves the point by half the collider size, right and down. Example: local
                    // (100, 50) with a 200×80 collider gives vPos (200, 10).
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;

                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_140");
                    // The arrow starts from vPos and is moved left by 40% of the width and up by
                    // 80% of the height. With the 200×80 example, (200, 10) becomes (120, 74). The
                    // text is the localization key with a color tag in front.
                    pItemArea.arrowDirection = UIWidget.Pivot.BottomRight;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.4f;
                    pItemArea.vecArrowPosition.y += pItemArea.vSzie.y * 0.8f;
                    pItemArea.nTextLen = 0;

                    // AllTargetAreaSet is called only after the area has been added to the list.
                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();
                    
                    return true;
                }

            // Explains the mail list by pointing at the first mail row. Unlike the click-induce
            // steps, the box is shown and set to react to clicks.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_Explain_Mail:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Receive;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    // The box's routing is switched to OnClick here, while the click-induce steps
                    // hide the box and route clicks through the SendMessage they add to the
                    // target.
                    gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;

				    gobBox.SetActive(true);
				    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                    // With no mail items there is nothing to point at. The next step is changed to
                    // the inventory tab step, and OnClickBox is called at once so the tutorial
                    // goes straight there.
                    if( 0 >= pMailBox.m_pMailBox.listItem.Count )
                    {
                        utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_InvetoryTap;
                        // 한개도 없으므로 잠깐대기용
                         OnClickBox();
                         return true;
                    }

                    GameObject gobItem = null;

                    // Looks for the grid child named "Item_00000". The loop has no break, so if
                    // several children have that name, the last one is kept. If none match, the
                    // step returns false without logging.
                    foreach( Transform child in pMailBox.m_pMailBox.m_gird.transform )
                    {
                        if( child.name != "Item_00000")
                            continue;

                        gobItem =  child.gameObject;
                    }

                    if( null == gobItem )
                        return false;

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = gobItem.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    // Uses the same half-size shift as the other steps. The arrow here starts from
                    // the unshifted local position instead of vPos.
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobItem.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

                    pItemArea.vPos.z = 0f;
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_36");
                    // The arrow points from the top-left. It moves right by 20% of the width and
                    // down by 95% of the height from the target's local position, so it sits below
                    // the row.
                    pItemArea.arrowDirection = UIWidget.Pivot.TopLeft;
                    pItemArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pItemArea.vecArrowPosition.z = 0f;
                    pItemArea.vecArrowPosition.x += pItemArea.vSzie.x * 0.2f;
                    pItemArea.vecArrowPosition.y -= pItemArea.vSzie.y * 0.95f;
                    pItemArea.nTextLen = 0;

                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();

                    return true;
                }

            // Highlights the mailbox's m_gobGetAllBtn and routes its click to OnClickCheck, the
            // same way as the inventory button step. NextTutorialStep is NoInput.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Receive:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                    // A null m_gobGetAllBtn ends the step with false without logging.
                    GameObject gobItem = pMailBox.m_gobGetAllBtn;

                    if( null == gobItem )
                        return false;

                    SendMessage pMessageComponent = gobItem.AddComponent< SendMessage >();
				    pMessageComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pMessageComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pMessageComponent.gobEventTarget = this.gameObject;
                    pMessageComponent.strMethodName = "OnClickCheck";

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = gobItem.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobItem.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

                    pItemArea.vPos.z = 0f;
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_83");
                    pItemArea.arrowDirection = UIWidget.Pivot.BottomRight;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.35f;
                    // Here the arrow moves left by 35% of the width and up by half the height from
                    // vPos.
                    pItemArea.vecArrowPosition.y += pItemArea.vSzie.y /2f;

                    pItemArea.nTextLen = 0;
                    // bBoxOffset is turned off only in this step and the back-button step. The
                    // other steps leave it at whatever TutorialAreaData starts with.
                    pItemArea.bBoxOffset = false;
                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();

                    return true;
                }

            // Also reached from the mail step when there is no mail. It highlights the element at
            // index 1 of the navigation items and routes its click to OnClickCheck.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_InvetoryTap:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                    // A null element at index 1 returns false without logging.
                    GameObject gobItem = pMailBox.m_pNavigationBase.GetItem()[ 1 ];

                    if( null == gobItem )
                        return false;

                    SendMessage pMessageComponent = gobItem.AddComponent< SendMessage >();
				    pMessageComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pMessageComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pMessageComponent.gobEventTarget = this.gameObject;
                    pMessageComponent.strMethodName = "OnClickCheck";

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = gobItem.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;
                    // The collider size is shrunk before any use, so both the half-size shift and
                    // the arrow offsets use the smaller size. Example: a 120×90 collider becomes
                    // 100×60.
                    pItemArea.vSzie.x -= 20f;
                    pItemArea.vSzie.y -= 30f;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobItem.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

                    pItemArea.vPos.z = 0f;
                    // The extra 1 on x moves the point one more unit to the right. With the 100×60
                    // example, x grows by 51 and y drops by 30.
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f + 1f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_37");
                    pItemArea.arrowDirection = UIWidget.Pivot.TopRight;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.35f;
                    pItemArea.vecArrowPosition.y -= pItemArea.vSzie.y *0.8f;

                    pItemArea.nTextLen = 0;

                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();

                    return true;
                }

            // Points at the first inventory entry whose item type is eItemType_RandomPlayer.
            // NextTutorialStep is None, and no SendMessage is added to the entry in this step.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_LuckyCard:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                    GameObject gobItem = null;

                    // Children with no InventoryItem component are skipped. The break keeps the
                    // first match in grid order.
                    foreach( Transform child in pMailBox.m_pInventory.m_grid.transform )
                    {
                        InventoryItem inventoryItem = child.GetComponent<InventoryItem>();

                        if( null == inventoryItem )
                            continue;
                    if( inventoryItem.m_tItemData.m_eItemType != eItemType.eItemType_RandomPlayer )
                            continue;

                        gobItem =  inventoryItem.gameObject;
                        break;
                    }

                    // With no matching item in the grid, the step returns false without logging.
                    if( null == gobItem )
                        return false;

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = gobItem.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;
                    // The size shrinks by 20 in width and 50 in height before the half-size shift
                    // and the arrow offsets are worked out.
                    pItemArea.vSzie.x -= 20f;
                    pItemArea.vSzie.y -= 50f;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobItem.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

                    pItemArea.vPos.z = 0f;
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_38");
                    pItemArea.arrowDirection = UIWidget.Pivot.TopRight;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.35f;
                    pItemArea.vecArrowPosition.y -= pItemArea.vSzie.y * 0.6f;
                    pItemArea.nTextLen = 0;

                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();
                    return true;
                }

            // Highlights the inventory's m_PlayerBtn and routes its click to OnClickCheck.
            // NextTutorialStep is NoInput.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Contract:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    SendMessage pMessageComponent = pMailBox.m_pInventory.m_PlayerBtn.AddComponent< SendMessage >();
				    pMessageComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pMessageComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pMessageComponent.gobEventTarget = this.gameObject;
                    pMessageComponent.strMethodName = "OnClickCheck";

                    Vector3 vSize = pMailBox.m_pInventory.m_PlayerBtn.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMailBox.m_pInventory.m_PlayerBtn.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                       // There is no half-size shift in this step, so vPos stays at the button's
                       // converted local position.
                       pItemArea.vPos.z = 0f;
          
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_39");
                    pItemArea.arrowDirection = UIWidget.Pivot.BottomLeft;
                    // The arrow starts from the unshifted local position. It moves left by 35% of
                    // the width and up by 80% of the height, and points from the bottom-left.
                    pItemArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pItemArea.vecArrowPosition.z = 0f;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.35f;
                    pItemArea.vecArrowPosition.y += pItemArea.vSzie.y * 0.8f;
                    pItemArea.nTextLen = 0;
                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();

                    return true;
                }

            // Highlights the OK button of the sponsor mission popup. The highlight is set up, but
            // no SendMessage is added to the button. NextTutorialStep is None.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Reward:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
				    gobBG.SetActive(true);

                    // The popup is found by the name Unity gives an instantiated copy of the
                    // prefab, which is the prefab name plus "(Clone)". If that copy is renamed or
                    // not yet created, the lookup fails and the step returns false.
                    GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)" );
             
                    if (gobSponsorMissionPopup == null)
                    {
                        appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
                        return false;
                    }
                    SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent< SponsorMissionPopup >();

                    if(pSponsorMissionPopup == null)
                    {
                        appLog.LogError("pSponsorMissionPopup == null 없음");
                        return false;
                    }

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

                    pItemArea.vPos.z = 0f;
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;
                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
                    pItemArea.arrowDirection = UIWidget.Pivot.TopRight;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.3f;
                    pItemArea.vecArrowPosition.y -= pItemArea.vSzie.y * 0.7f;
                    pItemArea.nTextLen = 0;

                    m_ListItemAreaData.Add( pItemArea );
                    this.AllTargetAreaSet();

                    return true;
                }

            // Wait step. It records the step, sets the next step to None and hides both overlay
            // objects, so the screen under the tutorial can be used.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_Action_Stay_1:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(false);

                    return true;
                }

            // Same as the first wait step. Only the value written to PrevTutorialStep differs.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_Action_Stay_2:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(false);

                    return true;
                }

            // Highlights the mailbox's back button with the text key also used by the reward step,
            // and routes its click to OnClickCheck.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_Back:
                {
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                    gobBox.SetActive(false);
                    gobBG.SetActive(true);

                    GameObject gobMailBox = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.MailBox );

                    if( null == gobMailBox )
                    {
                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MailBox) == null");
                        return false;
                    }

                    MailBoxScene pMailBox = gobMailBox.GetComponent<MailBoxScene>();

                    if( null == pMailBox)
                    {
                        appLog.LogError( "gobMailBox.GetComponent<MailBoxScene>() 가 없음.");
                        return false;
                    }

                  

                    // A null m_gobBackBtn is not checked here, unlike the targets in the receive
                    // and tab steps.
                    SendMessage pMessageComponent = pMailBox.m_gobBackBtn.AddComponent< SendMessage >();
				    pMessageComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
                    pMessageComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
                    pMessageComponent.gobEventTarget = this.gameObject;
                    pMessageComponent.strMethodName = "OnClickCheck";

                    TutorialAreaData pItemArea = new TutorialAreaData(); 

                    Vector3 vSize = pMailBox.m_gobBackBtn.GetComponent<BoxCollider>().size;
                    pItemArea.vSzie = vSize;

                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMailBox.m_gobBackBtn.transform.position;
                    pItemArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    pItemArea.vPos.z = 0f;

                    // Uses the same extra 1 unit on x as the tab step. The arrow then starts from
                    // this shifted point, points from the bottom-left and moves left by 35% of the
                    // width and up by half the height.
                    pItemArea.vPos.x += pItemArea.vSzie.x / 2f + 1f;
                    pItemArea.vPos.y -= pItemArea.vSzie.y / 2f;

                    pItemArea.AreaScreenInit();

                    pItemArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
                    pItemArea.arrowDirection = UIWidget.Pivot.BottomLeft;
                    pItemArea.vecArrowPosition = pItemArea.vPos;
                    pItemArea.vecArrowPosition.x -= pItemArea.vSzie.x * 0.35f;
                    pItemArea.vecArrowPosition.y += pItemArea.vSzie.y /2f;

                    pItemArea.nTextLen = 0;
                    pItemArea.bBoxOffset = false;

                    m_ListItemAreaData.Add( pItemArea );

                    this.AllTargetAreaSet();
                    // The m_bUseBackBtn flag on the tutorial manager is set only after the
                    // highlight is built.
                    utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
                    return true;
                }

            // Hides both overlay objects and asks SponsorMgr for the sponsor mission list with
            // argument 1. Unlike the other steps, it leaves NextTutorialStep and PrevTutorialStep
            // unchanged.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_Action_MissionLoad:
                {
                    gobBox.SetActive(false);
				    gobBG.SetActive(false);                

                    utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
                    return true;
                }

            // Final inventory step. It clears the box's click routing but keeps the box visible
            // with the background hidden, and it writes no next or previous step.
            case UIRenewalTutorialMgr.Tutorial_Step.Inventory_Max:
                {
                      gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
                    gobBox.SetActive(true);
                    gobBG.SetActive(false);
                    return true;
                }

            // Any step not listed above is not handled here and returns false.
            default:
                return false;
        }
    }

#endregion

}
