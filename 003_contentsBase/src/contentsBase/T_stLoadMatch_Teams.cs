using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// One team's line-up header within a match; the team type tells whether it plays home or away.
    /// </summary>
    public class T_stLoadMatch_Teams : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Teams";

        // 게임 식별된 Key.
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        // User 고유 식별값. gameId:def?:user->?_Serial == gameId:dbschema:user_games->Serial
        public long m_serialUser;

        // Team 고유 식별값. gameId:def?:team->?_Serial == gameId:dbschema:games_teams->Serial
        public long m_serialTeam;

        // 플레이어 시드
        public ushort m_usTeamSeed;

        // T_MATCHKEY , TeamSeed 에 따른 팀 이름
        public string m_strTeamName = string.Empty;

        // 팀 종류(0: Home, 1: Away)
        public eTeamType m_eTeamType;

        // Team Status ( 일반, 어뷰저, AI )
        public eStatusTeam m_eStatusTeam;

        // 팀의 엠블럼 인덱스. gameId:constmaster:team->ResourceIcons_Idx
        public ushort m_indexEmblem;

        // 팀의 국적 번호. gameId:constmaster:nation->Nation_Idx
        public ushort m_indexNation;

        // 팀의 명성 값.
        public short m_sFame;


        public T_stLoadMatch_Teams()
        {
        }

        public static object Allocator()
        {
            return new T_stLoadMatch_Teams();
        }

        /// <summary>
        /// The name string comes before the enum and index fields; a variable-length string shifts
        /// everything after it, so order matters.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_keyMatch);
            netBuffer.EncodeDecode(eType, ref m_serialUser);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode(eType, ref m_strTeamName);
            netBuffer.EncodeDecode(eType, ref m_eTeamType);
            netBuffer.EncodeDecode(eType, ref m_eStatusTeam);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode(eType, ref m_indexNation);
            netBuffer.EncodeDecode(eType, ref m_sFame);
        }
    }
}
