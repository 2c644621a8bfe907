/*
 * Lets the player choose between cash and an owned ticket item to buy more world tour matches,
 * then sends the charge request. m_iType holds the choice. SetData resets it to 0 and disables OK.
 * OnItemClick sets it only when the player can pay. SetButton keeps the OK button's sprites and
 * target method in step with it. The static m_sta_iMentType selects the description text and is
 * reset in OnDestroy.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using dataCommon;
using appCommon;
using netCommon;
using appMgr;

public class UIPopup_WorldTourUITicketCharge : UIPopupBasic
{
    public GameObject YesButtonObject; //btn_ok_Old
    public GameObject YesButtonEventObject;
    public string YesButtonEventMethod = string.Empty;
    public GameObject YesButtonNew; //btn_ok
    public UISprite YesButtonBg;

    public UILabel DescriptionLabel; //pop_desc

    public UILabel ItemGoldLabel;
    public UISprite ItemGoldSelectedSprite;
    public UILabel ItemTicketLabel;
    public UILabel ItemTicketCountLabel;
    public UISprite ItemTicketSelectedSprite;

    public UILabel DollarLabel;
    public UILabel GoldLabel;

    public TextureFromBundle m_tfbGold;
    public TextureFromBundle m_tfbTicKet;
    /// <summary>
    /// Selected payment: 0 none, 1 cash, 2 ticket item. OnYesClick does nothing while it is 0.
    /// </summary>
    private int m_iType;

    /// <summary>
    /// Static, so it is shared by every instance and holds its value until OnDestroy resets it to
    /// 0. A value of 1 forces the cost-and-remaining description.
    /// </summary>
    public static int m_sta_iMentType = 0;
    
    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    public override void SetPopup()
    {
    }

    public void SetData()
    {
        // Reset first so a reopened popup starts with no selection. Through SetButton below, it
        // also starts with a disabled OK button.
        m_iType = 0;
        base.SetPopup();
        
        ItemGoldSelectedSprite.gameObject.SetActive(false);
        ItemTicketSelectedSprite.gameObject.SetActive(false);

        // Right-aligned like the other popups, but y is 33 units below the bottom sprite instead
        // of measured from the background.
        YesButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2.0f - YesButtonBg.transform.localScale.x / 2.0f
            , BottomSprite.transform.localPosition.y - 33.0f
            , YesButtonObject.transform.localPosition.z);

        YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
        YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";

        DollarLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund, false);
        GoldLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash, false);

        // Cash cost of one charge. It is shown on the cash option, checked in OnItemClick and
        // inserted into the description.
        int use = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_WorldtourMaxCount_Increase);

        ItemGoldLabel.text = string.Format("{0} $KeyString:UI_TeamInformation_finance_3",use);
        hdItem stItemData = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex );
        // Without the ticket item definition, setup stops here. The count, the OK button's look
        // and the description are not set, and m_iType stays 0.
        if (null == stItemData)
        {
            ItemTicketLabel.text = string.Empty;
            return;
        }
        else
        {
            ItemTicketLabel.text = stItemData.m_strItemName;
        }

        // Sums m_usAmounts over every inventory entry with the ticket item index, so separate
        // stacks add up. OnItemClick repeats the same sum.
        var iter = utilSingleTon<appDataMgr>.Instance.m_listInventoryItem.GetEnumerator();
        int iAmounts = 0;
        while (iter.MoveNext())
        {
            if (iter.Current.m_indexItem != WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex)
            {
                continue;
            }

            iAmounts += iter.Current.m_usAmounts;
        }

        ItemTicketCountLabel.text = string.Format("x{0}", iAmounts);

        SetButton(m_iType);

        int iDefaultMaximumValue = (int)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("WorldTourMaxTicket");
        // Remaining matches today are the configured maximum minus matches played today, floored
        // at 0. A maximum of 5 with 7 played gives 0.
        int iCount = iDefaultMaximumValue - WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday;
        if (iCount < 0)
        {
            iCount = 0;
        }

        // Mode 1, or owning no tickets, shows the cost and remaining count. Otherwise the ticket
        // message key is assigned directly.
        if (m_sta_iMentType == 1)
        {
            DescriptionLabel.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_pop_1"), use, iCount);
        }
        else
        {
            if ( iAmounts > 0)
            {
                DescriptionLabel.text = string.Format("$KeyString:UI_WorldTour_pop_2");
            }
            else
            {
                DescriptionLabel.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_pop_1"), use, iCount);
            }
        }
    }

    /// <summary>
    /// Any positive type enables the OK button and points it at OnYesClick. Zero or less shows the
    /// disabled sprites and clears the method name.
    /// </summary>
    private void SetButton(int iType)
    {
        UIImageButton buttonSprite = YesButtonObject.GetComponent<UIImageButton>();
        SendMessage messageSprite = YesButtonObject.GetComponent<SendMessage>();
        if (iType > 0)
        {
            buttonSprite.normalSprite = "popup_btn01";
            buttonSprite.hoverSprite = "popup_btn01";
            buttonSprite.pressedSprite = "popup_btn01_0";
            buttonSprite.disabledSprite = "popup_btn01";
            buttonSprite.target.spriteName = "popup_btn01";
            messageSprite.strMethodName = "OnYesClick";
            return;
        }

        buttonSprite.normalSprite = "Btn_Blue_Skill_Disable";
        buttonSprite.hoverSprite = "Btn_Blue_Skill_Disable";
        buttonSprite.pressedSprite = "Btn_Blue_Skill_Disable";
        buttonSprite.disabledSprite = "Btn_Blue_Skill_Disable";
        buttonSprite.target.spriteName = "Btn_Blue_Skill_Disable";
        messageSprite.strMethodName = string.Empty;
    }

    /// <summary>
    /// Picking the current choice again does nothing. Cash is accepted only if cash covers the
    /// cost, and the ticket only if at least one is owned. A refused pick returns before m_iType,
    /// the highlights or the button change.
    /// </summary>
    void OnItemClick(int iType)
    {
        if(iType == m_iType)
        {
            return;
        }

        switch(iType)
        {
            case 1:
                {
                    int iUse = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_WorldtourMaxCount_Increase);
                    if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash < iUse)
                    {
                        return;
                    }

                    ItemGoldSelectedSprite.gameObject.SetActive(true);
                    ItemTicketSelectedSprite.gameObject.SetActive(false);
                }
                break;
            case 2:
                {
                    var iter = utilSingleTon<appDataMgr>.Instance.m_listInventoryItem.GetEnumerator();
                    int iAmounts = 0;
                    while (iter.MoveNext())
                    {
                        if (iter.Current.m_indexItem != WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex)
                        {
                            continue;
                        }

                        iAmounts += iter.Current.m_usAmounts;
                    }

                    if (iAmounts <= 0)
                    {
                        return;
                    }

                    ItemTicketSelectedSprite.gameObject.SetActive(true);
                    ItemGoldSelectedSprite.gameObject.SetActive(false);
                }
                break;
            default:
                break;
        }

        m_iType = iType;
        SetButton(m_iType);
    }

    /// <summary>
    /// Closes the popup, shows the network loading indicator and stores a shop tab value in the
    /// main third-party data. If the owned-item list has not arrived, it requests the list instead
    /// of attaching the item shop prefab.
    /// </summary>
    private void GetGoldCharge()
    {
        base.ClosePopupUI();
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
        
        appDataMain pThirdPartyData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        pThirdPartyData.m_nShopMoveSaveTab = 5;
        
        if (false == utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
        {
            utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null,string.Empty);
            return;
        }
        
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null);
    }

    void OnYesClick()
    {
        // No selection means no request and the popup stays open.
        if(0 == m_iType)
        {
            return;
        }
        // The request is sent before the popup closes and before the listener is notified.
        SendPacketTicketCharge();

        base.ClosePopupUI();
        if ((null != YesButtonEventObject))
        {
            YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    void SendPacketTicketCharge()
    {
        // Type 1 passes true for a cash charge, and type 2 passes false.
        bool bCash = ((1 == m_iType) ? true : false);
        WorldTourDataMgr.Instance.SendPacketWorldTourTicketCharge(bCash);
    }

    public override void ClosePopupUI()
    {
        appLog.Log("ClosePopupUI");
        base.ClosePopupUI();
    }

    /// <summary>
    /// Closes, then forwards to the close listener only when a target and a non-empty method name
    /// are set.
    /// </summary>
    public void OnCloseClick()
    {
        appLog.Log("OnCloseClick");
        base.ClosePopupUI();

        if ((null == CloseButtonEventObject) || (null == CloseButtonEventMethod) || (CloseButtonEventMethod.Length <= 0))
        {
            return;
        }

        CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Resets the shared description mode so the next popup uses the default text unless the mode
    /// is set again.
    /// </summary>
    void OnDestroy()
    {
        m_sta_iMentType = 0;
    }
}
