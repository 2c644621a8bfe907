/*
 * Fills one match result row from a player history entry with a goal icon and a label that joins
 * the game minute and the localized player name.
 */
using UnityEngine;

public class WorldTourUIAnimationReviewMatchResultItem : MonoBehaviour
{
	public UISprite StateIconSprite;

	public UILabel PlayerNameLabel;

	public WorldTourUIAnimationReviewMatchResultItem()
	{
	}

	public void SetData(appCommon.S_PlayerHistoryItem stItem)
	{
		this.SetIcon(stItem.m_eHistoryType);
		// The minute comes first, so minute 37 gives "37' " followed by the localized name.
		this.PlayerNameLabel.text = string.Format("{0}' {1}", stItem.m_iGameMin, UIDefineInfo.GetLocalString(stItem.m_stPlayerInfo.m_szPlayerName));
	}

	private void SetIcon(appCommon.S_PlayerHistoryItem.E_PlayerHistoryType eHistoryType)
	{
		if (eHistoryType == appCommon.S_PlayerHistoryItem.E_PlayerHistoryType.Goal)
		{
			this.StateIconSprite.spriteName = "Status_Goals";
		}
	}
}
