/*
 * Carries one betting entry for a match over the network: a match key, a 64-bit winning-team
 * serial and a 32-bit fund. EncodeDecode reads or writes them in that fixed order.
 */
using System;
using System.Net.Sockets;
using System.Security;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region T_stMatchBettingInfo
	public class T_stMatchBettingInfo : netCustomBase
	{
		public const string m_constStructName = "T_stMatchBettingInfo";

		public static object	Allocator()
		{
			return new T_stMatchBettingInfo();
		}
		public  T_MATCHKEY		m_keyMatch		= new T_MATCHKEY();
		public  Int64	 		m_serialTeamWin	= 0;
		public  Int32	 		m_nBettingFund	= 0;
		
		/// <summary>
		/// The same call order serves both directions, so reordering these lines breaks decoding on
		/// the other end.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode( eType, ref m_keyMatch ) ;
			netBuffer.EncodeDecode( eType, ref m_serialTeamWin );
			netBuffer.EncodeDecode( eType, ref m_nBettingFund );

			return ;
		}

	}	// class T_stMatchBettingInfo : netCustomBase
	#endregion	T_stMatchBettingInfo - 

}//	namespace contentsBase
