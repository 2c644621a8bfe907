/*
 * Reads a MultiTradePlayer mail. Parsing stores the post record, loads its XML with external
 * resolution turned off, and takes playerName from the /root/eRewardType_MarketPlayer element. It
 * shows that name as the reward value, with a fixed message key and the player icon. It returns
 * false only when the record has no XML string.
 */
using contentsBase;
using System.IO;
using System.Xml;


namespace appCommon
{
	public class CMailDataMultiTradePlayer : CMailData
	{
		public string m_strPlayerName = string.Empty;
		public long m_n64Param1 = 0;
		public long m_n64Param2 = 0;
		public long m_n64Param3 = 0;
		public string m_strReasonType = string.Empty;


		public CMailDataMultiTradePlayer()
		{
		}

		public override bool Parsing( T_stPostInfo info )
		{
			m_stPostInfo = info;

			XmlDocument xmlDoc = new XmlDocument();

			if ( info.m_xmlString == null )
			{
				appLog.Log( "info.m_xmlString : null" );
				return false;
			}

			appLog.Log( string.Format( "info.m_xmlString : {0}", info.m_xmlString ) );

			StringReader sr = new StringReader( info.m_xmlString );
			XmlTextReader xtr = new XmlTextReader(sr);
			xtr.XmlResolver = null;

			xmlDoc.Load( xtr );


			// Looks under the element name eRewardType_MarketPlayer, the same name
			// CMailDataMarketPlayer reads.
			XmlNode xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_MarketPlayer" );

			// When playerName is absent, the absence is only logged and the reward value stays
			// empty.
			if ( xNode.Attributes[ "playerName" ] != null )
			{
				m_strPlayerName = xNode.Attributes[ "playerName" ].Value;
			}
			else
			{
				appLog.Log( "xNode.Attributes           playerName : null" );
			}

			m_strMessage = "$KeyString:UI_Multiplayer_select_1";
			m_strRewardValue = m_strPlayerName;
			m_strIconName = "Item_Player";

			return true;
		}
	}
}
