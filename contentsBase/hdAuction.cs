/*
 * Describes one row of the auction table. The constructor stamps m_eTable with the table type from
 * GetTalbeType and creates the m_linkTimes link owned by this row. EncodeDecode first runs the
 * base class's fields, then the row's own columns in declaration order. The link field is not
 * serialized.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdAuction : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdAuction( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Auction;
		}
		
		// Layout_of_class_hdAuction
		public String           m_strAuctionName = "";			/* 경매종류명 */
		/// <summary>
		/// This column and every later one in the layout must keep the same order in EncodeDecode
		/// for stored data to line up.
		/// </summary>
		public eAuctionType     m_eAuctionType;					/*  경매 종류 */
		public Int32            m_nParam1;						/* 경매에 필요한 Parameter */
		public Int32            m_nParam2;
		public UInt16           m_usSeqAuction;					/* 시 퀀스 번호, 없으면 0 */
		public Byte             m_byIsService;					/* 서비스 여부 */
		public UInt16           m_usDayBegin;					/* 연차 */
		public String           m_strTimeBegin = "";			/* 연차 및 시간 */
		public UInt16           m_usDayEnd;
		public String           m_strTimeEnd = "";
		public Byte             m_byIsClearNewSeason;			/* 새 시즌 시작 시 이전 시즌 경매표 제거 여부 */
		/// <summary>
		/// Built in the constructor from this row and the field's own name. It is left out of
		/// EncodeDecode, so it carries no serialized data.
		/// </summary>
		public CLinkData        m_linkTimes;					/* CHDAuctionTimes::CMethodLink::m_linkAuction */
		
		public hdAuction( )  
		{	
			// The TTYPE value is narrowed to ushort to fit the base class's m_eTable.
			m_eTable = (ushort)(GetTalbeType( ));
			m_linkTimes = new CLinkData( this, "m_linkTimes" );
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			// Base fields go first, so they come before the auction name in the buffer.
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strAuctionName);
			buffer.EncodeDecode<eAuctionType>( type, ref m_eAuctionType);
			buffer.EncodeDecode<Int32>( type, ref m_nParam1);
			buffer.EncodeDecode<Int32>( type, ref m_nParam2);
			buffer.EncodeDecode<UInt16>( type, ref m_usSeqAuction);
			buffer.EncodeDecode<Byte>( type, ref m_byIsService);
			buffer.EncodeDecode<UInt16>( type, ref m_usDayBegin);
			buffer.EncodeDecode<String>( type, ref m_strTimeBegin);
			buffer.EncodeDecode<UInt16>( type, ref m_usDayEnd);
			buffer.EncodeDecode<String>( type, ref m_strTimeEnd);
			buffer.EncodeDecode<Byte>( type, ref m_byIsClearNewSeason);
		}
	}
}
