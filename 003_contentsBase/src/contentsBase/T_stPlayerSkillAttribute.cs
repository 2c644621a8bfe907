/*
 * Describes one ability attribute: which ability it is, a byte increase and a byte default value.
 * EncodeDecode moves them in that order.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerSkillAttribute : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerSkillAttribute";

        public eAbilPlayer m_eAbilPlayer;
        /// <summary>
        /// Both values are bytes, so each one is limited to 0 to 255.
        /// </summary>
        public byte m_byIncreseValue;
        public byte m_bydefaultValue;


        public T_stPlayerSkillAttribute()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerSkillAttribute();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_eAbilPlayer);
            sendBuffer.EncodeDecode(type, ref m_byIncreseValue);
            sendBuffer.EncodeDecode(type, ref m_bydefaultValue);   
        }
    }
}
