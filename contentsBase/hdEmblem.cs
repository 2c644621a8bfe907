/*
 * Describes one row of the emblem table. The constructor sets m_eTable from GetTalbeType, and
 * EncodeDecode writes or reads the base fields, then the name, the image path and the default
 * flag, in that order.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdEmblem : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdEmblem( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_emblem;
		}
		
		// Layout_of_class_hdEmblem
		public String           m_strEmblemName = "";			/* 엠블럼명 */
		public String           m_strImg = "";					/* 엠블럼 이미지 path */
		/// <summary>
		/// Stored as a 32-bit unsigned value, not a bool, and encoded at that width.
		/// </summary>
		public UInt32           m_isTeamCreateDefault;			/* 팀 생성시, 선택되는 디폴트 엠블럼 */
		
		public hdEmblem( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strEmblemName);
			buffer.EncodeDecode<String>( type, ref m_strImg);
			buffer.EncodeDecode<UInt32>( type, ref m_isTeamCreateDefault);
		}
	}
}
