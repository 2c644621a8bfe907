/*
 * Holds one single-tour difficulty row: a name, two integer vectors of ability values, an unlock
 * condition with one parameter, and a team title. The constructor stamps the table type, and
 * EncodeDecode moves the six fields in declaration order after the base data.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    // 싱글투어 난이도 설정값
    public class hdSingleTourDifficulty : IBaseData
    {
        // 난이도 타입
        public string m_szDifficultyName = string.Empty;
        // 타입 여우값 list(player, team ability Amount)
        public packetVector m_vecEffectAbility = new packetVector("INT");
        // 타입 초기값 list(player, team ability Amount)
        public packetVector m_vecEffectAbilityDiff = new packetVector("INT");
        // 해금조건
        public byte m_byLiftConditionDifficulty;
        // 조건Param1
        public byte m_byCondtionParam1;
        // 팀Title
        public string m_szTeamTitle = string.Empty;

        // Constructor
        public hdSingleTourDifficulty()
        {
            // Allocator creates rows through this constructor, so each one carries the single-tour
            // difficulty table type.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourDifficulty();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_Difficulty;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string>(type, ref m_szDifficultyName);
            // Both vectors are created with element type "INT" and passed whole as packetVector
            // values. Their length therefore comes from the data rather than from a fixed count in
            // this class.
            buffer.EncodeDecode<packetVector>(type, ref m_vecEffectAbility);
            buffer.EncodeDecode<packetVector>(type, ref m_vecEffectAbilityDiff);
            // The two condition bytes sit between the vectors and the team title, which is the
            // last field.
            buffer.EncodeDecode<byte>(type, ref m_byLiftConditionDifficulty);
            buffer.EncodeDecode<byte>(type, ref m_byCondtionParam1);
            buffer.EncodeDecode<string>(type, ref m_szTeamTitle);
        }
    }
}
