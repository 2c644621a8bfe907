/*
 * Toggles a grade option on the multiplayer trade screen when clicked. It swaps the background
 * sprite between Multiplayer_btn01 (off) and Multiplayer_btn02 (on), then asks the trade UI to
 * refresh its grade label.
 */
using UnityEngine;

using appMgr;

public class MultiPTGradeButton : MonoBehaviour
{
	public bool IsButtonClick = false;
	public UISprite sprButtonBG;
	public UILabel lblPrice;

	void OnClick()
	{
		ButtonClick ();
	}

	public void SetNoClick()
	{
		IsButtonClick = false;
		sprButtonBG.spriteName = "Multiplayer_btn01";
	}

	void ButtonClick()
	{
		GameObject objTradeUI = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MultiPlayerTrade);
		if (objTradeUI != null) 
		{
			// Acts only when the trade grid holds more than one child; otherwise the collider is
			// switched off, so this button receives no further clicks until something turns it
			// back on.
			if (objTradeUI.GetComponent<MultiPlayerTradeUI>().gobGridCard.transform.childCount > 1) {
					
				if (gameObject.GetComponent<UICheckbox> ().isChecked) {
					sprButtonBG.spriteName = "Multiplayer_btn02";
					
					// While checked, each click flips IsButtonClick, so a second checked click
					// returns to off and btn01.
					if (!IsButtonClick) {
						IsButtonClick = true;
					} else {
						IsButtonClick = false;
						sprButtonBG.spriteName = "Multiplayer_btn01";
					}							
				} else {
					sprButtonBG.spriteName = "Multiplayer_btn01";
					IsButtonClick = false;
				}

				objTradeUI.GetComponent<MultiPlayerTradeUI>().SetGradelbl (true);
			} 
			else 
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
			}
		}
		else 
		{
			appLog.LogError("MultiPlayerTrade is Null");
		}
	}
}
