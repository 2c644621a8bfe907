using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// Team card for the next match, including both home and away uniform indexes.
    /// </summary>
    public class T_stMatchInfoTeam_Next : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoTeam_Next";

        // Serial of Games ( Refer to T_MATCHKEY Comment )
        public long m_serialGames;

        // 팀별 시드 번호
        public ushort m_usTeamSeed;

        // Serial of Team ( gameId:def?:team->?_Serial == gameId:dbschema:games_teams->Serial )
        public long m_serialTeam;

        // 팀 엠블럼 Index
        public ushort m_indexEmblem;

        // 팀 국가 Index
        public ushort m_indexNation;

        // 팀 명성
        public ushort m_usFame;

        // UNIFORM_HOME - 홈  Uniform의 index(in DB:User_Team.HomeUniform ==> Constmaster:UserTeam_Uniform)
        public ushort m_indexUniformHome;

        // UNIFORM_Away - 어웨이 Uniform의 index(in DB:User_Team.AwayUniform ==> Constmaster:UserTeam_Uniform)
        public ushort m_indexUniformAway;

        // 팀 명칭
        public string m_strTeamName = string.Empty;

		public T_stMatchInfoTeam_Next()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoTeam_Next();
        }

        /// <summary>
        /// The name is encoded fourth, between the team serial and the emblem, despite being
        /// declared last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialGames);
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_strTeamName);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode(eType, ref m_indexNation);
            netBuffer.EncodeDecode(eType, ref m_usFame);
            netBuffer.EncodeDecode(eType, ref m_indexUniformHome);
            netBuffer.EncodeDecode(eType, ref m_indexUniformAway);
        }
    }
}
