/*
 * Defines the fixed header written in front of every packet body: total size, crypt index,
 * sequence index, packet type and relay flag. One method serializes these fields in a fixed order
 * through the shared encode/decode buffer, and the same method reads them back.
 */
using System.Net.Sockets;
using utilCommon;


namespace netCommon
{
    /// <summary>
    /// 패킷 헤더 정보<br />
    /// 패킷이 어떤 구동방식에서 처리되는가 정보를 기록
    /// </summary>
    public class CPacket_Header : netPacketBase
    {
        /// <summary>
        /// 4 + 1 + 1 + 4 + 1 = 11 bytes; the dispatcher reads exactly this many bytes as the header
        /// before it reads the body.
        /// </summary>
        public const ushort m_nHeaderSize = (sizeof(int) + sizeof(byte) + sizeof(byte) + sizeof(int) + sizeof(byte));//11
        public const ushort m_wCRSSize = sizeof(ushort);
        public int m_nPacketSize;                                 //패킷크기//4바이트
        public byte m_indexCrypt;                             //1바이트
        public byte m_indexSeq;                               //1바이트!
        public int m_nPacketType;                                 //미리 정의된 Packet Index//4바이트
        public byte m_bIsRelay;                               //relay여부

        /// <summary>
        /// The same call both writes and reads, so the field order here is the wire order on both
        /// sides; reordering these lines breaks every peer.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_nPacketSize);
            sendBuffer.EncodeDecode(type, ref m_indexCrypt);
            sendBuffer.EncodeDecode(type, ref m_indexSeq);
            sendBuffer.EncodeDecode(type, ref m_nPacketType);
            sendBuffer.EncodeDecode(type, ref m_bIsRelay);
        }
    };
}
