/*
 * Shows a label with a tinted sprite, and when clicked sends the RecvFuncName message to
 * gobRecvObject.
 */
using UnityEngine;

public class Lineup : MonoBehaviour
{
    public UILabel  comLineupLabel      = null;
	public UISprite comLineupSprite		= null;
	public GameObject gobRecvObject = null;
	public string RecvFuncName = "ChangeFormationClicked" ;
 	
    public void SetData( string strLabel, Color coSpriteColor )
    {
        comLineupLabel.text    = strLabel ;
        comLineupSprite.color = coSpriteColor;
    }

    public void SetDataLabel( string strLabel )
    {
        comLineupLabel.text = strLabel ;
    }

    public void SetDataSpriteName( Color coSpriteColor )
    {
        comLineupSprite.color = coSpriteColor ;
    }

    public void OnClick()
    {
		// With DontRequireReceiver, no error is raised when the target has no method of that name.
		// The default name reaches ItemEventMember.ChangeFormationClicked.
		gobRecvObject.SendMessage( RecvFuncName,  SendMessageOptions.DontRequireReceiver ) ;
    }
}
