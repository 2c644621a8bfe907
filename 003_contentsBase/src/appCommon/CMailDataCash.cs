/*
 * Turns a cash-reward mail's XML payload into display data. Parsing stores the post info and loads
 * its XML string. It then reads the team serial, cash amount, reward group index and reason type
 * from the eRewardType_Cash element under root. It picks a gold icon tier from the amount, and
 * records the amount both as the reward value and as the gold of one ItemDataInfo entry in the
 * inherited item dictionary. A missing attribute only logs and leaves its field unchanged.
 */
using System;
using contentsBase;

namespace appCommon
{
    public class CMailDataCash : CMailData
    {
        public long m_serialTeam;
        public long m_nCash;
        public long m_nIndexRewardGroup = 0;
        /// <summary>
        /// 엽전의 종류 (달달화같은)
        /// </summary>
        public string m_strReasonType = string.Empty;

        /// <summary>
        /// Dictionary key for the next entry; it starts at 0 and grows by one after each Parsing
        /// call that gets that far on this instance.
        /// </summary>
        int m_iItemKey = 0;

        ItemDataInfo Iteminfo = new ItemDataInfo();

        public CMailDataCash() {   }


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
            System.Xml.XmlElement xElement = xDoc.DocumentElement;

            System.Xml.XmlNode xNode      = xDoc.SelectSingleNode("/root/eRewardType_Cash");
            if (xNode.Attributes["serialTeam"] != null)   m_serialTeam = Convert.ToInt64(xNode.Attributes["serialTeam"].Value);
            else                            appLog.Log("xNode.Attributes           serialTeam : null");
            if (xNode.Attributes["cash"] != null)         m_nCash = Convert.ToInt64(xNode.Attributes["cash"].Value);
            else                            appLog.Log("xNode.Attributes               cash : null");
            if (xNode.Attributes["indexRewardGroup"] != null)         m_nIndexRewardGroup = Convert.ToInt64(xNode.Attributes["indexRewardGroup"].Value);
            else                            appLog.Log("xNode.Attributes        indexRewardGroup : null");
            if (xNode.Attributes["reasonType"] != null)   m_strReasonType = xNode.Attributes["reasonType"].Value;
            else                                        appLog.Log("xNode.Attributes       reasonType : null");

            string strIcon = string.Empty;
            // Amount tiers: 0 to 10 gives Item_Gold_01, 11 to 50 gives Item_Gold_02, and anything
            // else, negative amounts included, gives Item_Gold_03; for example 25 falls in the
            // second tier.
            if (m_nCash >= 0 && m_nCash <= 10)
                strIcon = "Item_Gold_01";
            else if (m_nCash >= 11 && m_nCash <= 50)
                strIcon = "Item_Gold_02";
            else
                strIcon = "Item_Gold_03";

            Iteminfo.m_lGold = m_nCash;

            m_strRewardValue = m_nCash.ToString();
            RewardReason(info.m_eRewardReason, m_nCash);
            m_strIconName       = strIcon;
            Iteminfo.m_strIconName = strIcon;

            // An existing key is left in place, so a repeated key neither throws nor replaces the
            // earlier entry.
            if (!dicItemDataList.ContainsKey(m_iItemKey))
            {
                dicItemDataList.Add(m_iItemKey, Iteminfo);
            }

            m_iItemKey++;

            return true;
        }        
    }
}
