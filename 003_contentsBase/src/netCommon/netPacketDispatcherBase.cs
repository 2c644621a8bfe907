/*
 * Maps packet type numbers to factories and handlers, and converts packets to and from a framed
 * byte stream in a ring buffer. EncodePacket writes a header holding the total size, the type and
 * an encryption index, followed by the encrypted body. DecodePacket waits until a whole frame is
 * buffered, reads the header, allocates the packet through the registered factory, then decrypts
 * and decodes the body. DoPacket then calls the handler registered for the packet's type. Both
 * codec methods lock the dispatcher, so sockets sharing one instance encode and decode one at a
 * time.
 */
using System;
using System.Collections.Generic;
using utilCommon;

namespace netCommon
{
	public abstract class netPacketDispatcherBase
	{
		public delegate netPacketBase fnAllocPacket();
		public delegate void fnDoPacket(socketBase client, netPacketBase packet);

		private Dictionary<int, fnAllocPacket> m_mapAllocPacket;
		private Dictionary<int, fnDoPacket> m_mapDoPacket;
		/// <summary>
		/// When true, CRC bytes are counted in the frame size and in the minimum-length checks.
		/// </summary>
		private bool m_bUserCRC;

		public abstract long GetVersion();

		protected netPacketDispatcherBase() { }

