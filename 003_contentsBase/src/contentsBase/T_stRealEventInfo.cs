/*
 * Holds one real-event entry: the event serial and index, a notice date, a final answer date, an
 * answered date and an answer number. The dates are nested T_MINIDATETIME records created at
 * construction.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stRealEventInfo : netCustomBase
    {
        public const string m_constStructName = "T_stRealEventInfo";

        public long m_serialRealEvent;
        public ushort m_indexRealEvent;               
        public T_MINIDATETIME m_dateNotice = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateAnswerFinal = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateAnswered = new T_MINIDATETIME();
        public byte m_byAnswerNumber;
        
     
      
        public T_stRealEventInfo()
        {
        }

        public static object Allocator()
        {
            return new T_stRealEventInfo();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_serialRealEvent);
            sendBuffer.EncodeDecode(eType, ref m_indexRealEvent);            
            // The answer number is sent third, before the three dates, even though it is declared
            // after them. Readers on the other side must expect it in that place.
            sendBuffer.EncodeDecode(eType, ref m_byAnswerNumber);
            sendBuffer.EncodeDecode(eType, ref m_dateNotice);
            sendBuffer.EncodeDecode(eType, ref m_dateAnswerFinal);
            sendBuffer.EncodeDecode(eType, ref m_dateAnswered);
        }

       
    }
}
