/*
 * Serializable struct that combines a game serial, a stage index, a group count, two byte flags, a
 * joined team serial and that team's group number. EncodeDecode writes and reads all seven fields
 * in declaration order, and the field types fix the width of each one.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stGameSpecNjoinGroup : netCustomBase
    {
        public const string m_constStructName = "T_stGameSpecNjoinGroup";

		public long m_serialGame;
		public ushort m_usStageIdx;
		public ushort m_usGroupCount;
		/// <summary>
		/// m_byIsLeague and m_byIsFinished are bytes, not bools, so each takes one byte and may
		/// hold values other than 0 and 1.
		/// </summary>
		public byte m_byIsLeague;
		public byte m_byIsFinished;
		public long m_joinSerialTeam;
		public ushort m_usJoinGroupNumber;

        public static object Allocator()
        {
            return new T_stGameSpecNjoinGroup();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<long>(eType, ref m_serialGame);
			netBuffer.EncodeDecode<ushort>(eType, ref m_usStageIdx);
			netBuffer.EncodeDecode<ushort>(eType, ref m_usGroupCount);
			netBuffer.EncodeDecode<byte>(eType, ref m_byIsLeague);
			netBuffer.EncodeDecode<byte>(eType, ref m_byIsFinished);
			netBuffer.EncodeDecode<long>(eType, ref m_joinSerialTeam);
			netBuffer.EncodeDecode<ushort>(eType, ref m_usJoinGroupNumber);
		}
	}
}
