/*
 * Defines the team-creation request and response on ids 4003 and 4004. The request sends the
 * routing key, a nation id, the team name and a packetVector of license player indices. The
 * response returns the new team serial followed by the error code, in that order on the wire.
 */
namespace contentsBase
{
    using netCommon;
    using utilCommon;

    // ====================================================================
    // 팀 생성 요청 (브로드캐스팅 불필요)
    // 팀 생성 응답
    public class CPT_TEAMCREATE_UB_RQ_TEAMCREAT : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// A byte, which limits nation ids to 0 through 255.
        /// </summary>
        public byte byNationId;
        public string strTeamName = "";
        /// <summary>
        /// Tagged "INDEX" and sent last, after the team name.
        /// </summary>
        public packetVector m_vecIndexLicensePlayer = new packetVector("INDEX");

        public override int GetPacketType() { return 4003; }
        public static netPacketBase Allocator() { return new CPT_TEAMCREATE_UB_RQ_TEAMCREAT(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<byte>(type, ref byNationId);
            netBuffer.EncodeDecode<string>(type, ref strTeamName);
            netBuffer.EncodeDecode(type, ref m_vecIndexLicensePlayer);
        }
    }
    public class CPT_TEAMCREATE_UB_RS_TEAMCREAT : netPacketBase
    {
        public long m_serialTeam;
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return 4004; }
        public static netPacketBase Allocator() { return new CPT_TEAMCREATE_UB_RS_TEAMCREAT(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            // The team serial comes before the error code here, so readers must decode it first
            // whatever the outcome.
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    // ====================================================================
}
