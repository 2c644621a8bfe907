/*
 * Holds one single-tour team row: a league team index, a player deck number, a reward group, and
 * an unlock condition byte with an int parameter. The constructor stamps the table type, and
 * EncodeDecode moves the fields in declaration order after the base data.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 싱글투어 등급 결괏값 
    public class hdSingleTourTeam : IBaseData
    {
        // 리그 팀 Index
        public int m_nLeagueTeamIndex;
        // 개인 선수 덱 번호
        public int m_nPlayerDeckNum;
        // 보상값
        public int m_nRewardGroup;
        // 해금 조건
        public byte m_byLiftConditionTeam;
        /// <summary>
        /// Unlike the single-tour difficulty row's byte parameter, this condition parameter is a
        /// full int.
        /// </summary>
        public int m_nConditionParam1;

        // Constructor
        public hdSingleTourTeam()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourTeam();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_Team;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<int>(type, ref m_nLeagueTeamIndex);
            buffer.EncodeDecode<int>(type, ref m_nPlayerDeckNum);
            buffer.EncodeDecode<int>(type, ref m_nRewardGroup);
            // The single byte sits between the three leading ints and the trailing int parameter,
            // so the record layout mixes 32-bit and 8-bit fields.
            buffer.EncodeDecode<byte>(type, ref m_byLiftConditionTeam);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam1);
        }
    }
}
