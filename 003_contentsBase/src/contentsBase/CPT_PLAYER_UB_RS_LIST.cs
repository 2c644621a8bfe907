using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
        /// <summary>
        /// Both counters are bytes, so each one ranges from 0 to 255.
        /// </summary>
        public byte m_byTotalPacketCount;
        public byte m_byPacketNum;
        /// <summary>
        /// Unlike the other fields, this name has no m_ prefix; renaming it affects callers but not
        /// the encoding, which depends only on the order of calls.
        /// </summary>
        public packetVector vecPlayerInfo = new packetVector("T_stPlayerInfo");
        public packetVector m_vecPlayerAbilityExpand = new packetVector("T_stPlayerAbilityExpand");

        public CPT_PLAYER_UB_RS_LIST()
        {
        }

        public override int GetPacketType()
        {
            return 4202;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_LIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_byTotalPacketCount);
            netBuffer.EncodeDecode(type, ref m_byPacketNum);
            netBuffer.EncodeDecode(type, ref vecPlayerInfo);
            netBuffer.EncodeDecode(type, ref m_vecPlayerAbilityExpand);
        }
    }
}
