/*
 * Fills one detail line of a category item: striped background, title, both values, and colours
 * taken from the values truncated to integers.
 */
using UnityEngine;

// 선수 비교 능력치 디테일 아이템..
public class PlayerCompareAbilityStatsChild : MonoBehaviour 
{
	// 컴포넌트..
	public UILabel 				comLeftVal = null;

	public UILabel 				comRightVal = null;

	public UILabel 				comTitle = null;

	public UISprite				comBG	= null;
	

	/// <summary>
	/// IsOdd picks one of two background sprites so neighbouring lines alternate.
	/// </summary>
	public void SetData(bool IsOdd, string strTitle, float fLeftVal, float fRightVal)
	{
		if(IsOdd)
		{
			comBG.spriteName	= "PlayerDetail_List_Bg_27px_01";
		}
		else
		{
			comBG.spriteName	= "PlayerDetail_List_Bg_27px_02";
		}
		
		comTitle.text = strTitle;
		comLeftVal.text = fLeftVal.ToString();
		comRightVal.text = fRightVal.ToString();
		comLeftVal.color = UIDefineInfo.TransStatusTitleColor((int)fLeftVal);
		comRightVal.color = UIDefineInfo.TransStatusTitleColor((int)fRightVal);
	}
}
