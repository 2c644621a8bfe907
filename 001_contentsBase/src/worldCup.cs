using System;
using System.Net.Sockets;
using System.Security;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region T_stWorldcupCoachBetting
	/// <summary>
	/// A coach's betting entry on a target nation in the World Cup event, with the team's display
	/// data and the amount bet.
	/// </summary>
	public class T_stWorldcupCoachBetting : netCustomBase
	{
		public const string m_constStructName = "T_stWorldcupCoachBetting";

		public static object	Allocator()
		{
			return new T_stWorldcupCoachBetting();
		}

		public UInt16		m_indexTargetNation	= 0;
		public Int64		m_serialTeam		= 0;
		public string		m_strTeamName		= "";
		public Byte			m_byTeamLevel		= 0;
		public UInt16		m_indexCoachNation	= 0;
		public UInt16		m_indexEmblem		= 0;
		/// <summary>
		/// The betting fund is 64-bit here, unlike the 32-bit fund in match betting.
		/// </summary>
		public Int64		m_64BettingFund		= 0;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode( eType, ref m_indexTargetNation );
			netBuffer.EncodeDecode( eType, ref m_serialTeam );
			netBuffer.EncodeDecode( eType, ref m_strTeamName );
			netBuffer.EncodeDecode( eType, ref m_byTeamLevel );
			netBuffer.EncodeDecode( eType, ref m_indexCoachNation );
			netBuffer.EncodeDecode( eType, ref m_indexEmblem );
			netBuffer.EncodeDecode( eType, ref m_64BettingFund );

			return;
		}
	}	//	class T_stWorldcupCoachBetting : netCustomBase
	#endregion	T_stWorldcupCoachBetting
	#region T_stWorldcupCoachBettingNationSummary
	/// <summary>
	/// Total betting per nation with that nation's rank.
	/// </summary>
	public class T_stWorldcupCoachBettingNationSummary : netCustomBase
	{
		public const string m_constStructName = "T_stWorldcupCoachBettingNationSummary";

		public static object	Allocator()
		{
			return new T_stWorldcupCoachBettingNationSummary();
		}

		public UInt16		m_indexNation			= 0;
		public ushort		m_usNationRank			= 0;
		public Int64		m_64BettingFund			= 0;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_usNationRank );
			netBuffer.EncodeDecode( eType, ref m_64BettingFund );
			return;
		}
	}	//	class T_stWorldcupCoachBettingNationSummary : netCustomBase
	#endregion	T_stWorldcupCoachBettingNationSummary
}	//!> namespace contentsBase
