/*
 * Declares three request/response packet pairs, types 4425 through 4430. Each request names a
 * route key plus arguments for its action, and each response carries only an error code. Every
 * class exposes a fixed type number, a static Allocator that returns a new instance typed as
 * netPacketBase, and a single EncodeDecode that both writes and reads. The field order inside that
 * method is therefore the layout. Each response reuses its request's number plus one.
 */
using utilCommon;
using netCommon;

// 선수 설정
namespace contentsBase
{
    public class CPT_FA_QA_RQ_PLAYER_CREATE : netPacketBase
    {
        public long m_keyRoute = 0;
        public int m_serialFA = 0;
        public byte m_byPlayerGrade = 0;
        /// <summary>
        /// An int, unlike the byte grade before it. Each field goes through the EncodeDecode
        /// overload for its own type, so changing a field's type changes which overload runs and
        /// can change what the peer must read.
        /// </summary>
        public int m_nPlayerCount       = 0;
        public ushort m_indexLicensePlayer = 0;

        public override int GetPacketType()
        {
            return 4425;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RQ_PLAYER_CREATE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Five fields go out in declaration order. A peer must read the route key, FA serial,
            // grade, count and license index in this same sequence.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialFA);
            netBuffer.EncodeDecode(type, ref m_byPlayerGrade);
            netBuffer.EncodeDecode(type, ref m_nPlayerCount);
            netBuffer.EncodeDecode(type, ref m_indexLicensePlayer);
        }
    }

    // 선수 설정 - Reponse
    public class CPT_FA_QA_RS_PLAYER_CREATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType()
        {
            return 4426;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RS_PLAYER_CREATE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Only the error code comes back; the response does not echo the created player.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }

    // 선수 해지
    public class CPT_FA_QA_RQ_PLAYER_DELETE : netPacketBase
    {
        public long m_keyRoute = 0;
        public int m_serialFA = 0;
        /// <summary>
        /// No initializer, so it starts at the ushort default of zero like the other fields. It is
        /// the last field encoded.
        /// </summary>
        public ushort m_protoLicensePlayer;

        public override int GetPacketType()
        {
            return 4427;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RQ_PLAYER_DELETE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialFA);
            netBuffer.EncodeDecode(type, ref m_protoLicensePlayer);
        }
    }

    // 선수 해지 - Response
    public class CPT_FA_QA_RS_PLAYER_DELETE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType()
        {
            return 4428;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RS_PLAYER_DELETE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }

    // 선수 등급 뽑기
    public class CPT_FA_QA_RQ_PLAYER_GRADE_CASH : netPacketBase
    {
        public long m_keyRoute = 0;
        /// <summary>
        /// Sent as one string after the route key. Nothing in this class parses its contents.
        /// </summary>
        public string m_xmlString = "";

        public override int GetPacketType()
        {
            return 4429;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RQ_PLAYER_GRADE_CASH();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_xmlString);
        }
    }
    // 선수 등급 뽑기 - Response
    public class CPT_FA_QA_RS_PLAYER_GRADE_CASH : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType()
        {
            return 4430;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RS_PLAYER_GRADE_CASH();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // As with the other responses in this file, the reply is a single error code with no
            // payload.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
