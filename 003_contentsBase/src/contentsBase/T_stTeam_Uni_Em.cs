/*
 * Describes one uniform or emblem choice for a team: an index, a uint flag and a select type.
 * EncodeDecode moves the three fields in declaration order.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeam_Uni_Em : netCustomBase
	{
		public const string m_constStructName = "T_stTeam_Uni_Em";

		public ushort m_index_Uni_Em;

		/// <summary>
		/// This flag is a four-byte uint, not a byte.
		/// </summary>
		public uint m_isUniform;

		public eUni_Em_SelectType m_eUni_Em_SelectType;

		public static object Allocator()
		{
			return new T_stTeam_Uni_Em();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_index_Uni_Em);
			sendBuffer.EncodeDecode<uint>(type, ref this.m_isUniform);
			sendBuffer.EncodeDecode<eUni_Em_SelectType>(type, ref this.m_eUni_Em_SelectType);
		}
	}
}
