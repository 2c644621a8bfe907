/*
 * Holds one reward configuration row: where the reward value lives, its reward type, a
 * description, and two byte flags for mail delivery and receive-all handling. EncodeDecode moves
 * all five after the base data.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 리워드 설정값
    public class hdRewardConfig : IBaseData
    {
        /// <summary>
        /// Both strings start as string.Empty, so a freshly allocated row holds no null strings
        /// before anything is decoded into it.
        /// </summary>
        public string m_strRewardName = string.Empty; // 보상값이 들어있는곳 
        public eRewardType m_eRewardType;               // Dictionary(eRewardType)
        public string m_strDesc = string.Empty;       // 내용
        public byte m_byIsPost;                         // 우편으로 보내기 여부
        /// <summary>
        /// The range note marks this as 0 or 1, but it is stored as a plain byte, and nothing in
        /// this class limits it to those values.
        /// </summary>
        public byte m_byIsReceiveAll;                   // Range(Number(0,1)) 가만히 기다릴때, 한번에 처리하기

        // Constructor
        public hdRewardConfig()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdRewardConfig();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_RewardConfig;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string> (type, ref m_strRewardName);
            buffer.EncodeDecode<eRewardType> (type, ref m_eRewardType);
            buffer.EncodeDecode<string> (type, ref m_strDesc);
            buffer.EncodeDecode<byte> (type, ref m_byIsPost);
            buffer.EncodeDecode<byte> (type, ref m_byIsReceiveAll);
        }
    }
}
