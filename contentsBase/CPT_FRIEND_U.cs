/*
 * Defines three friend packets: a search by team name, its reply, and an offer aimed at a target
 * team. Each packet both writes and reads its fields through one EncodeDecode method, and the
 * eEncodeDecode argument picks the direction, so the call order there is the wire layout.
 * GetPacketType names the packet, and the static Allocator builds an empty instance to decode
 * into. The reply echoes the request's route key, team serial and target name after its error
 * code, then appends the found entries.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    ///  프렌드 검색
    /// </summary>
    public class CPT_FRIEND_UB_RQ_SEARCH : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// Defaults to empty so a request sent before a name is set never encodes a null string.
        /// </summary>
        public string m_strTargetTeamName = "";

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_FRIEND_UB_RQ_SEARCH; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_FRIEND_UB_RQ_SEARCH(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_strTargetTeamName);
        }
    }

    /// <summary>
    /// 이름으로 검색한 결과
    /// </summary>
    public class CPT_FRIEND_UB_RS_SEARCH : netPacketBase
    {
        /// <summary>
        /// Comes first on the wire, ahead of the fields echoed from the request.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public string m_strTargetTeamName = "";
        /// <summary>
        /// Built with the element type name string, and encoded last, after every fixed-size field.
        /// </summary>
        public packetVector m_vecSearched = new packetVector("T_stFriend_Skill");

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_FRIEND_UB_RS_SEARCH; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_FRIEND_UB_RS_SEARCH(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_strTargetTeamName);
            netBuffer.EncodeDecode(type, ref m_vecSearched);
        }
    }

    /// <summary>
    ///  상대팀에게 프렌드 요청
    /// </summary>
    public class CPT_FRIEND_UB_RQ_OFFER : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialTargetTeam;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_FRIEND_UB_RQ_OFFER; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_FRIEND_UB_RQ_OFFER(); }	// overriding... to allocate instance

        /// <summary>
        /// Both team serials are longs read by position, so swapping their order would silently
        /// exchange the two teams on the receiving side.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialTargetTeam);
        }
    }
}
