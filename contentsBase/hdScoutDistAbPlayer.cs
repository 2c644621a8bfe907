/*
 * Describes one row of the scout ability-distribution table. It holds a player position and five
 * float rates. EncodeDecode serializes the base fields, then the position, then the rates for
 * attack, defense, physique, mental and goalkeeper, in that order.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdScoutDistAbPlayer : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdScoutDistAbPlayer( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Scout_DistAbPlayer;
		}
		
		// Layout_of_class_hdScoutDistAbPlayer				
		public ePositionPlayer  m_ePositionPlayer = ePositionPlayer.POS_NONE;	/*  Player Position */
		public Single           m_fAttPreRate;					/* 공격 분포 Rate  */
		public Single           m_fDefPreRate;					/* 수비 분포 Rate */
		public Single           m_fPhyPreRate;					/* 체격 분포 Rate */
		public Single           m_fMenPreRate;					/* 멘탈 분포 Rate */
		public Single           m_fGKPreRate;					/* 골키퍼 분포 Rate */
		
		public hdScoutDistAbPlayer( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<ePositionPlayer>( type, ref m_ePositionPlayer);
			buffer.EncodeDecode<Single>( type, ref m_fAttPreRate);
			buffer.EncodeDecode<Single>( type, ref m_fDefPreRate);
			buffer.EncodeDecode<Single>( type, ref m_fPhyPreRate);
			buffer.EncodeDecode<Single>( type, ref m_fMenPreRate);
			buffer.EncodeDecode<Single>( type, ref m_fGKPreRate);
		}
	}
}
