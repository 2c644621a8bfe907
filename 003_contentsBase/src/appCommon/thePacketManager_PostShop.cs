/*
 * Handles three server replies for the mailbox and the shop: the mail list, the result of claiming
 * mail, and the result of buying shop goods. The list handler fills the shared inventory mail list
 * from DataHouse. It clears that list on packet 1 and then appends one parsed CMailData per post.
 * The claim handler looks up each claimed serial in that same list, so the list has to arrive
 * before a claim reply can match anything. For each match it applies item grants, adds up the gold
 * and cash gained, removes the mail, and updates the mailbox UI. The buy handler re-enables the
 * buy button, then shows either an error popup or a success popup, clears the stored receipt where
 * billing is involved, and refreshes the shop's money display.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using dataCommon;
using contentsBase;
using AppMgr = appMgr;
using System.Xml;
using appMgr;

namespace appCommon
{
    public partial class thePacketManager : contentsBase.netPacketDispatcher
    {
        /// <summary>
        /// The server may split the mail list across several packets, numbered 1 to
        /// m_byTotalPacketCount. Each call handles one packet, and the inventory list grows across
        /// the calls.
        /// </summary>
        public override void ON_PT_POST_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            appLog.Log("ON_PT_POST_UB_RS_LIST 우편물 리스트 패킷 받음");

            contentsBase.CPT_POST_UB_RS_LIST kPacket = ((contentsBase.CPT_POST_UB_RS_LIST)packet);

            // A failed reply is only logged. The inventory list and the UI stay exactly as they
            // were.
            if (kPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.LogError("에러코드 : " + kPacket.m_eErrorCode);
                return;
            }

            // While the season info check flag is false, the whole packet goes to
            // SeasonInfoDataMgr.RecvGiftBox. In that case the inventory mail list is not touched
            // at all.
            if (!SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck)
            {
                SeasonInfoDataMgr.Instance.RecvGiftBox(kPacket);
            }
            else
            {
                appLog.Log("패킷 : " + Convert.ToString(kPacket.m_byPacketNum) + "/" + Convert.ToString(kPacket.m_byTotalPacketCount) + "  우편 개수 : " + kPacket.m_vecPostInfo.Length());
                appDataInven pInvenData = (appDataInven)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);

                // Only the first packet resets the list, so the later packets of the same batch
                // append to it. For example, with three packets, packet 1 clears and fills the
                // list, then packets 2 and 3 add their posts.
                if (kPacket.m_byPacketNum == 1)
                {
                    pInvenData.ClearAll();
                }

                for (int i = 0; i < kPacket.m_vecPostInfo.Length(); ++i)
                {
                    contentsBase.T_stPostInfo stPostInfo = (contentsBase.T_stPostInfo)kPacket.m_vecPostInfo[i];

                    appLog.Log("로컬 파싱 전 : " + stPostInfo.m_serialPost + " " + stPostInfo.m_eRewardType + " " + stPostInfo.m_eRewardReason);

                    // Allocator picks a CMailData subclass from the reward type. If allocation or
                    // parsing fails, the whole handler returns at once. Posts already appended
                    // stay in the list, and the mailbox UI step below is skipped.
                    CMailData pMailData = CMailData.Allocator(stPostInfo.m_eRewardType);
                    if (pMailData == null)
                    {
                        appLog.Log("CMailData::Allocator() 실패");
                        return;
                    }

                    if (pMailData.Parsing(stPostInfo) == false)
                    {
                        appLog.Log("CMailData::Parsing() 실패");
                        return;
                    }

                    pInvenData.listMailData.Add(pMailData);
                }

                // This acts only when the mailbox is the current UI. The last packet (number equal
                // to total) attaches the mailbox prefab, so it is built from the complete list.
                // Any earlier packet keeps the network loading indicator showing while the rest
                // arrive.
                if (appUIMgr.Instance.m_eCurUIType == eUIType.MailBox)
                {
                    if (kPacket.m_byPacketNum == kPacket.m_byTotalPacketCount)
                    {
                        appUIMgr.Instance.AttachPrefab("Prefabs/32_MailBox/pfb_MailBox");
                    }
                    else
                    {
                        appNetMgr.Instance.OnShowNetworkLoading();
                    }
                }
            }
        }

        /// <summary>
        /// Applies a claim reply. m_vecSuccessPost holds the serials the server accepted, and each
        /// one is matched against the inventory mail list filled by ON_PT_POST_UB_RS_LIST.
        /// </summary>
        public override void ON_PT_POST_UB_RS_POP(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            appLog.Log("우편 받기 패킷 받음");
			// The loading indicator is hidden before the error check, so it goes away whether the
			// claim succeeded or failed.
			appNetMgr.Instance.OnHideNetworkLoading();

            contentsBase.CPT_POST_UB_RS_POP kPacket = ((contentsBase.CPT_POST_UB_RS_POP)packet);

            // This is null when the mailbox UI is not open. Every use below checks for null first.
            GameObject root_MailBox = appUIMgr.Instance.GetUI(eUIType.MailBox);

            appLog.LogWarning("우편 받기 :: m_vecSuccessPost.Length : " + kPacket.m_vecSuccessPost.Length());

			appDataInven pInvenData = (appDataInven)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);

			if (kPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
                appLog.Log("에러코드임..      packetRecv.m_eErrorCode : " + kPacket.m_eErrorCode);

                // Each known error code gets its own localized popup. Any other code shows the
                // enum value itself as the popup text.
                if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_POST_NOT_RECEIVE_ALL)
                {

                    // During the sponsor-mission inventory tutorial step, the "could not receive
                    // all" popup is not shown.
                    if((UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Inventory))==false)
                    {
                        appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Shop_pop_1", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                    }
                }
                else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_INVEN)
                {
                    appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_79", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                }
                else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER)
                {
                    appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Test_pop_11", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                }
                else
                {
                    appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format("{0}", kPacket.m_eErrorCode), null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                }
                

                // 우편 받기 실패했을 경우，우편 수신 버튼 다시 누를 수 있도록
                if (root_MailBox != null)
                {
                    root_MailBox.GetComponent<MailBoxScene>().m_pMailBox.btnClickCheck = false;
                }

                return;
            }

            long lDeltaFund = 0;
            long lDeltaCash = 0;

            // The two totals add up every gold and cash gain across all claimed mails. dicGold and
            // dicCash are keyed by the mail's list position j. Only the first amount recorded for
            // a position is kept there, while the totals keep adding.
            long nTotalGold = 0;
            long nTotalCash = 0;

            Dictionary<int, long> dicGold = new Dictionary<int,long>();
            Dictionary<int, long> dicCash = new Dictionary<int,long>();

            dicGold.Clear();
            dicCash.Clear();
    
            // These outlive the loops. After the loops they hold the values from the last matched
            // mail, and they decide whether the purchase popup appears at the end.
            int nShopGoodIndex = 0;
            string sPackageText = string.Empty;

			// If team basic data is missing, the handler returns before any mail is marked or
			// removed.
			appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pTeamBasicData == null)
            {
				appLog.LogError("appDataTeamBasic 정보가 없습니다");
                return;
            }

            lDeltaFund = pTeamBasicData.m_stTeamBasic.m_n64Fund;
            lDeltaCash = pTeamBasicData.m_stTeamBasic.m_n64Cash;

            // The outer loop walks the accepted serials. The inner loop scans the inventory list
            // for the mail with that serial.
            for (int i = 0; i < kPacket.m_vecSuccessPost.Length(); ++i)
            {
                long n64SerialPost = (long)kPacket.m_vecSuccessPost[i];

                appLog.Log("m_vecSuccessPost : " + n64SerialPost);

                for (int j = 0; j < pInvenData.listMailData.Count; j++)
                {
                    if ((long)kPacket.m_vecSuccessPost[i] != pInvenData.listMailData[j].m_stPostInfo.m_serialPost)
                        continue;

                    appLog.Log("======= Delete =======");

                    nShopGoodIndex = pInvenData.listMailData[j].m_nShopGoodIndex;

                    // Only shop goods indexes 9001 to 9003 and 9011 to 9013 pass this check. For
                    // example, 9002 passes, while 9004 and 9010 do not. For those mails the
                    // package text is kept for the popup.
                    if ((nShopGoodIndex > 9000 && nShopGoodIndex < 9004) || (nShopGoodIndex > 9010 && nShopGoodIndex < 9014))
                    {
                        sPackageText = pInvenData.listMailData[j].m_strPackageText;
                    }

                    XmlDocument doc = new XmlDocument();
                    if (doc == null)
                    {
                        appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
                        return;
                    }

                    if (pInvenData.listMailData[j].m_flagGetItem == false)
                    {
                        pInvenData.listMailData[j].m_flagGetItem = true;
                    }

                    // The mail's stored XML is parsed with XmlResolver set to null, so no external
                    // resources are resolved while loading. If the XML is malformed, Load throws,
                    // and this handler does not catch it.
                    XmlTextReader xmlReader = new XmlTextReader(new StringReader(pInvenData.listMailData[j].m_stPostInfo.m_xmlString));
                    xmlReader.XmlResolver = null;

                    doc.Load(xmlReader);

                    XmlNode xNode = doc.SelectSingleNode("/root/eRewardType_ShopGoods");
                    if (xNode != null)
                    {
                        long shopgoodbase = 0;
                        // An empty protoShopGoods attribute maps to shop goods index 0. Any other
                        // value must parse as a 64-bit integer.
                        if (string.Empty == xNode.Attributes["protoShopGoods"].Value)
                        {
                            shopgoodbase = 0;
                        }
                        else
                        {
                            shopgoodbase = System.Convert.ToInt64(xNode.Attributes["protoShopGoods"].Value);
                        }

                        // Every goods element and its linked shop goods are scanned for the index
                        // given in the XML. When the element is an item type, the item whose index
                        // equals m_nParam1 is granted to the inventory. The count comes from
                        // m_nParam2, cast to byte.
                        dataLinkBase pTableShopGoodsElement = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);

                        List<IBaseData> listShopGoodsElement = pTableShopGoodsElement.GetLinked();

                        foreach (var goodsElementBase in listShopGoodsElement)
                        {
                            hdShopGoodsElement hdShopGoodsData = (hdShopGoodsElement)goodsElementBase;

                            List<IBaseData> listShopGoods = hdShopGoodsData.m_linkShopGoods.GetLinked();

                            foreach (var shopGoodsBase in listShopGoods)
                            {
                                if (shopGoodsBase.GetIndex() == shopgoodbase)
                                {
                                    dataLinkBase pTableItem = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Item);

                                    List<IBaseData> listItem = pTableItem.GetLinked();

                                    if (hdShopGoodsData.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
                                    {
                                        foreach (var itemBase in listItem)
                                        {
                                            hdItem hdItemData = (hdItem)itemBase;

                                            if (hdItemData.GetIndex() == hdShopGoodsData.m_nParam1)
                                            {
                                                appLog.LogWarning
                                                    (
                                                        "hdItemData.GetIndex() : " + hdItemData.GetIndex()
                                                        + ", ibd2.GetIndex() : " + shopGoodsBase.GetIndex()
                                                    );

                                                byte byItemCount = (byte)hdShopGoodsData.m_nParam2;
                                                pInvenData.BuyMyItemDataType(hdItemData.GetIndex(), hdItemData.GetIndex(), byItemCount);                                                
                                            }                                                                                        
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        appLog.Log("xNode is NULL");
                    }

                    // Classifies the mail by reward type to work out how much gold and cash the
                    // claim added. Those totals are shown in the mailbox afterwards.
                    switch (pInvenData.listMailData[j].GetPostRewardType())
                    {
                        case contentsBase.eRewardType.eRewardType_ShopGoods:
                            {
                                //우편물에 추가된 비용이 있다면 알고 있어야 함
                                if (pInvenData.listMailData[j].m_nShopGoodIndex == 0)
                                {
                                    string totalGold = pInvenData.listMailData[j].m_strRewardValue;
                                    string removeDollar = totalGold.Replace("$", "");
                                    string removeComma = removeDollar.Replace(",", "");
                                    // Int64.Parse throws if anything other than digits and an
                                    // optional sign is left after stripping.
                                    long convert = Int64.Parse(removeComma);

                                    nTotalGold += convert;

                                    if (dicGold.ContainsKey(j) == false)
                                    {
                                        dicGold.Add(j, convert);
                                    }
                                    
                                    continue;
                                }                                

                                // search counts the goods elements that matched this mail's goods
                                // index. The scan stops once it reaches the number of entries in
                                // dicItemDataList. A Cash element adds m_nParam1 to cash and a
                                // Fund element adds it to gold. Other element types use up a count
                                // but add nothing.
                                int search = 0;

                                dataLinkBase pTableData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);

                                foreach (hdShopGoodsElement hdGoodsElement in pTableData.GetLinked())
                                {
                                    if (search >= pInvenData.listMailData[j].dicItemDataList.Count)
                                    {
                                        break;
                                    }

                                    if (hdGoodsElement.m_nIndexGoodsNum != pInvenData.listMailData[j].m_nShopGoodIndex)
                                    {
                                        continue;
                                    }

                                    switch (hdGoodsElement.m_eShopGoodsType)
                                    {
                                        case contentsBase.eShopGoodsType.eShopGoodsType_Cash:
                                            {
                                                long gageCash = hdGoodsElement.m_nParam1;

                                                nTotalCash += gageCash;

                                                if (dicCash.ContainsKey(j) == false)
                                                {
                                                    dicCash.Add(j, gageCash);
                                                }
                                            }
                                            break;

                                        case contentsBase.eShopGoodsType.eShopGoodsType_Fund:
                                            {
                                                long gageFund = hdGoodsElement.m_nParam1;

                                                nTotalGold += gageFund;

                                                if (dicGold.ContainsKey(j) == false)
                                                {
                                                    dicGold.Add(j, gageFund);
                                                }
                                            }
                                            break;
                                    }

                                    ++search;
                                }

                                //item, stage 등등 추가된 비용이 있다면 알고 있어야 한다.
                                for (int z = 0; z < pInvenData.listMailData[j].dicItemDataList.Count; z++)
                                {
                                    if (pInvenData.listMailData[j].dicItemDataList[z].m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash ||
                                       pInvenData.listMailData[j].dicItemDataList[z].m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                                    {
                                        continue;
                                    }

                                    if (pInvenData.listMailData[j].dicItemDataList[z].m_lBonusMoney > 0)
                                    {
                                        nTotalGold += pInvenData.listMailData[j].dicItemDataList[z].m_lBonusMoney;

                                        if (dicGold.ContainsKey(j) == false)
                                        {
                                            dicGold.Add(j, pInvenData.listMailData[j].dicItemDataList[z].m_lBonusMoney);
                                        }
                                    }
                                }
                            }
                            break;

                        case contentsBase.eRewardType.eRewardType_Cash:
                            {
                                // A new CMailDataCash is allocated for the reward type. If its
                                // m_nCash is nonzero, that value is used. Otherwise the cash comes
                                // from m_strRewardValue with only commas stripped, so "1,200"
                                // gives 1200. Here a "$" is not removed.
                                CMailDataCash tempCash = (CMailDataCash)CMailData.Allocator(pInvenData.listMailData[j].GetPostRewardType());

                                if (tempCash.m_nCash != 0)
                                {
                                    nTotalCash += tempCash.m_nCash;

                                    if (dicCash.ContainsKey(j) == false)
                                    {
                                        dicCash.Add(j, tempCash.m_nCash);
                                    }
                                }
                                else
                                {
                                    string totalCash = pInvenData.listMailData[j].m_strRewardValue;
                                    string removeComma = totalCash.Replace(",", "");
                                    long convert = Int64.Parse(removeComma);

                                    nTotalCash += convert;

                                    if (dicCash.ContainsKey(j) == false)
                                    {
                                        dicCash.Add(j, convert);
                                    }
                                }
                            }
                            break;

                        case contentsBase.eRewardType.eRewardType_Money:
                            {
                                // Same pattern as the cash case, for gold. A nonzero m_n64Fund on
                                // the new object is used first. Otherwise the value comes from
                                // m_strRewardValue with commas removed.
                                CMailDataMoney tempMoney = (CMailDataMoney)CMailData.Allocator(pInvenData.listMailData[j].GetPostRewardType());

                                if (tempMoney.m_n64Fund != 0)
                                {
                                    nTotalGold += tempMoney.m_n64Fund;

                                    if (dicGold.ContainsKey(j) == false)
                                    {
                                        dicGold.Add(j, tempMoney.m_n64Fund);
                                    }
                                }
                                else
                                {
                                    string totalGold = pInvenData.listMailData[j].m_strRewardValue;
                                    string removeComma = totalGold.Replace(",", "");
                                    long convert = Int64.Parse(removeComma);

                                    nTotalGold += convert;

                                    if (dicGold.ContainsKey(j) == false)
                                    {
                                        dicGold.Add(j, convert);
                                    }
                                }
                            }
                            break;

                        case contentsBase.eRewardType.eRewardType_Item:
                            {
                                // Only dicItemDataList entries of type Cash count toward the cash
                                // total, using their m_lGold value. All other entries are ignored
                                // here.
                                for (int k = 0; k < pInvenData.listMailData[j].dicItemDataList.Count; k++)
                                {
                                    if (pInvenData.listMailData[j].dicItemDataList[k].m_eShopGoodsType != eShopGoodsType.eShopGoodsType_Cash)
                                    {
                                        continue;
                                    }

                                    long nCash = pInvenData.listMailData[j].dicItemDataList[k].m_lGold;

                                    nTotalCash += nCash;

                                    if (dicCash.ContainsKey(j) == false)
                                    {
                                        dicCash.Add(j, nCash);
                                    }
                                }
                            }
                            break;

                        // A player reward adds no money. It only clears m_flagSendPlayerList on
                        // the UI manager.
                        case contentsBase.eRewardType.eRewardType_ScoutPlayer:
                        case contentsBase.eRewardType.eRewardType_FAPlayer:
                        case contentsBase.eRewardType.eRewardType_MarketPlayer:
                        case contentsBase.eRewardType.eRewardType_RandomPlayer:
                        case contentsBase.eRewardType.eRewardType_MultiTradePlayer:
                        case contentsBase.eRewardType.eRewardType_GM_Player:
                            AppMgr.appUIMgr.Instance.m_flagSendPlayerList = false;
                            break;

                        // An unknown reward type is logged as an error, but the mail is still
                        // removed below.
                        default:
                            appLog.LogError("정의 없는 타입 : " + pInvenData.listMailData[j].GetPostRewardType());
                            break;
                    }

                    // The matched mail is removed from the list here, and the inner loop then goes
                    // on with j + 1.
                    pInvenData.listMailData.Remove(pInvenData.listMailData[j]);
                }
            }

            // The mailbox money display is refreshed only when something was gained and the
            // mailbox UI is open.
            if (nTotalGold > 0 || nTotalCash > 0)
            {
                if (null != root_MailBox)
                {
                    root_MailBox.GetComponent<MailBoxScene>().RefreshMoney(nTotalGold, nTotalCash);
                }
            }


            // The branch for several claimed mails and the branch for exactly one run the same
            // steps; only the log line differs. If the last matched goods index is in a qualifying
            // range, a purchase popup is built. The accepted serials are passed to GetGiftItem.
            // The tutorial advances when the player's sponsor is the tutorial sponsor.
            if (1 < kPacket.m_vecSuccessPost.Length())
            {
                appLog.Log("우편 물을 다받음~");

                if (null != root_MailBox)
                {
                    if ((nShopGoodIndex > 9000 && nShopGoodIndex < 9004) || (nShopGoodIndex > 9010 && nShopGoodIndex < 9014))
                    {
                        // The shop goods row for the last qualifying index is stored in
                        // GlobalConsumItem. A purchase popup is then built from
                        // prefabs/pfb_ShopBuyItemBG under the root_UI object and given the saved
                        // package text.
                        hdShopGoods hdShopData = (hdShopGoods)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)nShopGoodIndex);

                        GlobalConsumItem.Instance.m_hdItemData = hdShopData;
                        GameObject root_UI = GameObject.Find("root_UI");
                        GameObject prefab_UIShopBuy = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                        GameObject goShopBuyPopup = NGUITools.AddChild(root_UI, prefab_UIShopBuy);
                        goShopBuyPopup.GetComponent<UIShopBuyPopup>().SetDataMailBox(hdShopData, sPackageText);
                    }

                    root_MailBox.GetComponent<MailBoxScene>().m_pMailBox.GetGiftItem(kPacket.m_vecSuccessPost);

                    if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
                    {
                        UIRenewalTutorialMgr.Instance.TutorialNextStep();
                    }
                }


            }
            else if (kPacket.m_vecSuccessPost.Length() == 1)
            {
                appLog.Log("우편 물을 다받음~ : " + kPacket.m_vecSuccessPost[0]);

                if (null != root_MailBox)
                {
                    if ((nShopGoodIndex > 9000 && nShopGoodIndex < 9004) || (nShopGoodIndex > 9010 && nShopGoodIndex < 9014))
                    {
                        hdShopGoods hdShopData = (hdShopGoods)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)nShopGoodIndex);

                        GlobalConsumItem.Instance.m_hdItemData = hdShopData;
                        GameObject root_UI = GameObject.Find("root_UI");
                        GameObject prefab_UIShopBuy = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                        GameObject goShopBuyPopup = NGUITools.AddChild(root_UI, prefab_UIShopBuy);
                        goShopBuyPopup.GetComponent<UIShopBuyPopup>().SetDataMailBox(hdShopData, sPackageText);
                    }

                    root_MailBox.GetComponent<MailBoxScene>().m_pMailBox.GetGiftItem(kPacket.m_vecSuccessPost);

                    if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
                    {
                        UIRenewalTutorialMgr.Instance.TutorialNextStep();
                    }
                }                
            }
            else
            {
                // When the server accepted no serials, a "nothing to receive" popup is shown and
                // an error is logged.
                Debug.LogError("3");
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Shop_pop_1", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                appLog.LogError("받을 우편 물건이 없어요");
            }

			// Login data is looked up, but its only effect here is an error log when it is
			// missing.
			appDataLogin pMyData = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (pMyData == null)
            {
				appLog.LogError("GetAllMail::로그인서버 계정 데이터가 없음");
                return;
            }
        }

        /// <summary>
        /// Handles a shop purchase reply. It re-enables the buy button, reports errors or success,
        /// and finally updates the shop's money by the price change.
        /// </summary>
        public override void ON_PT_SHOP_UB_RS_GOODS_BUY(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            appLog.Log("CPT_SHOP_UB_RS_GOODS_BUY......           받음");
			appNetMgr.Instance.OnHideNetworkLoading();

            contentsBase.CPT_SHOP_UB_RS_GOODS_BUY kPacket = ((contentsBase.CPT_SHOP_UB_RS_GOODS_BUY)packet);

            GameObject root_ItemShop = appUIMgr.Instance.GetUI(eUIType.ItemShop);

            // m_flagBuyBtnOnce is reset before the error check, so the buy button can be pressed
            // again after both success and failure.
            if (null != root_ItemShop)
            {
                ItemShopScene buyScene = root_ItemShop.GetComponent<ItemShopScene>();
                if (buyScene != null)
                {
                    buyScene.m_flagBuyBtnOnce = false;
                }
            }

            if (kPacket.m_eErrorCode != 0)
            {
                appLog.LogError("에러코드 : " + kPacket.m_eErrorCode);

				// For each billing-receipt error, RefreshItemReceipt is called with the stored
				// receipt file name, and then the stored name is emptied. After that a localized
				// error popup is shown.
				if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT)
				{
					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_84", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
				}
				else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_BILLING_RECEIPT_INVALID)
				{
                    UIDefineInfo.RefreshItemReceipt(appDataMgr.Instance.m_strReceiptFileName);
                    appDataMgr.Instance.m_strReceiptFileName = string.Empty;

					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_32 $KeyString:UI_ERROR_pop_33", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
				}
				else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_BILLING_RECEIPT_USED)
				{
                    UIDefineInfo.RefreshItemReceipt(appDataMgr.Instance.m_strReceiptFileName);
                    appDataMgr.Instance.m_strReceiptFileName = string.Empty;

					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_32 $KeyString:UI_ERROR_pop_33", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
				}
				else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED)
				{
                    UIDefineInfo.RefreshItemReceipt(appDataMgr.Instance.m_strReceiptFileName);
                    appDataMgr.Instance.m_strReceiptFileName = string.Empty;

					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_32 $KeyString:UI_ERROR_pop_33", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
				}
				else if(kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED_PRODUCTID)
				{
					UIDefineInfo.RefreshItemReceipt(appDataMgr.Instance.m_strReceiptFileName);
					appDataMgr.Instance.m_strReceiptFileName = string.Empty;

					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:service_notice_pop_3 $KeyString:UI_ERROR_pop_34 $KeyString:UI_ERROR_pop_33", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
					
				}
                else if (kPacket.m_eErrorCode == contentsBase.ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_POST)
                {
                    if (null != root_ItemShop)
                    {
                        ItemShopScene itemScene = root_ItemShop.GetComponent<ItemShopScene>();
                        if (itemScene != null)
                        {
                            itemScene.FullMailBoxCheck();
                        }
                    }
                }
                else
                {
                    // Other codes show a generic message with the numeric error code. Any
                    // exception thrown while building or attaching the popup is logged and does
                    // not escape.
                    try
                    {
                        string errorstring = string.Format("$KeyString:service_notice_pop_3 $KeyString:UI_ERROR_pop_34 ({0}) $KeyString:UI_ERROR_pop_33",(int)kPacket.m_eErrorCode);
                        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", errorstring, null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);
                    }
                    catch (Exception ex)
                    {
                        appLog.LogError(ex);
                    }
                }


                return;
            }
			// A real-money purchase also passes the stored receipt file name to RefreshItemReceipt
			// and clears the name on success. On Android it additionally calls On_pay_click.
			if (kPacket.m_ePaymentType == contentsBase.ePaymentType.ePaymentType_RealMoney)
			{
                UIDefineInfo.RefreshItemReceipt(appDataMgr.Instance.m_strReceiptFileName);
                appDataMgr.Instance.m_strReceiptFileName = string.Empty;                

                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidManagerTALDAVEX.On_pay_click();
                }
            }            

            // The success popup is shown before the shop scene is updated and before the lookups
            // below that can return early.
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Pop_Shop_02", null, "", null, "", AppMgr.E_EffectSoundType.AlertAlarm);

            if (null != root_ItemShop)
            {
                ItemShopScene groupScene = root_ItemShop.GetComponent<ItemShopScene>();

                if (groupScene != null)
                {
                    groupScene.SetPurchasedItem();
                }
            }

			// Team basic data is used here only for a log line. If it is missing, the handler
			// returns and the shop money refresh below is skipped.
			appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pTeamBasicData == null)
            {
				appLog.LogError("appDataTeamBasic 정보가 없습니다");
                return;
            }
            appLog.Log("pTeamBasicData.m_stTeamBasic.m_n64Cash : " + pTeamBasicData.m_stTeamBasic.m_n64Cash);

            appLog.Log
                (
                    "packetRecv.m_keyRoute : " + kPacket.m_keyRoute +
                    ", packetRecv.m_indexShopGoods : " + kPacket.m_indexShopGoods +
                    ", packetRecv.m_ePaymentType : " + kPacket.m_ePaymentType +
                    ", packetRecv.m_nDeltaPrice : " + kPacket.m_nDeltaPrice +
                    ", packetRecv.m_vecRemainBuyCount.Length() : " + kPacket.m_vecRemainBuyCount.Length()
                );


            // Remaining buy counts are only logged; they are not stored anywhere.
            for (int i = 0; i < kPacket.m_vecRemainBuyCount.Length(); i++)
            {
                appLog.Log("m_indexShopGoods : " + ((contentsBase.T_stItemRemainBuyCount)kPacket.m_vecRemainBuyCount[i]).m_indexShopGoods + 
                    ", m_usRemainBuyCounts : " + ((contentsBase.T_stItemRemainBuyCount)kPacket.m_vecRemainBuyCount[i]).m_usRemainBuyCounts);
            }

            // If the purchased goods index has no Shop_Goods data, or the shop UI or its scene
            // component is gone, the handler returns without refreshing money.
            IBaseData pData = theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_Goods, kPacket.m_indexShopGoods);
            if (pData == null)
            {
                appLog.Log("pData : " + pData);
                return;
            }
            if ((null == root_ItemShop))
            {
                appLog.Log("appUIMgr.Instance.GetUI(eUIType.ItemShop) : " + root_ItemShop);
                return;
            }
            if ((null == root_ItemShop.GetComponent<ItemShopScene>()))
            {
                appLog.Log("appUIMgr.Instance.GetUI(eUIType.ItemShop).GetComponent<ItemShopScene>()) : " + root_ItemShop.GetComponent<ItemShopScene>());
                return;
            }
            if (kPacket == null)
			{
				appLog.Log("packetRecv : " + kPacket);
				return;
			}
			if (null != root_ItemShop)
            {
				// The shop money display is adjusted by the payment type and the price change sent
				// by the server.
				root_ItemShop.GetComponent<ItemShopScene>().RefreshMoney(kPacket.m_ePaymentType, kPacket.m_nDeltaPrice);
            }
        }
    }
}
