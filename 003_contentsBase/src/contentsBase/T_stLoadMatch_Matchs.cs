/*
 * Holds one match's scheduling record, keyed by a T_MATCHKEY: its place in a competition, which
 * seeds meet, and where and when they meet. It serialises everything through one EncodeDecode. Its
 * fields and wire order match T_stSaveMatch_Matchs exactly.
 */
using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stLoadMatch_Matchs : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Matchs";

        // Competition Index
        public ushort m_indexCompetition;

        // 경기 유형
        public eGameType m_eGamesType;

        // Stage
        public ushort m_stageIdx;

        // 조 번호
        public ushort m_usGroupNumber;

        // ROUND
        public ushort m_usRoundNumber;

        // 한 경기 내의 몇 번째 경기(Match) 인지
        public ushort m_usSeqHomeAway;

        // 팀별 시드 번호(Home)
        public ushort m_usSeedHome;

        // 팀별 시드 번호(Away)
        public ushort m_usSeedAway;

        // 경기 진행할 경기장. gameId:constmaster:stadium->StadiumProfile_Idx
        public ushort m_indexStadium;

        // 게임 식별된 Key.
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        // 경기 시작 시간
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();

        public T_stLoadMatch_Matchs()
        {
        }

        public static object Allocator()
        {
            // Returns a blank instance whose match key and start time are already non-null
            // objects. The key's IsValid is false until its serials are set.
            return new T_stLoadMatch_Matchs();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The match key is encoded first, before every scalar field, even though it is
            // declared near the end. The buffer order follows these calls.
            netBuffer.EncodeDecode(eType, ref m_keyMatch);
            netBuffer.EncodeDecode(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode(eType, ref m_eGamesType);
            netBuffer.EncodeDecode(eType, ref m_stageIdx);
            netBuffer.EncodeDecode(eType, ref m_usGroupNumber);
            netBuffer.EncodeDecode(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode(eType, ref m_usSeqHomeAway);
            netBuffer.EncodeDecode(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode(eType, ref m_usSeedAway);
            netBuffer.EncodeDecode(eType, ref m_indexStadium);
            // The start time is the last item on the wire.
            netBuffer.EncodeDecode(eType, ref m_timeMatchStart);
        }
    }
}
