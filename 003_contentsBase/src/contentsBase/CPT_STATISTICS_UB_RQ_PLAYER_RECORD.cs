/*
 * Packet with m_keyRoute, an XML string and a byte flag, encoded in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_STATISTICS_UB_RQ_PLAYER_RECORD : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        /// <summary>
        /// Starts as "&lt;root/&gt;", an empty XML root element, rather than an empty string;
        /// m_byIsCurrentSeason below starts at 1.
        /// </summary>
        public string m_xmlPlayers = "<root/>";
        public byte m_byIsCurrentSeason = 1;
        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_STATISTICS_UB_RQ_PLAYER_RECORD; }
        public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RQ_PLAYER_RECORD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_xmlPlayers);
            netBuffer.EncodeDecode(type, ref m_byIsCurrentSeason);
        }
    }
}
