namespace appScout
{
	//! 스카웃 선수 제시 버튼 타입.
	public enum E_ScoutOfferButtonType
	{
		offerPopupOpen = 0,
		OfferPopupClose,
		OfferPlayer,
	}
}
