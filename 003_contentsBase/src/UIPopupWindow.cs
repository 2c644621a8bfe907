using UnityEngine;
using appMgr;
using utilCommon;

/// <summary>
/// The shared pop-up window (prefabs/Popup/pfb_PopupWindow): a UIPopupBasic frame that takes its
/// contents from another prefab. The opener sets m_ePopupWindowType right after adding the window;
/// on Start the contents for that type are added under the window, joined to the frame
/// (UIPopupBaseType.m_pPopupBasic) and laid out by their SetPopupType. m_pPopup is the contents
/// object.
/// </summary>
public class UIPopupWindow : MonoBehaviour
{
	public enum E_UIPopupWindowType
	{
		None,
		FriendlyMatch_Request,
		Friend_InviteEvent,
		Scout_LocaleSelect,
	}

	public E_UIPopupWindowType	m_ePopupWindowType	= E_UIPopupWindowType.None;

	public UIPopupBasic			m_pPopupBasic		= null;
	public GameObject			m_pPopup			= null;

	void Awake()
	{
		if (null == m_pPopupBasic)
		{
			m_pPopupBasic = GetComponentInChildren<UIPopupBasic>();
		}
	}

	void Start()
	{
		string strPrefab = GetContentsPrefabName(m_ePopupWindowType);
		if (string.IsNullOrEmpty(strPrefab))
		{
			appLog.LogError("UIPopupWindow - 팝업 타입이 없습니다 : " + m_ePopupWindowType);
			return;
		}

		GameObject pfbContents = Resources.Load(strPrefab) as GameObject;
		if (null == pfbContents)
		{
			appLog.LogError("UIPopupWindow - 프리팹 로드 실패 : " + strPrefab);
			return;
		}

		m_pPopup = NGUITools.AddChild(gameObject, pfbContents);

		// 지역 선택 결과는 지역 선택을 연 스카우트 화면이 받는다.
		if (E_UIPopupWindowType.Scout_LocaleSelect == m_ePopupWindowType && null != m_pPopupBasic)
		{
			GameObject gobScout = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ScoutList);
			if (null == gobScout)
			{
				gobScout = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Scout);
			}
			m_pPopupBasic.OkayButtonEventObject	= gobScout;
			m_pPopupBasic.OkayButtonEventMethod	= "OnLocaleSelect";
		}

		UIPopupBaseType comContents = m_pPopup.GetComponent<UIPopupBaseType>();
		if (null != comContents)
		{
			comContents.m_pPopupBasic = m_pPopupBasic;
			comContents.SetPopupType();
		}
	}

	static string GetContentsPrefabName(E_UIPopupWindowType eType)
	{
		switch (eType)
		{
		case E_UIPopupWindowType.FriendlyMatch_Request:	return "prefabs/Popup/pfb_PopupFriendlyMatchRequest";
		case E_UIPopupWindowType.Friend_InviteEvent:	return "prefabs/Popup/pfb_PopupFriendInviteEvent";
		case E_UIPopupWindowType.Scout_LocaleSelect:	return "prefabs/Popup/pfb_PopupScoutLocaleSelect";
		default:										return string.Empty;
		}
	}

	/// <summary>
	/// 내용물의 닫기 처리 후 창을 닫는다.
	/// </summary>
	public void ClosePopupUI()
	{
		if (null != m_pPopup)
		{
			UIPopupBaseType comContents = m_pPopup.GetComponent<UIPopupBaseType>();
			if (null != comContents)
			{
				comContents.ClosePopupUI();
			}
		}

		if (null != m_pPopupBasic)
		{
			m_pPopupBasic.ClosePopupUI();
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
