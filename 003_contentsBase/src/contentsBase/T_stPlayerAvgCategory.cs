/*
 * Carries a player's five average values, one per ability category, as one network record.
 * EncodeDecode reads or writes them through the shared buffer, and Allocator gives a factory an
 * empty instance to decode into.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerAvgCategory : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerAvgCategory";

        public float m_fAttAvg;
        public float m_fDefAvg;
        public float m_fPhyAvg;
        public float m_fMenAvg;
        public float m_fGkAvg;


        public T_stPlayerAvgCategory()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerAvgCategory();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // These five calls run in this exact order whether encoding or decoding, so this order
            // is the byte layout both sides must agree on.
            sendBuffer.EncodeDecode(type, ref m_fAttAvg);
            sendBuffer.EncodeDecode(type, ref m_fDefAvg);
            sendBuffer.EncodeDecode(type, ref m_fPhyAvg);
            sendBuffer.EncodeDecode(type, ref m_fMenAvg);
            sendBuffer.EncodeDecode(type, ref m_fGkAvg);
        }
    }
}
