/*
 * Describes one row of the scout find-information table. It is an index plus a float range.
 * EncodeDecode serializes the base fields, then the index, then the begin and end of the range.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdScoutFindInformation : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdScoutFindInformation( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Scout_FindInformation;
		}
		
		// Layout_of_class_hdScoutFindInformation			
		public UInt16           m_usBoundIdx;					/* Index */
		public Single           m_fBoundBegin;					/* 확률  구간 */
		/// <summary>
		/// End of the range that starts at m_fBoundBegin. The two are not checked against each
		/// other.
		/// </summary>
		public Single           m_fBoundEnd;
		
		public hdScoutFindInformation( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<UInt16>( type, ref m_usBoundIdx);
			buffer.EncodeDecode<Single>( type, ref m_fBoundBegin);
			buffer.EncodeDecode<Single>( type, ref m_fBoundEnd);
		}
	}
}
