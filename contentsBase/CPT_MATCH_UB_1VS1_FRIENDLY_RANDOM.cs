/*
 * Request and response for a random friendly one-on-one match. The request names the offering
 * team. After the error code and the echoed keys, the response adds the matched target team's
 * serial and name and a one-byte count of matches today.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeamOffer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute );
            netBuffer.EncodeDecode( type, ref m_serialTeamOffer );
        }
    }

    // RS    
    public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeamOffer;
        public long m_serialTeamTarget;
        /// <summary>
        /// Starts empty, so a response with no target still encodes a string.
        /// </summary>
        public string m_teamNameTarget = "";
        /// <summary>
        /// A byte count, 0 to 255, encoded last, after the target name.
        /// </summary>
        public byte m_byMatchedCountOnToday;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode );
            netBuffer.EncodeDecode( type, ref m_keyRoute );
            netBuffer.EncodeDecode( type, ref m_serialTeamOffer );
            netBuffer.EncodeDecode( type, ref m_serialTeamTarget );
            netBuffer.EncodeDecode( type, ref m_teamNameTarget );
            netBuffer.EncodeDecode( type, ref m_byMatchedCountOnToday);
        }
    }
}
