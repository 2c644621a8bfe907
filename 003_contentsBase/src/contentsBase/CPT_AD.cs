/*
 * Defines the popup-list request (9800) and its response (9801). The request sends a route key and
 * a language code, and the response returns an error code and a packetVector of entries. Each
 * EncodeDecode makes the same calls in the same order whether it is encoding or decoding, so that
 * order sets the wire layout.
 */
using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase
{
//-----------------------------------------
// PROTOCOL AD POPUP
//-----------------------------------------
//9800 : AD POPUP RQ
public class CPT_AD_UB_RQ_POPUP_LIST : netPacketBase
{
	public  long m_keyRoute;
	/// <summary>
	/// English is sent unless the sender sets another code.
	/// </summary>
	public TTYPE m_eLanguageCode = TTYPE.eData_String_English;
	public CPT_AD_UB_RQ_POPUP_LIST(){;}
	
	override public int GetPacketType(){ return  9800; }
	static public netPacketBase Allocator(){ return  new CPT_AD_UB_RQ_POPUP_LIST(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
		netBuffer.EncodeDecode<TTYPE>(type, ref m_eLanguageCode);
	}
}

//9801 : AD POPUP RS
public class CPT_AD_UB_RS_POPUP_LIST : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	/// <summary>
	/// Created here so the field is never null when EncodeDecode receives it by ref.
	/// </summary>
	public packetVector m_vecADPopup = new packetVector("T_stAdPopup");
	public CPT_AD_UB_RS_POPUP_LIST(){;}
	
	override public int GetPacketType(){ return  9801; }
	static public netPacketBase Allocator(){ return  new CPT_AD_UB_RS_POPUP_LIST(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		netBuffer.EncodeDecode<packetVector>(type, ref m_vecADPopup);
	}
}
}
