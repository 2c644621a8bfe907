/*
 * Carries only m_keyRoute, so its encoded body matches other single-key packets here; the
 * EPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD tag from GetPacketType is the only thing separating it
 * from them.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD : netPacketBase
    {
        public Int64 m_keyRoute = 0;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
}
