/*
 * Team record holding a player link and a short description. The link is created in the
 * constructor using its own field name, but only m_strDesc is encoded after the base fields.
 */
namespace contentsBase
{
	public class hdTeam : dataCommon.IBaseData
	{
		public hdTeam()
		{
			m_eTable	= ( ushort )GetTalbeType();

			m_linkPlayer						= new dataCommon.CLinkData( this, "m_linkPlayer" );
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdTeam();
		}
		
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Team;
		}

		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<string>(type, ref m_strDesc);
		}

        // Content Table
        public dataCommon.CLinkData m_linkPlayer;	// 선수 데이터
		public string m_strDesc = string.Empty;	// 간단한 팀 설명
	}
}
