/*
 * Defines the skill-use request message, which carries a slot and a skill serial. One EncodeDecode
 * method serves both writing and reading, with eType choosing the direction, and Allocator returns
 * a new empty instance typed as object.
 */
using utilCommon;

//--------------------------------------------------------------------
// BaseDataType
//--------------------------------------------------------------------
namespace contentsBase
{
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    public class T_stSkill_Use : netCustomBase
    {
        /// <summary>
        /// Skill-use request, with the slot and the skill serial.
        /// </summary>
        public const string m_constStructName                 = "T_stSkill_Use";

        //--------------------------------------------------------------------
        public eSkillSlot m_eSlot;
        public uint m_serialSkill;

        //--------------------------------------------------------------------
        public static object Allocator()
        {
            // The new instance's slot and serial hold their zero defaults until set or decoded.
            return new T_stSkill_Use();
        }
        //--------------------------------------------------------------------
        public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer )
        {
            // The field order defines the wire layout and must match the peer's.
            sendBuffer.EncodeDecode<eSkillSlot>( eType, ref m_eSlot );
            // Each field is passed by ref, so the same call can fill the field when decoding.
            sendBuffer.EncodeDecode<uint>( eType, ref m_serialSkill );
        }
    }
}
