/*
 * Packet carrying m_keyRoute, m_serialGame and an eCategoryPlayerRank value, which one
 * EncodeDecode body writes or reads in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public Int64 m_serialGame = 0;
        /// <summary>
        /// No initialiser, so it holds the enum's zero value unless the sender sets a category.
        /// </summary>
        public eCategoryPlayerRank m_eCategoryPlayerRank;
        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME; }
        public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialGame);
            netBuffer.EncodeDecode(type, ref m_eCategoryPlayerRank);     
        }
    }
}
