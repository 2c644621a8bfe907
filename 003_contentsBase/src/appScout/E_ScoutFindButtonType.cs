namespace appScout
{
	//! 스카웃 검색 버튼 타입.
	public enum E_ScoutFindButtonType
	{
		FindPopupOpen = 0,
		FindPopupClose,
		FindPlayer,
	}
}
