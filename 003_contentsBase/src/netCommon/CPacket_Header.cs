/*
 * Network packet header whose single EncodeDecode method both writes and reads its fields, in a
 * fixed order, through utilEncodeDecodeBuffer.
 */
using System;
using utilCommon;

namespace netCommon
{
    public class CPacket_Header : netPacketBase
    {
        /// <summary>
        /// Equals the field sizes 4+1+1+4+1 of the five members below.
        /// </summary>
        public const UInt16 m_nHeaderSize = 11;
        public const UInt16 m_wCRSSize = 2;

        public Int32 m_nPacketSize;
        public byte m_indexCrypt;
        public byte m_indexSeq;
        public Int32 m_nPacketType;
        public byte m_bIsRelay;

        public CPacket_Header()
        {
        }

        /// <summary>
        /// The read and write sides use the same field order; changing the order breaks
        /// compatibility with peers.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<Int32>(type, ref this.m_nPacketSize);
            sendBuffer.EncodeDecode<byte>(type, ref this.m_indexCrypt);
            sendBuffer.EncodeDecode<byte>(type, ref this.m_indexSeq);
            sendBuffer.EncodeDecode<Int32>(type, ref this.m_nPacketType);
            sendBuffer.EncodeDecode<byte>(type, ref this.m_bIsRelay);
        }
    }
}
