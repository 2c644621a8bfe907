/*
 * Shows a popup with a three-part description and two buttons, all laid out relative to the
 * inherited background sprite. Start runs the base setup and then SetData. SetData shifts every
 * content element sideways by the same offset, points the buttons' SendMessage components back at
 * this object, and fills the third label. The Yes and close buttons both reach OnCloseClick, which
 * closes the popup and may notify an outside receiver, while the other button reaches OnNoClick.
 */
using UnityEngine;

public class UIPopup_ExpLevel : UIPopupBasic 
{
	public GameObject gobYesButton	= null;
	public GameObject YesButtonEventObject	= null;
	public GameObject YesButtonNew          = null;
	public UISprite YesButtonBg             = null;
	
	public GameObject gobGoTutoringButton		= null;
	public GameObject NoButtonEventObject	= null;
	public GameObject NoButtonNew           = null;
	public UISprite NoButtonBg              = null;
	
	public GameObject gobBox	= null;
	
	public UILabel lblDescription1	= null;
	public UILabel lblDescription2	= null;
	public UILabel lblDescription3	= null;
	
	string strDescription		= null;
	public string YesButtonEventMethod		= string.Empty;
	public string NoButtonEventMethod		= string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		base.Start();
		SetData();
	}
	
	/// <summary>
	/// Left empty on purpose: SetData calls the base SetPopup itself, so the layout work lives
	/// there.
	/// </summary>
	public override void SetPopup()
	{
		
	}
	
	public void SetData()
	{
		base.SetPopup();
		
		// Each element moves by the background's right edge (x plus half its width) minus 480. A
		// background at x 0 with width 960 gives 0 + 480 - 480 = 0, while width 1000 moves
		// everything 20 units right. The five placements below add the same offset.
		gobBox.transform.localPosition = new Vector3(
			gobBox.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			gobBox.transform.localPosition.y,
			gobBox.transform.localPosition.z);
			
		lblDescription1.transform.localPosition = new Vector3(
			lblDescription1.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			lblDescription1.transform.localPosition.y,
			lblDescription1.transform.localPosition.z);
			
		lblDescription2.transform.localPosition = new Vector3(
			lblDescription2.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			lblDescription2.transform.localPosition.y,
			lblDescription2.transform.localPosition.z);
			
		lblDescription3.transform.localPosition = new Vector3(
			lblDescription3.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			lblDescription3.transform.localPosition.y,
			lblDescription3.transform.localPosition.z);
		
		gobYesButton.transform.localPosition = new Vector3(
			gobYesButton.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			gobYesButton.transform.localPosition.y,
			gobYesButton.transform.localPosition.z);

		gobGoTutoringButton.transform.localPosition = new Vector3(
			gobGoTutoringButton.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
			gobGoTutoringButton.transform.localPosition.y,
			gobGoTutoringButton.transform.localPosition.z);
			
		// The Yes button gets OnCloseClick, the same handler as the close button, so it only
		// dismisses the popup and forwards to the close receiver.
		SendMessage YesButtonObject			= gobYesButton.GetComponent<SendMessage>();
		YesButtonObject.gobEventTarget		= gameObject;
		YesButtonObject.strMethodName		= "OnCloseClick";
		
		SendMessage NoButtonObject			= gobGoTutoringButton.GetComponent<SendMessage>();
		NoButtonObject.gobEventTarget		= gameObject;
		NoButtonObject.strMethodName		= "OnNoClick";
		
		SendMessage CloseSendObject			= CloseButtonObject.GetComponent<SendMessage>();
		CloseSendObject.gobEventTarget		= gameObject;
		CloseSendObject.strMethodName		= "OnCloseClick";
		
		// The inline colour tag makes the second line of the description render in a different
		// colour from the first.
		strDescription											=	"$KeyString:UI_PlayerTutor_Main_14" + "\n" + "[ffC201]$KeyString:UI_PlayerTutor_Main_15";
		lblDescription3.text							=	strDescription;
	}
	
	//-------------------------------------------------------------------------
	void OnNoClick()
	{
		base.ClosePopupUI();
		gobGoTutoringButton.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Tutoring;
		
	}
	
	
	public override void ClosePopupUI()
	{
		appLog.Log("ClosePopupUI");
		
		base.ClosePopupUI();
	}
	
	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick");
		
		base.ClosePopupUI();

		// The outside receiver is optional: with no target or an empty method name, the popup only
		// closes. RequireReceiver makes Unity log an error if the target has no such method.
		if(null == CloseButtonEventObject)	return;
		if(CloseButtonEventMethod == null 	|| CloseButtonEventMethod.Length <= 0)	return;

		CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.RequireReceiver);
	}
}
