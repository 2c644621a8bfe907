/*
 * Turns a shop-goods reward mail into display data. Parsing reads the goods index from the
 * eRewardType_ShopGoods element and sets a fame-reward message when GetGradeType finds that index
 * among the team-fame-reset reward links. It then walks every shop goods element row whose goods
 * number matches. For each such row it fills both the mail's own fields and a fresh ItemDataInfo,
 * stored in the inherited dictionary under keys 0, 1, 2 and so on. Rows are read in table order,
 * so single-value fields end with the last matching row, while package text gains one line per
 * row.
 */
using System;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using UnityEngine;
using dataCommon;

namespace appCommon
{
    public class CMailDataShopGoods : CMailData
    { 
        /// <summary>
        /// 상품 인텍스
        /// </summary>
        public long m_n64ShopGoods = 0;
        /// <summary>
        /// 지급할 유니폼 인덱스
        /// </summary>
        public ushort m_nUniformIndex = 0;
        /// <summary>
        /// 지급할 맵블럼 인덱스
        /// </summary>
        public ushort m_nEmblemIndex = 0;       
        public string m_strPlayerName = string.Empty;
        public string m_strReasonType = string.Empty;

        public CMailDataShopGoods() {   }

        /// <summary>
        /// Scans every team-fame-reset reward row and its linked shop goods. It returns the given
        /// index itself as soon as any linked goods has that index, and 0 when none does, so the
        /// result is either 0 or the argument.
        /// </summary>
        private long GetGradeType(long lIndexShopGoods)
        {
            dataLinkBase tableLinkBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Reward_TeamFameReset);
            List<IBaseData> listBase   = tableLinkBase.GetLinked();
            foreach (IBaseData elem in listBase)
            {
                hdRewardTeamFameReset hdRewardTeamFame = (hdRewardTeamFameReset)elem; 
                List<IBaseData> shopGoodsIndex = hdRewardTeamFame.m_linkShopGoods.GetLinked();
                foreach(IBaseData shopGoods in shopGoodsIndex)
                {
                    foreach(IBaseData goodsIndex in hdRewardTeamFame.m_linkShopGoods.GetLinked())
                    {
                        if (goodsIndex.GetIndex() == lIndexShopGoods)
                            return lIndexShopGoods;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// m_sPostInfo.m_xmlString 값을 Xml로 변경해서 넘김.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Parsing(contentsBase.T_stPostInfo info)     
        {
            m_stPostInfo = info;

            System.Xml.XmlDocument    xDoc      = new System.Xml.XmlDocument();
            if (xDoc == null)
            {
                appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
                return false;
            }
            // A null XML string returns false after the post info has already been stored.
            if (info.m_xmlString == null)
            {
                appLog.Log("info.m_xmlString : null");
                return false;
            }
            appLog.Log(string.Format("info.m_xmlString : {0}", info.m_xmlString));
            System.Xml.XmlTextReader xTextReader = new System.Xml.XmlTextReader(new System.IO.StringReader(info.m_xmlString));
            // With no resolver, external DTDs or entities referenced in the mail XML are not
            // fetched while loading.
            xTextReader.XmlResolver = null;
            xDoc.Load(xTextReader);																// Xml 연다.
            System.Xml.XmlNode xNode      = xDoc.SelectSingleNode("/root/eRewardType_ShopGoods");

            if (xNode.Attributes["protoShopGoods"] != null)        m_n64ShopGoods = Convert.ToInt64(xNode.Attributes["protoShopGoods"].Value);
            else                            appLog.Log("xNode.Attributes                     protoShopGoods : null");

            // First RewardReason call, with a zero amount; it runs again for each matching element
            // row below.
            RewardReason(info.m_eRewardReason, 0);

            //  돈으로 지급되는 상품들은 별도 테이블에서 하드코딩으로 가져옴. 
            long nGetGradeType = 0;
            nGetGradeType = GetGradeType(m_n64ShopGoods);
            // A zero result means the goods is not a fame reward, and the message is not set here.
            // Indexes 31001 to 31004 map to UI_REWARD_fame_1 to fame_4 by subtracting 31000 (31003
            // gives fame_3); any other matched index gets fame_5.
            if(0 != nGetGradeType)
            {
                switch(nGetGradeType)
                {
                    case 31001:
                    case 31002:
                    case 31003:
                    case 31004:
                    {
                        m_strMessage = string.Format("$KeyString:UI_REWARD_fame_{0}", (nGetGradeType - 31000));
                    }
                    break;
                    default:
                    {
                        m_strMessage = "$KeyString:UI_REWARD_fame_5";
                    }
                    break;
                }
            }

            // Counts matching element rows and serves as the dictionary key for each row's
            // ItemDataInfo; it restarts at 0 on every Parsing call.
            int i = 0;

            dataLinkBase tableLinkBase              = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
            List<IBaseData> listBase = tableLinkBase.GetLinked();
            foreach (IBaseData elem in listBase)
            {
                hdShopGoodsElement hdShopGoodsElement = (hdShopGoodsElement)elem;
                //  상점 상품 Element 테이블에서 해당 팩키지가 가진 아이템 번호가 보상 쪽지로 보낸 아이템 번호와 동일한 경우만 읽음.
                if (hdShopGoodsElement.m_nIndexGoodsNum == m_n64ShopGoods)
                {
                    /// 보상 아이템 리스트
                    ItemDataInfo Iteminfo       = new ItemDataInfo();

                    RewardReason(info.m_eRewardReason, 0);

                    // Both lookups cast to ushort, so an index above 65535 wraps before the table
                    // is searched; 70000 becomes 4464.
                    hdShopGoods goodsShopGoods = (hdShopGoods)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)m_n64ShopGoods);

                    // The item is looked up from Param1 for every row type, but only the item,
                    // random-player, trade-market and packaged cash branches read it.
                    hdItem      item           = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item,       (ushort)hdShopGoodsElement.m_nParam1);

                    // Each matching row overwrites the mail's own fields, and the same values also
                    // go into this row's ItemDataInfo.
                    m_lBonusMoney      = goodsShopGoods.m_nBonudGameMoney;
                    m_eShopGoodsType   = hdShopGoodsElement.m_eShopGoodsType;
                    m_nShopGoodIndex   = (int)m_n64ShopGoods;

                    Iteminfo.m_lBonusMoney         = goodsShopGoods.m_nBonudGameMoney;
                    Iteminfo.m_eShopGoodsType      = hdShopGoodsElement.m_eShopGoodsType;
                    Iteminfo.m_nShopGoodIndex      = (int)m_n64ShopGoods;

                    // Cash and Fund rows take the money branch below. Every other type is handled
                    // here by the item, emblem, uniform or trade-market rules, and any remaining
                    // type is only logged as an error.
                    if (hdShopGoodsElement.m_eShopGoodsType != eShopGoodsType.eShopGoodsType_Cash && hdShopGoodsElement.m_eShopGoodsType != eShopGoodsType.eShopGoodsType_Fund)
                    {
                        m_nShopGoodIndex = (int)m_n64ShopGoods;
                        if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item ||
                            hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                        {
                            //  Cash로 사용될 가상의 아이템은 여기서 걸려야 된당..
                            if (goodsShopGoods.m_byIsPackageItem != 0)
                            {
                                //  패키지 구성품에 보관함 확장권이 상품으로 들어갈 일은 없다. 보관함 확장권만 따로 재포장 될 일은 있지만..
                                if(7 == m_n64ShopGoods)
                                {
                                    // For goods index 7 sold as a package, the row is shown as a
                                    // single item: its name, the row's Param2 as the count and the
                                    // item's icon, instead of a package-text line.
                                    m_strRewardValue            = item.m_strItemName;
                                    m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                    m_strIconName               = item.m_strIcon;

                                    Iteminfo.m_strRewardValue            = item.m_strItemName;
                                    Iteminfo.m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                    Iteminfo.m_strIconName               = item.m_strIcon;
                                }
                                else
                                {
                                    // Random-player rows with Param2 above 1 append the localized
                                    // name followed by xN, so Param2 of 3 gives a line ending in
                                    // x3. Otherwise they append the localized value that
                                    // m_strRewardValue holds at this point, not the item name.
                                    if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                                    {
                                        if (hdShopGoodsElement.m_nParam2 > 1)
                                        {
                                            m_strPackageText += string.Format("\n  {0} x{1}", UIDefineInfo.GetStringLocalizing(item.m_strItemName), hdShopGoodsElement.m_nParam2.ToString());
                                            Iteminfo.m_strPackageText += string.Format("\n  {0} x{1}", UIDefineInfo.GetStringLocalizing(item.m_strItemName), hdShopGoodsElement.m_nParam2.ToString());
                                        }
                                        else
                                        {
                                            m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(m_strRewardValue));
                                            Iteminfo.m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(m_strRewardValue));
                                        }
                                    }
                                    else if (hdShopGoodsElement.m_nParam2 > 1)
                                    {
                                        // Other package items append name and xN when Param2
                                        // exceeds 1, otherwise just the localized name; each line
                                        // starts with a newline and two spaces.
                                        m_strPackageText += string.Format("\n  {0} x{1}", UIDefineInfo.GetStringLocalizing(item.m_strItemName), hdShopGoodsElement.m_nParam2.ToString());
                                        Iteminfo.m_strPackageText += string.Format("\n  {0} x{1}", UIDefineInfo.GetStringLocalizing(item.m_strItemName), hdShopGoodsElement.m_nParam2.ToString());
                                    }
                                    else if (hdShopGoodsElement.m_nParam1 >= 901 && hdShopGoodsElement.m_nParam1 <= 905)
                                    {
                                        m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(item.m_strItemName));
                                        Iteminfo.m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(item.m_strItemName));
                                    }
                                    else
                                    {
                                        m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(item.m_strItemName));
                                        Iteminfo.m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(item.m_strItemName));
                                    }
                                }
                            }
                            else
                            {
                                // A non-package item or random-player goods shows the single item
                                // directly: its name, Param2 as the count and the item icon.
                                m_strRewardValue            = item.m_strItemName;
                                m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                m_strIconName               = item.m_strIcon;

                                Iteminfo.m_strRewardValue            = item.m_strItemName;
                                Iteminfo.m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                Iteminfo.m_strIconName               = item.m_strIcon;
                            }
                        }
                        else if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
                        {
                            // A missing emblem row leaves icon and text untouched. An emblem in a
                            // package adds a text line, while a standalone emblem becomes the
                            // reward value and sets m_nEmblemIndex.
                            hdEmblem hdEmblem = (hdEmblem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_emblem, (ushort)hdShopGoodsElement.m_nParam1);
                            if (hdEmblem != null)
                            {
                                m_strIconName   = hdEmblem.m_strImg;

                                Iteminfo.m_strIconName   = hdEmblem.m_strImg;

                                if (goodsShopGoods.m_byIsPackageItem != 0)
                                {
                                    m_strPackageText    +=    string.Format("\n  {0}",   UIDefineInfo.GetStringLocalizing(hdEmblem.m_strEmblemName));
                                    Iteminfo.m_strPackageText += string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(hdEmblem.m_strEmblemName));
                                }
                                else
                                {
                                    m_strRewardValue = hdEmblem.m_strEmblemName;
                                    m_nEmblemIndex = hdEmblem.GetIndex();

                                    Iteminfo.m_strRewardValue = hdEmblem.m_strEmblemName;
                                }                                
                            }
                        }
                        else if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                        {
                            // Uniforms set m_nUniformIndex and the icon whether or not they are
                            // packaged; only a standalone uniform becomes the reward value.
                            hdUniform hdUniform = (hdUniform)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Uniform, (ushort)hdShopGoodsElement.m_nParam1);
                            if (hdUniform != null)
                            {
                                m_strIconName   = hdUniform.m_strImg;                                
                                m_nUniformIndex = hdUniform.GetIndex();

                                Iteminfo.m_strIconName   = hdUniform.m_strImg;

                                if (goodsShopGoods.m_byIsPackageItem != 0)
                                {
                                    m_strPackageText    +=   string.Format("\n  {0}",   UIDefineInfo.GetStringLocalizing(hdUniform.m_strUniformName));
                                    Iteminfo.m_strPackageText +=  string.Format("\n  {0}", UIDefineInfo.GetStringLocalizing(hdUniform.m_strUniformName));
                                }
                                else
                                {
                                    m_strRewardValue = hdUniform.m_strUniformName;
                                    m_nUniformIndex = hdUniform.GetIndex();

                                    Iteminfo.m_strRewardValue = hdUniform.m_strUniformName;
                                }                                
                            }
                        }
                        else if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_UseTradeMarket)
                        {
                            // Trade-market goods are shown like a single item, using the item
                            // looked up from Param1.
                            m_strRewardValue            = item.m_strItemName;
                            m_nItemCount                = hdShopGoodsElement.m_nParam2;
                            m_strIconName               = item.m_strIcon;

                            Iteminfo.m_strRewardValue            = item.m_strItemName;
                            Iteminfo.m_nItemCount                = hdShopGoodsElement.m_nParam2;
                            Iteminfo.m_strIconName               = item.m_strIcon;
                        }
                        else
                        {
                            appLog.LogError("정리 되지 않은 유형입니다. " + hdShopGoodsElement.m_eShopGoodsType);
                        }
                    }
                    else
                    {
                        if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            // 돈 2개이상 패키지된 상품은 상점에서 이미 포맷팅 되는 상품이 존재함. ShopGoodsElement 테이블에서 ShopGoodsType 2로 찾아 보면 나옴.
                            m_strRewardValue            = "$KeyString:UI_TEXT_menu_32";
                            Iteminfo.m_strRewardValue            = "$KeyString:UI_TEXT_menu_32";
                            // Cash rows carry the goods name as this entry's message and add
                            // Param1 to its gold.
                            Iteminfo.m_strMessage                = goodsShopGoods.m_strGoodsName;
                            Iteminfo.m_lGold += hdShopGoodsElement.m_nParam1;

                            string strIcon = string.Empty;
                            // These Param1 tiers differ from the cash mail: 0 to 99 gives
                            // Item_Gold_01, 100 to 999 gives Item_Gold_02, and anything else gives
                            // Item_Gold_03; 500 picks the second tier.
                            if (hdShopGoodsElement.m_nParam1 >= 0 && hdShopGoodsElement.m_nParam1 < 100)
                                strIcon = "Item_Gold_01";
                            else if (hdShopGoodsElement.m_nParam1 >= 100 && hdShopGoodsElement.m_nParam1 < 1000)
                                strIcon = "Item_Gold_02";
                            else
                                strIcon = "Item_Gold_03";

                            m_strIconName       = strIcon;
                            Iteminfo.m_strIconName = strIcon;

                            if (goodsShopGoods.m_byIsPackageItem != 0)
                            {
                                // Packaged goods index 7 replaces the display with the goods name,
                                // Param2 as the count and the icon of item 1000, and adds Param1
                                // to the bonus gold. Other packages instead append a line of
                                // Param1 followed by a finance text key.
                                if ((int)m_n64ShopGoods == 7)
                                {
                                    item               = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, 1000);
                                    m_strRewardValue            = goodsShopGoods.m_strGoodsName;
                                    m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                    m_strIconName               = item.m_strIcon;
                                    m_IBonusGold                += hdShopGoodsElement.m_nParam1;

                                    Iteminfo.m_strRewardValue            = goodsShopGoods.m_strGoodsName;
                                    Iteminfo.m_nItemCount                = hdShopGoodsElement.m_nParam2;
                                    Iteminfo.m_strIconName               = item.m_strIcon;
                                    Iteminfo.m_lBonusGold                += hdShopGoodsElement.m_nParam1;
                                }
                                else
                                {
                                    m_strPackageText += string.Format("\n  {0} {1}", hdShopGoodsElement.m_nParam1.ToString(), "$KeyString:UI_TeamInformation_finance_3");
                                    Iteminfo.m_strPackageText += string.Format("\n  {0} {1}", hdShopGoodsElement.m_nParam1.ToString(), "$KeyString:UI_TeamInformation_finance_3");
                                }
                            }
                        }
                        else if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                        {
                            // Fund amounts use the ###,##0 format, so 1234567 shows as "$
                            // 1,234,567" and 0 as "$ 0"; an empty goods icon falls back to
                            // Item_Cash_01.
                            m_strRewardValue            = string.Format("$ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));                  
                            if (string.Empty != goodsShopGoods.m_strIcon)
                            {
                                m_strIconName       = goodsShopGoods.m_strIcon;
                                Iteminfo.m_strIconName = goodsShopGoods.m_strIcon;
                            }
                            else
                            {
                                m_strIconName       = "Item_Cash_01";                                
                                Iteminfo.m_strIconName = "Item_Cash_01";
                            }
                            Iteminfo.m_strRewardValue = string.Format("$ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));
                            // Param1 is added to this row's money, and packages also append the
                            // same formatted amount as a text line.
                            Iteminfo.m_lMoney += hdShopGoodsElement.m_nParam1;

                            if (goodsShopGoods.m_byIsPackageItem != 0)
                            {
                                m_strPackageText += string.Format("\n  $ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));
                                Iteminfo.m_strPackageText += string.Format("\n  $ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));
                            }
                        }
                        else
                        {
                            appLog.LogError("정리 되지 않은 유형입니다. " + hdShopGoodsElement.m_eShopGoodsType);
                        }
                    }

                    ///  gm 상점 컨버트때 필요한 코드
                    //  패키지 상품만 아이콘을 새로 받아옴.
                    if (goodsShopGoods.m_byIsPackageItem != 0)
                    {
                        // For packages this overrides every icon and reward value chosen above
                        // with the goods' own icon and name, again for each matching row.
                        m_strIconName   = goodsShopGoods.m_strIcon;

                        Iteminfo.m_strIconName   = goodsShopGoods.m_strIcon;

                        m_strRewardValue = goodsShopGoods.m_strGoodsName.ToString();
                        Iteminfo.m_strRewardValue = goodsShopGoods.m_strGoodsName.ToString();
                    }

                    // GM-sent rewards rewrite the money display once more, after the package
                    // override. Cash goods other than index 7 take the goods icon. Any
                    // m_byIsPackageItem value other than 1 shows the amount, so 1500 becomes
                    // "1,500" plus the finance key, while 1 shows the Interview_Title_73 key.
                    if (info.m_eRewardReason == eRewardReason.eRewardReason_GM)
                    {
                        if(hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            // 보관함 확정권은 예외
                            if(goodsShopGoods != null && m_n64ShopGoods != 7)
                            {
                                m_strIconName = goodsShopGoods.m_strIcon;
                                Iteminfo.m_strIconName = goodsShopGoods.m_strIcon;
                            }
                               
                            if (goodsShopGoods.m_byIsPackageItem != 1)
                            {
                                m_strRewardValue = string.Format("{0} {1}", hdShopGoodsElement.m_nParam1.ToString("###,##0"), "$KeyString:UI_TeamInformation_finance_3");
                                Iteminfo.m_strRewardValue = string.Format("{0} {1}", hdShopGoodsElement.m_nParam1.ToString("###,##0"), "$KeyString:UI_TeamInformation_finance_3");
                            }
                            else
                            {
                                m_strRewardValue = "$KeyString:Interview_Title_73";
                                Iteminfo.m_strRewardValue = "$KeyString:Interview_Title_73";
                            }
                        }
                        else if(hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                        {
                            // Fund goods follow the same split: any value other than exactly 1
                            // shows the "$ N" amount, and 1 shows the Interview_Title_73 key; the
                            // icon is not changed here.
                            if (goodsShopGoods.m_byIsPackageItem != 1)
                            {                               
                                m_strRewardValue = string.Format("$ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));
                                Iteminfo.m_strRewardValue = string.Format("$ {0}", hdShopGoodsElement.m_nParam1.ToString("###,##0"));

                            }
                            else
                            {
                                m_strRewardValue = "$KeyString:Interview_Title_73";
                                Iteminfo.m_strRewardValue = "$KeyString:Interview_Title_73";
                            }
                        }
                    }

                    // Because i restarts at 0, a key already present from an earlier Parsing call
                    // on this instance is kept and the new entry is dropped.
                    if (!dicItemDataList.ContainsKey(i))
                    {
                        dicItemDataList.Add(i, Iteminfo);
                    }

                    i++;
                }
            }

            // Returns true even when no element row matched, in which case no ItemDataInfo entry
            // is added.
            return true;
        }        
    }
}
