/*
 * Records one team's result in one match, identified by match serial and team seed. It holds a
 * result type, goals scored and conceded, and shoot-out goals, and encodes them in declaration
 * order.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stMatchInfoRank_TornStyleResult : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_TornStyleResult";

        // 고유 매치 식별
        public long m_serialMatch;

        // 팀시드 번호
        public ushort m_usTeamSeed;

        // 경기 팀 결과 타입
        public eMatchTeamResultType m_eMatchTeamResultType;

        // 득점
        public ushort m_usGoals;

        // 실점
        public ushort m_usConcs;

        // 승부차기시 득점
        public byte m_byPenaltyShootoutGoals;


        public T_stMatchInfoRank_TornStyleResult()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoRank_TornStyleResult();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode(eType, ref m_eMatchTeamResultType);
            netBuffer.EncodeDecode(eType, ref m_usGoals);
            netBuffer.EncodeDecode(eType, ref m_usConcs);
            // Shoot-out goals is a single byte with a range of 0..255, while the other counts are
            // ushort. Changing either type changes the byte layout.
            netBuffer.EncodeDecode(eType, ref m_byPenaltyShootoutGoals);
        }
    }
}
