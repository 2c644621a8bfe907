/*
 * Identifies a unit by a 16-bit server id and a 16-bit thread number, and gives the pair value
 * semantics. Equality, hashing and ordering compare the server id first and the thread number
 * second, and EncodeDecode carries both fields over the network buffer in that order.
 */
using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_UNITKEY : netCustomBase
    {
        public const string m_constStructName = "T_UNITKEY";	// Global Unit 의 고유 Key

        // ServerID
        private ushort m_usServerId;	// gameId:serverNetwork:ServerGroup->ServerGroup_ID
        // 서버 Memory 에서의 Unit Index
        private ushort m_usThreadNumber;

        //--------------------------------------------------------------------

        public T_UNITKEY(ushort usServerId, ushort usThreadNumber)
        {
            m_usServerId = usServerId;
            m_usThreadNumber = usThreadNumber;
        }
        public T_UNITKEY()
        {
        }

        /// <summary>
        /// Returns a new key with both fields at zero, typed as object.
        /// </summary>
        public static object Allocator()
        {
            return new T_UNITKEY();
        }

        //--------------------------------------------------------------------

        // UNITKEY 의 ServerId 값을 가져옴.
        public ushort GetServerId() 
        {
            return m_usServerId;
        }
        // UNITKEY 의 Thread 넘버 값 (ServerMemory 에서의 Unit Index) 가져옴.
        public ushort GetThreadNumber() 
        {
            return m_usThreadNumber; 
        }

        //--------------------------------------------------------------------

        // ==, equals, getHashCode 이 세 개 함수는 반드시 같이 온다.
        public override bool Equals(object obj)
        {
            // Null or a different type gives false. A T_UNITKEY is compared through the overloaded
            // ==, so both fields must match.
            if (obj is T_UNITKEY)
            {
                T_UNITKEY key = (T_UNITKEY)obj;
                return this == key;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Both ushorts are promoted to int before the XOR, so the hash stays within 0..65535.
            // Server 3 with thread 5 gives 6. Swapped pairs such as (1,2) and (2,1) share the hash
            // 3, so the dictionary still relies on Equals to tell them apart.
            return m_usServerId ^ m_usThreadNumber;
        }

        //--------------------------------------------------------------------

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The server id travels before the thread number. Reordering these calls changes the
            // wire layout.
            netBuffer.EncodeDecode(eType, ref m_usServerId);
            netBuffer.EncodeDecode(eType, ref m_usThreadNumber);
        }

        //--------------------------------------------------------------------

        public static bool operator <(T_UNITKEY r1, T_UNITKEY r2)
        {
            // A lower server id wins outright, and the thread number decides only when the server
            // ids are equal. So (1,900) < (2,0) and (2,4) < (2,7).
            if (r1.m_usServerId < r2.m_usServerId)
            {
                return true;
            }
            if(r1.m_usServerId == r2.m_usServerId)
            {
                if(r1.m_usThreadNumber < r2.m_usThreadNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mirror of &lt;. For two equal keys both operators return false.
        /// </summary>
        public static bool operator >(T_UNITKEY r1, T_UNITKEY r2)
        {
            if (r1.m_usServerId > r2.m_usServerId)
            {
                return true;
            }
            if (r1.m_usServerId == r2.m_usServerId)
            {
                if (r1.m_usThreadNumber > r2.m_usThreadNumber)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool operator ==(T_UNITKEY r1, T_UNITKEY r2)
        {
            if (r1.m_usServerId == r2.m_usServerId)
            {
                if (r1.m_usThreadNumber == r2.m_usThreadNumber)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Exact negation of ==, checking the same two fields.
        /// </summary>
        public static bool operator !=(T_UNITKEY r1, T_UNITKEY r2)
        {
            if (r1.m_usServerId == r2.m_usServerId)
            {
                if (r1.m_usThreadNumber == r2.m_usThreadNumber)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
