using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_POSITION_ADDITION : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Up to this point the layout matches the start of the name change response, which goes on
        /// to add a string after the int.
        /// </summary>
        public int m_nUseCash;

        public CPT_PLAYER_UB_RS_POSITION_ADDITION()
        {
        }

        public override int GetPacketType()
        {
            return 4218;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_POSITION_ADDITION();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_nUseCash);
        }
    }
}
