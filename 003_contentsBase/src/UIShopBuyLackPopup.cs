/*
 * Shows a shop purchase popup with a message and plays an alert sound when it starts. A static
 * counter shared by all instances pushes each new copy further along z. A 960 by 640 collider is
 * added to its root. Either button, or Escape when the UI manager allows it, decrements the
 * counter, hides the popup, clears the item shop's buy flag and destroys the object; closing also
 * messages CloseAfterObject.
 */
using System;

using UnityEngine;
using appMgr;
using utilCommon;

public class UIShopBuyLackPopup : MonoBehaviour
{
  public appMgr.E_EffectSoundType eEffectSoundType = E_EffectSoundType.AlertAlarm;

  public GameObject CloseAfterObject;
  public string CloseAfterMethod;

  public GameObject OkayAfterObject;
  public string OkayAfterMethod;

  public UILabel m_lblConfirm;
  public UILabel m_lblItemDesc;

  public UISprite m_sprMoneyIcon;

  /// <summary>
  /// Start increments this and each button handler decrements it.
  /// </summary>
  static int PopupCount = 0;	

  void Start()
  {
	Transform pRoot = gameObject.transform.FindChild("obj_root");
	if (null == pRoot)
		return;

	appLog.Log(PopupCount);

	//何枚もポップップを只今してしまう為ずらす処理
	pRoot.localPosition = new Vector3(pRoot.localPosition.x, pRoot.localPosition.y, pRoot.localPosition.z + PopupCount++);

	BoxCollider pBoxCollider = pRoot.gameObject.AddComponent<BoxCollider>();
	// With its center at (480,-320), the box's corner sits at the root's origin and extends right
	// and down.
	pBoxCollider.size = new Vector3(960,640);
	pBoxCollider.center = new Vector3(480,-320);

	utilSingleTon<appSoundMgr>.Instance.OnEffect(eEffectSoundType, -1f);
  }

  // Update is called once per frame
  void Update()
  {
	if ( Input.GetKeyDown(KeyCode.Escape) )
	{
	  if ( utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn() )
		OnCloseButtonEvent();
	}
  }

  public void SetData(string sMessage)
  {
	m_lblItemDesc.text = sMessage;
  }

  public void OnOkayButtonEvent()
  {
	PopupCount--;

	// Hiding first takes the popup out of view before the destroy call at the end.
	this.gameObject.SetActive(false);

	 GameObject BuyUI;
               
	  BuyUI = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
	  
                
	 if ( null != BuyUI )
	 {
		ItemShopScene itemShopScene = BuyUI.GetComponent<ItemShopScene>();
		// Clearing this flag lets the shop's buy button act again.
		if( itemShopScene != null )
		     itemShopScene.m_flagBuyBtnOnce = false;
	 }
	
		
	UnityEngine.Object.DestroyObject(this.gameObject);
  }

  public void OnCloseButtonEvent()
  {
	PopupCount--;

	this.gameObject.SetActive(false);

	if (null != CloseAfterObject)
	  CloseAfterObject.SendMessage(CloseAfterMethod, SendMessageOptions.DontRequireReceiver);

	GameObject BuyUI;
               
	  BuyUI = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
	  
                
	 if ( null != BuyUI )
	 {
		ItemShopScene itemShopScene = BuyUI.GetComponent<ItemShopScene>();
		if( itemShopScene != null )
		     itemShopScene.m_flagBuyBtnOnce = false;
	 }

	UnityEngine.Object.DestroyObject(this.gameObject);
  }

  
}
