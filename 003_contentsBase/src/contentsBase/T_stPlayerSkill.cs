/*
 * Holds one skill entry: a skill index and its level. T_stPlayerInfo and
 * T_stPlayerInfo_Interview_Detail name this type for the elements of their skill vectors.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerSkill : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerSkill";

        public ushort m_indexPlayerSkill;
        public byte m_bySkillLevel;


        public T_stPlayerSkill()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerSkill();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_indexPlayerSkill);
            // The index goes before the level, in both directions.
            sendBuffer.EncodeDecode(type, ref m_bySkillLevel);           
        }
    }
}
