using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_NAME_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        /// <summary>
        /// This starts as string.Empty, so the buffer never gets a null reference unless a caller
        /// assigns one.
        /// </summary>
        public string m_strPlayerName = string.Empty;

        public CPT_PLAYER_UB_RQ_NAME_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4215;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_NAME_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_strPlayerName);
        }
    }
}
