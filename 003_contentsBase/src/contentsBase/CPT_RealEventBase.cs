/*
 * Carries a client's answer for a step of a real event and the server's reply to it. The reply
 * echoes the event serial, team serial, step and answer number from the request. It adds an error
 * code, a remaining fund and reward XML. EncodeDecode serves both directions, so each class's
 * field order is its wire format.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    // C -> S <Request Balancebout Answer> 
    public class CPT_REALEVENT_UB_RQ_ANSWER : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialRealEvent;
        public long m_serialTeam;
        public byte m_byEventStep;
        public byte m_byAnswerNumber;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_REALEVENT_UB_RQ_ANSWER;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_REALEVENT_UB_RQ_ANSWER();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Field order here must match the peer's decoder exactly; inserting or reordering a
            // line shifts every later field.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialRealEvent);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            // Step and answer number are single bytes, so each is limited to 0 to 255.
            netBuffer.EncodeDecode(type, ref m_byEventStep);
            netBuffer.EncodeDecode(type, ref m_byAnswerNumber);
        }
    }

    // S -> C <Request Balancebout Answer> 
    public class CPT_REALEVENT_UB_RS_ANSWER : netPacketBase
    {
        public long m_keyRoute;
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_serialRealEvent;
        public long m_serialTeam;
        public byte m_byEventStep;
        public byte m_byAnswerNumber;
        public long m_n64RemainFund;
        /// <summary>
        /// Defaults to an empty root element, so a reply that sets no reward still carries
        /// well-formed XML.
        /// </summary>
        public string m_xmlReward = "<root/>";

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_REALEVENT_UB_RS_ANSWER;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_REALEVENT_UB_RS_ANSWER();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Here m_keyRoute precedes m_eErrorCode, the reverse of the push registration
            // response. Keep this order when editing, since it is the wire layout.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_serialRealEvent);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_byEventStep);
            netBuffer.EncodeDecode(type, ref m_byAnswerNumber);
            // The fund is encoded as a 64-bit value before the XML string, which ends the packet.
            netBuffer.EncodeDecode(type, ref m_n64RemainFund);
            netBuffer.EncodeDecode(type, ref m_xmlReward);
        }
    }
}
