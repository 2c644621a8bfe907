/*
 * Describes one row of the scout region-group table. The constructor sets m_eTable and creates two
 * links owned by this row. EncodeDecode serializes the base fields and then only the group name.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdScoutRegionGroup : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdScoutRegionGroup( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Scout_RegionGroup;
		}
		
		// Layout_of_class_hdScoutRegionGroup
		public String           m_strRegionGroupName = "";		/* RegionGroup명 */
		public CLinkData        m_linkRegion;					/* CScoutRegion::CMethodLink::m_linkRegionGroup */
		/// <summary>
		/// Neither this link nor m_linkRegion is encoded. Each is only constructed with this row
		/// and its own field name.
		/// </summary>
		public CLinkData        m_linkTeamColor;				/* CScoutTeamColor::CMethodLink::m_linkRegionGroup */
		
		public hdScoutRegionGroup( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			m_linkRegion = new CLinkData( this, "m_linkRegion" );
			m_linkTeamColor = new CLinkData( this, "m_linkTeamColor" );
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strRegionGroupName);
		}
	}
}
