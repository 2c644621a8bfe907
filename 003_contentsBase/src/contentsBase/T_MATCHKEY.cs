/*
 * Identifies a match by two 64-bit serials, game first and match second, and gives that pair value
 * semantics. Equality, hashing and ordering all compare both serials in that order, and
 * EncodeDecode moves them through the network buffer in the same sequence.
 */
using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_MATCHKEY : netCustomBase
    {
        public const string m_constStructName = "T_MATCHKEY";	// 매치 고유키

		// Serial Game
		private long m_serialGames;
		// Serial Match - 게임 내 서로 다른 매치 식별값. 또한, 게임과 매치 간의 Unique Index 겸용.
		private long m_serialMatch;
		
        //--------------------------------------------------------------------
		
		public T_MATCHKEY(long serialGames, long serialMatch)
		{
			m_serialGames = serialGames;
			m_serialMatch = serialMatch;
		}
        public T_MATCHKEY()
        {
        }

        /// <summary>
        /// Returns a new key with both serials at zero, typed as object.
        /// </summary>
        public static object Allocator()
        {
            return new T_MATCHKEY();
        }

        //--------------------------------------------------------------------

        public bool IsValid()
		{
			// A key is valid only when both serials are non-zero. A key from the parameterless
			// constructor or Allocator therefore reports false until real serials are set.
			return (m_serialGames != 0) && (m_serialMatch != 0);
		}
        public long GetGameSerial()
        {
            return m_serialGames;
        }
        public long GetMatchSerial()
        {
            return m_serialMatch;
        }

        //--------------------------------------------------------------------

        // ==, equals, getHashCode 이 세 개 함수는 반드시 같이 온다.
		public override bool Equals(object obj)
		{
			// Null or any other type gives false. A T_MATCHKEY goes to the overloaded == below, so
			// Equals and == agree field by field.
			if (obj is T_MATCHKEY)
			{
				T_MATCHKEY key = (T_MATCHKEY)obj;
				return this == key;
			}
			return false;
		}

        public override int GetHashCode()
        {
            // XORs the two serials, and the cast keeps only the low 32 bits. Game 5 with match 3
            // hashes to 6. Keys that are equal under == always hash alike, because only these two
            // fields feed the hash.
            return (int)(m_serialGames ^ m_serialMatch);
        }

        //--------------------------------------------------------------------

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The game serial is written or read before the match serial. Reordering these calls
            // changes the byte layout.
            netBuffer.EncodeDecode(eType, ref m_serialGames);
            netBuffer.EncodeDecode(eType, ref m_serialMatch);
        }

        //--------------------------------------------------------------------

        public static bool operator <(T_MATCHKEY r1, T_MATCHKEY r2)
        {
            // Ordering is lexicographic: the game serial decides first, and the match serial
            // breaks ties. So (1,9) < (2,0) is true, (2,1) < (2,3) is true, and two equal keys
            // give false.
            if (r1.m_serialGames < r2.m_serialGames)
            {
                return true;
            }

            if(r1.m_serialGames == r2.m_serialGames)
            {
                if (r1.m_serialMatch < r2.m_serialMatch)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of &lt;, so for two equal keys both &lt; and &gt; return false.
        /// </summary>
        public static bool operator >(T_MATCHKEY r1, T_MATCHKEY r2)
        {
            if (r1.m_serialGames > r2.m_serialGames)
            {
                return true;
            }

            if (r1.m_serialGames == r2.m_serialGames)
            {
                if (r1.m_serialMatch > r2.m_serialMatch)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool operator ==(T_MATCHKEY r1, T_MATCHKEY r2)
        {
            if(r1.m_serialGames == r2.m_serialGames)
            {
                if(r1.m_serialMatch == r2.m_serialMatch)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the exact opposite of ==, checking the same two fields.
        /// </summary>
        public static bool operator !=(T_MATCHKEY r1, T_MATCHKEY r2)
        {
            if (r1.m_serialGames == r2.m_serialGames)
            {
                if (r1.m_serialMatch == r2.m_serialMatch)
                {
                    return false;
                }
            }
            
            return true;
        }
    }
}
