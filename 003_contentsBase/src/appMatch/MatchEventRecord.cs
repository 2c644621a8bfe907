using System.IO;
using System.Collections.Generic;

namespace appMatch
{
    /// <summary>
    /// Record broadcast: a ushort count, then per record the record type (ushort), team and
    /// original player index (bytes) and the value (int). GetRecord hands them out one at a time;
    /// GetRecords shows them without handing them out.
    /// </summary>
    public class MatchEventRecord : MatchEventHeader
    {
        Queue<S_Record> m_queueRecord = new Queue<S_Record>();

        public MatchEventRecord(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_queueRecord.Clear();
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            ushort usCount = 0;
            usCount = (ushort)SetBufferRead(stream, usCount, E_BufferType._Word_, ref ret);

            for (int i = 0; i < usCount; ++i)
            {
                ushort usRecord = 0;
                byte byTeam = 0;
                byte byPlayer = 0;
                int iValue = 0;

                usRecord = (ushort)SetBufferRead(stream, usRecord, E_BufferType._Word_, ref ret);
                byTeam = (byte)SetBufferRead(stream, byTeam, E_BufferType._Byte_, ref ret);
                byPlayer = (byte)SetBufferRead(stream, byPlayer, E_BufferType._Byte_, ref ret);
                iValue = (int)SetBufferRead(stream, iValue, E_BufferType._Int_, ref ret);

                m_queueRecord.Enqueue(new S_Record(usRecord, byTeam, byPlayer, iValue));
            }

            return ret;
        }

        /// <summary>
        /// The next record not yet handed out, or null once all have been.
        /// </summary>
        public S_Record GetRecord()
        {
            if (m_queueRecord.Count == 0)
                return null;

            return m_queueRecord.Dequeue();
        }

        /// <summary>
        /// The records not yet handed out, which stay for GetRecord.
        /// </summary>
        public S_Record[] GetRecords()
        {
            return m_queueRecord.ToArray();
        }
    }
}
