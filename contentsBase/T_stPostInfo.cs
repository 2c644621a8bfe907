/*
 * Serializable record of one post entry: serials for the post, the team and the sender team,
 * reward type and reason enums, an XML payload string, and two T_MINIDATETIME values. Its
 * EncodeDecode names the buffer sendBuffer, but like the others it both writes and reads,
 * depending on the type argument.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stPostInfo : netCustomBase
    {
        public const string m_constStructName = "T_stPostInfo";

		public long m_serialPost;
		public long m_serialTeam;
		public eRewardType m_eRewardType;
		/// <summary>
		/// Defaults to an empty XML root element, so the string is never null on a new instance.
		/// </summary>
		public string m_xmlString		= "<root/>";
		/// <summary>
		/// Both dates are preallocated T_MINIDATETIME objects, so the refs passed to EncodeDecode
		/// are not null on a fresh instance.
		/// </summary>
		public T_MINIDATETIME m_datePushDate	= new T_MINIDATETIME();
		public T_MINIDATETIME m_datePopDate	= new T_MINIDATETIME();
		public long m_n64SenderSerialTeam;
		public eRewardReason m_eRewardReason;

        public static object Allocator()
        {
            return new T_stPostInfo();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
			sendBuffer.EncodeDecode<long>(type, ref m_serialPost);
			sendBuffer.EncodeDecode<long>(type, ref m_serialTeam);
			sendBuffer.EncodeDecode<eRewardType>(type, ref m_eRewardType);
			sendBuffer.EncodeDecode<string>(type, ref m_xmlString);
			sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_datePushDate);
			sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_datePopDate);
			// The sender team serial comes after the two dates, not next to m_serialTeam, so the
			// layout follows this call order and not any grouping of similar fields.
			sendBuffer.EncodeDecode<long>(type, ref m_n64SenderSerialTeam);
			sendBuffer.EncodeDecode<eRewardReason>(type, ref m_eRewardReason);
    	}
	}
}
