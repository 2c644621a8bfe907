/*
 * Builds mail display data for a GM player reward. Parsing keeps the post info, loads the XML
 * string and reads only the playerName attribute of the eRewardType_GM_Player element under root.
 * It then sets a fixed message key, a fixed player icon and the player name as the reward value;
 * the reason type and the three numeric parameters are not filled by Parsing.
 */
namespace appCommon
{
    public class CMailDataGMPlayer : CMailData
    { 
        /// <summary>
        /// 선수 이름
        /// </summary>
        public string   m_strPlayerName = string.Empty;

        /// <summary>
        /// 보상 이유
        /// </summary>
        public string   m_strReasonType = string.Empty;

        /// <summary>
        /// 선수의 레벨에 해당하는 맴버들의 크리에이터 시리얼 번호
        /// </summary>
        public long m_n64Param1 = 0;

        /// <summary>
        /// 선수의 레벨
        /// </summary>
        public long m_n64Param2 = 0;

        /// <summary>
        /// 보상받을 선수들의 수
        /// </summary>
        public long m_n64Param3 = 0;

        public CMailDataGMPlayer()                                     {   }


        /// <summary>
        /// m_sPostInfo.m_xmlString 값을 Xml로 변경해서 넘김.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Parsing(contentsBase.T_stPostInfo info)     
        {
            m_stPostInfo = info;

            System.Xml.XmlDocument    xDoc = new System.Xml.XmlDocument();
            if (xDoc == null)
            {
                appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
                return false;
            }
            // A null XML string stops parsing with false after the post info has already been
            // stored.
            if (info.m_xmlString == null)
            {
                appLog.Log("info.m_xmlString : null");
                return false;
            }
            appLog.Log(string.Format("info.m_xmlString : {0}", info.m_xmlString));
            System.Xml.XmlTextReader xTextReader = new System.Xml.XmlTextReader(new System.IO.StringReader(info.m_xmlString));
            xTextReader.XmlResolver = null;
            xDoc.Load(xTextReader);																// Xml 연다.
            System.Xml.XmlElement xElement = xDoc.DocumentElement;

            System.Xml.XmlNode xNode      = xDoc.SelectSingleNode("/root/eRewardType_GM_Player");

            if (xNode.Attributes["playerName"] != null)   m_strPlayerName = xNode.Attributes["playerName"].Value;
            else                            appLog.Log("xNode.Attributes           playerName : null");

            // No RewardReason call is made here: the message is set straight to a fixed key, and
            // the reward value stays empty when playerName is absent.
            m_strMessage    = "$KeyString:service_Reward_title_1";
            m_strIconName   = "Item_Player";
            m_strRewardValue = m_strPlayerName;            

            return true;
        }
    }
}
