/*
 * Pairs a match key with one player's loaded information and serialises the key before the player
 * record. Both members start as fresh empty objects rather than null.
 */
using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stLoadMatch_Players : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Players";

        // 게임 식별된 Key.
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        // 플레이어 정보.
        public T_stLoadPlayerInfo m_infoPlayer = new T_stLoadPlayerInfo();


		public T_stLoadMatch_Players()
        {
        }

        public static object Allocator()
        {
            return new T_stLoadMatch_Players();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_keyMatch);
            netBuffer.EncodeDecode(eType, ref m_infoPlayer);
        }
    }
}
