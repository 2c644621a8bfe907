/*
 * Pairs a target grade with the float chance of reaching it. EncodeDecode moves the grade first
 * and then the value, in both directions.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerGradeChance : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerGradeChance";

        public int m_nGrade;           // 강화될 등급
        public float m_fValue;          // 등급 강화될 확률
        public T_stPlayerGradeChance()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerGradeChance();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The same eEncodeDecode value chooses reading or writing for both fields, so one
            // method serves both directions.
            sendBuffer.EncodeDecode(type, ref m_nGrade);
            sendBuffer.EncodeDecode(type, ref m_fValue);
        }
    }
}
