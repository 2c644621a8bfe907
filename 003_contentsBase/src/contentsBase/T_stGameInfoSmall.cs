using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// Compact per-team game entry; the season serial is an int while the game and team serials are
    /// longs.
    /// </summary>
    public class T_stGameInfoSmall : netCustomBase
    {
        public const string m_constStructName = "T_stGameInfoSmall";

        // INT_Serial of League ( gameId:dbschema:Championship_Season/Leagua_Season->Serial )
        public int m_serialSeason;

        // long - Serial of Game ( Refer to T_MATCHKEY Comment: m_serialGame )
        public long m_serialGame;

        // Competition Index
        public ushort m_indexCompetition;

        // Game ServerID - Game을 담당하는 GameServer에 대한 ID
        public byte m_byMatchServerId;

        // Serial of Team ( gameId:def?:team->?_Serial == gameId:dbschema:games_teams->Serial )
        public long m_serialTeam;

        // 팀 시드 번호 값
        public ushort m_usSeedNum;

        // Finish Flag - T_MATCHKEY 에서의 Serial 값 중 m_serialGames 에 대한 Flag
        public byte m_byIsFinished;

        public T_stGameInfoSmall()
        {
        }

        public static object Allocator()
        {
            return new T_stGameInfoSmall();
        }

        /// <summary>
        /// The season is written first as a 4-byte int; widening it to long would break the layout.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialSeason);
            netBuffer.EncodeDecode(eType, ref m_serialGame);
            netBuffer.EncodeDecode(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode(eType, ref m_byMatchServerId);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_usSeedNum);
            // A byte flag, presumably read as nonzero meaning finished.
            netBuffer.EncodeDecode(eType, ref m_byIsFinished);
        }
    }
}
