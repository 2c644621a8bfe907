/*
 * Holds one team's match statistics, keyed by its seed. It records possession tick counts for the
 * total and for the attack, midfield and defence parts, plus penalty shoot-out goals, all
 * serialised in declaration order.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stMatchRecordTeam : netCustomBase
    {
        public const string m_constStructName = "T_stMatchRecordTeam";

        // 팀 시드 번호 값
        public ushort m_usTeamSeed;

        // 팀의 Total 점유율
        public ushort m_usPossessionTicks_Total;

        // 팀의 Att Part 점유율
        public ushort m_usPossessionTicks_Att;

        // 팀의 Mid Part 점유율
        public ushort m_usPossessionTicks_Mid;

        // 팀의 Def Part 점유율
        public ushort m_usPossessionTicks_Def;

        // 승부차기 시 득점 수
        public byte m_byPenaltyShootOutGoals;

        public T_stMatchRecordTeam()
        {
        }

        public static object Allocator()
        {
            return new T_stMatchRecordTeam();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode(eType, ref m_usPossessionTicks_Total);
            netBuffer.EncodeDecode(eType, ref m_usPossessionTicks_Att);
            netBuffer.EncodeDecode(eType, ref m_usPossessionTicks_Mid);
            netBuffer.EncodeDecode(eType, ref m_usPossessionTicks_Def);
            // Only this field is a byte; every other field here is a ushort.
            netBuffer.EncodeDecode(eType, ref m_byPenaltyShootOutGoals);
        }
    }
}
