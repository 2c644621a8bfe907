/*
 * Describes one row of the team-name table. It holds three strings, each initialised to empty.
 * EncodeDecode serializes the base fields, then the first, middle and last names, in that order.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdTeamName : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdTeamName( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_TeamName;
		}
		
		// Layout_of_class_hdTeamName						
		public String           m_stFirstName = "";				/* 조합에 필요한 상위 이름 */
		public String           m_stMiddleName = "";			/* 조합에 필요한 중간 이름 */
		/// <summary>
		/// Encoded last, after the middle name.
		/// </summary>
		public String           m_stLastName = "";				/* 조합된 하위 이름 */
		
		public hdTeamName( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_stFirstName);
			buffer.EncodeDecode<String>( type, ref m_stMiddleName);
			buffer.EncodeDecode<String>( type, ref m_stLastName);
		}
	}
}
