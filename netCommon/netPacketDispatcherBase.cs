/*
 * Splits a byte stream into packets and builds packets into it, using a ring buffer on both sides.
 * Encoding writes a header and then the packet's encrypted body. Decoding reads the size at the
 * head of the buffer and waits until the whole frame has arrived. It then reads the header,
 * creates a packet of the header's type through a registered factory, and decrypts and decodes the
 * body into it. Two dictionaries keyed by packet type hold the factories and the handlers. A type
 * must be registered with AddAllocFunction before DecodePacket can produce it, and with
 * AddDoFunction before DoPacket can dispatch it.
 */
using System.Collections.Generic;
using System.Net.Sockets;

using utilCommon;

namespace netCommon
{
    /// <summary>
    /// 패킷 처리<br />
    /// 메모리 슬롯 -> 패킷 분리 -> 인코딩/디코딩<br />
    /// 송신 메모리 슬롯은 추가 작업이 필요함.
    /// </summary>
    public abstract class netPacketDispatcherBase
    {
        //dispatcheer
        public delegate netPacketBase fnAllocPacket();

        /// <summary>
        /// Handler that DoPacket calls with the socket and the decoded packet whose type it was
        /// registered under.
        /// </summary>
        public delegate void fnDoPacket(socketBase client, netPacketBase packet);

        public abstract long GetVersion();

        /// <summary>
        /// Both maps stay null until their first Add call and are emptied, not released, by Clear.
        /// </summary>
        private Dictionary<int, fnAllocPacket> m_mapAllocPacket;
        private Dictionary<int, fnDoPacket> m_mapDoPacket;

        /// <summary>
        /// When true, both directions add CPacket_Header.m_wCRSSize bytes to the frame size and to
        /// the minimum-size checks.
        /// </summary>
        private bool m_bUserCRC = false;

        /// <summary>
        /// 클래스 생성 후 호출 함수.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// 프로그램 종류 전 호출 함숭
        /// </summary>
        public virtual void UnInitialize()
        {
            // After this, no packet type can be created or dispatched until the callbacks are
            // registered again.
            Clear();
        }

