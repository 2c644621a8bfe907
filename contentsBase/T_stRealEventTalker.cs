/*
 * Defines a talker entry tied to a real event. It holds the event serial, a type byte and an index
 * byte, two 64-bit parameters and a string parameter. Allocator returns a new instance.
 * EncodeDecode moves all six fields through the buffer in declaration order, and eType decides
 * whether they are written or read.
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
    public class T_stRealEventTalker : netCustomBase
    {
        public const string m_constStructName = "T_stRealEventTalker";

        //--------------------------------------------------------------------
        public Int64    m_serialRealEvent;
        public byte     m_byTalkerType;
        public byte     m_byTalkerIdx;

        public Int64    m_n64TalkerParam1;
        public Int64    m_n64TalkerParam2;
        /// <summary>
        /// Starts as an empty string instead of null, so the field has a value before EncodeDecode
        /// passes it by ref.
        /// </summary>
        public string   m_strTalkerParam3 = "";

        //--------------------------------------------------------------------
        public static object Allocator()
        {
            return new T_stRealEventTalker();
        }
        //--------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {

            sendBuffer.EncodeDecode<Int64>(eType, ref m_serialRealEvent);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byTalkerType);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byTalkerIdx);

            sendBuffer.EncodeDecode<Int64>(eType, ref m_n64TalkerParam1);
            sendBuffer.EncodeDecode<Int64>(eType, ref m_n64TalkerParam2);
            // The string is handled after all the fixed-width fields, so every field before it
            // sits at a fixed offset from the record start.
            sendBuffer.EncodeDecode<string>(eType, ref m_strTalkerParam3);
        }
    }
}
