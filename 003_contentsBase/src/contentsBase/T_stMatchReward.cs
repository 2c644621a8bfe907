using utilCommon;
using netCommon;

using UnityEngine;


namespace contentsBase
{
    /// <summary>
    /// Reward state for one team in one match. It has no struct-name constant or Allocator, unlike
    /// its neighbours.
    /// </summary>
    public class T_stMatchReward : netCustomBase
    {
        //  < 리그 및 토너먼트의 식별 Serial >
        public long m_serialGame;

        //  < 경기의 식별 Serial >
        public long m_serialMatch;

        //  < 어떤 팀에 대한 정보인지를 나타내는 Serial >
        public long m_serialTeam;

        //  < Bool 형태의 값 >
        public byte m_byIsReward;

        //  < Bool 형태의 값 >
        public byte m_byIsEnableReplay;

        //  < 보상 요청에 대한 결과 >
        public string m_rewardXml = "<root/>";

        public T_stMatchReward()
        {
        }

        /// <summary>
        /// The XML is encoded before the two byte flags, unlike the declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialGame);
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_rewardXml);
            netBuffer.EncodeDecode(eType, ref m_byIsReward);
            netBuffer.EncodeDecode(eType, ref m_byIsEnableReplay);
        }
    }
}
