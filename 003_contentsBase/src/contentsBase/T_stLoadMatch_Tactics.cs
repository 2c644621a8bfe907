/*
 * Carries one team's tactics for a match. It holds the match key, the team serial, team and player
 * tactics as XML strings, and a list of player placements.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stLoadMatch_Tactics : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Tactics";

        // 게임 식별된 Key.
        public T_MATCHKEY m_keyMatch;

        // Team에 대한 Serial 번호
        public long m_serialTeam;

        // XML 문자열
        public string m_xmlTacticsTeam = "<root/>";

        // XML 문자열
        public string m_xmlTacticsPlayer = "<root/>";

        // 패킷으로 보낼 데이터(포지션별 배치 플레이어)
        public packetVector m_vecPlayerLocation = new packetVector("T_stLoadMatch_TacticsPlayerLocation");


        public T_stLoadMatch_Tactics()
        {
        }

        public static object Allocator()
        {
            return new T_stLoadMatch_Tactics();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
          // Fields are encoded in declaration order. Both XML strings start as "<root/>" rather
          // than empty. The placement list's element name matches the m_constStructName of
          // T_stLoadMatch_TacticsPlayerLocation.
          netBuffer.EncodeDecode(eType, ref m_keyMatch);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_xmlTacticsTeam);
            netBuffer.EncodeDecode(eType, ref m_xmlTacticsPlayer);
            netBuffer.EncodeDecode(eType, ref m_vecPlayerLocation);
        }
    }
}
