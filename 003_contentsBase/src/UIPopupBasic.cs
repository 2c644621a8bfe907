using UnityEngine;
using appMgr;
using utilCommon;

/// <summary>
/// The frame every pop-up shares: the background (BGSprite; top-centred, its scale is the pop-up
/// size), the bottom bar, the light and logo art, the title, and the OK and close buttons with the
/// object and method each one reports to. The contents of a pop-up are laid out for the full 960
/// design width and shifted by the background's right edge, so SetPopup must run before they are
/// placed: it runs on Start, and pop-ups that lay out from their SetData leave their SetPopup empty
/// and call the base one there. Closing a pop-up removes it.
/// </summary>
public class UIPopupBasic : MonoBehaviour
{
	// 팝업 크기와 위치 (가운데 기준, 위쪽 끝)
	public Vector2				m_PopupSize				= new Vector2(960.0f, 640.0f);
	public Vector3				m_PopupPosition			= Vector3.zero;
	public bool					m_IsUseCustomPosition	= false;

	public UISprite				BGSprite				= null;
	public UISprite				BottomSprite			= null;
	public UISprite				LightSprite				= null;
	public UISprite				LogoSprite				= null;

	public UILabel				TitleLabel				= null;
	public string				TitleText				= string.Empty;

	public GameObject			CloseButton				= null;
	public GameObject			CloseButtonObject		= null;
	public GameObject			CloseButtonEventObject	= null;
	public string				CloseButtonEventMethod	= string.Empty;

	public GameObject			OkayButtonObject		= null;
	public GameObject			OkayButtonEventObject	= null;
	public string				OkayButtonEventMethod	= string.Empty;

	public E_EffectSoundType	m_eEffectSoundType		= E_EffectSoundType.None;

	protected virtual void Awake()
	{
	}

	protected void Start()
	{
		SetPopup();

		if (E_EffectSoundType.None != m_eEffectSoundType)
		{
			utilSingleTon<appSoundMgr>.Instance.OnEffect(m_eEffectSoundType);
		}
	}

	/// <summary>
	/// 배경 크기/위치, 타이틀, 하단바, 닫기버튼 배치.
	/// </summary>
	public virtual void SetPopup()
	{
		Vector3 vBGPos;
		if (m_IsUseCustomPosition)
		{
			vBGPos = m_PopupPosition;
		}
		else
		{
			float fZ = (null != BGSprite) ? BGSprite.transform.localPosition.z : 0.0f;
			vBGPos = new Vector3(0.0f, m_PopupSize.y / 2.0f, fZ);
		}

		if (null != BGSprite)
		{
			BGSprite.transform.localPosition	= vBGPos;
			BGSprite.transform.localScale		= new Vector3(m_PopupSize.x, m_PopupSize.y, 1.0f);
		}

		// 하단바는 배경 아래쪽에 배경 폭으로
		if (null != BottomSprite)
		{
			Vector3 vScale = BottomSprite.transform.localScale;
			BottomSprite.transform.localScale		= new Vector3(m_PopupSize.x, vScale.y, vScale.z);
			BottomSprite.transform.localPosition	= new Vector3(vBGPos.x, vBGPos.y - m_PopupSize.y + vScale.y, BottomSprite.transform.localPosition.z);
		}

		if (null != TitleLabel)
		{
			TitleLabel.text = TitleText;
			TitleLabel.transform.localPosition = new Vector3(vBGPos.x - m_PopupSize.x / 2.0f + 30.0f, vBGPos.y - 30.0f, TitleLabel.transform.localPosition.z);
		}

		// 닫기 버튼은 오른쪽 위 구석
		GameObject gobClose = (null != CloseButtonObject) ? CloseButtonObject : CloseButton;
		if (null != gobClose)
		{
			gobClose.transform.localPosition = new Vector3(vBGPos.x + m_PopupSize.x / 2.0f - 35.0f, vBGPos.y - 30.0f, gobClose.transform.localPosition.z);

			SendMessage comSend = gobClose.GetComponent<SendMessage>();
			if (null != comSend && null == comSend.gobEventTarget)
			{
				comSend.gobEventTarget	= gameObject;
				comSend.strMethodName	= "ClosePopupUI";
			}
		}
	}

	/// <summary>
	/// 팝업 제거.
	/// </summary>
	public virtual void ClosePopupUI()
	{
		Destroy(gameObject);
	}
}
