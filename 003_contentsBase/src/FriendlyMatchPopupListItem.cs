/*
 * Fills one row of a friendly-match reward table from a count-keyed result and tints the money
 * labels with the given colour.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendlyMatchPopupListItem : MonoBehaviour
{
	public UILabel CountLabel;
	public UILabel WinLabel;
	public UILabel DrawLabel;
	public UILabel LoseLabel;
	
	public UISprite BGSprite;
	
	public void SetData(KeyValuePair<int, S_FriendlyMatchResult> pData, Color color)
	{
		// Keys up to 10 show the win, draw and lose money. Larger keys render as an open range,
		// for example 11 becomes "11~". In that case only the draw label is shown, holding a
		// localisation key in place of an amount.
		if(pData.Key <= 10)
		{
			CountLabel.text = pData.Key.ToString();

			WinLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(pData.Value.nRewardMoney_Win, true));
			DrawLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(pData.Value.nRewardMoney_Draw, true));
			LoseLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(pData.Value.nRewardMoney_Lose, true));
			WinLabel.gameObject.SetActive(true);
			DrawLabel.gameObject.SetActive(true);
			LoseLabel.gameObject.SetActive(true);
		}
		else
		{
			CountLabel.text = pData.Key.ToString("0~");
			DrawLabel.text = "$KeyString:UI_friendly_pop_6";
			WinLabel.gameObject.SetActive(false);
			DrawLabel.gameObject.SetActive(true);
			LoseLabel.gameObject.SetActive(false);
		}
		
		WinLabel.color = DrawLabel.color = LoseLabel.color = color;
	}
}
