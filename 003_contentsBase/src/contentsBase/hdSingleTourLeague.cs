/*
 * Holds one single-tour league row: a name, five integer vectors for difficulty options, cut-off
 * points and S, A and B rank reward groups, and two byte flags. The constructor tags the row with
 * its table type. EncodeDecode moves the fields in declaration order after the base data.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    // 싱글투어 리그 설정값
    public class hdSingleTourLeague : IBaseData
    {
        // 리그 이름
        public string m_szLeagueName = string.Empty;
        // 리그 난이도
        public packetVector m_vecDifficulyOption = new packetVector("INT");
        // 등급 결정 점수
        public packetVector m_vecCutOffPoint = new packetVector("INT");
        // S랭크 보상
        public packetVector m_vecSRankRewardGroup = new packetVector("INT");
        // A랭크 보상
        public packetVector m_vecARankRewardGroup = new packetVector("INT");
        // B랭크 보상
        public packetVector m_vecBRankRewardGroup = new packetVector("INT");
        // 횟수 제한
        public byte m_byIsSeveralTimesReward;
        /// <summary>
        /// A byte flag with no range note. It is serialized last, after the several-times reward
        /// flag.
        /// </summary>
        public byte m_byIsService;

        // Constructor
        public hdSingleTourLeague()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourLeague();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_League;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string>(type, ref m_szLeagueName);
            // All five vectors use element type "INT" and travel as complete packetVector values.
            // Adding one changes the position of both trailing bytes.
            buffer.EncodeDecode<packetVector>(type, ref m_vecDifficulyOption );
            buffer.EncodeDecode<packetVector>(type, ref m_vecCutOffPoint );
            buffer.EncodeDecode<packetVector>(type, ref m_vecSRankRewardGroup);
            buffer.EncodeDecode<packetVector>(type, ref m_vecARankRewardGroup);
            buffer.EncodeDecode<packetVector>(type, ref m_vecBRankRewardGroup);
            buffer.EncodeDecode<byte>(type, ref m_byIsSeveralTimesReward);
            buffer.EncodeDecode<byte>(type, ref m_byIsService);
        }
    }
}
