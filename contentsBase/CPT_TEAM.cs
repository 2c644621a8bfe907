/*
 * Defines the packets for team management, on ids 4301 to 4319: saving and loading tactics by
 * index, viewing another team's or one's own detail, listing and changing uniforms and emblems,
 * updating manager info, confirming a team level-up, notifying team experience and renaming the
 * team. Each exchange is a request that starts with m_keyRoute and a response on the next id that
 * starts with an error code, except that the tactics-load response puts its error code after its
 * struct. The experience packet is a one-way notification with no routing key. As elsewhere,
 * EncodeDecode fixes the wire order, and each static Allocator returns a fresh instance for the id
 * from GetPacketType.
 */
namespace contentsBase
{
    using netCommon;
    using utilCommon;

    // ====================================================================
    // 전술 수정 요청 (브로드캐스팅 불필요)
    // 전술 수정 응답
    public class CPT_TEAM_UB_RQ_TACTICS_UPDATE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Index of the tactics entry; the load request (4303) carries the same int index.
        /// </summary>
        public int m_nTacticsIdx;
        /// <summary>
        /// Initialized to a new instance so the field is not null when encoded.
        /// </summary>
        public T_stTacticsTeam m_stTacticsTeam = new T_stTacticsTeam();

        public override int GetPacketType() { return 4301; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_TACTICS_UPDATE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<int>(type, ref m_nTacticsIdx);
            // The whole tactics structure follows the key and index; the load response sends the
            // same structure type.
            netBuffer.EncodeDecode<T_stTacticsTeam>(type, ref m_stTacticsTeam);
        }
    }       
    public class CPT_TEAM_UB_RS_TACTICS_UPDATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return 4302; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_TACTICS_UPDATE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            // A bare error code is the whole reply; no tactics data is echoed back.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    // ====================================================================
    // 작전판 로드요청 (브로드캐스팅 불필요)
    // 작전판 로드응답
    public class CPT_TEAM_UB_RQ_TACTICS_LOAD : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Index of the tactics entry to load, matching the index used by the update request.
        /// </summary>
        public int m_nTacticsIdx;
        public override int GetPacketType() { return 4303; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_TACTICS_LOAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<int>(type, ref m_nTacticsIdx);
        }
    }
    public class CPT_TEAM_UB_RS_TACTICS_LOAD : netPacketBase
    {
        public T_stTacticsTeam m_stTacticsTeam = new T_stTacticsTeam();
        public ERRORCODE_PACKET m_eErrorCode;
        public override int GetPacketType() { return 4304; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_TACTICS_LOAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            // This response encodes the tactics struct before the error code, the reverse of the
            // other responses here, so a peer must read the struct first even when the error code
            // reports failure.
            netBuffer.EncodeDecode<T_stTacticsTeam>(type, ref m_stTacticsTeam);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    // ====================================================================
    // 다른 유저의 팀상세 정보 요청 (브로드캐스팅 불필요)
    // 다른 유저의 팀상세 정보 응답
    public class CPT_TEAM_UB_RQ_TEAMINFO_OTHER : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam_Other;
        public override int GetPacketType() { return 4305; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_TEAMINFO_OTHER(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            // Identifies the other team by serial, separately from the caller's own routing key.
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam_Other);
        }
    }
    public class CPT_TEAM_UB_RS_TEAMINFO_OTHER : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// The other user's team detail travels as a vector, while the own-team response (4312)
        /// uses a single T_stTeamInfoDetailMy struct.
        /// </summary>
        public packetVector m_vecTeamInfoDetail = new packetVector("T_stTeamInfoDetailOther");
        /// <summary>
        /// The player cards follow the team detail vector on the wire.
        /// </summary>
        public packetVector m_vecPlayerCardInfo = new packetVector("T_stPlayerCardInfo");
        public override int GetPacketType() { return 4306; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_TEAMINFO_OTHER(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecTeamInfoDetail);
            netBuffer.EncodeDecode(type, ref m_vecPlayerCardInfo);
        }
    }
    // ====================================================================
    // 유니폼/이엠블렘 리스트 요청 (브로드캐스팅 불필요)
    // 유니폼/이엠블렘 리스트 응답
    public class CPT_TEAM_UB_RQ_UNI_EM_LIST : netPacketBase
    {
        public long m_keyRoute;
        public override int GetPacketType() { return 4307; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_UNI_EM_LIST(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            // Only the routing key is sent; the list request has no filter fields.
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
        }
    }
    public class CPT_TEAM_UB_RS_UNI_EM_LIST : netPacketBase
    {
        public packetVector m_vecUniEm = new packetVector("T_stTeam_Uni_Em");
        /// <summary>
        /// Private, unlike every other error code in this file, so outside code cannot read or set
        /// it; only EncodeDecode touches it, and it is still sent ahead of the list.
        /// </summary>
        private ERRORCODE_PACKET m_eErrorCode;
        public override int GetPacketType() { return 4308; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_UNI_EM_LIST(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            // The error code precedes the list, and the vector is always coded after it, so it is
            // decoded even when the code signals failure.
            netBuffer.EncodeDecode(type, ref m_vecUniEm);
        }
    }
    // ====================================================================
    // 유니폼/이엠블렘 변경 요청 (브로드캐스팅 불필요)
    // 유니폼/이엠블렘 변경 응답
    public class CPT_TEAM_UB_RQ_UNI_EM_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Carried as a full uint rather than a bool, ahead of the two ushort indices.
        /// </summary>
        public uint m_isUniform;
        /// <summary>
        /// The home and away indices are ushort, which limits each to 0 through 65535.
        /// </summary>
        public ushort m_indexUni_em_Home;
        public ushort m_indexUni_em_Away;

        public override int GetPacketType() { return 4309; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_UNI_EM_CHANGE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<uint>(type, ref m_isUniform);
            netBuffer.EncodeDecode<ushort>(type, ref m_indexUni_em_Home);
            netBuffer.EncodeDecode<ushort>(type, ref m_indexUni_em_Away);
        }
    }
    public class CPT_TEAM_UB_RS_UNI_EM_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return 4310; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_UNI_EM_CHANGE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    // ====================================================================
    // 내 팀상세 정보 요청 (브로드캐스팅 불필요)
    // 내 팀상세 정보 응답
    public class CPT_TEAM_UB_RQ_TEAMINFO_MY : netPacketBase
    {
        public long m_keyRoute;
        public override int GetPacketType() { return 4311; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_TEAMINFO_MY(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            // The own-team request carries only the routing key, unlike the other-team request,
            // which adds a target serial.
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
        }
    }
    public class CPT_TEAM_UB_RS_TEAMINFO_MY : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stTeamInfoDetailMy m_stTeamInfoDetail = new T_stTeamInfoDetailMy();
        public override int GetPacketType() { return 4312; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_TEAMINFO_MY(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            // Decodes the own-team detail as one struct directly after the error code.
            netBuffer.EncodeDecode<T_stTeamInfoDetailMy>(type, ref m_stTeamInfoDetail);
        }
    }
    // ====================================================================
    // 감독 정보 변경 요청 (브로드캐스팅 불필요)
    // 감독 정보 변경 응답
    public class CPT_TEAM_UB_RQ_MANAGER_UPDATE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The team serial is repeated in the response together with the new name and image index,
        /// in the same order.
        /// </summary>
        public long m_serialTeam;
        /// <summary>
        /// Defaults to empty, so an unset name still encodes as a string rather than null.
        /// </summary>
        public string m_strManagerName = "";
        public ushort m_indexManagerImg;
        public override int GetPacketType() { return 4313; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_MANAGER_UPDATE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<string>(type, ref m_strManagerName);
            // The manager image index is a ushort and is the last field in both the request and
            // the response.
            netBuffer.EncodeDecode<ushort>(type, ref m_indexManagerImg);
        }    

    }
    public class CPT_TEAM_UB_RS_MANAGER_UPDATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_serialTeam;
        public string m_strManagerName = "";

        public ushort m_indexManagerImg;

        public override int GetPacketType() { return 4314; }

        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_MANAGER_UPDATE(); }

        /// <summary>
        /// After the error code, the field order matches the request without the routing key.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<string>(type, ref m_strManagerName);
            netBuffer.EncodeDecode<ushort>(type, ref m_indexManagerImg);
        }
    }
    // ====================================================================
    // 팀 경험치 획득 - 브로드캐스팅
    public class CPT_TEAM_UB_NT_APPEND_TEAMEXP : netPacketBase
    {
        /// <summary>
        /// There is no routing key: this notification identifies the team only by its serial.
        /// </summary>
        public long m_serialTeam;
        public byte m_byTeamLevel;
        public int m_nTeamLevelExp;
        /// <summary>
        /// Sent as a separate int alongside the current level experience, so the receiver gets both
        /// the running value and the change in one packet.
        /// </summary>
        public int m_nDeltaTeamLevelExp;
        
        /// <summary>
        /// Placed last on the wire, after both experience values.
        /// </summary>
        public byte m_byRemainSkillPoint;

        public override int GetPacketType() { return 4315; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_NT_APPEND_TEAMEXP(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
            netBuffer.EncodeDecode<int>(type, ref m_nTeamLevelExp);
            netBuffer.EncodeDecode<int>(type, ref m_nDeltaTeamLevelExp);
            netBuffer.EncodeDecode<byte>(type, ref m_byRemainSkillPoint);
        }
    }
    // ====================================================================
    // 레벨업 컨펌 - 브로드캐스팅
    public class CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Carries the routing key, the team serial and the level being confirmed; the response
        /// echoes the serial and level after its error code.
        /// </summary>
        public long m_serialTeam;
        public byte m_byTeamLevel;

        public override int GetPacketType() { return 4316; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
        }
    }
    public class CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_serialTeam;
        public byte m_byTeamLevel;
        /// <summary>
        /// Defaults to an empty XML root element, so an unfilled reward still decodes as a
        /// well-formed XML document with no children.
        /// </summary>
        public string m_xmlReward = "<root/>";

        public override int GetPacketType() { return 4317; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
            // The reward XML is the last field, after the echoed serial and level.
            netBuffer.EncodeDecode<string>(type, ref m_xmlReward);
        }
    }
    // ====================================================================
    // 팀이름 변경 요청
    public class CPT_TEAM_UB_RQ_NAME_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The name is a string defaulting to empty; no length or content check happens in this
        /// class.
        /// </summary>
        public string m_strTeamName = "";
        public override int GetPacketType() { return 4318; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RQ_NAME_CHANGE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<string>(type, ref m_strTeamName);
        }
    }
    // ====================================================================
    // 팀이름 변경 응답 
    public class CPT_TEAM_UB_RS_NAME_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// The cash amount is an int, sent right after the error code.
        /// </summary>
        public int m_nUseCash;
        public override int GetPacketType() { return 4319; }
        public static netPacketBase Allocator() { return new CPT_TEAM_UB_RS_NAME_CHANGE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<int>(type, ref m_nUseCash);
        }
    }

    // ====================================================================
}
