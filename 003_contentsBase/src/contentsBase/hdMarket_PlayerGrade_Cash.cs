/*
 * Maps a player-grade byte to an int cash price as an IBaseData record. The constructor stamps the
 * eData_Market_PlayerGrade_Cash tag, and EncodeDecode handles the grade and then the cash amount
 * after the base fields.
 */
namespace contentsBase
{
    public class hdMarket_PlayerGrade_Cash : dataCommon.IBaseData
	{
		public hdMarket_PlayerGrade_Cash()
		{
			m_eTable	= ( ushort )GetTalbeType();
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdMarket_PlayerGrade_Cash();
		}
		
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Market_PlayerGrade_Cash;
		}

		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<byte>( type, ref m_byPlayerGrade );
            buffer.EncodeDecode<int>( type, ref m_nCash );
		}

		// Content Table
		public byte		m_byPlayerGrade;				//!< 선수 등급
		public int		m_nCash;						//!< 즉시구매 가격
	}
}
