using UnityEngine;
using contentsBase;

/// <summary>
/// One kept item in the inventory list: the item's table row and the bar under its icon.
/// </summary>
public class InventoryItem : MonoBehaviour
{
	public hdItem m_tItemData;
	public GameObject m_goBottomBar;
}
