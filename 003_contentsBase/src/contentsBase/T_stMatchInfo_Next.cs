using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// Next-match summary with the match serials stored flat rather than as a T_MATCHKEY.
    /// </summary>
    public class T_stMatchInfo_Next : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfo_Next";

        // Competition Index
        public ushort m_indexCompetition;

        // Serial of Game ( Refer to T_MATCHKEY Comment )
        public long m_serialGames;

        // Serial of Match ( Refer to T_MATCHKEY Comment )
        public long m_serialMatch;

        // 매치 진행 상태
        public eStatusMatch m_eStatusMatch;

        // 팀별 시드 번호(Home)
        public ushort m_usSeedHome;

        // 팀별 시드 번호(Away)
        public ushort m_usSeedAway;

        // Match진행을 한 서버 ID ( gameId:constuser:matchserconnip->MatchServer_ID )
        public byte m_byMatchServerId;

        // Match진행을 한 MatchServer에서의 Match 일련번호
        public ushort m_usMatchEngineId;

        // 홈팀 Serial
        public long m_loadedTeam_Home;

        // 어웨이팀 Serial
        public long m_loadedTeam_Away;

        // Match 진행 시간
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();
        
		public T_stMatchInfo_Next()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfo_Next();
        }

        /// <summary>
        /// The server id and start time come right after the serials and before the status; wire
        /// order differs from declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode(eType, ref m_serialGames);
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
            netBuffer.EncodeDecode(eType, ref m_byMatchServerId);
            netBuffer.EncodeDecode(eType, ref m_timeMatchStart);
            netBuffer.EncodeDecode(eType, ref m_eStatusMatch);
            netBuffer.EncodeDecode(eType, ref m_usMatchEngineId);
            netBuffer.EncodeDecode(eType, ref m_loadedTeam_Home);
            netBuffer.EncodeDecode(eType, ref m_loadedTeam_Away);
            // Seeds are the last fields on the wire, after both loaded team serials.
            netBuffer.EncodeDecode(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode(eType, ref m_usSeedAway);
        }
    }
}
