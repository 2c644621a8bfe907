
/// <summary>
/// Kind of a megaphone broadcast (CPT_MEGAPHONE_BU_NT_MESSAGE.m_byType). The valid range runs from
/// the system message to the multi-trade news, so a new kind goes at the end.
/// </summary>
public enum eStatusMegaPhoneType
{
	eStatusMegaPhone_None = 0,
	eStatusMegaPhone_System_Message,
	eStatusMegaPhone_FA_Info,
	eStatusMegaPhone_Market_Info,
	eStatusMegaPhone_Scout_Info,
	eStatusMegaPhone_Training_Info,
	eStatusMegaPhone_Trial_Info,
	eSatatusMegaPhone_MultiTrade_Info,
}
