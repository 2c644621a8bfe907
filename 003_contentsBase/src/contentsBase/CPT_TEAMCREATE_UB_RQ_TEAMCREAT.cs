/*
 * Packet with m_keyRoute, the byte byNationId, the string strTeamName and a packetVector list,
 * encoded in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{
    public class CPT_TEAMCREATE_UB_RQ_TEAMCREAT : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public byte byNationId = 0;
        /// <summary>
        /// Starts as string.Empty, so EncodeDecode receives a non-null string unless a caller
        /// assigns null.
        /// </summary>
        public string strTeamName = string.Empty;
        /// <summary>
        /// Created with the packet; an empty list is still passed to EncodeDecode.
        /// </summary>
        public packetVector m_vecIndexLicensePlayer = new packetVector("INDEX");

        public override int GetPacketType() 
        { 
            return (short)PACKET_TYPE.EPT_TEAMCREATE_UB_RQ_TEAMCREAT; 
        }
        public static netPacketBase Allocator() 
        {
            return new CPT_TEAMCREATE_UB_RQ_TEAMCREAT(); 
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref byNationId);
            netBuffer.EncodeDecode(type, ref strTeamName);
            netBuffer.EncodeDecode(type, ref m_vecIndexLicensePlayer);
        }

    }

}
