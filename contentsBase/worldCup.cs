/*
 * Defines a per-nation betting summary message whose fields pass through one EncodeDecode routine
 * for both writing and reading a buffer.
 */
using System;
using System.Net.Sockets;
using System.Security;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region T_stWorldcupCoachBetting
	#endregion	T_stWorldcupCoachBetting
	#region T_stWorldcupCoachBettingNationSummary
	/// <summary>
	/// Total betting per nation with that nation's rank.
	/// </summary>
	public class T_stWorldcupCoachBettingNationSummary : netCustomBase
	{
		public const string m_constStructName = "T_stWorldcupCoachBettingNationSummary";

		/// <summary>
		/// Returns a new instance with every field at zero, typed as object.
		/// </summary>
		public static object	Allocator()
		{
			return new T_stWorldcupCoachBettingNationSummary();
		}

		public UInt16		m_indexNation			= 0;
		public ushort		m_usNationRank			= 0;
		public Int64		m_64BettingFund			= 0;
		public Int32		m_nBidCount				= 0;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer )
		{
			// The same call order serves encoding and decoding, so reordering or inserting fields
			// changes the buffer layout in both directions.
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_usNationRank );
			netBuffer.EncodeDecode( eType, ref m_64BettingFund );
			netBuffer.EncodeDecode( eType, ref m_nBidCount );
			return;
		}
	}	//	class T_stWorldcupCoachBettingNationSummary : netCustomBase
	#endregion	T_stWorldcupCoachBettingNationSummary
}	//!> namespace contentsBase
