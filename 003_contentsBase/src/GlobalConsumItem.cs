using System.Collections.Generic;
using utilCommon;
using contentsBase;

/// <summary>
/// 소비 아이템 : the shop goods being bought (from the moment its buy button is pressed until the
/// purchase is answered), and the count of owned items against the inventory limit
/// ("invenMaxCount").
/// </summary>
public class GlobalConsumItem : utilSingleTon<GlobalConsumItem>
{
	public hdShopGoods	m_hdItemData	= null;

	// 보유 아이템 수 (수량 합)
	public int			InvenNowCount	= 0;

	/// <summary>
	/// Counts the owned items (sum of amounts) and returns the ones the inventory shows: items with
	/// an amount, in order, no more than the inventory limit holds.
	/// </summary>
	public List<T_stItem> CheckLimitItemCount(List<T_stItem> listItem)
	{
		List<T_stItem> listResult = new List<T_stItem>();
		InvenNowCount = 0;

		if (null == listItem)
			return listResult;

		int nMaxCount = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("invenMaxCount");
		foreach (T_stItem item in listItem)
		{
			if (null == item || 0 >= item.m_usAmounts)
				continue;

			InvenNowCount += item.m_usAmounts;

			if (nMaxCount <= 0 || listResult.Count < nMaxCount)
				listResult.Add(item);
		}
		return listResult;
	}
}
