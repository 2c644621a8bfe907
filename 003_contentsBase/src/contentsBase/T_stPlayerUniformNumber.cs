/*
 * Pairs a player serial with a uniform number. This small record carries one player's number
 * without the full T_stPlayerInfo.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerUniformNumber : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerUniformNumber";

        public long m_serialPlayer;
        /// <summary>
        /// A byte, so the uniform number ranges from 0 to 255.
        /// </summary>
        public byte m_byUniformNumber;

        public T_stPlayerUniformNumber()
        {
        }

        public new static object Allocator()
        {
            return new T_stPlayerUniformNumber();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode(type, ref m_byUniformNumber);
        }
    }
}
