using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// Full schedule and result row for one match, carrying home and away blocks with names, goals,
    /// nation, emblem, loaded serial and fame.
    /// </summary>
    public class T_stMatchInfoSchedule : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoSchedule";

        // Competition Index
        public ushort m_indexCompetition;

        // Serial of Game ( Refer to T_MATCHKEY Comment )
        public long m_serialGame;

        // Serial of Match ( Refer to T_MATCHKEY Comment )
        public long m_serialMatch;

        // Match진행을 한 서버 ID ( gameId:constuser:matchserconnip->MatchServer_ID )
        public byte m_byMatchServerId;

        // 경기 단계. gameId:constmaster:stage->Stage_Idx
        public ushort m_usStageIdx;

        // 경기 단계별 조번호
        public ushort m_usGroupNumber;

        // 한 경기 내의 몇 번째 경기(Match) 인지
        public ushort m_usRoundNumber;

        // 경기 결과 유형
        public eMatchResultType m_eMatchResultType;

        // Match진행을 한 MatchServer에서의 Match 일련번호
        public ushort m_usMatchEngineId;

        // 홈팀 Serial
        public long m_serialTeam_Home;

        // 홈팀 명칭
        public string m_strTeamName_Home = string.Empty;

        // 홈팀 득점 수
        public ushort m_usGoals_Home;

        // 홈팀 국적 번호. gameId:constmaster:nation->Nation_Idx
        public ushort m_indexNation_Home;

        // 팀의 엠블럼 인덱스. gameId:constmaster:team->ResourceIcons_Idx
        public ushort m_indexEmblem_Home;

        // 홈팀 Serial
        public long m_loadedTeam_Home;

        // 홈팀 명성 값( SmallGameInfo에 대한 반영 )
        public int m_nFame_Home;

        // 어웨이팀 Serial
        public long m_serialTeam_Away;

        // 어웨이팀 명칭
        public string m_strTeamName_Away = string.Empty;

        // 어웨이팀 득점 수
        public ushort m_usGoals_Away;

        // 어웨이팀 국적 번호. gameId:constmaster:nation->Nation_Idx
        public ushort m_indexNation_Away;

        // 팀의 엠블럼 인덱스. gameId:constmaster:team->ResourceIcons_Idx
        public ushort m_indexEmblem_Away;

        // 어웨이팀 Serial
        public long m_loadedTeam_Away;

        // 어웨이팀 명성 값( SmallGameInfo에 대한 반영 )
        public int m_nFame_Away;

        // 경기 보상 수령 구분
        public eRewardMatchReceiveType m_eRewardMatchReceiveType;

        // Match 진행 시간
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();

        // Match 진행 시간
        public T_MINIDATETIME m_timeMatchStarted = new T_MINIDATETIME();

        public T_stMatchInfoSchedule()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoSchedule();
        }

        /// <summary>
        /// Wire order is competition, serials, server, stage, group, round, both times, result,
        /// engine id, home block, away block, then reward type.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode(eType, ref m_serialGame);
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
            netBuffer.EncodeDecode(eType, ref m_byMatchServerId);
            netBuffer.EncodeDecode(eType, ref m_usStageIdx);
            netBuffer.EncodeDecode(eType, ref m_usGroupNumber);
            netBuffer.EncodeDecode(eType, ref m_usRoundNumber);
            // Both times come right after the round number and before the result type, not at the
            // end as declared.
            netBuffer.EncodeDecode(eType, ref m_timeMatchStart);
            netBuffer.EncodeDecode(eType, ref m_timeMatchStarted);
            netBuffer.EncodeDecode(eType, ref m_eMatchResultType);
            netBuffer.EncodeDecode(eType, ref m_usMatchEngineId);
            // The home block must stay contiguous and in the same field order as the away block
            // below.
            netBuffer.EncodeDecode(eType, ref m_serialTeam_Home);
            // Each name is a variable-length string, so every later offset depends on it being
            // encoded here.
            netBuffer.EncodeDecode(eType, ref m_strTeamName_Home);
            netBuffer.EncodeDecode(eType, ref m_usGoals_Home);
            netBuffer.EncodeDecode(eType, ref m_indexNation_Home);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem_Home);
            netBuffer.EncodeDecode(eType, ref m_loadedTeam_Home);
            // Fame is a 4-byte int here, wider than the ushort fame in the team structs.
            netBuffer.EncodeDecode(eType, ref m_nFame_Home);
            netBuffer.EncodeDecode(eType, ref m_serialTeam_Away);
            netBuffer.EncodeDecode(eType, ref m_strTeamName_Away);
            netBuffer.EncodeDecode(eType, ref m_usGoals_Away);
            netBuffer.EncodeDecode(eType, ref m_indexNation_Away);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem_Away);
            netBuffer.EncodeDecode(eType, ref m_loadedTeam_Away);
            netBuffer.EncodeDecode(eType, ref m_nFame_Away);
            // The reward type is the last field; the times are not at the end despite their
            // declaration.
            netBuffer.EncodeDecode(eType, ref m_eRewardMatchReceiveType);
        }
    }
}
