/*
 * Describes one scheduled match row for the network. It holds a row number, match serial, round,
 * home and away seeds, a leg sequence, a start time and a finished flag.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stMatchInfoRank_TornStyleSchedule : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_TornStyleSchedule";

        // Row 넘버
        public ushort m_usRowNumber;

        // 고유 매치 식별
        public long m_serialMatch;

        // 경기 단계 내 Round
        public ushort m_usRoundNumber;

        // HomeTeam 팀시드 번호
        public ushort m_usHomeSeed;

        // AwayTeam 팀시드 번호
        public ushort m_usAwaySeed;

        // 한 경기 내의 몇 번째 경기(Match) 인지
        public ushort m_usSeqHomeAway;

        // T_MATCHKEY에 대한 Match날짜
        public T_MINIDATETIME m_timeStart = new T_MINIDATETIME();

        // 게임 종료 여부
        public byte m_byIsFinished;


		/// <summary>
		/// The start time is created as a fresh object, so a new row never carries a null time.
		/// </summary>
		public T_stMatchInfoRank_TornStyleSchedule()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchInfoRank_TornStyleSchedule();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_usRowNumber);
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
            netBuffer.EncodeDecode(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode(eType, ref m_usHomeSeed);
            netBuffer.EncodeDecode(eType, ref m_usAwaySeed);
            // The start time is encoded before the leg sequence, although it is declared after it.
            // The buffer follows the call order, so keep this order when adding fields.
            netBuffer.EncodeDecode(eType, ref m_timeStart);
            netBuffer.EncodeDecode(eType, ref m_usSeqHomeAway);
            netBuffer.EncodeDecode(eType, ref m_byIsFinished);
        }
    }
}