        /// <summary>
        /// 패킷을 인코딩.
        /// </summary>
        /// <param name="packet">패킷 받음</param>
        /// <param name="ringBuffer">메모리 슬롯 송신 처리</param>
        public int EncodePacket(netPacketBase packet, ref utilRingBuffer ringBuffer)
        {
            // Locking on the instance serializes this call with DecodePacket and other encodes on
            // the same dispatcher.
            lock (this)
            {
                try
                {

                    //몸체 패킷 인코딩
                    utilEncodeDecodeBuffer encodeDecodeBuffer_Body = new utilEncodeDecodeBuffer();
                    if (null == encodeDecodeBuffer_Body)
                        return -1;
                    // The packet serializes its own fields into the body buffer; the header is
                    // built afterwards because it needs the body's used size.
                    packet.EncodeDecode(eEncodeDecode.eEncode, ref encodeDecodeBuffer_Body);
                    byte[] pBody = encodeDecodeBuffer_Body.GetBuffer();

                    //몸체 패킷 암호화
                    byte uIndexCrypt = 0;
                    // Encrypts only the used bytes, in place. uIndexCrypt comes back holding the
                    // index that goes into the header, so the decoder can pass the same value to
                    // Decrypt.
                    utilEncodeDecodeBuffer.Encrypt(ref pBody, encodeDecodeBuffer_Body.GetUsedSize(), ref uIndexCrypt);

                    //몸체 패킷 인코딩 - 헤더
                    utilEncodeDecodeBuffer encodeDecodeBuffer_BodyHeader = new utilEncodeDecodeBuffer();
                    if (null == encodeDecodeBuffer_BodyHeader)
                        return -2;

                    CPacket_Header header = new CPacket_Header();
                    // Total frame size is the header plus the body plus any CRC reserve; a 10-byte
                    // body with CRC off gives m_nHeaderSize + 10. The ushort cast wraps any total
                    // above 65535.
                    header.m_nPacketSize = (ushort)(CPacket_Header.m_nHeaderSize + encodeDecodeBuffer_Body.GetUsedSize() + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0));
                    header.m_nPacketType = packet.GetPacketType();
                    header.m_indexCrypt = uIndexCrypt;
                    // Sequence and relay fields are always zero for packets encoded here.
                    header.m_indexSeq = 0;
                    header.m_bIsRelay = 0;

                    header.EncodeDecode(eEncodeDecode.eEncode, ref encodeDecodeBuffer_BodyHeader);
                    {
                        // Only the used part of each buffer is copied, so any spare capacity in
                        // the buffers never reaches the ring.
                        int nHeaderSize = (int)CPacket_Header.m_nHeaderSize;
                        int nBodySize = encodeDecodeBuffer_Body.GetUsedSize();

                        // 몸체 patket 인코딩 - Header
                        byte[] pHeaderBuffer = encodeDecodeBuffer_BodyHeader.GetBuffer();
                        if (null == pHeaderBuffer)
                            return -3;
                        // Return codes identify the failing step: -3 or -4 for the header, -5 or
                        // -6 for the body, -999 for an exception, and 0 on success.
                        if (false == ringBuffer.Write(ref pHeaderBuffer, nHeaderSize))
                            return -4;

                        // 몸체 patket 인코딩 - 몸체
                        if (0 != nBodySize)
                        {
                            byte[] pBodyBuffer = encodeDecodeBuffer_Body.GetBuffer();

                            if (null == pBodyBuffer)
                                return -5;
                            if (false == ringBuffer.Write(ref pBodyBuffer, nBodySize))
                                return -6;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception is logged and reported as -999 instead of being thrown to the
                    // caller.
                    theManagerLogger.Instance.Write(eLogType.ERR, e.ToString());
                    return -999;
                }
            }
            return 0;
        }


        /// <summary>
        /// 패킷을 디코딩.<br />
        /// 패킷을 분리 하여 디코딩.<br />
        /// 내부에서 패킷을 처리할 화수를 호출 한다.
        /// </summary>
        /// <param name="recvPacket">디코딩된 패킷</param>
        /// <param name="ringBuffer">
        /// 소켓에서 수신하여 처리된 버퍼<br />
        /// 송신 메모리 슬롯은 추가 작업이 필요함.
        /// </param>
        public int DecodePacket(out netPacketBase recvPacket, ref utilRingBuffer ringBuffer)
        {
            // recvPacket is set only once a factory returns a packet, so callers should rely on a
            // 0 return rather than on recvPacket being non-null.
            recvPacket = null;
            byte[] pNoBuffer = null;
            // Created without a backing array; it is pointed first at the header bytes and then at
            // the body bytes.
            utilEncodeDecodeBuffer encodeDecodeBuffer_BodyHeader = new utilEncodeDecodeBuffer(ref pNoBuffer);
            lock (this)
            {
                try
                {

                    //23.09.18 - 사이즈가 가능한 사이즈보다 작으면 피킹 해온 후 되돌리기 ---
                    if (ringBuffer.UsedSize() < CPacket_Header.m_nHeaderSize + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0))//Preview Peek값 이해 못하신다면 여기서도 +sizeof(short)를 넣으실 필요는 없습니다.
                        return -1;//Peek 2byte + 이전남은 Packet 사이즈.

                    //------------------------------------------------------------------------
                    //헤더 피킹... 몇 바이트인지 판단하기 위함
                    ushort wPacketSize = ringBuffer.GetShortFromHead();

                    // A size of zero, or one smaller than the header (plus the CRC reserve),
                    // cannot describe a valid frame and returns -2.
                    if (wPacketSize == 0)
                        return -2;

                    if (wPacketSize < CPacket_Header.m_nHeaderSize + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0))
                        return -2;

                    //23.09.18 - 사이즈가 꽉 차기 전엔 취소토록 함 ---
                    if (ringBuffer.UsedSize() + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0) < wPacketSize)
                        return -3;

                    ushort wHeaderSize = CPacket_Header.m_nHeaderSize;
                    // Body length is what remains after the header and the CRC reserve; for a size
                    // of 30 with CRC off it is 30 - m_nHeaderSize.
                    ushort wBodySize = (ushort)(wPacketSize - CPacket_Header.m_nHeaderSize - (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0));

                    //------------------------------------------------------------------------
                    byte[] pHeaderBuffer = new byte[wHeaderSize];
                    // This read consumes the header bytes from the ring buffer.
                    if (false == ringBuffer.Read(ref pHeaderBuffer, wHeaderSize))
                        return -5;
                    encodeDecodeBuffer_BodyHeader.SetBuffer(ref pHeaderBuffer);
                    {
                        var header = new CPacket_Header();
                        header.EncodeDecode(eEncodeDecode.eDecode, ref encodeDecodeBuffer_BodyHeader);

                        // The header's type selects the factory; an unregistered type yields null.
                        recvPacket = AllocPacket(header.m_nPacketType);
                        if (null == recvPacket)
                        {
                            //처리할 수 없는 패킷의 몸체는 버퍼에서 제거
                            if (wBodySize != 0)
                            {
                                // The body of an unknown packet type is still read and discarded,
                                // so that the next frame starts at the head of the buffer before
                                // -7 is returned.
                                var pSkipBuffer = new byte[wBodySize];
                                ringBuffer.Read(ref pSkipBuffer, wBodySize);
                            }
                            return -7;
                        }

                        //남은 패킷이 있으면
                        if (wBodySize != 0)
                        {
                            var pBodyBuffer = new byte[wBodySize];
                            if (false == ringBuffer.Read(ref pBodyBuffer, wBodySize))
                                return -5;

                            //패킷 복호화
                            utilEncodeDecodeBuffer.Decrypt(ref pBodyBuffer, wBodySize, header.m_indexCrypt);

                            //패킷 디코딩
                            encodeDecodeBuffer_BodyHeader.SetBuffer(ref pBodyBuffer);
                            // The packet fills its fields from the decrypted body bytes.
                            recvPacket.EncodeDecode(eEncodeDecode.eDecode, ref encodeDecodeBuffer_BodyHeader);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    theManagerLogger.Instance.Write(eLogType.ERR, e.ToString());
                    return -999;
                }
            }
            return 0;
        }



