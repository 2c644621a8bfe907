using UnityEngine;

/// <summary>
/// One choice of the player-extension pop-up (UIPlayerExtentionPopup): what it buys (title), what
/// it is paid with and how much. A click tells the pop-up its name (ClickItem), and the pop-up
/// marks it selected (fSelect, m_sprSelect).
/// </summary>
public class UIPlayerExtentionContent : MonoBehaviour
{
	public enum TITLETYPE
	{
		EXTEND = 0,			// 보유 선수 수 늘리기 (훈련)
		RESTOREALL,			// 체력 모두 회복 (훈련)
		EXTEND_TEAM,		// 보유 선수 수 늘리기 (팀)
		RESTOREALL_TEAM,	// 체력 모두 회복 (팀)
	}

	public enum MONEYTYPE
	{
		GAMEMONEY = 0,
		GAMECASH,
	}

	public UILabel		m_lblTitle		= null;
	public UILabel		m_lblMoneyValue	= null;
	public UISprite		m_sprMoneyIcon	= null;
	public UISprite		m_sprSelect		= null;

	public TITLETYPE	m_eTitleType	= TITLETYPE.EXTEND;
	public MONEYTYPE	m_eMoneyType	= MONEYTYPE.GAMECASH;
	public bool			fSelect			= false;

	public void SetData(Vector3 vPos, TITLETYPE eTitle, MONEYTYPE eMoney, long lMoneyValue)
	{
		transform.localPosition = vPos;
		m_eTitleType = eTitle;
		m_eMoneyType = eMoney;

		if (null != m_lblTitle)
		{
			switch (eTitle)
			{
			case TITLETYPE.EXTEND:
			case TITLETYPE.EXTEND_TEAM:
				m_lblTitle.text = "$KeyString:UI_PlyerList_menu_16";
				break;
			default:
				m_lblTitle.text = "$KeyString:UI_PlyerList_menu_17";
				break;
			}
		}

		if (null != m_lblMoneyValue)
			m_lblMoneyValue.text = lMoneyValue.ToString();

		if (null != m_sprMoneyIcon)
			m_sprMoneyIcon.spriteName = (MONEYTYPE.GAMECASH == eMoney) ? "Results_icon_cash" : "Results_icon_rmoney";

		fSelect = false;
		if (null != m_sprSelect)
			m_sprSelect.gameObject.SetActive(false);
	}

	public bool GetSelect()
	{
		return fSelect;
	}

	void OnClick()
	{
		UIPlayerExtentionPopup comPopup = NGUITools.FindInParents<UIPlayerExtentionPopup>(gameObject);
		if (null != comPopup)
			comPopup.SendMessage("ClickItem", gameObject.name, SendMessageOptions.DontRequireReceiver);
	}
}
