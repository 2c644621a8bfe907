using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdUniform : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdUniform( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Uniform;
		}
		
		// Layout of class hdUniform.
		public String           m_strUniformName = "";			/* 유니폼명 */
		public Byte             m_byUniformType;				/* 0 : 홈 (0000),  1 : 어웨이 (FFFF),  2: GK홈 (0007), 3 : hidden(043C), */
		public Byte             m_byPatternType;				/* 0 : 무지, 1 : 상하, 2 : 대각선, 4 : hidden */
		public String           m_strColor_Main = "";			/* 기본 색상 */
		public String           m_strColor_Pattern = "";		/* main 색상과 matching될 색상 */
		public String           m_strImg = "";					/* 유니폼 이미지 path */
		public UInt16           m_nMatchColorIndex;
		/// <summary>
		/// Stored as a 32-bit value although used as a flag; width is part of the serialized
		/// layout.
		/// </summary>
		public UInt32           m_isTeamCreateDefault;			/* 팀 생성 시, 선택되는 디폴드 유니폼 */
		public UInt16           m_indexMatchGK;					/* 골키퍼 유니폼 */
		
		public hdUniform( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		/// <summary>
		/// Serialized order matches the field declaration order; any change must be made on both
		/// encode and decode sides together.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strUniformName);
			buffer.EncodeDecode<Byte>( type, ref m_byUniformType);
			buffer.EncodeDecode<Byte>( type, ref m_byPatternType);
			buffer.EncodeDecode<String>( type, ref m_strColor_Main);
			buffer.EncodeDecode<String>( type, ref m_strColor_Pattern);
			buffer.EncodeDecode<String>( type, ref m_strImg);
			buffer.EncodeDecode<UInt16>( type, ref m_nMatchColorIndex);
			buffer.EncodeDecode<UInt32>( type, ref m_isTeamCreateDefault);
			buffer.EncodeDecode<UInt16>( type, ref m_indexMatchGK);
		}
	}
}
