/*
 * A payload-free duplicate-login notice and four login requests. Each request starts with the same
 * five fields in the same order: unique key, device id, three-letter nation code, market and OS
 * type. The Facebook, FENVIRIO and Google+ variants then append an SNS unique id and a token after
 * those five fields.
 */
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// 중복로그인임을 알려준다
    /// </summary>
    public class CPT_LOGIN_UB_NT_DUPLOGINED : netCommon.netPacketBase
    {
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UB_NT_DUPLOGINED; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UB_NT_DUPLOGINED(); }	// overriding... to allocate instance

        /// <summary>
        /// The body is empty: the packet id from GetPacketType is the whole message, so nothing is
        /// written or read.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
        }
    }
    
    /// <summary>
    /// Guest login sends only the shared five-field prefix, with no credentials or token.
    /// </summary>
    public class CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST : netCommon.netPacketBase
    {
        public long m_n64UniqueKeySuper = 0;
        public string m_strDeviceId = "";
        /// <summary>
        /// Sent as "NON" unless the caller sets it. Like the other strings here, it starts
        /// non-null, so encoding an untouched request still has a value to write.
        /// </summary>
        public string m_strNationAhpha3 = "NON";
        public eMarket m_eMarket;
        public eOSType m_eOSType;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UB_RQ_LOGIN_BY_GUEST; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_n64UniqueKeySuper);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_strNationAhpha3);
            netBuffer.EncodeDecode(type, ref m_eMarket);
            netBuffer.EncodeDecode(type, ref m_eOSType);
        }
    }
    
    public class CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK : netCommon.netPacketBase
    {
        public long m_n64UniqueKeySuper = 0;
        public string m_strDeviceId = "";
        public string m_strNationAhpha3 = "NON";
        public eMarket m_eMarket;
        public eOSType m_eOSType;
        /// <summary>
        /// The provider-side unique id, encoded right after the OS type and before the vendor.
        /// </summary>
        public string m_strSnsUnique = "";
        /// <summary>
        /// The vendor is preset to Facebook and still encoded, so the receiver can read the
        /// provider from the payload as well as from the packet id.
        /// </summary>
        public eSnsVender m_eVender = eSnsVender.eSns_Facebook;
        public string m_strSnsToken = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_n64UniqueKeySuper);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_strNationAhpha3);
            netBuffer.EncodeDecode(type, ref m_eMarket);
            netBuffer.EncodeDecode(type, ref m_eOSType);
            netBuffer.EncodeDecode(type, ref m_strSnsUnique);
            netBuffer.EncodeDecode(type, ref m_eVender);
            netBuffer.EncodeDecode(type, ref m_strSnsToken);
        }
    }

    
    /// <summary>
    /// FENVIRIO login uses the same prefix and m_strSnsUnique as the Facebook request. It has no
    /// vendor field and its own token field, so after the unique id its layout differs from the two
    /// requests that carry eSnsVender.
    /// </summary>
    public class CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO : netCommon.netPacketBase
    {
        public long m_n64UniqueKeySuper = 0;
        public string m_strDeviceId = "";
        public string m_strNationAhpha3 = "NON";
        public eMarket m_eMarket;
        public eOSType m_eOSType;
        public string m_strSnsUnique = "";
        public string m_strFenvirioToken = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_n64UniqueKeySuper);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_strNationAhpha3);
            netBuffer.EncodeDecode(type, ref m_eMarket);
            netBuffer.EncodeDecode(type, ref m_eOSType);
            netBuffer.EncodeDecode(type, ref m_strSnsUnique);
            netBuffer.EncodeDecode(type, ref m_strFenvirioToken);
        }
    }
    
    public class CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS : netCommon.netPacketBase
    {
        public long m_n64UniqueKeySuper = 0;
        public string m_strDeviceId = "";
        public string m_strNationAhpha3 = "NON";
        public eMarket m_eMarket;
        public eOSType m_eOSType;
        public string m_strSnsUnique = "";
        /// <summary>
        /// Preset to the Google+ vendor. Apart from this default and the packet id, the layout
        /// matches the Facebook request field for field.
        /// </summary>
        public eSnsVender m_eVender = eSnsVender.eSns_GooglePlus;
        public string m_strSnsToken = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_n64UniqueKeySuper);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
            netBuffer.EncodeDecode(type, ref m_strNationAhpha3);
            netBuffer.EncodeDecode(type, ref m_eMarket);
            netBuffer.EncodeDecode(type, ref m_eOSType);
            netBuffer.EncodeDecode(type, ref m_strSnsUnique);
            netBuffer.EncodeDecode(type, ref m_eVender);
            netBuffer.EncodeDecode(type, ref m_strSnsToken);
        }
    }
}