		public virtual void Initialize() { }
		public virtual void UnInitialize()
		{
			Clear();
		}
		/// <summary>
		/// Returns 0 on success, a distinct negative code for each failing step and -999 for an
		/// exception, so callers only test for non-zero.
		/// </summary>
		public int EncodePacket(netPacketBase packet, ref utilRingBuffer ringBuffer)
		{
			try
			{
				lock (this)
				{
					// Packet Body
					utilEncodeDecodeBuffer bodyStream = new utilEncodeDecodeBuffer(0);
					if (bodyStream == null)
						return -1;

					packet.EncodeDecode(eEncodeDecode.eEncode, ref bodyStream);
					byte[] bodyBuffer = bodyStream.GetBuffer();
					byte index = 0;
					// Encrypts the body in place and returns through index the value that the
					// header carries as m_indexCrypt, which DecodePacket passes back to Decrypt.
					utilEncodeDecodeBuffer.Encrypt(ref bodyBuffer, bodyStream.GetUsedSize(), ref index);

					utilEncodeDecodeBuffer packetHeaderStream = new utilEncodeDecodeBuffer(0);
					if (packetHeaderStream == null)
						return -2;

					CPacket_Header packetHeader = new CPacket_Header();
					// Total frame size, so a 100-byte body gives the header size plus 100. checked
					// makes a frame over 65535 bytes throw OverflowException, caught below as
					// -999, instead of wrapping.
					packetHeader.m_nPacketSize = checked((ushort)(CPacket_Header.m_nHeaderSize + bodyStream.GetUsedSize() + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0)));
					packetHeader.m_nPacketType = packet.GetPacketType();
					packetHeader.m_indexCrypt = index;
					packetHeader.m_indexSeq = 0;
					packetHeader.m_bIsRelay = 0;

					//packet header head write
					packetHeader.EncodeDecode(eEncodeDecode.eEncode, ref packetHeaderStream);
					int headerSize = CPacket_Header.m_nHeaderSize;
					// Packet Header
					int bodySize = bodyStream.GetUsedSize();
					byte[] pData = packetHeaderStream.GetBuffer();
					if (pData == null)
						return -3;
					// The header goes first so that the size field leads the frame, where
					// DecodePacket reads it.
					if (!ringBuffer.Write(ref pData, headerSize))
						return -4;
					// Packet Body
					if (bodySize != 0)
					{
						byte[] pBodyBuffer = bodyStream.GetBuffer();
						if (pBodyBuffer == null)
						{
							return -5;
						}
						if (!ringBuffer.Write(ref pBodyBuffer, bodySize))
						{
							return -6;
						}
					}
				}
				return 0;
			}
			catch (Exception fe)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, fe.ToString());
				return -999;
			}
		}
		/// <summary>
		/// Returns 0 with recvPacket set when a whole frame was consumed. -1 and -3 mean too few
		/// bytes and return before any Read, so the caller can retry after more data arrives. -2
		/// means a size field smaller than a header, -5 a failed read and -7 an unknown type.
		/// </summary>
		public int DecodePacket(out netPacketBase recvPacket, ref utilRingBuffer ringBuffer)
		{
			recvPacket = null;
			byte[] pNoBuffer = null;
			utilEncodeDecodeBuffer packetStreamRec = new utilEncodeDecodeBuffer(ref pNoBuffer);
			try
			{
				lock (this)
				{
					// Message seem incomplete
					if (ringBuffer.UsedSize() < CPacket_Header.m_nHeaderSize + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0))
						return -1;

					ushort wSizeOfPacket = ringBuffer.GetShortFromHead();
					if (wSizeOfPacket < CPacket_Header.m_nHeaderSize + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0))
					{
						return -2;
					}

					// Reserved Buffer Size least than Sum of (Packet Header Size + One Packet Body Size)
					if (ringBuffer.UsedSize() + (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0) < wSizeOfPacket)
						return -3;

					//패킷헤더 사이즈 처리
					int headerSize = CPacket_Header.m_nHeaderSize;

					//패킷헤더사이즈 = 11 바디사이즈 = 전체 - 11 - checksum
					int nSizeOfpacketBody = wSizeOfPacket - CPacket_Header.m_nHeaderSize - (m_bUserCRC ? CPacket_Header.m_wCRSSize : 0);
					// Packet Header
					byte[] pData = new byte[headerSize];

					if (!ringBuffer.Read(ref pData, headerSize))
					{
						return -5;
					}

					packetStreamRec.SetBuffer(ref pData);
					CPacket_Header packetHeader = new CPacket_Header();
					packetHeader.EncodeDecode(eEncodeDecode.eDecode, ref packetStreamRec);

					// Packet Body
                    recvPacket = AllocPacket(packetHeader.m_nPacketType);
					if (recvPacket == null)
					{
						// The body is skipped too, so the next packet is read from its own header.
						ringBuffer.Clear(nSizeOfpacketBody);
						return -7;
					}

					// With a zero-length body, the freshly allocated packet is returned without
					// decoding.
					if (nSizeOfpacketBody != 0)
					{
						byte[] pBodyData = new byte[nSizeOfpacketBody];

						if (!ringBuffer.Read(ref pBodyData, nSizeOfpacketBody))
						{
							return -5;
						}
						
						// decrypt packet data
						utilEncodeDecodeBuffer.Decrypt(ref pBodyData, nSizeOfpacketBody, packetHeader.m_indexCrypt);
						packetStreamRec.SetBuffer(ref pBodyData);
						recvPacket.EncodeDecode(eEncodeDecode.eDecode, ref packetStreamRec);
					}
				}
				return 0;
			}
			catch (Exception fe)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, fe.ToString());
				return -999;
			}
		}

		/// <summary>
		/// Creates the map on first use; Dictionary.Add throws ArgumentException when a type is
		/// registered twice.
		/// </summary>
		public void AddAllocFunction(int type, fnAllocPacket cb)
		{
			if (m_mapAllocPacket == null)
			{
				m_mapAllocPacket = new Dictionary<int, fnAllocPacket>();
			}
				m_mapAllocPacket.Add(type, cb);
		}
        /// <summary>
        /// Returns null for an unregistered type or a null factory, which makes DecodePacket skip
        /// that frame with -7.
        /// </summary>
        public netPacketBase AllocPacket(int PacketType)
		{
			netPacketBase packetBase = null;
            if (!m_mapAllocPacket.ContainsKey(PacketType))
			{
				return packetBase;
			}
            fnAllocPacket fnAlloc = m_mapAllocPacket[PacketType];
			if (fnAlloc != null)
				packetBase = fnAlloc();
			return packetBase;
		}

		public void AddDoFunction(int type, fnDoPacket cb)
		{
			if (m_mapDoPacket == null)
			{
				m_mapDoPacket = new Dictionary<int, fnDoPacket>();
			}
			m_mapDoPacket.Add(type, cb);
		}
		/// <summary>
		/// The indexer throws KeyNotFoundException when no handler is registered for the type; a
		/// handler registered as null is skipped.
		/// </summary>
		public void DoPacket(socketBase client, netPacketBase packet)
		{
			fnDoPacket fnDo = m_mapDoPacket[packet.GetPacketType()];
			if (fnDo != null)
				fnDo.Invoke(client, packet);
		}

		public void Clear()
		{
			m_mapDoPacket.Clear();
			m_mapAllocPacket.Clear();
		}

	}
}
