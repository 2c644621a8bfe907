/*
 * Defines two packets: one carries m_keyRoute, a 16-bit m_serialSponsor and three int values
 * m_nSeasonGoal1 to m_nSeasonGoal3 in that order, and the other carries only an ERRORCODE_PACKET
 * value. Each supplies its own GetPacketType tag and an Allocator returning a fresh instance typed
 * as netPacketBase.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RQ_SPONSOR_SELECT : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public UInt16 m_serialSponsor = 0;
        /// <summary>
        /// The three values are encoded in numeric order after m_serialSponsor; swapping any two
        /// calls swaps what the reader gets.
        /// </summary>
        public int m_nSeasonGoal1 = 0;
        public int m_nSeasonGoal2 = 0;
        public int m_nSeasonGoal3 = 0;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_SPONSOR_SELECT; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_SPONSOR_SELECT(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialSponsor);
            netBuffer.EncodeDecode(type, ref m_nSeasonGoal1);
            netBuffer.EncodeDecode(type, ref m_nSeasonGoal2);
            netBuffer.EncodeDecode(type, ref m_nSeasonGoal3);
        }
    }

    public class CPT_SPONSOR_UB_RS_SPONSOR_SELECT : netPacketBase
    {
        /// <summary>
        /// No initialiser, so it stays at the enum's zero value unless set.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_SPONSOR_SELECT; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_SPONSOR_SELECT(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
