/*
 * Packet led by an error code, then m_keyRoute and m_serialGame, then a packetVector of ranking
 * entries; one EncodeDecode body covers both directions in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public Int64 m_keyRoute = 0;
        public Int64 m_serialGame = 0;
        /// <summary>
        /// Built with the packet, so EncodeDecode never gets a null vector even when no entries are
        /// added.
        /// </summary>
        public packetVector m_vecRank = new packetVector("T_stStatistics_PlayerRanksInGame");

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME; }
        public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialGame);
            netBuffer.EncodeDecode(type, ref m_vecRank);
        }
    }
}
