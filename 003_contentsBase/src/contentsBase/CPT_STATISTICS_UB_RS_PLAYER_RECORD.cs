/*
 * Packet with an error code, m_keyRoute, two packetVector lists and a byte flag; the order of the
 * EncodeDecode calls, not the declarations, sets the layout in the buffer.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_STATISTICS_UB_RS_PLAYER_RECORD : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public Int64 m_keyRoute = 0;
        public packetVector m_vecRecord = new packetVector("T_stStatistics_PlayerRecord");
        public packetVector m_vecTopCounts = new packetVector("T_stStatistics_PlayerRecord_TopRanks");

        /// <summary>
        /// Defaults to 1 and is encoded last, after both vectors, so a reader must get through both
        /// lists before reaching it.
        /// </summary>
        public byte m_byIsCurrentSeason = 1;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_STATISTICS_UB_RS_PLAYER_RECORD; }
        public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RS_PLAYER_RECORD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecRecord);
            netBuffer.EncodeDecode(type, ref m_vecTopCounts);
            netBuffer.EncodeDecode(type, ref m_byIsCurrentSeason);
        }
    }
}
