/*
 * Defines request and response packets for four ranking views: per-player totals, team ranking,
 * nation ranking and a hall of fame. They use ids 8000 to 8007, with each request on an even id
 * and its response on the next odd one. Every response repeats the routing key and the paging or
 * category fields from its request around the error code, and carries its rows in a packetVector
 * tagged with a row type name. EncodeDecode on each class lists fields in wire order, so adding or
 * moving a field must be mirrored on the peer.
 */
namespace contentsBase
{
    using netCommon;
    using utilCommon;

    // ====================================================================
    // 랭킹 : 개인 (브로드캐스팅 불필요)
    // 응답
    // ====================================================================
    // 요청
    public class CPT_RANK_UB_RQ_PLAYER_TOTAL : netPacketBase
    {
        public long m_keyRoute;
        public eCategoryPlayerRank m_eCategoryPlayerRank;
        /// <summary>
        /// The page number is a single byte, so only pages 0 to 255 can be requested; the nation
        /// and hall-of-fame requests page the same way.
        /// </summary>
        public byte m_byPage;
        public override int GetPacketType() { return 8000; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RQ_PLAYER_TOTAL(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<eCategoryPlayerRank>(type, ref m_eCategoryPlayerRank);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
        }
    }
    public class CPT_RANK_UB_RS_PLAYER_TOTAL : netPacketBase
    {
        public long m_keyRoute;
        public ERRORCODE_PACKET m_eErrorCode;
        public eCategoryPlayerRank m_eCategoryPlayerRank;
        public byte m_byPage;
        /// <summary>
        /// Holds the result rows; the string passed to packetVector names the row type it carries.
        /// </summary>
        public packetVector m_vecRankPlayer = new packetVector("T_stRankPlayer");
        public override int GetPacketType() { return 8001; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RS_PLAYER_TOTAL(); }
        /// <summary>
        /// Field order is routing key, error code, then the echoed category and page, then the
        /// rows; the request's fields come back in the same relative order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<eCategoryPlayerRank>(type, ref m_eCategoryPlayerRank);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
            netBuffer.EncodeDecode(type, ref m_vecRankPlayer);
        }
    }
    // ====================================================================
    // 랭킹 : 팀명성
    // 요청
    public class CPT_RANK_UB_RQ_TEAM_RANK : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The team serial is part of the request and is echoed back at the same relative position
        /// in the response.
        /// </summary>
        public long m_serialTeam;
        public eCategoryRankTeam m_eCategoryRankTeam;
        public eCategoryRankClass m_eCategoryRankClass;
        /// <summary>
        /// Team ranking selects rows by an int begin/end pair instead of a byte page, so the window
        /// is not limited to a 0 to 255 range.
        /// </summary>
        public int m_nBeginRow;
        public int m_nEndRow;

        public override int GetPacketType() { return 8002; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RQ_TEAM_RANK(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<eCategoryRankTeam>(type, ref m_eCategoryRankTeam);
            netBuffer.EncodeDecode<eCategoryRankClass>(type, ref m_eCategoryRankClass);
            netBuffer.EncodeDecode<int>(type, ref m_nBeginRow);
            netBuffer.EncodeDecode<int>(type, ref m_nEndRow);
        }
    }
    // 응답
    public class CPT_RANK_UB_RS_TEAM_RANK : netPacketBase
    {
        public long m_keyRoute;
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_serialTeam;
        public eCategoryRankTeam m_eCategoryRankTeam;
        public eCategoryRankClass m_eCategoryRankClass;
        public int m_nBeginRow;
        public int m_nEndRow;
        public int m_nTotalRows;
        public packetVector m_vecRankTeamFame = new packetVector("T_stRankTeamRank");
        /// <summary>
        /// Comes after the vector on the wire, unlike the scalar fields declared above it.
        /// </summary>
        public int m_nMyRanking;

        public override int GetPacketType() { return 8003; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RS_TEAM_RANK(); }

        /// <summary>
        /// Encodes the echoed request fields (key, team serial, both categories, row window) after
        /// the error code, then the total-row count, then the row vector, and m_nMyRanking last;
        /// m_nMyRanking is therefore read only after the whole vector has been decoded.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<eCategoryRankTeam>(type, ref m_eCategoryRankTeam);
            netBuffer.EncodeDecode<eCategoryRankClass>(type, ref m_eCategoryRankClass);
            netBuffer.EncodeDecode<int>(type, ref m_nBeginRow);
            netBuffer.EncodeDecode<int>(type, ref m_nEndRow);
            netBuffer.EncodeDecode<int>(type, ref m_nTotalRows);
            netBuffer.EncodeDecode(type, ref m_vecRankTeamFame);
            netBuffer.EncodeDecode<int>(type, ref m_nMyRanking);
        }
    }
    // ====================================================================
    // 랭킹 : 국가 (브로드캐스팅 불필요)
    // 응답
    // ====================================================================
    // 요청
    public class CPT_RANK_UB_RQ_NATION : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Unlike the player request, the nation request has no category field, only the route key
        /// and the page.
        /// </summary>
        public byte m_byPage;

        public override int GetPacketType() { return 8004; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RQ_NATION(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
        }
    }
    // 응답
    public class CPT_RANK_UB_RS_NATION : netPacketBase
    {
        public long m_keyRoute;
        public ERRORCODE_PACKET m_eErrorCode;
        public byte m_byPage;
        public packetVector m_vecRankNation = new packetVector("T_stRankNation");
        public override int GetPacketType() { return 8005; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RS_NATION(); }
        /// <summary>
        /// Same layout as the player response minus the category: key, error code, page, rows.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
            netBuffer.EncodeDecode(type, ref m_vecRankNation);
        }
    }
    // ====================================================================
    // 랭킹 : 명예의 전당 (브로드캐스팅 불필요)
    // 요청
    public class CPT_RANK_UB_RQ_TEAM_HALLOFFAME : netPacketBase
    {
        public long m_keyRoute;
        public byte m_byPage;

        public override int GetPacketType() { return 8006; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RQ_TEAM_HALLOFFAME(); }
        /// <summary>
        /// Same wire layout as the nation request; only the packet id 8006 tells the two apart.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
        }
    }
    // 응답
    public class CPT_RANK_UB_RS_TEAM_HALLOFFAME : netPacketBase
    {
        public long m_keyRoute;
        public ERRORCODE_PACKET m_eErrorCode;
        public byte m_byPage;
        public packetVector m_vecRankHallOfFame = new packetVector("T_stRankTeamHallOfFame");
        public override int GetPacketType() { return 8007; }
        public static netPacketBase Allocator() { return new CPT_RANK_UB_RS_TEAM_HALLOFFAME(); }
        /// <summary>
        /// Mirrors the nation response layout, with hall-of-fame rows in the vector.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<byte>(type, ref m_byPage);
            netBuffer.EncodeDecode(type, ref m_vecRankHallOfFame);
        }
    }
    // ====================================================================
}
