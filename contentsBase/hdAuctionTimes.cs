/*
 * Describes one row of the auction-times table. The constructor sets m_eTable and creates the
 * m_linkAuction link, and EncodeDecode serializes the base fields and then three columns.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdAuctionTimes : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdAuctionTimes( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_AuctionTimes;
		}
		
		// Layout of class hdAuctionTimes.
		public UInt16           m_indexAuction;
		public UInt16           m_usTime;						/* 시간(Start Time) */
		public Byte             m_byIsEnable;					/* 사용 가능 여부 */
		/// <summary>
		/// Not serialized. Only the m_indexAuction number travels in the buffer, and this link is
		/// only constructed here.
		/// </summary>
		public CLinkData        m_linkAuction;					/* CHDAuction::CMethodLink::m_linkTimes */
		
		public hdAuctionTimes( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			m_linkAuction = new CLinkData( this, "m_linkAuction" );
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<UInt16>( type, ref m_indexAuction);
			buffer.EncodeDecode<UInt16>( type, ref m_usTime);
			buffer.EncodeDecode<Byte>( type, ref m_byIsEnable);
		}
	}
}
