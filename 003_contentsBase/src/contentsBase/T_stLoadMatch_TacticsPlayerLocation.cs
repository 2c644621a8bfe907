/*
 * Forms one element of the placement list in T_stLoadMatch_Tactics. It names a player by serial
 * and a position by eLocationPlayer, and encodes the serial before the position.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stLoadMatch_TacticsPlayerLocation : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_TacticsPlayerLocation";

        // Player에 대한 Serial 번호
        public long m_serialPlayer;

        // 플레이어 포지션 위치
        public eLocationPlayer m_eLocation;


		public T_stLoadMatch_TacticsPlayerLocation()
        {
        }

        public static object Allocator()
        {
            return new T_stLoadMatch_TacticsPlayerLocation();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialPlayer);
            netBuffer.EncodeDecode(eType, ref m_eLocation);
        }
    }
}
