/*
 * Request and response for confirming all unconfirmed matches of a team in one call. The response
 * returns a match count and a summed fund instead of per-match data.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute );
            netBuffer.EncodeDecode( type, ref m_serialTeam );
        }
    }

    // RS    
    public class CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// The number of matches confirmed. Unlike the other responses in these files, this one
        /// does not carry the team serial back, so a handler that needs it must keep it from the
        /// request.
        /// </summary>
        public int m_nMatchCount;
        /// <summary>
        /// A 64-bit total, so large summed amounts do not wrap as they would in an int.
        /// </summary>
        public long m_64SumFund;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode );
            netBuffer.EncodeDecode( type, ref m_keyRoute );
            netBuffer.EncodeDecode( type, ref m_nMatchCount );
            netBuffer.EncodeDecode( type, ref m_64SumFund );
        }
    }
}
