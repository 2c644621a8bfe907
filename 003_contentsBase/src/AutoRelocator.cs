using UnityEngine;

/// <summary>
/// Fits a screen part laid out for the 960x640 design screen to the virtual screen of this device
/// (640 high, wider on wide screens; see appConfigScreen). m_fWidthExpansion and m_fHeightExpansion
/// are the virtual screen size over the design size; callers read them to scale their own offsets.
/// m_rectClient is the part's place on the design screen (its local position and the design
/// size), taken on Awake; it can be moved before Start. On Start the part is placed:
///   None                 - nothing moves, only the expansions are worked out.
///   Position             - the design position is scaled by the expansions.
///   FixedSizeChildCenter - the part keeps its size and stays centred in the wider screen.
/// When m_gobTarget is set, m_strMethod is sent to it once the part is placed.
/// </summary>
public class AutoRelocator : MonoBehaviour
{
	public enum E_RelocateType
	{
		None,
		Position,
		FixedSizeChildCenter,
	}

	const float m_con_fDesignWidth	= 960.0f;
	const float m_con_fDesignHeight	= 640.0f;

	public E_RelocateType	m_eRelocateType		= E_RelocateType.Position;

	public float			m_fWidthExpansion	= 1.0f;
	public float			m_fHeightExpansion	= 1.0f;

	public Rect				m_rectClient;

	public GameObject		m_gobTarget			= null;
	public string			m_strMethod			= string.Empty;

	void Awake()
	{
		Vector2 vVirtual = appConfig.GetVirtualScreen();
		m_fWidthExpansion	= vVirtual.x / m_con_fDesignWidth;
		m_fHeightExpansion	= vVirtual.y / m_con_fDesignHeight;

		Vector3 vPos = transform.localPosition;
		m_rectClient = new Rect(vPos.x, vPos.y, m_con_fDesignWidth, m_con_fDesignHeight);
	}

	void Start()
	{
		Relocate();
	}

	public void Relocate()
	{
		Vector3 vPos = transform.localPosition;

		switch (m_eRelocateType)
		{
		case E_RelocateType.Position:
			vPos.x = m_rectClient.x * m_fWidthExpansion;
			vPos.y = m_rectClient.y * m_fHeightExpansion;
			transform.localPosition = vPos;
			break;

		case E_RelocateType.FixedSizeChildCenter:
			// 크기는 그대로, 늘어난 화면폭의 가운데로 이동
			vPos.x = m_rectClient.x + m_rectClient.width * (m_fWidthExpansion - 1.0f) * 0.5f;
			vPos.y = m_rectClient.y + m_rectClient.height * (m_fHeightExpansion - 1.0f) * 0.5f;
			transform.localPosition = vPos;
			break;

		default:
			break;
		}

		if (null != m_gobTarget && !string.IsNullOrEmpty(m_strMethod))
		{
			m_gobTarget.SendMessage(m_strMethod, SendMessageOptions.DontRequireReceiver);
		}
	}
}
