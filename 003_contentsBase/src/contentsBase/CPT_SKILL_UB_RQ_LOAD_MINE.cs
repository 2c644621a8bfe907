/*
 * Packet carrying two 64-bit values, m_keyRoute then m_serialTeam; one EncodeDecode body serves
 * whichever direction type selects, so the order of its calls fixes the layout in the buffer.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RQ_LOAD_MINE : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;

		/// <summary>
		/// The PACKET_TYPE value passes through short before widening to int.
		/// </summary>
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RQ_LOAD_MINE; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RQ_LOAD_MINE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
}
