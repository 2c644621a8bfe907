/*
 * Shows an advertisement popup: SetData records the chosen ad entry and lays out the buttons, then
 * Start downloads the ad's first image URL and shows it as a clickable texture. Clicking the
 * image, or the No button, closes the popup, removes the ad from the shared pending-ad list and
 * sends OnClickAdvertisementEvent back to this object, which opens the item shop on a tab picked
 * from the ad's shop index. The close button also chains to the next pending ad, if any. When the
 * object is destroyed, the ad's "do not show today" state is written to a JSON config keyed by the
 * ad serial.
 */
using UnityEngine;
using System;
using System.Collections;
using appCommon;
using appMgr;

using contentsBase;
using utilCommon;
using LitJson;
using netCommon;

public class UIPopup_Advertisement : UIPopupBasic
{
	public string YesButtonEventMethod = string.Empty;
	public string NoButtonEventMethod = string.Empty;

	public UILabel DescriptionLabel;

	public GameObject YesButtonObject = null;
	public GameObject YesButtonEventObject = null;

	public GameObject YesButtonNew;
	public UISprite YesButtonBg;

	public GameObject NoButtonObject = null;
	public GameObject NoButtonEventObject = null;

	public GameObject NoButtonNew;
	public UISprite NoButtonBg;

	public UIImageButton DoNotTodayShowButton;
	public UISprite DoNotShowSprite;

	public TextureFromBundle AdvertisementTexture;

	public GameObject DoNotTodayShowButtonEventObject = null;
	public string DoNotTodayShowButtonEventMethod = null;

	/// <summary>
	/// Set by DoNotShowButtonEvent and read only in OnDestroy to pick the date stored for this ad.
	/// </summary>
	bool m_bDoNotTodayShow = false;

	void Start()
	{
		base.Start();

		// SetData has to run before Start; if it has not, no ad is selected and no image is
		// requested.
		if(m_selectedAdvertisement == null) return;
		StartCoroutine(coLoadImage((string)m_selectedAdvertisement.m_vecADUrl[0]));
	}

	public override void SetPopup()
	{

	}

	/// <summary>
	/// The ad currently shown; SetData sets it, and it is the key used for list removal and for the
	/// saved config entry.
	/// </summary>
	contentsBase.T_stAdPopup m_selectedAdvertisement = null;

