/*
 * Defines a skill record with its skill serial, team serial, skill index, level and usable byte.
 * EncodeDecode serializes these in listed order, and Allocator is the factory.
 */
using System;
using utilCommon;

namespace contentsBase
{
    public class T_stSkill_Info : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_Info";

        //--------------------------------------------------------------------
        public uint m_serialSkill;
        public Int64 m_serialTeam;
        public ushort m_indexSkill;
        public byte m_bySkillLevel;
        /// <summary>
        /// Stored as a full byte, so any value from 0 to 255 passes through unchanged.
        /// </summary>
        public byte m_byIsUsable;

        //--------------------------------------------------------------------
        public static object Allocator()
        {
            return new T_stSkill_Info();
        }
        //--------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The skill serial is a 32-bit uint while the team serial is 64-bit. Each width here
            // must match the peer's layout.
            sendBuffer.EncodeDecode<uint>(eType, ref m_serialSkill);
            sendBuffer.EncodeDecode<Int64>(eType, ref m_serialTeam);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexSkill);
            sendBuffer.EncodeDecode<byte>(eType, ref m_bySkillLevel);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byIsUsable);
        }
    }
}
