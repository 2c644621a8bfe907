using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    /// <summary>
    /// Previous match result, carrying seeds and goals for each side keyed by the match.
    /// </summary>
    public class T_stLoadMatch_PrevMatchs : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_PrevMatchs";

        // 게임 식별된 Key.
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        // 바로 이전 1경기 서브 경기번호에 대한 팀별 시드 번호(Home)
        public ushort m_usSeedHome;

        // 바로 이전 1경기 서브 경기번호에 대한 팀별 시드 번호(Away)
        public ushort m_usSeedAway;

        // 바로 이전 1경기 결과 - 홈 팀 득점 수
        public ushort m_usGoalHome;

        // 바로 이전 1경기 결과 - 어웨이 팀 득점 수
        public ushort m_usGoalAway;

        public T_stLoadMatch_PrevMatchs()
        {
        }

        public static object Allocator()
        {
            return new T_stLoadMatch_PrevMatchs();
        }

        /// <summary>
        /// The key leads, then seeds, then goals, home before away in each pair; swapping the pairs
        /// would flip the result shown.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_keyMatch);
            netBuffer.EncodeDecode(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode(eType, ref m_usSeedAway);
            netBuffer.EncodeDecode(eType, ref m_usGoalHome);
            netBuffer.EncodeDecode(eType, ref m_usGoalAway);
        }
    }
}
