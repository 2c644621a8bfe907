/*
 * Marks one event on a match review bar: SetData passes the history type to SetIcon, which sets
 * the goal sprite only for goals.
 */
using UnityEngine;

public class WorldTourUIAnimationReviewMatchBarItem : MonoBehaviour
{
	public UISprite StateIconSprite;

	public WorldTourUIAnimationReviewMatchBarItem()
	{
	}

	public void SetData(appCommon.S_PlayerHistoryItem stItem)
	{
		this.SetIcon(stItem.m_eHistoryType);
	}

	private void SetIcon(appCommon.S_PlayerHistoryItem.E_PlayerHistoryType eHistoryType)
	{
		if (eHistoryType == appCommon.S_PlayerHistoryItem.E_PlayerHistoryType.Goal)
		{
			this.StateIconSprite.spriteName = "Status_Goals";
		}
	}
}
