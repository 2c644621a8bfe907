using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// League standings row for one seed. Points are not sent and are left for the reader to
    /// derive.
    /// </summary>
    public class T_stMatchInfoRank_LeagueStyle : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_LeagueStyle";

        // 팀 시드 번호 값
        public ushort m_usTeamSeed;

        // 경기한 게임 중 득점 수 
        public ushort m_usGoals;

        // 경기한 게임 중 실점 수
        public ushort m_usConcs;

        // 경기한 게임 중 승리한 경기수
        public ushort m_usWins;

        // 경기한 게임 중 무승부한 경기수
        public ushort m_usDraws;

        // 경기한 게임 중 패배한 경기수
        public ushort m_usLoses;


        public T_stMatchInfoRank_LeagueStyle()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoRank_LeagueStyle();
        }

        /// <summary>
        /// Goals, conceded, wins, draws, losses in that order; mixing them up would silently swap
        /// columns.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode(eType, ref m_usGoals);
            netBuffer.EncodeDecode(eType, ref m_usConcs);
            netBuffer.EncodeDecode(eType, ref m_usWins);
            netBuffer.EncodeDecode(eType, ref m_usDraws);
            netBuffer.EncodeDecode(eType, ref m_usLoses);
        }
    }
}
