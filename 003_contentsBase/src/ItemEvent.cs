using UnityEngine;

/// <summary>
/// Press / drag / drop handling of a list item: a short tap calls ShortClickRecv (while
/// IsShortClickActive), a long press or a drag picks the item up: PickRecv fills the drag image
/// (PickGameObject), which then follows the finger until the item is released. While an item is
/// picked up m_IsReadyToDrop is set, and the drop target checks it (OnDropCheck) before taking the
/// item.
/// </summary>
public class ItemEvent : MonoBehaviour
{
	// 드래그중인 항목이 있는지 (한 번에 하나)
	public static bool		m_IsReadyToDrop			= false;

	public GameObject		PickGameObject			= null;
	public bool				IsShortClickActive		= true;
	public float			LongPressTime			= 0.3f;
	public float			DragThreshold			= 10.0f;

	protected bool			m_bPressed				= false;
	protected bool			m_bPicked				= false;
	protected float			m_fPressTime			= 0.0f;
	protected Vector2		m_vDragTotal			= Vector2.zero;

	/// <summary>
	/// 드래그 이미지 채우기 (들어올릴 때).
	/// </summary>
	protected virtual void PickRecv()
	{
	}

	/// <summary>
	/// 짧게 눌렀을 때.
	/// </summary>
	protected virtual void ShortClickRecv()
	{
	}

	protected virtual void OnPress(bool IsPress)
	{
		if (IsPress)
		{
			m_bPressed		= true;
			m_bPicked		= false;
			m_fPressTime	= Time.time;
			m_vDragTotal	= Vector2.zero;
			return;
		}

		bool bWasPicked = m_bPicked;
		m_bPressed = false;
		m_bPicked = false;

		if (bWasPicked)
		{
			// 놓으면 드래그 이미지는 사라진다 (OnDrop 은 놓기 전에 온다).
			if (null != PickGameObject)
				PickGameObject.SetActive(false);
			m_IsReadyToDrop = false;
			return;
		}

		if (IsShortClickActive && Time.time - m_fPressTime < LongPressTime)
			ShortClickRecv();
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (!m_bPressed)
			return;

		m_vDragTotal += delta;

		if (!m_bPicked)
		{
			bool bLongPress = Time.time - m_fPressTime >= LongPressTime;
			bool bDragged = Mathf.Abs(m_vDragTotal.x) + Mathf.Abs(m_vDragTotal.y) >= DragThreshold;
			if (!bLongPress && !bDragged)
				return;

			Pick();
		}

		if (null != PickGameObject)
		{
			Vector3 vPos = PickGameObject.transform.localPosition;
			PickGameObject.transform.localPosition = new Vector3(vPos.x + delta.x, vPos.y + delta.y, vPos.z);
		}
	}

	void Pick()
	{
		m_bPicked = true;
		m_IsReadyToDrop = true;

		if (null != PickGameObject)
		{
			PickGameObject.SetActive(true);
			// 드래그 이미지는 집어든 항목 위에서 시작
			Vector3 vWorld = transform.position;
			PickGameObject.transform.position = new Vector3(vWorld.x, vWorld.y, PickGameObject.transform.position.z);
		}

		PickRecv();
	}

	/// <summary>
	/// Whether go is an item being dragged that this item may take (another item, picked up).
	/// </summary>
	protected bool OnDropCheck(GameObject go)
	{
		if (!m_IsReadyToDrop || null == go || go == gameObject)
			return false;

		return null != go.GetComponent<ItemEvent>();
	}
}
