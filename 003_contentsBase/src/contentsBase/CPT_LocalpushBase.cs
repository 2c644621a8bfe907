/*
 * Defines the request and response packets for registering a device for push notifications. Each
 * class reports its PACKET_TYPE through GetPacketType and offers a static Allocator that returns
 * an empty instance. Each serializes itself with one EncodeDecode method that both writes and
 * reads, chosen by the eEncodeDecode argument, so the order of calls there is the wire layout.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{    
    public class CPT_PUSH_UP_RQ_REG_DIVICEID : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// Starts empty, as does m_strDeviceId, so an instance from Allocator has no null strings
        /// to encode.
        /// </summary>
        public string m_strDeviceType = string.Empty;
        public string m_strDeviceId = string.Empty;
        /// <summary>
        /// Defaults to 0 and is sent as a single byte.
        /// </summary>
        public byte m_byIsEnable = 0;
        public ushort m_usLangagueCode;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_PUSH_UP_RQ_REG_DIVICEID;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PUSH_UP_RQ_REG_DIVICEID();
        }

        /// <summary>
        /// The six fields go through the buffer in this order in both directions; moving a line
        /// shifts every later field on the peer's side.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_strDeviceType);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_byIsEnable);
            netBuffer.EncodeDecode(type, ref m_usLangagueCode);
        }
    }

    public class CPT_PUSH_UP_RS_REG_DIVICEID : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public eSatatusPushInfo m_eSatatusPushInfo;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_PUSH_UP_RS_REG_DIVICEID;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PUSH_UP_RS_REG_DIVICEID();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // The status is encoded last, after the echoed route key.
            netBuffer.EncodeDecode(type, ref m_eSatatusPushInfo);
        }
    }
}
