/*
 * Describes a team in a ranking view by serial, seed, emblem, nation and name, and serialises it
 * for the network.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stMatchInfoRank_Team : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_Team";

        // Serial of Team ( gameId:def?:team->?_Serial == gameId:dbschema:games_teams->Serial )
        public long m_serialTeam;

        // 팀 시드 번호 값
        public ushort m_usTeamSeed;

        // 팀 엠블럼 인덱스
        public ushort m_indexEmblem;

        // 팀 국가 인덱스
        public ushort m_indexNation;

        // 팀 명칭
        public string m_strTeamName = string.Empty;

        public T_stMatchInfoRank_Team()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoRank_Team();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            // The team name goes on the wire before the emblem and nation indexes, which differs
            // from the declaration order, so readers must follow this sequence. The name starts as
            // an empty string, not null.
            netBuffer.EncodeDecode(eType, ref m_strTeamName);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode(eType, ref m_indexNation);
        }
    }
}
