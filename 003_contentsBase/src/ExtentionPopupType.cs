using UnityEngine;

/// <summary>
/// One choice handed to the player-extension pop-up (appUIMgr.m_ltExtentionPopupInfo): where its
/// row goes, what it buys, what it is paid with and its price.
/// </summary>
public class ExtentionPopupType
{
	public Vector3								m_vPos			= Vector3.zero;
	public UIPlayerExtentionContent.TITLETYPE	eTitleType		= UIPlayerExtentionContent.TITLETYPE.EXTEND;
	public UIPlayerExtentionContent.MONEYTYPE	eMoneyType		= UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
	public long									m_lMoneyValue	= 0;
}
