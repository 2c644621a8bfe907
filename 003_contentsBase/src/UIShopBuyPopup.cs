/*
 * Shows a purchase confirmation for one shop goods record and passes confirmed purchases on to the
 * item shop. SetData, or SetDataMailBox for a mailbox view, fills the labels, icon, colors and
 * bonus line from the record and the linked shop goods element table, then stores the record in
 * the GlobalConsumItem singleton. Start offsets depth by a static open-popup count, adds a
 * click-blocking collider and plays a sound. Okay destroys the popup and, when a stored record and
 * the item shop UI exist, hands the shop and "OnBuyItem" to the network manager's OnServerCheck.
 * Close, or Escape, notifies CloseAfterObject and resets the shop scene's m_flagBuyBtnOnce.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using dataCommon;

public class UIShopBuyPopup : MonoBehaviour
{
    /// <summary>
    /// Filled from the item table only for package goods of the UseTradeMarket type.
    /// </summary>
    string m_ItemName = string.Empty;

    /// <summary>
    /// Open-popup count shared by every instance; Start uses it for the depth offset and increments
    /// it, and each button handler decrements it.
    /// </summary>
    static int PopupCount = 0;

    public GameObject CloseAfterObject;
    public string CloseAfterMethod;

    public GameObject OkayAfterObject;
    public string OkayAfterMethod;

    public UILabel m_lblConfirm;
    public UILabel m_lblItemName;
    public UILabel m_lblItemDesc;

    public UILabel m_lblItemPrice;
    public UISprite m_sprMoneyIcon;
    public TextureFromBundle m_textureItemIcon;
    public UILabel m_lblItemCount;

    public UILabel m_lblBonus;
    public UISprite m_sprBonusMoneyIcon;
    public UILabel m_lblGameBonusMoney;

    public UILabel m_lblBuyDesc;

    /// <summary>
    /// Turned green for cash and package goods, but each of the four payment branches at the end of
    /// SetData hides it.
    /// </summary>
    public UILabel m_lblUSDLabel;

    public UISprite m_sprUniformColor;
    public UISprite m_sprUniformColorPattern;

    public UISprite m_sprMoneyBG;

    public appMgr.E_EffectSoundType eEffectSoundType = appMgr.E_EffectSoundType.AlertAlarm;

    public hdShopGoods m_hdItemData;

    void Start()
    {
        // Without an obj_root child, Start applies no depth offset, adds no collider and plays no
        // sound.
        Transform trObjRoot = gameObject.transform.FindChild("obj_root");
        if (null == trObjRoot)
        {
            return;
        }

        appLog.Log("PopupCount : " + PopupCount);

        // With N popups already counted, this one moves back by N on z, so stacked popups sit at
        // different depths.
        trObjRoot.localPosition = new Vector3(trObjRoot.localPosition.x, trObjRoot.localPosition.y, trObjRoot.localPosition.z + PopupCount++);

        BoxCollider boxCollider = trObjRoot.gameObject.AddComponent<BoxCollider>();
        // The box spans x 0 to 960 and y -640 to 0 around the root, so clicks meant for the UI
        // behind are caught.
        boxCollider.size = new Vector3(960, 640);
        boxCollider.center = new Vector3(480, -320);

        utilCommon.utilSingleTon<appMgr.appSoundMgr>.Instance.OnEffect(eEffectSoundType);
    }

    void Update()
    {
        // Escape closes the popup only when the UI manager's OnCheckBackBtn returns true, and it
        // takes the same path as the Close button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
            {
                OnCloseButtonEvent();
                return;
            }
        }
    }

    /// <summary>
    /// nCnt, iGold and iGoldBonus are instance fields, so they carry over if SetData is called
    /// twice on the same popup.
    /// </summary>
    int nCnt = 0;
    int iGold = 0;
    int iGoldBonus = 0;

    /// <summary>
    /// Icon size chosen per goods type inside SetData and written to the icon's local scale.
    /// </summary>
    float fScaleY = 0.0f;
    float fScaleX = 0.0f;

    public void SetData(hdShopGoods hdItemData)
    {
        appLog.Log("hdItemData : " + hdItemData);

        // 1. Color
        m_sprUniformColor.gameObject.SetActive(false);
        m_sprUniformColorPattern.gameObject.SetActive(false);

        // The raw goods name is shown first; cash, fund and package goods replace it with a
        // localized name further down.
        m_lblItemName.text = hdItemData.m_strGoodsName;

        // The literal text "null" in the record is treated as no description.
        if (hdItemData.m_strDesc == "null")
            m_lblItemDesc.text = string.Empty;
        else
            m_lblItemDesc.text = hdItemData.m_strDesc;

        // A real-money price comes from the shop scene's cached currency dictionary by goods
        // index. On a miss it asks GetStringCurrency, and if that returns an empty string it falls
        // back to the original price number.
        if (ePaymentType.ePaymentType_RealMoney == hdItemData.m_ePaymentType)
        {
            string strCurrency = string.Empty;
            if (false == ItemShopScene.m_sta_DicCurrentcy.TryGetValue(hdItemData.GetIndex(), out strCurrency))
            {
                m_lblItemPrice.text = ItemShopScene.GetStringCurrency(hdItemData.GetIndex());
                if (string.Empty == m_lblItemPrice.text)
                    m_lblItemPrice.text = m_lblItemPrice.text = hdItemData.m_fPriceOrgin.ToString();
            }
            else
                m_lblItemPrice.text = strCurrency;
        }
        else
            m_lblItemPrice.text = hdItemData.m_fPriceOrgin.ToString();

        // Scans every shop goods element and its linked goods list for entries whose index equals
        // this record's. Each match sets the icon, description, count and bonus line, so a later
        // match overwrites an earlier one.
        dataLinkBase dataLinkItem = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
        List<IBaseData> linkList = dataLinkItem.GetLinked();

        foreach (IBaseData data in linkList)
        {
            hdShopGoodsElement hdShopGoods = (hdShopGoodsElement)data;

            List<IBaseData> elementList = hdShopGoods.m_linkShopGoods.GetLinked();

            foreach (IBaseData dataPrice in elementList)
            {
                if (dataPrice.GetIndex() == hdItemData.GetIndex())
                {
                    m_textureItemIcon.gameObject.SetActive(true);

                    m_lblItemCount.gameObject.SetActive(true);

                    // The icon path is read from whatever record GlobalConsumItem holds at call
                    // time; this method stores hdItemData there only after the loop.
                    m_textureItemIcon.SetTextureRuntime(utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_strIcon);

                    // Icon width and height depend on the goods type: an emblem gets a square
                    // 125x125, for example, while any type not listed gets 202x177.
                    switch (hdShopGoods.m_eShopGoodsType)
                    {
                        case eShopGoodsType.eShopGoodsType_Cash:
                        case eShopGoodsType.eShopGoodsType_Fund:
                            fScaleY = 159;
                            fScaleX = 182;
                            break;
                        case eShopGoodsType.eShopGoodsType_RandomPlayer:
                            fScaleY = 169;
                            fScaleX = 192;
                            break;
                        case eShopGoodsType.eShopGoodsType_Emblem:
                            fScaleY = 125;
                            fScaleX = 125;
                            break;
                        case eShopGoodsType.eShopGoodsType_Uniform:
                            fScaleY = 150;
                            fScaleX = 173;
                            break;
                        default:
                            fScaleY = 177;
                            fScaleX = 202;
                            break;

                    }
                    m_textureItemIcon.transform.localScale = new Vector3(fScaleX, fScaleY, 1f);

                    // Uniform goods show the color and pattern sprites chosen by m_nParam1. Cash
                    // goods hide the count and turn the price and USD label green. Fund goods hide
                    // the count. Random player goods build the description from m_strDescParam.
                    // Any other type fills the description from an item effect string or, when
                    // that string is empty, from the linked item's m_nParam1.
                    if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                    {
                        m_sprUniformColor.gameObject.SetActive(true);
                        m_sprUniformColorPattern.gameObject.SetActive(true);

                        UIDefineInfo.SetUniformDotPatternSprites(hdShopGoods.m_nParam1, m_sprUniformColor, m_sprUniformColorPattern);
                    }
                    else if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                    {
                        m_lblItemCount.gameObject.SetActive(false);
                        m_lblItemName.text = UIDefineInfo.GetLocalString(hdItemData.m_strGoodsName);
                        m_lblItemPrice.color = new Color32(79, 187, 7, 255);
                        m_lblUSDLabel.color = new Color32(79, 187, 7, 255);
                    }
                    else if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                    {
                        m_lblItemCount.gameObject.SetActive(false);
                        m_lblItemName.text = UIDefineInfo.GetLocalString(hdItemData.m_strGoodsName);
                    }
                    else if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                    {
                        if (hdItemData.m_strDesc == "null")
                        {
                            m_lblItemDesc.text = string.Empty;
                            m_lblItemDesc.gameObject.SetActive(false);
                        }
                        else
                            m_lblItemDesc.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItemData.m_strDesc), hdItemData.m_strDescParam);
                    }
                    else
                    {
                        string strItemEffect = ItemShopNH.GetStringItemEffect(hdShopGoods);
                        if (string.Empty == strItemEffect)
                        {
                            // m_nParam1 is cast to ushort for the lookup, so values above 65535
                            // lose their high bits; if no item is found, the earlier description
                            // stays.
                            hdItem hditem = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, (ushort)hdShopGoods.m_nParam1);
                            if (null != hditem)
                                m_lblItemDesc.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItemData.m_strDesc), hditem.m_nParam1);
                        }
                        else
                            m_lblItemDesc.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItemData.m_strDesc), strItemEffect);
                    }

                    // A zero m_nParam2 is shown as a count of 1, so the label ends in " x 1",
                    // while 5 gives " x 5".
                    if (hdShopGoods.m_nParam2 == 0)
                        m_lblItemCount.text = UIDefineInfo.GetLocalString("$KeyString:UI_Shop_menu_2") + " x 1";
                    else
                        m_lblItemCount.text = UIDefineInfo.GetLocalString("$KeyString:UI_Shop_menu_2") + " x " + hdShopGoods.m_nParam2;

                    // A zero bonus hides all three bonus widgets; otherwise they are shown and
                    // laid out left to right.
                    if (hdItemData.m_nBonudGameMoney == 0)
                    {
                        m_lblBonus.gameObject.SetActive(false);
                        m_sprBonusMoneyIcon.gameObject.SetActive(false);
                        m_lblGameBonusMoney.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_lblBonus.gameObject.SetActive(true);
                        m_sprBonusMoneyIcon.gameObject.SetActive(true);
                        m_lblGameBonusMoney.gameObject.SetActive(true);

                        m_lblBonus.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";

                        // The icon goes 5 units right of the label's rendered width (relative size
                        // times x scale), and the amount goes 5 units past the icon's x scale. For
                        // example, a label at x=0 with width 80 puts the icon at 85, and an icon
                        // 30 wide puts the amount at 120.
                        Vector2 vecRelative = m_lblBonus.relativeSize;
                        int nFontSize = m_lblBonus.font.size;
                        float fWidth = vecRelative.x * m_lblBonus.transform.localScale.x;

                        m_sprBonusMoneyIcon.transform.localPosition = new Vector3(m_lblBonus.transform.localPosition.x + fWidth + 5, m_sprBonusMoneyIcon.transform.localPosition.y, m_sprBonusMoneyIcon.transform.localPosition.z);

                        // "###,##0" groups thousands with the current culture's separator and
                        // always prints at least one digit, so 12500 becomes 12,500 and 0 stays 0.
                        m_lblGameBonusMoney.text = hdItemData.m_nBonudGameMoney.ToString("###,##0");
                        m_lblGameBonusMoney.transform.localPosition = new Vector3((m_sprBonusMoneyIcon.transform.localPosition.x + m_sprBonusMoneyIcon.transform.localScale.x + 5), m_lblGameBonusMoney.transform.localPosition.y, m_lblGameBonusMoney.transform.localPosition.z);
                    }

                    // Package goods override the type settings above: a localized name, a green
                    // price, the description moved to y -230 with a top-left pivot and up to 7
                    // lines, and the count hidden.
                    if (hdItemData.m_byIsPackageItem != 0)
                    {
                        m_lblItemCount.gameObject.SetActive(false);
                        m_lblItemName.text = UIDefineInfo.GetLocalString(hdItemData.m_strGoodsName);
                        m_lblItemPrice.color = new Color32(79, 187, 7, 255);
                        m_lblUSDLabel.color = new Color32(79, 187, 7, 255);

                        if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_UseTradeMarket)
                        {
                            hdItem hdItem = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, (ushort)hdShopGoods.m_nParam1);
                            m_ItemName = hdItem.m_strItemName;
                        }
                        else if (hdShopGoods.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            // Across matches, the first cash element's m_nParam1 goes to iGold and
                            // the second's to iGoldBonus; any further match only raises nCnt.
                            if (0 == nCnt)
                                iGold = hdShopGoods.m_nParam1;
                            else if (1 == nCnt)
                                iGoldBonus = hdShopGoods.m_nParam1;

                            nCnt++;

                        }

                        m_lblItemDesc.transform.localPosition = new Vector3(m_lblItemDesc.transform.localPosition.x, -230f, m_lblItemDesc.transform.localPosition.z);
                        m_lblItemDesc.pivot = UIWidget.Pivot.TopLeft;
                        m_lblItemDesc.maxLineCount = 7;

                        m_lblItemCount.gameObject.SetActive(false);
                    }
                }
            }
        }

        // Price styling runs after the loop, so it overrides colors set above. Real money stays
        // green, loses its currency icon and moves to x 588 with width 130. Cash, game money and
        // friend point each show their own currency sprite and price color. A payment type not in
        // this switch keeps its earlier styling.
        switch (hdItemData.m_ePaymentType)
        {
            case ePaymentType.ePaymentType_RealMoney:
                {
                    m_lblUSDLabel.gameObject.SetActive(false);

                    m_lblItemPrice.lineWidth = 130;
                    m_lblItemPrice.transform.localPosition = new Vector3(588, m_lblItemPrice.transform.localPosition.y, m_lblItemPrice.transform.localPosition.z);

                    m_lblItemPrice.color = new Color32(79, 187, 7, 255);
                    m_sprMoneyIcon.gameObject.SetActive(false);
                } break;

            case ePaymentType.ePaymentType_Cash:
                {
                    m_sprMoneyIcon.gameObject.SetActive(true);
                    m_sprMoneyIcon.spriteName = "Results_icon_cash";
                    m_lblItemPrice.color = new Color(255f, 203f, 0f);
                    m_lblUSDLabel.gameObject.SetActive(false);
                } break;

            case ePaymentType.ePaymentType_GameMoney:
                {
                    m_sprMoneyIcon.gameObject.SetActive(true);
                    m_sprMoneyIcon.spriteName = "Results_icon_rmoney";
                    m_lblItemPrice.color = new Color(255f, 255f, 255f);
                    m_lblUSDLabel.gameObject.SetActive(false);
                    m_lblItemPrice.lineWidth = 110;
                } break;

            case ePaymentType.ePaymentType_FriendPoint:
                {
                    m_sprMoneyIcon.gameObject.SetActive(true);
                    m_sprMoneyIcon.spriteName = "Results_icon_friendship";
                    m_lblItemPrice.color = new Color(255f, 255f, 255f);
                    m_lblUSDLabel.gameObject.SetActive(false);
                } break;
        }

        // Stored last; OnOkayButtonEvent checks this record before asking for a purchase.
        utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = hdItemData;
    }

    /// <summary>
    /// DestroyObject defers the actual destruction to the end of the frame, so the purchase step
    /// below still runs after it.
    /// </summary>
    public void OnOkayButtonEvent()
    {
        PopupCount--;

        gameObject.SetActive(false);

        DestroyObject(gameObject);

        // With no stored goods record, or no item shop UI, the popup just closes without a
        // purchase request.
        if (null == utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData)
        {
            return;
        }

        GameObject goShop = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
        if (null == goShop)
        {
            return;
        }

        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnServerCheck(goShop, "OnBuyItem");
    }

    public void OnCloseButtonEvent()
    {
        PopupCount--;

        gameObject.SetActive(false);

        if (null != CloseAfterObject)
        {
            CloseAfterObject.SendMessage(CloseAfterMethod, SendMessageOptions.DontRequireReceiver);
        }

        // When the item shop UI and its ItemShopScene exist, m_flagBuyBtnOnce is set back to false
        // on cancel.
        GameObject goShop = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
        if (null != goShop)
        {
            ItemShopScene itemScene = goShop.GetComponent<ItemShopScene>();
            if (null != itemScene)
                itemScene.m_flagBuyBtnOnce = false;
        }

        DestroyObject(gameObject);
    }

    /// <summary>
    /// Mailbox view: hides every price, count, bonus and money-background widget, and shows strText
    /// as the description at y -205 with up to 11 lines. Like SetData, it reads the icon from the
    /// previous GlobalConsumItem record before storing hdItemData there.
    /// </summary>
    public void SetDataMailBox(hdShopGoods hdItemData, string strText)
    {
        // setting
        m_sprUniformColor.gameObject.SetActive(false);
        m_sprUniformColorPattern.gameObject.SetActive(false);
        m_lblItemPrice.gameObject.SetActive(false);
        m_sprMoneyIcon.gameObject.SetActive(false);
        m_lblItemCount.gameObject.SetActive(false);
        m_lblBonus.gameObject.SetActive(false);
        m_sprBonusMoneyIcon.gameObject.SetActive(false);
        m_lblGameBonusMoney.gameObject.SetActive(false);
        m_sprMoneyBG.gameObject.SetActive(false);

        m_lblItemName.text = hdItemData.m_strGoodsName;
        m_lblItemDesc.text = strText;

        m_lblItemDesc.transform.localPosition = new Vector3(m_lblItemDesc.transform.localPosition.x, -205f, m_lblItemDesc.transform.localPosition.z);
        m_lblItemDesc.maxLineCount = 11;

        m_lblBuyDesc.text = "$KeyString:UI_INVENTORY_pop_1";

        m_textureItemIcon.SetTextureRuntime(utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_strIcon);

        utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = hdItemData;
    }
}
