/*
 * Serializable struct that bundles a market enum with five strings. EncodeDecode handles m_eMarket
 * first and then the strings in declaration order, and both sides must keep that order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{	
    public class T_stBillingParam : netCustomBase
    {
        /// <summary>
        /// Equals the class name. packetVector fields elsewhere in this namespace are built with
        /// strings of this form.
        /// </summary>
        public const string m_constStructName = "T_stBillingParam";

		public eMarket m_eMarket;
		/// <summary>
		/// These string fields have no initializer, so they stay null until they are assigned or
		/// decoded, unlike the empty-string defaults in the other structs.
		/// </summary>
		public string m_strAppId;
		public string m_strOrderId;
		public string m_strProductId;
		public string m_strReceipt;
		public string m_strSignature;

        public static object Allocator()
        {
            return new T_stBillingParam();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<eMarket>(eType, ref m_eMarket);
			netBuffer.EncodeDecode<string>(eType, ref m_strAppId);
			netBuffer.EncodeDecode<string>(eType, ref m_strOrderId);
			netBuffer.EncodeDecode<string>(eType, ref m_strProductId);
			netBuffer.EncodeDecode<string>(eType, ref m_strReceipt);
			netBuffer.EncodeDecode<string>(eType, ref m_strSignature);
		}
	}
}
