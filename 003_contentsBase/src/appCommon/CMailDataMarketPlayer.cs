/*
 * Reads a MarketPlayer mail. Parsing stores the post record, loads its XML with external
 * resolution turned off, and takes playerName from /root/eRewardType_MarketPlayer. It shows that
 * name as the reward value, with a fixed message key and the player icon. It returns false only
 * when the record has no XML string.
 */
using contentsBase;
using System.IO;
using System.Xml;


namespace appCommon
{
	public class CMailDataMarketPlayer : CMailData
	{
		public string m_strPlayerName = string.Empty;
		public long m_n64Param1 = 0;
		public long m_n64Param2 = 0;
		public long m_n64Param3 = 0;
		public string m_strReasonType = string.Empty;


		public CMailDataMarketPlayer()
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
			// With XmlResolver set to null, the parser does not fetch external DTDs or entities
			// named in the mail XML.
			xtr.XmlResolver = null;

			xmlDoc.Load( xtr );


			XmlNode xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_MarketPlayer" );

			// When playerName is absent, the absence is only logged and both the name and the
			// reward value stay empty.
			if ( xNode.Attributes[ "playerName" ] != null )
			{
				m_strPlayerName = xNode.Attributes[ "playerName" ].Value;
			}
			else
			{
				appLog.Log( "xNode.Attributes           playerName : null" );
			}

			m_strMessage = "$KeyString:UI_TRANSFER_list_10";
            m_strRewardValue = m_strPlayerName;
			m_strIconName = "Item_Player";

			return true;
		}
	}
}
