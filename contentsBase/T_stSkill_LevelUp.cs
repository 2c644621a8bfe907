/*
 * Pairs a skill index with a level increment byte. EncodeDecode serializes the index first and
 * then the byte, and Allocator returns a new instance.
 */
using utilCommon;

namespace contentsBase
{
    public class T_stSkill_LevelUp : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_LevelUp";

        //--------------------------------------------------------------------
        public ushort m_indexSkill;
        /// <summary>
        /// As a single byte, the increment can only range from 0 through 255.
        /// </summary>
        public byte m_byIncLevel;

        //--------------------------------------------------------------------
        public static object Allocator()
        {
            return new T_stSkill_LevelUp();
        }
        //--------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexSkill);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byIncLevel);
        }
    }
}
