/*
 * Data table row type with a minimum and maximum age and three byte values named for game,
 * training and contract. EncodeDecode handles each field as one byte after the base row fields,
 * and the constructor and GetTalbeType give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSatisfaction
    public class hdPlayerSatisfaction : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfaction();
        }
		/// <summary>
		/// All five fields are bytes, so each is limited to 0 through 255, the ages included.
		/// </summary>
		public byte m_byMinAge;
		public byte m_byMaxAge;
		public byte m_byGame;
		public byte m_byTraining;
		public byte m_byContract;
       
        public hdPlayerSatisfaction()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerSatisfaction;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSatisfaction;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The order is min age, max age, game, training, contract, the same as the declaration
			// order.
			buffer.EncodeDecode<byte>(type, ref m_byMinAge);
			buffer.EncodeDecode<byte>(type, ref m_byMaxAge);
			buffer.EncodeDecode<byte>(type, ref m_byGame);
			buffer.EncodeDecode<byte>(type, ref m_byTraining);
			buffer.EncodeDecode<byte>(type, ref m_byContract);
        }
    }
}
