/*
 * Reads a money mail. Parsing stores the post record, loads its XML and finds the first reward
 * element under /root. It reads fund, indexRewardGroup and reasonType from that element and builds
 * one ItemDataInfo at key 0 in dicItemDataList. The message is the reward group's localised post
 * message when that group exists in base data; otherwise RewardReason supplies it. Parsing returns
 * false when the record has no XML or no reward element is found.
 */
using System;
using contentsBase;
using System.IO;
using System.Xml;
using dataCommon;
using utilCommon;

namespace appCommon
{
	public class CMailDataMoney : CMailData
	{
		public long m_serialTeam = 0;
		/// <summary>
		/// Fund amount from the fund attribute, 0 when the attribute is empty or absent.
		/// </summary>
		public long m_n64Fund = 0;
		public ushort m_indexRewardGroup = 0;
		public string m_strReasonType = string.Empty;

		public CMailDataMoney()
		{
		}

		public override bool Parsing( T_stPostInfo info )
		{
			m_stPostInfo = info;

			ItemDataInfo item = new ItemDataInfo();
			// The only key used for dicItemDataList, so a money mail holds at most one item.
			int count = 0;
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


			XmlNode xNode = null;
			// Tries each element name /root/eRewardType_<type> in enum order from Invalid to
			// GM_Player and stops at the first one present, so the money element can sit under any
			// of these names.
			for ( eRewardType reward_type = eRewardType.eRewardType_Invalid ; reward_type <= eRewardType.eRewardType_GM_Player ; ++reward_type )
			{
				switch ( reward_type )
				{
				case eRewardType.eRewardType_Invalid:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Invalid" ); break;
				case eRewardType.eRewardType_Money:					xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Money" ); break;
				case eRewardType.eRewardType_Item:					xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Item" ); break;
				case eRewardType.eRewardType_Stamina:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Stamina" ); break;
				case eRewardType.eRewardType_Ability:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Ability" ); break;
				case eRewardType.eRewardType_Fans:					xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Fans" ); break;
				case eRewardType.eRewardType_Injury:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Injury" ); break;
				case eRewardType.eRewardType_Satisfaction:			xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Satisfaction" ); break;
				case eRewardType.eRewardType_TeamFame:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_TeamFame" ); break;
				case eRewardType.eRewardType_InformationCapability:	xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_InformationCapability" ); break;
				case eRewardType.eRewardType_TeamExp:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_TeamExp" ); break;
				case eRewardType.eRewardType_ScoutPlayer:			xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_ScoutPlayer" ); break;
				case eRewardType.eRewardType_Scout_CoolTime:		xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Scout_CoolTime" ); break;
				case eRewardType.eRewardType_Trial_CoolTime:		xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Trial_CoolTime" ); break;
				case eRewardType.eRewardType_PlayerInformation:		xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_PlayerInformation" ); break;
				case eRewardType.eRewardType_ExpLevelExperience:	xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_ExpLevelExperience" ); break;
				case eRewardType.eRewardType_FAPlayer:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_FAPlayer" ); break;
				case eRewardType.eRewardType_MarketPlayer:			xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_MarketPlayer" ); break;
				case eRewardType.eRewardType_ShopGoods:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_ShopGoods" ); break;
				case eRewardType.eRewardType_Cash:					xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_Cash" ); break;
                case eRewardType.eRewardType_GM_Player:				xNode = xmlDoc.SelectSingleNode( "/root" + "/eRewardType_GM_Player\t" ); break;
				}
				// xNode is assigned only inside matching cases, so it is still null here while
				// nothing has been found.
				if ( xNode != null )
					break;
			}

			if ( xNode == null )
			{
				appLog.LogWarning( "xNode : null" );
				return false;
			}

			if ( xNode.Attributes[ "fund" ] != null )
			{
                // An empty attribute counts as 0. Otherwise Convert.ToInt64 parses the text and
                // throws FormatException on non-numeric text.
                m_n64Fund = ( string.Empty == xNode.Attributes[ "fund" ].Value ) ? 0 : System.Convert.ToInt64( xNode.Attributes[ "fund" ].Value );
			}
			else
			{
				appLog.Log( "xNode.Attributes            fund   : null" );
			}

			if ( xNode.Attributes[ "indexRewardGroup" ] != null )
			{
				// An empty value gives 0. Convert.ToUInt16 throws OverflowException above 65535
				// and FormatException on non-numeric text.
				m_indexRewardGroup = ( string.Empty == xNode.Attributes[ "indexRewardGroup" ].Value ) ? (UInt16)0 : System.Convert.ToUInt16( xNode.Attributes[ "indexRewardGroup" ].Value );
			}
			else
			{
				appLog.Log( "xNode.Attributes           indexRewardGroup : null" );
			}

			if ( xNode.Attributes[ "reasonType" ] != null )
			{
				m_strReasonType = xNode.Attributes[ "reasonType" ].Value;
			}
			else
			{
				appLog.Log( "xNode.Attributes               reasonType  : null" );
			}

			// Formats with the current culture's group separator. For example, 1234567 gives
			// "1,234,567", and 0 gives "0" because the last placeholder is a 0.
			m_strRewardValue = m_n64Fund.ToString( "###,##0" );
			item.m_lMoney = m_n64Fund;

			// Looks up the reward group in base data by index. A null result sends the message
			// choice to RewardReason.
			hdRewardGroup pReward = (hdRewardGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_RewardGroup, System.Convert.ToUInt16( m_indexRewardGroup ) );
			if ( pReward != null )
			{
				m_strMessage = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal( pReward.m_strPostMessage );
				item.m_strMessage = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal( pReward.m_strPostMessage );
			}
			else
			{

				// This runs before the item is added below, so dicItemDataList is still empty on a
				// first parse and RewardReason does set the message.
				base.RewardReason( m_stPostInfo.m_eRewardReason, 0 );
			}
			m_strIconName = "Item_Cash_01";
			item.m_strIconName = "Item_Cash_01";
            // Parsing the same object again keeps the first item at key 0 instead of throwing on a
            // duplicate Add.
            if (!dicItemDataList.ContainsKey(count))
			    dicItemDataList.Add( count, item );

			return true;
		}
	}
}
