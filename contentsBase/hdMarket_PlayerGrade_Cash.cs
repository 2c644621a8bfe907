/*
 * Describes one row of the market player-grade cash table. It pairs a byte grade with an int cash
 * amount. EncodeDecode serializes the base fields, then the grade, then the cash.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdMarket_PlayerGrade_Cash : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdMarket_PlayerGrade_Cash( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Market_PlayerGrade_Cash;
		}
		
		// Layout of class hdMarket_PlayerGrade_Cash.
		public Byte             m_byPlayerGrade;				/* Player Grade */
		/// <summary>
		/// A signed 32-bit value, so a row can hold a negative amount.
		/// </summary>
		public Int32            m_nCash;						/* 해당 Grade Player 영입 시 cash */
		
		public hdMarket_PlayerGrade_Cash( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<Byte>( type, ref m_byPlayerGrade);
			buffer.EncodeDecode<Int32>( type, ref m_nCash);
		}
	}
}
