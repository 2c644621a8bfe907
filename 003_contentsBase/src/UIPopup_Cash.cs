/*
 * A confirmation popup whose yes button notifies a configured object by Unity message, then closes
 * the popup.
 */
using UnityEngine;

public class UIPopup_Cash : UIPopupBasic
{
	public UISprite m_sprUseCash;
	public UILabel m_lblUseCash;
	public UILabel m_lblDescTitle;
	public UILabel m_lblDescription;
	public UILabel m_lblYesButtonCaption;

	public override void SetPopup()
	{
		base.SetPopup();
	}
	
	public void OnYesClick()
	{
		// DontRequireReceiver means the popup still closes when the target has no matching method.
		OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);

		ClosePopupUI();
	}
}
