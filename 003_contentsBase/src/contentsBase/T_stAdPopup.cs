/*
 * Carries one advertising popup entry over the network. It holds a serial, a priority, a shop
 * index and two lists, one of 64-bit goods ids and one of URL strings.
 */
using System.Collections.Generic;

using utilCommon;
using netCommon;

using UnityEngine;

namespace contentsBase
{
    public class T_stAdPopup : netCustomBase
    {
        public const string m_constStructName = "T_stAdPopup";

        // AD 일련번호
        public long m_serialAD;

        // AD 순번
        public byte m_adPriority;

        // 상점1 (0), 상점2 (1)
        public byte m_shopIndex;

        // AD에 등록된 상품 번호(List)
        public packetVector m_vecProtoShopGoods = new packetVector("INT64");	// T_stKeyShopGoods(gameId:constmaster:shop->ShopGoodsId)

        // AD에 등록된 URL(List)
        public packetVector m_vecADUrl = new packetVector("Tstring");

        public T_stAdPopup()
        {
        }

        public static object Allocator()
        {
            return new T_stAdPopup();
        }

        /// <summary>
        /// The goods list is placed on the wire before the shop index, unlike the declaration
        /// order. Any code reading or writing this layout must follow this call sequence, not the
        /// field list.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_serialAD);
            sendBuffer.EncodeDecode(eType, ref m_adPriority);
            sendBuffer.EncodeDecode(eType, ref m_vecProtoShopGoods);
            sendBuffer.EncodeDecode(eType, ref m_shopIndex);
            sendBuffer.EncodeDecode(eType, ref m_vecADUrl);
        }
    }
}
