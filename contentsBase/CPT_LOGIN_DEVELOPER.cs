/*
 * Packets for the developer login path. A request/response pair creates an account from a login id
 * and password. A login request carries device, nation, market and OS details along with those
 * credentials, and a login response returns lobby and session server ids, the user serial and a
 * token. EncodeDecode's call order is the wire order, so each new field must take the same
 * position on both sides.
 */
using utilCommon;

namespace contentsBase
{
    public class CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER : netCommon.netPacketBase
    {
        public string m_strLoginId = "";
        public string m_strPassword = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_strLoginId);
            netBuffer.EncodeDecode(type, ref m_strPassword);
        }
    }

    public class CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER : netCommon.netPacketBase
    {
        public long   m_serialUser;
        /// <summary>
        /// Here the error code is encoded after m_serialUser, not first as in the interview
        /// responses, and the decoder reads it in this same order.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_serialUser);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }

    public class CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER : netCommon.netPacketBase
    {
        /// <summary>
        /// With the defaults, an unset request encodes key 0, an empty device id and nation "NON".
        /// The first five fields match CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST in order, with the login id
        /// and password appended after the OS type.
        /// </summary>
        public long m_n64UniqueKeySuper = 0;
        public string m_strDeviceId = "";
        public string m_strNationAhpha3 = "NON";
        public eMarket m_eMarket;
        public eOSType m_eOSType;
        public string m_strLoginId = "";
        public string m_strPassword = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_n64UniqueKeySuper);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_strNationAhpha3);
            netBuffer.EncodeDecode(type, ref m_eMarket);
            netBuffer.EncodeDecode(type, ref m_eOSType);
            netBuffer.EncodeDecode(type, ref m_strLoginId);
            netBuffer.EncodeDecode(type, ref m_strPassword);
        }
    }

    /// <summary>
    /// This login reply takes its id from Packet_ID.LOGIN_DEVELOPER_LOGIN_RS rather than from the
    /// PACKET_TYPE enum the other packets here use. Whatever dispatches on GetPacketType must know
    /// that value.
    /// </summary>
    public class CPT_LOGIN_UL_RS_LOGIN_BY_COMMON : netCommon.netPacketBase
    {
        public ushort m_usLobbyServerId;
        public ushort m_usSessionServerId;
        public long m_serialUser;
        public uint m_uiTocken;           // 세션에 연결용 임시 키
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)Packet_ID.LOGIN_DEVELOPER_LOGIN_RS; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UL_RS_LOGIN_BY_COMMON(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_usLobbyServerId);
            netBuffer.EncodeDecode(type, ref m_usSessionServerId);
            netBuffer.EncodeDecode(type, ref m_serialUser);
            netBuffer.EncodeDecode(type, ref m_uiTocken);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        } 
    }
}
