/*
 * Defines two ranking records exchanged through utilEncodeDecodeBuffer: one for a ranked player
 * with team, nation and position data, and one for a ranked team. Each has a static Allocator that
 * returns a fresh default instance. Each also has an EncodeDecode override that both writes and
 * reads, with eType choosing the direction, so its call order is the wire layout both ends must
 * share.
 */
using System;
using System.Net.Sockets;
using System.Security;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region T_stRankPlayer
	public class T_stRankPlayer : netCustomBase
	{
		public const string m_constStructName = "T_stRankPlayer";

		public static object	Allocator()
		{
			return new T_stRankPlayer();
		}

		public eCategoryPlayerRank		m_eCategoryPlayerRank	= eCategoryPlayerRank.eCPR_Invalid;
		public UInt16					m_usRankInCatergory		= 0;
		public float					m_fRankValue			= 0.0f;
		public Int64					m_serialTeam			= 0;
		public String					m_teamName				= "";
		public UInt16					m_indexEmblem			= 0;
		public Int64					m_serialPlayer			= 0;
		public String					m_playerName			= "";
		public T_stPlayerPosition		m_stPlayerPosition		= new T_stPlayerPosition();
		public UInt16					m_indexLicensePlayer	= 0;
		public UInt16					m_indexNation			= 0;
		public float					m_fAvgAbility			= 0f;

		/// <summary>
		/// Wire order differs from declaration order here. m_stPlayerPosition is declared after
		/// m_playerName but is encoded last, after m_fAvgAbility, so a peer that decoded in
		/// declaration order would misread every field from m_indexLicensePlayer on.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer )
		{
			sendBuffer.EncodeDecode( eType, ref m_eCategoryPlayerRank );
			sendBuffer.EncodeDecode( eType, ref m_usRankInCatergory );
			sendBuffer.EncodeDecode( eType, ref m_fRankValue );
			sendBuffer.EncodeDecode( eType, ref m_serialTeam );
			sendBuffer.EncodeDecode( eType, ref m_teamName );
			sendBuffer.EncodeDecode( eType, ref m_indexEmblem );
			sendBuffer.EncodeDecode( eType, ref m_serialPlayer );
			sendBuffer.EncodeDecode( eType, ref m_playerName );
			sendBuffer.EncodeDecode( eType, ref m_indexLicensePlayer );
			sendBuffer.EncodeDecode( eType, ref m_indexNation ); 
			sendBuffer.EncodeDecode( eType, ref m_fAvgAbility );
			sendBuffer.EncodeDecode( eType, ref m_stPlayerPosition );
			
			return;
		}
	}	//	class T_stRankPlayer : netCustomBase
	#endregion	T_stRankPlayer

	#region	T_stRankTeamRank
	public class T_stRankTeamRank : netCustomBase
	{
		public const string m_constStructName = "T_stRankTeamRank";
		/// <summary>
		/// The two SNS fields are declared ahead of the others, yet EncodeDecode sends them last,
		/// after m_nFame.
		/// </summary>
		public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
		public string m_strSnsUnique = "";

		public static object Allocator()
		{
			return new T_stRankTeamRank();
		}

		public Int64 m_serialTeam				= 0;
		public string m_strTeamName				= "";
		public UInt16 m_indexNation				= 0;
		public UInt16 m_indexEmblem				= 0;
		public Byte m_byTeamLevel				= 0;
		public int m_nRankInCategory			= 0;
		public float m_fRankValue				= 0;
		public int m_nRowNumber					= 0;
		public int 	m_nDeltaRank				= 0;
		public int m_nFame						= 0;

		/// <summary>
		/// Twelve values are processed in this order. A new field has to be added at the same
		/// position on both the sending and the receiving side, or every later value shifts.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer )
		{
			sendBuffer.EncodeDecode( eType, ref m_serialTeam );
			sendBuffer.EncodeDecode( eType, ref m_strTeamName );
			sendBuffer.EncodeDecode( eType, ref m_indexNation );
			sendBuffer.EncodeDecode( eType, ref m_indexEmblem );
			sendBuffer.EncodeDecode( eType, ref m_byTeamLevel );
			sendBuffer.EncodeDecode( eType, ref m_nRankInCategory );
			sendBuffer.EncodeDecode( eType, ref m_fRankValue );
			sendBuffer.EncodeDecode( eType, ref m_nRowNumber );
			sendBuffer.EncodeDecode( eType, ref m_nDeltaRank );
			sendBuffer.EncodeDecode( eType, ref m_nFame );
			sendBuffer.EncodeDecode( eType, ref m_eSnsVender );
			sendBuffer.EncodeDecode( eType, ref m_strSnsUnique );
			return;
		}
	}
	#endregion 

}//namespace contentsBase
