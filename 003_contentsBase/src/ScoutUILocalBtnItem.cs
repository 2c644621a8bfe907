/*
 * Shows one region entry in the scout locale-select popup. SetData fills the name, icon and
 * found-player count and resets the entry to the unselected look. A click sends this GameObject to
 * the popup's SelectLocalItem.
 */
using UnityEngine;
using appMgr;
using contentsBase;
using utilCommon;

public class ScoutUILocalBtnItem : MonoBehaviour {

    public UIPopupScoutLocaleSelect PopupScoutLocalSelectScript;
    public UISprite IconSprite;
    public UILabel LocalNameLabel;
    public UILabel PlayerCountLabel;
    public ushort m_usRegionIndex;

    public void SetData(ushort usRegionIndex, string strLocalName, string strIconImageName, int iPlayerCount)
    {
        m_usRegionIndex = usRegionIndex;
        LocalNameLabel.text = strLocalName;
        IconSprite.spriteName = strIconImageName;
        IconSprite.MakePixelPerfect();
        // The count is shown only when positive; zero or a negative count hides the label.
        if( iPlayerCount > 0 )
        {
            PlayerCountLabel.text = iPlayerCount.ToString();
            PlayerCountLabel.gameObject.SetActive(true);
        }
        else
        {
            PlayerCountLabel.gameObject.SetActive(false);
        }

        // Gray for exactly 0 and white otherwise; the colour is set even when the label is hidden.
        PlayerCountLabel.color = GetColorPlayerCount(iPlayerCount);
        OnSelect(false);
    }

    public void OnSelect(bool bSelect)
    {
        // Unselected names are gray and the selected name is white.
        if (!bSelect)
        {
            LocalNameLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.GRAY_150);
        }
        else
        {
            LocalNameLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
        }
    }

    Color GetColorPlayerCount(int iPlayerCount)
    {
        return (iPlayerCount == 0) ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.GRAY_150) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
    }

	void OnClick()
	{
        // DontRequireReceiver means a popup without SelectLocalItem raises no error.
        PopupScoutLocalSelectScript.SendMessage("SelectLocalItem", gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
