/*
 * A request made of two 64-bit values, m_keyRoute and m_serialTeam. EncodeDecode writes or reads
 * them through the shared buffer in that order, with the direction set by the flag passed in.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_MAIN_UB_RQ_NEWSEASON_VIEW : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;

        public CPT_MAIN_UB_RQ_NEWSEASON_VIEW()
        {
        }

        public override int GetPacketType()
        {
            return 4117;
        }

        /// <summary>
        /// Static factory that returns a fresh instance, typed as the base class, with both fields
        /// at zero.
        /// </summary>
        public static netPacketBase Allocator()
        {
            return new CPT_MAIN_UB_RQ_NEWSEASON_VIEW();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
}
