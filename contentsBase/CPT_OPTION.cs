/*
 * Defines the network messages for loading and saving a user's option data, held as an XML string,
 * and for changing the language. Each class pairs a fixed packet id from GetPacketType with a
 * static Allocator that builds an empty instance. Its EncodeDecode walks the fields in one fixed
 * order for both directions, so sender and receiver must agree on that order field by field.
 * Requests lead with m_keyRoute, while the responses here start with an error code instead.
 */
namespace contentsBase
{
    using netCommon;
    using utilCommon;

    // ====================================================================
    // 사용자 옵션 로드 요청
    public class CPT_OPTION_UB_RQ_LOAD : netPacketBase
    {
        public long m_keyRoute;
        public override int GetPacketType() { return 9350; }
        public static netPacketBase Allocator() { return new CPT_OPTION_UB_RQ_LOAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
        }
    }
    // 사용자 옵션 로드 응답
    public class CPT_OPTION_UB_RS_LOAD : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Starts as an empty string rather than null, so encoding an unfilled response still has a
        /// string value to write.
        /// </summary>
        public string m_xmlOption = "";
        public override int GetPacketType() { return 9351; }
        public static netPacketBase Allocator() { return new CPT_OPTION_UB_RS_LOAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<string>(type, ref m_xmlOption);
        }
    }
    // ====================================================================
    // 사용자 옵션 저장 요청
    public class CPT_OPTION_UB_RQ_SAVE : netPacketBase
    {
        public long m_keyRoute;
        public string m_xmlOption = "";
        public override int GetPacketType() { return 9352; }
        public static netPacketBase Allocator() { return new CPT_OPTION_UB_RQ_SAVE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<string>(type, ref m_xmlOption);
        }
    }
    // 언어 변경 요청
    public class CPT_OPTION_UB_REP_LANGUAGE_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Defaults to the English string table when the sender does not set a language.
        /// </summary>
        public TTYPE m_eLanguageCode = TTYPE.eData_String_English;
        /// <summary>
        /// Id 9354 comes after the save pair's 9352 and 9353 even though this class is declared
        /// between them; only the returned number identifies the packet, not the declaration order.
        /// </summary>
        public override int GetPacketType() { return 9354; }
        public static netPacketBase Allocator() { return new CPT_OPTION_UB_REP_LANGUAGE_CHANGE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<TTYPE>(type, ref m_eLanguageCode);
        }
    }
    // 사용자 옵션 저장 응답
    public class CPT_OPTION_UB_RS_SAVE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public override int GetPacketType() { return 9353; }
        public static netPacketBase Allocator() { return new CPT_OPTION_UB_RS_SAVE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    // ====================================================================
}
