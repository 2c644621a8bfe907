/*
 * Reads a fixed-layout match event header from a stream: payload size, event time, game minute,
 * game second and event type code, in that order, 12 bytes in all. The stream constructor zeroes
 * the fields and then deserializes at once. SetBufferRead fills each field, sizing its read from
 * that field's own type.
 */
using System;
using System.IO;

namespace appMatch
{
    public class MatchEventHeader : MatchEventBase
    {
        private uint	m_uiPayloadSize;
        private float   m_fEventTime;
        private byte	m_byGameMinute;
        private byte	m_byGameSecond;   
        private ushort  m_wEventType;        
        
        /// <summary>
        /// Leaves every field at zero and reads nothing, so a subclass can build an instance
        /// without a stream.
        /// </summary>
        protected MatchEventHeader() { }
        public MatchEventHeader(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            m_uiPayloadSize = 0;
            m_fEventTime = 0;
            m_byGameMinute = 0;
            m_byGameSecond = 0;
            m_wEventType = 0;
        }

        /// <summary>
        /// Writes no bytes to the stream and always returns true; it only copies GetPayloadSize
        /// into m_uiPayloadSize, which matters when a subclass overrides that method.
        /// </summary>
        public override bool Serialize(Stream stream)
        {
            bool ret = true;
            m_uiPayloadSize = GetPayloadSize();
            return ret;
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = true;

            // The order of these lines is the byte layout: 4-byte uint, 4-byte float, two single
            // bytes, 2-byte ushort. Reordering them misreads every later field.
            m_uiPayloadSize = (uint)SetBufferRead(stream, m_uiPayloadSize, E_BufferType._UInt_, ref ret);
            m_fEventTime = (float)SetBufferRead(stream, m_fEventTime, E_BufferType._Float_, ref ret);
            m_byGameMinute = (byte)SetBufferRead(stream, m_byGameMinute, E_BufferType._Byte_, ref ret);
            m_byGameSecond = (byte)SetBufferRead(stream, m_byGameSecond, E_BufferType._Byte_, ref ret);
            m_wEventType = (ushort)SetBufferRead(stream, m_wEventType, E_BufferType._Word_, ref ret);

            return ret;
        }

        /// <summary>
        /// value is used only for its size: Marshal.SizeOf on the boxed field gives 4 for uint or
        /// float, 1 for byte and 2 for ushort, and that many bytes are read. eBufferType alone
        /// picks the conversion, so it must match the field's type or the unboxing cast in
        /// DeSerialize throws.
        /// </summary>
        protected virtual object SetBufferRead(Stream stream, object value, E_BufferType eBufferType, ref bool ret)
        {
            ret = true;
            int size = System.Runtime.InteropServices.Marshal.SizeOf(value);
            Byte[] buffer = new Byte[size];
            stream.Read(buffer, 0, size);

            switch (eBufferType)
            {
                // BitConverter decodes in the machine's byte order.
                case E_BufferType._Int_: value = BitConverter.ToInt32(buffer, 0); break;
                case E_BufferType._UInt_: value = BitConverter.ToUInt32(buffer, 0); break;
                case E_BufferType._Float_: value = BitConverter.ToSingle(buffer, 0); break;
                case E_BufferType._Byte_: value = buffer[0]; break;
                case E_BufferType._Word_: value = BitConverter.ToUInt16(buffer, 0); break;
                case E_BufferType._Short: value = BitConverter.ToInt16(buffer, 0); break;
                case E_BufferType._Long_: value = BitConverter.ToInt64(buffer, 0); break;
                case E_BufferType._ULong_: value = BitConverter.ToUInt64(buffer, 0); break;
            }

            return value;
        }

        public override int GetEventSetupType()
        {
            return 0;
        }

        public override E_MatchEventType GetEventType()
        {
            // The raw code is cast with no range check, so an unknown code comes back as an
            // undefined E_MatchEventType value.
            return (E_MatchEventType)m_wEventType;
        }

        public override float GetEventRealTime()
        {
            return m_fEventTime;
        }

        public virtual uint GetPayloadSize()
        {
            return m_uiPayloadSize;
        }

        public int GetEventTimeMinute()
        {
            // Widens a byte, so the result lies in 0 to 255.
            return Convert.ToInt32(m_byGameMinute);
        }

        public int GetEventTimeSecond()
        {
            return Convert.ToInt32(m_byGameSecond);
        }
    }
}
