/*
 * Shows a yes/no alert with a description label, laid out relative to the base popup's background
 * sprite. SetData positions the buttons and label and points the Yes, No and close buttons at this
 * popup's handlers. Each handler closes the popup first, then forwards an optional callback
 * message to a caller-supplied object. Opening an alert also clears the item shop's buy-once flag
 * when the shop UI exists.
 */
using UnityEngine;
using appMgr;

public class UIPopup_Alert : UIPopupBasic
{
	public string YesButtonEventMethod = string.Empty;
	public string NoButtonEventMethod = string.Empty;

	public UILabel DescriptionLabel;
	public string strDescription;

	public GameObject YesButtonObject = null;
	public GameObject YesButtonEventObject = null;

	public GameObject YesButtonNew;
	public UISprite YesButtonBg;

	public GameObject NoButtonObject = null;
	public GameObject NoButtonEventObject = null;

	public GameObject NoButtonNew;
	public UISprite NoButtonBg;

	void Start()
	{
		base.Start();

		// 구매창 중복 터치 방지
		GameObject goItemShop = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
		if(goItemShop != null)
		{
			ItemShopScene ScriptItemShop = goItemShop.GetComponent<ItemShopScene>();
			// Clearing m_flagBuyBtnOnce here makes the shop's buy button respond again after an
			// alert appears.
			ScriptItemShop.m_flagBuyBtnOnce = false;
		}
	}

	void Update()
	{
	}

	public override void SetPopup()
	{

	}

	#region BUTTON SETTING -----------------------------------------------------------------------------------------------
	public void SetData()
	{
		// setpopup
		base.SetPopup();

		// Shifts x by the background's right edge minus 480; with the background at x = -200 and
		// width 400, the shift is -200 + 200 - 480 = -480. Yes, No and the label all get the same
		// shift.
		YesButtonObject.transform.localPosition = new Vector3(YesButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), YesButtonObject.transform.localPosition.y, YesButtonObject.transform.localPosition.z);
		NoButtonObject.transform.localPosition = new Vector3(NoButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), NoButtonObject.transform.localPosition.y, NoButtonObject.transform.localPosition.z);

		DescriptionLabel.transform.localPosition = new Vector3(DescriptionLabel.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), DescriptionLabel.transform.localPosition.y, DescriptionLabel.transform.localPosition.z);

		YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";
		NoButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		NoButtonObject.GetComponent<SendMessage>().strMethodName = "OnNoClick";
		CloseButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		CloseButtonObject.GetComponent<SendMessage>().strMethodName = "OnCloseClick";

		// strDescription has to be set before SetData is called, since it is copied into the label
		// only here.
		DescriptionLabel.text = strDescription;
	}
	#endregion

	void OnYesClick()
	{
		base.ClosePopupUI();

		if(null != YesButtonEventObject)
		{
			// DontRequireReceiver means a target without that method gets no error.
			YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnNoClick()
	{
		base.ClosePopupUI();

		if(null != NoButtonEventObject)
		{
			NoButtonEventObject.SendMessage(NoButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	//-------------------------------------------------------------------------------
	public override void ClosePopupUI()
	{
		appLog.Log("ClosePopupUI");

		base.ClosePopupUI();
	}

	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick");

		base.ClosePopupUI();

		// The close callback is sent only when both target and method name are set and the name is
		// not empty.
		if(null != CloseButtonEventObject && CloseButtonEventMethod != null && CloseButtonEventMethod.Length > 0)
		{
			CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}
}
