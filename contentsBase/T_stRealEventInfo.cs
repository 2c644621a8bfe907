/*
 * Defines a network record for a real event: a 64-bit serial, an index, an answer number and three
 * T_MINIDATETIME stamps. Allocator is a factory that returns a fresh instance. EncodeDecode sends
 * each field through the shared utilEncodeDecodeBuffer in one fixed sequence. Whether that call
 * writes or reads is chosen by eType, so the same method serves both directions.
 */
using System;
using utilCommon;

//--------------------------------------------------------------------
// BaseDataType
//--------------------------------------------------------------------
namespace contentsBase
{
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    public class T_stRealEventInfo : netCustomBase
    {
        /// <summary>
        /// Holds the struct name as a constant string, fixed at compile time.
        /// </summary>
        public const string m_constStructName                 = "T_stRealEventInfo";

        //--------------------------------------------------------------------
        public Int64        m_serialRealEvent;
        public ushort       m_indexRealEvent;

        public byte         m_byAnswerNumber;
        /// <summary>
        /// Each date field is created up front, so it already holds an object when EncodeDecode
        /// passes it by ref.
        /// </summary>
        public T_MINIDATETIME       m_dateNotice         = new T_MINIDATETIME();
        public T_MINIDATETIME       m_dateAnswerFinal    = new T_MINIDATETIME();
        public T_MINIDATETIME       m_dateAnswered       = new T_MINIDATETIME();

        //--------------------------------------------------------------------
        public static object Allocator()
        {
            return new T_stRealEventInfo();
        }
        //--------------------------------------------------------------------
        public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer )
        {
            // The order of these calls is the stream layout. Both sides must encode and decode the
            // serial, index, answer byte and three dates in exactly this sequence.
            sendBuffer.EncodeDecode<Int64>( eType, ref m_serialRealEvent );
            sendBuffer.EncodeDecode<ushort>( eType, ref m_indexRealEvent );

            sendBuffer.EncodeDecode<byte>( eType, ref m_byAnswerNumber );
            sendBuffer.EncodeDecode<T_MINIDATETIME>( eType, ref m_dateNotice );
            sendBuffer.EncodeDecode<T_MINIDATETIME>( eType, ref m_dateAnswerFinal );
            sendBuffer.EncodeDecode<T_MINIDATETIME>( eType, ref m_dateAnswered );
        }
    }
}