        /// <summary>
        /// Dictionary.Add throws ArgumentException if the type already has a factory.
        /// </summary>
        public void AddAllocFunction(int type, fnAllocPacket cb)
        {
            if (null == m_mapAllocPacket)
            {
                m_mapAllocPacket = new Dictionary<int, fnAllocPacket>();
            }
            m_mapAllocPacket.Add(type, cb);
        }

        /// <summary>
        /// Returns null when the type is unregistered or its factory is null; otherwise it returns
        /// whatever the factory creates.
        /// </summary>
        public netPacketBase AllocPacket(int PacketType)
        {
            netPacketBase result = null;
            if (false == m_mapAllocPacket.ContainsKey(PacketType))
                return result;
            fnAllocPacket fcb = m_mapAllocPacket[PacketType];
            if (fcb != null)
            {
                result = fcb();
            }
            return result;
        }


        /// <summary>
        /// Dictionary.Add throws ArgumentException if the type already has a handler.
        /// </summary>
        public void AddDoFunction(int type, fnDoPacket cb)
        {
            if (null == m_mapDoPacket)
            {
                m_mapDoPacket = new Dictionary<int, fnDoPacket>();
            }
            m_mapDoPacket.Add(type, cb);
        }

        public void DoPacket(socketBase client, netPacketBase packet)
        {
            // The indexer throws KeyNotFoundException for a packet type that has no registered
            // handler; a null handler is skipped.
            fnDoPacket fcb = m_mapDoPacket[packet.GetPacketType()];
            if (fcb != null)
            {
                fcb(client, packet);
            }
        }

        /// <summary>
        /// Null checks allow calling this before anything has been registered.
        /// </summary>
        public void Clear()
        {
            if (null != m_mapDoPacket)
                m_mapDoPacket.Clear();
            if (null != m_mapAllocPacket)
                m_mapAllocPacket.Clear();
        }
    };
}
