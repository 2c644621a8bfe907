/*
 * Clicking flips a stored arrow direction, shows the arrow instead of the bar icon, and messages
 * an optional target with this button's GameObject.
 */
using UnityEngine;

public class TransferListTopBtn : MonoBehaviour {

	public UISprite sprArrowIcon;
	public UISprite sprBarIcon;
	public bool IsArrowIconUpDown;

	public GameObject gobEventTarget = null;
	public string	  strMethodName = "RecvMessage";

	public void SetIconState( bool bIsUse, bool bIsUpDown = false)
	{
		IsArrowIconUpDown = bIsUpDown;

		// True leaves the arrow unrotated; false turns it 180 degrees about the z axis.
		if( IsArrowIconUpDown == true )
		{
			sprArrowIcon.transform.localRotation = Quaternion.AngleAxis( 0, new Vector3(0,0,1) );
		}
		else
		{
			sprArrowIcon.transform.localRotation = Quaternion.AngleAxis( 180, new Vector3(0,0,1) );
		}

		if( bIsUse == true )
		{
			sprArrowIcon.gameObject.SetActive( true );
			sprBarIcon.gameObject.SetActive( false );
		}
		else
		{
			sprArrowIcon.gameObject.SetActive( false );
			sprBarIcon.gameObject.SetActive( true );
		}
	}

	void OnClick()
	{
		// Negates the stored direction, so repeated clicks alternate between 0 and 180 degrees.
		SetIconState( true, !IsArrowIconUpDown );

		if (gobEventTarget) {
			gobEventTarget.SendMessage( strMethodName, gameObject );
		}
	}
}
