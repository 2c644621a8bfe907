using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// This is created here so the vector exists before the sender fills it or the reader
        /// decodes into it; an empty vector is still passed to the buffer.
        /// </summary>
        public packetVector m_vecPlayerUniformNumber = new packetVector("T_stPlayerUniformNumber");

        public CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE()
        {

        }

        public override int GetPacketType()
        {
            return 4209;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecPlayerUniformNumber);
        }

    }
}
