/*
 * Describes one row of the table selected by eData_Tactics_Formation. It holds thirteen columns:
 * ushort indexes, int values, and four strings. EncodeDecode serializes the base fields and then
 * all thirteen columns in declaration order. The strings start as empty rather than null, so a row
 * built by Allocator and encoded before being filled still has a string for each slot.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdTactcis_Formation : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdTactcis_Formation( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Tactics_Formation;
		}
		
		// Layout of class hdTactcis_Formation.
		public UInt16           m_indexTactics;					/* 순번 */
		/// <summary>
		/// Two Int32 columns sit between the ushort index fields, so each of them takes four bytes'
		/// width where it appears in the order.
		/// </summary>
		public Int32            m_nSeq;						/* 참가등급 */
		public Int32            m_nPlayerDeckNum;				/* 영입 플레이어의 장수 */
		public UInt16           m_indexCompetition;				/* 대회 번호 */
		public UInt16           m_usDivision;					/* 부 번호 */
		public UInt16           m_indexNation;					/* 국가인덱스 */
		public String           m_strTeamName = "";				/* 팀명 */
		public String           m_strBaseName = "";				/* 가입기반명 */
		/// <summary>
		/// This and m_strUserPassword are plain string columns, serialized like the others in this
		/// row.
		/// </summary>
		public String           m_strUserLoginId = "";			/* UserLoginId */
		public String           m_strUserPassword = "";			/* UserPassword */
		public UInt16           m_indexEmblem;					/*  엠블럼 */
		public UInt16           m_indexUniformHome;				/* 홈	유니폼 */
		public UInt16           m_indexUniformAway;				/* 어웨이  유니폼 */
		
		public hdTactcis_Formation( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			// Any column added to the row must also be added here at the same position on every
			// reader and writer.
			buffer.EncodeDecode<UInt16>( type, ref m_indexTactics);
			buffer.EncodeDecode<Int32>( type, ref m_nSeq);
			buffer.EncodeDecode<Int32>( type, ref m_nPlayerDeckNum);
			buffer.EncodeDecode<UInt16>( type, ref m_indexCompetition);
			buffer.EncodeDecode<UInt16>( type, ref m_usDivision);
			buffer.EncodeDecode<UInt16>( type, ref m_indexNation);
			buffer.EncodeDecode<String>( type, ref m_strTeamName);
			buffer.EncodeDecode<String>( type, ref m_strBaseName);
			buffer.EncodeDecode<String>( type, ref m_strUserLoginId);
			buffer.EncodeDecode<String>( type, ref m_strUserPassword);
			buffer.EncodeDecode<UInt16>( type, ref m_indexEmblem);
			buffer.EncodeDecode<UInt16>( type, ref m_indexUniformHome);
			buffer.EncodeDecode<UInt16>( type, ref m_indexUniformAway);
		}
	}
}