	#region BUTTON SETTING -----------------------------------------------------------------------------------------------
	public void SetData(contentsBase.T_stAdPopup pAdPopup, int iType)
	{
		m_selectedAdvertisement = pAdPopup;

		// Each new ad starts with the checkbox cleared, whatever an earlier SetData left behind.
		m_bDoNotTodayShow = false;
		DoNotShowSprite.gameObject.SetActive(m_bDoNotTodayShow);

		DescriptionLabel.gameObject.SetActive(false);
		// setpopup
		base.SetPopup();

		YesButtonObject.transform.localPosition = new Vector3(YesButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), YesButtonObject.transform.localPosition.y - BGSprite.transform.localPosition.x + YesButtonObject.transform.localScale.y + 16f, YesButtonObject.transform.localPosition.z);
		NoButtonObject.transform.localPosition = new Vector3(NoButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f), BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y + 68f, NoButtonObject.transform.localPosition.z);

		// The No button's callback targets this popup, so OnNoClick, and through it an image
		// click, ends in OnClickAdvertisementEvent.
		NoButtonEventObject = gameObject;
		NoButtonEventMethod = "OnClickAdvertisementEvent";
		YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";
		NoButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		NoButtonObject.GetComponent<SendMessage>().strMethodName = "OnNoClick";
		CloseButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		CloseButtonObject.GetComponent<SendMessage>().strMethodName = "OnCloseClick";

		DoNotTodayShowButton.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x, BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y - 4, DoNotTodayShowButton.transform.localPosition.z);
		DoNotTodayShowButton.GetComponent<SendMessage>().gobEventTarget = gameObject;

		// Only the No button stays visible, and its x is replaced here by the background's right
		// edge minus 112, overriding the x set above.
		YesButtonObject.SetActive(false);
		NoButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 112, NoButtonObject.transform.localPosition.y, NoButtonObject.transform.localPosition.z);
	}
	#endregion

	/// <summary>
	/// Runs as a coroutine and resumes once the download finishes; on an error the texture object
	/// is hidden, and on success a null texture leaves the widget unchanged.
	/// </summary>
	IEnumerator coLoadImage(string strURL)
	{
		WWW www = new WWW(strURL);
		yield return www;

		UITexture texture = AdvertisementTexture.m_uiTexture;
		if (www.error == null)
		{
			appLog.LogWarning ("www.texture load succeed");
			texture.gameObject.SetActive(true);

			Texture2D texAdvertisement = www.texture;
			if (texAdvertisement != null)
			{
				UITexture uitAdvertisement = texture;
				Material matAdvertisement;

				// A new material is made in either case, copied from the current one when it
				// exists, so assigning mainTexture does not change a material other widgets may
				// share.
				if (uitAdvertisement.material == null)
				{
					matAdvertisement = new Material(Shader.Find("Unlit/Transparent Colored"));
				}
				else
				{
					matAdvertisement = new Material(uitAdvertisement.material);
				}
				uitAdvertisement.material = matAdvertisement;

				matAdvertisement.mainTexture = texAdvertisement;

				// Update the size
				texture.pivot = UIWidget.Pivot.TopLeft;
				texture.transform.localPosition = new Vector3(0, 0, texture.transform.localPosition.z);
				// Turning the widget off and on again makes it pick up the new material and pivot.
				texture.enabled = false;
				texture.enabled = true;

				AdvertisementTexture.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + 15f, BGSprite.transform.localPosition.y - 60.5f, -20f);
				// The widget is scaled to the texture's pixel size, and the collider is then sized
				// from it, so the whole image can be clicked.
				AdvertisementTexture.transform.localScale = new Vector3(matAdvertisement.mainTexture.width, matAdvertisement.mainTexture.height, 1);
				NGUITools.AddWidgetCollider(AdvertisementTexture.gameObject);

				UIEventListener.Get(AdvertisementTexture.gameObject).onClick = OnAdvertisementClick;
			}

			www.Dispose();
		}
		else
		{
			appLog.LogWarning ("www.texture load failed");
			texture.gameObject.SetActive(false);
			texture.enabled = false;
		}
	}

	void OnAdvertisementClick(GameObject go)
	{
		appLog.Log("OnAdvertisementClick : " + go);
		OnNoClick();
	}

	void OnClickAdvertisementEvent()
	{
		appLog.Log("OnClickAdvertisementEvent");
		OnAdvertisementEvent();
	}

	/// <summary>
	/// Does nothing when no ad is selected.
	/// </summary>
	void OnAdvertisementEvent()
	{
		if(m_selectedAdvertisement == null) return;

		appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject ((int)eTableData.eTable_Main, 0);
		pMainData.m_nShopMoveSaveTab = 0;
		int index = m_selectedAdvertisement.m_shopIndex;
		// Maps shop index to tab: 1→0, 2→1, 3→3, 4→4, 5→5, 6→6, and any other value to 0; no index
		// yields tab 2.
		switch(index)
		{
		case 1:
			pMainData.m_nShopMoveSaveTab = 0;
			break;
		case 2:
			pMainData.m_nShopMoveSaveTab = 1;
			break;
		case 3:
			pMainData.m_nShopMoveSaveTab = 3;
			break;
		case 4:
			pMainData.m_nShopMoveSaveTab = 4;
			break;
		case 5:
			pMainData.m_nShopMoveSaveTab = 5;
			break;
		case 6:
			pMainData.m_nShopMoveSaveTab = 6;
			break;
		default:
			pMainData.m_nShopMoveSaveTab = 0;
			break;
		}
		if(pMainData.m_nShopMoveSaveTab<0)
		{
			pMainData.m_nShopMoveSaveTab = 0;
		}
		appLog.Log ("pMainData.m_nShopMoveSaveTab : " + pMainData.m_nShopMoveSaveTab);
		// If the owned-item list has not been received yet, it is requested first; otherwise the
		// shop prefab is attached at once.
		if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_bOwnedItemPacketReceive == false)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.SendPacketItemList (null, string.Empty);
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab ("Prefabs/33_ItemShop/pfb_ItemShop", false, null);
		}
	}

	void OnYesClick()
	{
		CloseUI();

		if(null != YesButtonEventObject)
		{
			YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnNoClick()
	{
		CloseUI();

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

	/// <summary>
	/// Removing the ad from the shared list keeps later CheckAdvertisement calls from returning it
	/// again.
	/// </summary>
	private void RemoveAdvertisement()
	{
		if(m_selectedAdvertisement != null)
		{
			utilSingleTon<appMgr.appDataMgr>.Instance.m_listAdPopup.Remove(m_selectedAdvertisement);
		}
	}

	private void CloseUI()
	{
		base.ClosePopupUI();

		RemoveAdvertisement();
	}

	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick");
		CloseUI();
		// This runs after CloseUI has removed the current ad, so the popup opened here is for a
		// different entry.
		contentsBase.T_stAdPopup stADPopup = appCommon.thePacketManager.CheckAdvertisement(utilSingleTon<appMgr.appDataMgr>.Instance.m_listAdPopup);
		if (stADPopup != null)
		{
			utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAdvertisementUI (null, stADPopup, string.Empty, string.Empty, null, string.Empty, null, string.Empty);
		}
		if (null != CloseButtonEventObject && CloseButtonEventMethod != null && CloseButtonEventMethod.Length > 0)
		{
			CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnDestroy()
	{
		if(m_selectedAdvertisement == null)
		{
			return;
		}

		DateTime stDate;
		// Checked means tomorrow's date is stored; unchecked stores yesterday's, so a date check
		// against today can tell the two apart.
		if(m_bDoNotTodayShow == true)
		{
			stDate = DateTime.Now.AddDays(1);
		}
		else
		{
			stDate = DateTime.Now.AddDays(-1);
		}

		// The date is written as year/month/day with no zero padding on month or day.
		string strDate = string.Format("{0:yyyy/M/d}", stDate);

		jsonAdvertisementItem jsonItem = null;

		// get advertisement
		string strConfigValue = appConfig.GetConfig(appConfig.E_ConfigType.DoNotShowAdvertisementPopup);
		appLog.LogWarning(strConfigValue);

		jsonAdvertisement jsonAD = JsonMapper.ToObject<jsonAdvertisement>(strConfigValue);
		appLog.LogWarning(null == jsonAD);

		// With no saved config, a new one-item array is created for this ad.
		if(jsonAD == null)
		{
			jsonAD = new jsonAdvertisement();

			jsonAD.m_arrJsonItem = new jsonAdvertisementItem[1];

			jsonItem = new jsonAdvertisementItem();
			jsonItem.m_strDoNotToday = strDate;
			jsonItem.m_ulADIndex = (ulong)m_selectedAdvertisement.m_serialAD;
			jsonAD.m_arrJsonItem[0] = jsonItem;
		}
		else
		{
			// Updates the date of the first entry whose index equals this ad's serial; the loop
			// stops there, so later duplicates stay unchanged.
			foreach(jsonAdvertisementItem adItem in jsonAD.m_arrJsonItem)
			{
				if((long)adItem.m_ulADIndex == m_selectedAdvertisement.m_serialAD)
				{
					jsonItem = adItem;
					jsonItem.m_strDoNotToday = strDate;
					jsonItem.m_ulADIndex = (ulong)m_selectedAdvertisement.m_serialAD;
					break;
				}
			}

			if(jsonItem == null)
			{
				// add advertisement
				jsonItem = new jsonAdvertisementItem();
				jsonItem.m_strDoNotToday = strDate;
				jsonItem.m_ulADIndex = (ulong)m_selectedAdvertisement.m_serialAD;

				// With no match, the array grows by one and the new entry goes in the last slot.
				Array.Resize(ref jsonAD.m_arrJsonItem, jsonAD.m_arrJsonItem.Length + 1);
				jsonAD.m_arrJsonItem[jsonAD.m_arrJsonItem.Length - 1] = jsonItem;
			}
		}

		appLog.LogWarning(jsonAD);

		// The whole object is serialized back, so entries for other ads are saved along with this
		// one.
		JsonData jsonData = JsonMapper.ToJson(jsonAD);
		appConfig.SetConfig(appConfig.E_ConfigType.DoNotShowAdvertisementPopup, jsonData.ToString());
		appLog.LogWarning(jsonData.ToString());
	}

	// AD
	void DoNotShowButtonEvent()
	{
		appLog.Log("DoNotShowButtonEvent");

		// Each press flips the flag and shows or hides the check sprite to match.
		m_bDoNotTodayShow = !m_bDoNotTodayShow;
		DoNotShowSprite.gameObject.SetActive(m_bDoNotTodayShow);
	}
}
