/*
 * Serializable struct for one game: a long serial, a name string and two enums for game type and
 * status, encoded in that order. Allocator returns a new default instance.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stGameInfo : netCustomBase
    {
        public const string m_constStructName = "T_stGameInfo";

		public long m_serialGame;
		/// <summary>
		/// Starts as an empty string rather than null, so a freshly allocated instance already
		/// holds a string value for EncodeDecode.
		/// </summary>
		public string m_strGameName		= "";
		public eGameType m_eGameType;
		public eStatusGame m_eStatusGame;

        public static object Allocator()
        {
            return new T_stGameInfo();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<long>(eType, ref m_serialGame);
			netBuffer.EncodeDecode<string>(eType, ref m_strGameName);
			netBuffer.EncodeDecode<eGameType>(eType, ref m_eGameType);
			netBuffer.EncodeDecode<eStatusGame>(eType, ref m_eStatusGame);
		}
	}
}
