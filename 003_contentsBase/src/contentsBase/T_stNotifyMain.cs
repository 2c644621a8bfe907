/*
 * Bundles three notification lists and two byte flags into one network structure. The element type
 * of each list is named by the string given to its packetVector.
 */
using System;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stNotifyMain : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyMain";

        // 매칭 실패 여부
        public byte m_byIsFailureBid;

        // 오늘 매칭(월드컵예선 or 월드컵본선) 횟수 제한 체크 여부
        public byte m_byMatchedCountOnToday;

        // 거래소 게시물 알림 정보(Array)
        public packetVector m_vecNotifyPost = new packetVector("T_stNotifyPost");

        // 진영 선택 이벤트
        public packetVector m_vecNotifyBoolean = new packetVector("T_stNotifyBoolean");

        // 요청한 Auction
        public packetVector m_vecNotifyAuction = new packetVector("T_stNotifyAuction");

        public T_stNotifyMain()
        {
        }

        public static object Allocator()
        {
            return new T_stNotifyMain();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The three lists are encoded before the two flags, the reverse of declaration order.
            // A reader must take the same sequence.
            sendBuffer.EncodeDecode(eType, ref m_vecNotifyPost);
            sendBuffer.EncodeDecode(eType, ref m_vecNotifyBoolean);
            sendBuffer.EncodeDecode(eType, ref m_vecNotifyAuction);
            sendBuffer.EncodeDecode(eType, ref m_byIsFailureBid);
            sendBuffer.EncodeDecode(eType, ref m_byMatchedCountOnToday);
        }
    }
}
