/*
 * Packet with one 64-bit field, m_keyRoute, left to default to 0; Allocator returns a new instance
 * typed as the netPacketBase base class.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{
    public class CPT_SPONSOR_UB_RQ_SPONSOR_LIST : netPacketBase
    {
        public Int64 m_keyRoute;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_SPONSOR_LIST; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_SPONSOR_LIST(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
}
