/*
 * Packet carrying m_keyRoute, m_indexFormation as UInt16, m_nProtoNation as a byte and
 * m_isStarterPack as UInt32, written or read in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_TEAMCREATE_UB_RQ_PLAYERS : netPacketBase
    {
        public Int64 m_keyRoute=0;
        public UInt16 m_indexFormation = 0;
        /// <summary>
        /// A byte, so values above 255 cannot be stored.
        /// </summary>
        public byte m_nProtoNation = 0;
        /// <summary>
        /// Declared UInt32, so the buffer carries a full 32-bit unsigned value rather than a single
        /// flag byte.
        /// </summary>
        public UInt32 m_isStarterPack = 0;

        public override int GetPacketType() 
        { 
            return (short)PACKET_TYPE.EPT_TEAMCREATE_UB_RQ_PLAYERS; 
        }
        public static netPacketBase Allocator() 
        {
            return new CPT_TEAMCREATE_UB_RQ_PLAYERS(); 
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_indexFormation);
          	netBuffer.EncodeDecode(type, ref m_nProtoNation);
            netBuffer.EncodeDecode(type, ref m_isStarterPack);
        }
    }
}
