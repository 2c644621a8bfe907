/*
 * Defines the world-cup response messages, each paired by id with a request: the response id is
 * the request id plus one, e.g. BASEINFO 0x23fa to 0x23fb and SQUAD 0x23fe to 0x23ff. As with the
 * requests, a single EncodeDecode method both writes and reads, and its call order is the wire
 * layout. Every response here carries an ERRORCODE_PACKET, but not always in the same place.
 * BASEINFO, BASEINFO_EXTEND, SCHEDULE and SQUAD encode it first, while COACH_PLAYER_TAKE places it
 * after the route key and team serial. Variable-length lists travel as packetVector fields, each
 * tagged with the name of its element struct.
 */
namespace contentsBase
{
    using System.Runtime.CompilerServices;
    using netCommon;
    using utilCommon;

    public class CPT_WORLDCUP_UB_RS_BASEINFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialGames;
        public long m_serialRecruit;
        /// <summary>
        /// A ushort server id, so values range 0 to 65535.
        /// </summary>
        public ushort m_usMatchServerId;
        public ushort m_indexNationHost;
        /// <summary>
        /// Each vector is named after its element struct; the four are encoded after all scalar
        /// fields.
        /// </summary>
        public packetVector m_vecWorldcupDate = new packetVector("T_stWorldcupDate");
        public packetVector m_vecWorldcupTeam = new packetVector("T_stWorldcupTeam");
        public packetVector m_vecWorldcupTeamCoach = new packetVector("T_stWorldcupCoachTeam");
        public packetVector m_vecWorldcupNation = new packetVector("T_stWorldcupNationInfo");
        public override int GetPacketType() => 
            0x23fb;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_BASEINFO();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialGames);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialRecruit);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usMatchServerId);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_indexNationHost);
            // A reader must consume the four vectors in this sequence: dates, teams, coach teams,
            // nations.
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecWorldcupDate);
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecWorldcupTeam);
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecWorldcupTeamCoach);
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecWorldcupNation);
        }
    }

    public class CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Entries are T_stWorldcupRankInfo records.
        /// </summary>
        public packetVector m_vecWorldcupRankDate = new packetVector("T_stWorldcupRankInfo");
        public override int GetPacketType() => 
            0x2401;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_BASEINFO_EXTEND();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecWorldcupRankDate);
        }
    }

    public class CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Id 0x23f9 answers the take request 0x23f8.
        /// </summary>
        public override int GetPacketType() => 
            0x23f9;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Route key and team serial precede the error code, the reverse of the other responses
            // in this namespace.
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
        }
    }

    public class CPT_WORLDCUP_UB_RS_SCHEDULE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public T_MINIDATETIME m_day = new T_MINIDATETIME();
        /// <summary>
        /// Declared before the row counters but encoded after them.
        /// </summary>
        public packetVector m_vecSchedule = new packetVector("T_stWorldcupSchedule");
        public ushort m_usRowNumber;
        public ushort m_usRowCount;
        /// <summary>
        /// Added to the row number and row count fields that mirror the request, so a client can
        /// tell how many rows exist beyond this page.
        /// </summary>
        public ushort m_usTotalRows;
        public override int GetPacketType() => 
            0x23fd;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_SCHEDULE();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_day);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usRowNumber);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usRowCount);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usTotalRows);
            // The schedule list is the last item read, after the three ushort counters.
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecSchedule);
        }
    }

    public class CPT_WORLDCUP_UB_RS_SQUAD : netPacketBase
    {
        /// <summary>
        /// Both counters are single bytes, so each ranges 0 to 255.
        /// </summary>
        public byte m_byTotalPacketCount;
        public byte m_byPacketNum;
        /// <summary>
        /// Starts as ERRORCODE_ERROR_UNKNOWN, so a response sent without assigning a code reports
        /// the unknown error rather than the enum's default value.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
        public packetVector m_vecPlayerInfo = new packetVector("T_stPlayerInfo");
        public override int GetPacketType() => 
            0x23ff;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_SQUAD();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
            netBuffer.EncodeDecode<byte>(type, ref this.m_byTotalPacketCount);
            netBuffer.EncodeDecode<byte>(type, ref this.m_byPacketNum);
            // The player list goes after the error code and both counters; its entries are
            // T_stPlayerInfo records.
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecPlayerInfo);
        }
    }
}
