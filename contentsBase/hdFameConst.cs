/*
 * Describes one row of the fame-constant table. It holds a ushort fame range and four float
 * constants. EncodeDecode serializes the base fields, then the begin and end of the range, then
 * the win, draw, lose and K values, in declaration order.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdFameConst : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdFameConst( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_FameConst;
		}
		
		// Layout_of_class_hdFameConst						
		public UInt16           m_usFameBegin;					/* 구간별 평판 값 */
		/// <summary>
		/// Paired with m_usFameBegin as the two ends of one range. Nothing here checks that the
		/// begin value is not above the end value.
		/// </summary>
		public UInt16           m_usFameEnd;
		public Single           m_fConstWin;					/* Win, Draw, Lose 가중치 */
		public Single           m_fConstDraw;
		public Single           m_fConstLose;
		public Single           m_fConstK;
		
		public hdFameConst( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<UInt16>( type, ref m_usFameBegin);
			buffer.EncodeDecode<UInt16>( type, ref m_usFameEnd);
			buffer.EncodeDecode<Single>( type, ref m_fConstWin);
			buffer.EncodeDecode<Single>( type, ref m_fConstDraw);
			buffer.EncodeDecode<Single>( type, ref m_fConstLose);
			buffer.EncodeDecode<Single>( type, ref m_fConstK);
		}
	}
}
