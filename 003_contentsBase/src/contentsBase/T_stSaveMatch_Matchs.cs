/*
 * Matches T_stLoadMatch_Matchs field for field and in wire order. It holds one match's key,
 * competition placement, seeds, stadium and start time for serialisation.
 */
using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stSaveMatch_Matchs : netCustomBase
    {
        public const string m_constStructName = "T_stSaveMatch_Matchs";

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

        public T_stSaveMatch_Matchs()
        {
        }

        public static object Allocator()
        {
            // Returns a blank instance whose key and start time are already non-null. The key's
            // IsValid is false until its serials are set.
            return new T_stSaveMatch_Matchs();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The match key comes first on the wire, ahead of the competition index, even though
            // it is declared later. Keep this sequence identical to T_stLoadMatch_Matchs wherever
            // the two layouts must agree.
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
            netBuffer.EncodeDecode(eType, ref m_timeMatchStart);
        }
    }
}
