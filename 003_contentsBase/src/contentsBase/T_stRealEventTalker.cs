/*
 * Holds one talker entry for a real event: talker type and index, plus two long parameters and one
 * string parameter. It carries the same m_serialRealEvent field as T_stRealEventInfo.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stRealEventTalker : netCustomBase
    {
        public const string m_constStructName = "T_stRealEventTalker";

        public long m_serialRealEvent;
        public byte m_byTalkerType;
        public byte m_byTalkerIdx;
        /// <summary>
        /// This class gives the three talker parameters no meaning of its own; it only moves them
        /// in order.
        /// </summary>
        public long m_n64TalkerParam1;
        public long m_n64TalkerParam2;
        public string m_strTalkerParam3 = string.Empty;

      
        public T_stRealEventTalker()
        {
        }

        public static object Allocator()
        {
            return new T_stRealEventTalker();
        }

        /// <summary>
        /// The numeric parameters go before the string parameter, which is last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_serialRealEvent);
            sendBuffer.EncodeDecode(eType, ref m_byTalkerType);
            sendBuffer.EncodeDecode(eType, ref m_byTalkerIdx);
            sendBuffer.EncodeDecode(eType, ref m_n64TalkerParam1);
            sendBuffer.EncodeDecode(eType, ref m_n64TalkerParam2);
            sendBuffer.EncodeDecode(eType, ref m_strTalkerParam3);
        }
    }
}
