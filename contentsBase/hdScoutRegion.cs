/*
 * Describes one row of the scout region table. The constructor sets m_eTable and creates the
 * m_linkRegionGroup link. EncodeDecode serializes the base fields, then the name, the group index
 * and the player-count weight.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdScoutRegion : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdScoutRegion( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Scout_Region;
		}
		
		// Layout_of_class_hdScoutRegion	
		public String           m_strRegionName = "";			/* 지역명 */
		/// <summary>
		/// The group is carried by this numeric index. The link below is not serialized.
		/// </summary>
		public UInt16           m_indexRegionGroup;				/* Index of RegionGroup */
		public Single           m_fConstCreatePlayerCountWeight;	/* 생성될 선수 수 계수 */
		/// <summary>
		/// Created in the constructor with this row and the field name as arguments. It does not
		/// appear in EncodeDecode.
		/// </summary>
		public CLinkData        m_linkRegionGroup;				/* CScoutRegionGroup::CMethodLink::m_linkRegion */
		
		public hdScoutRegion( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			m_linkRegionGroup = new CLinkData( this, "m_linkRegionGroup" );
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strRegionName);
			buffer.EncodeDecode<UInt16>( type, ref m_indexRegionGroup);
			buffer.EncodeDecode<Single>( type, ref m_fConstCreatePlayerCountWeight);
		}
	}
}
