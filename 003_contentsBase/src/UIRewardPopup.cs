/*
 * Runs a modal reward popup. A caller fills its fields through SetData. Start then pushes the
 * popup back in depth, adds a click-blocking collider and plays the chosen effect sound. Either
 * button handler hides the popup, notifies a target object by SendMessage and destroys it. A
 * static counter shared by every instance sets each new popup's depth.
 */
using UnityEngine;

public class UIRewardPopup : MonoBehaviour
{
	/// <summary>
	/// Number of open popups across all instances; Start increments it and each button handler
	/// decrements it.
	/// </summary>
	static int       PopupCount = 0;

	public struct UIPopupRewardData
	{
		public GameObject CloseAfterObject;
		public string     CloseAfterMethod;
		
		public GameObject OkayAfterObject;
		public string     OkayAfterMethod;
		
		public string strTitle;
		public string strDescription;
		public string strFunction1;
		public string strFunction2;
		public string strButton;
		public appMgr.E_EffectSoundType  eEffectSoundType;	 
	};

	public GameObject CloseAfterObject;
	public string     CloseAfterMethod;

	public GameObject OkayAfterObject;
	public string     OkayAfterMethod;

	public string strTitle;
	public string strDescription;
	public string strFunction1;
	public string strFunction2;
	public string strButton;
	public appMgr.E_EffectSoundType  eEffectSoundType =  appMgr.E_EffectSoundType.AlertAlarm;	 
	
	void Start()
	{
		// Without an obj_root child the popup gets no depth offset, no collider and no sound.
		Transform Root = gameObject.transform.FindChild("obj_root");
		if(null == Root)
		{
			return;
		}

		appLog.Log(PopupCount);

		// The root moves back by the current count before it increments, so the first popup stays
		// at z and the third open one gets z + 2.
		Root.localPosition = new Vector3(Root.localPosition.x, Root.localPosition.y, Root.localPosition.z + PopupCount++);

		BoxCollider boxCollider = Root.gameObject.AddComponent<BoxCollider>();
		// A 960x640 box centred at (480,-320) covers x 0 to 960 and y -640 to 0 relative to the
		// root, catching clicks meant for what lies behind.
		boxCollider.size 		= new Vector3(960, 640);
		boxCollider.center 		= new Vector3(480, -320);

		utilCommon.utilSingleTon<appMgr.appSoundMgr>.Instance.OnEffect(eEffectSoundType);
	}

	public void SetData(UIPopupRewardData stPopupData)
	{
		CloseAfterObject  = stPopupData.CloseAfterObject;
		CloseAfterMethod  = stPopupData.CloseAfterMethod;

		OkayAfterObject   = stPopupData.OkayAfterObject;
		OkayAfterMethod   = stPopupData.OkayAfterMethod;

		strTitle          = stPopupData.strTitle;
		strDescription    = stPopupData.strDescription;
		strButton         = stPopupData.strButton;
		eEffectSoundType  = stPopupData.eEffectSoundType;
	}
	public void OnOkayButtonEvent()
	{
		PopupCount--;

		gameObject.SetActive(false);
		
		if(null != OkayAfterObject)
		{
            appLog.Log("OnOkayButtonEvent()");

			// DontRequireReceiver lets a target without the named method be skipped without an
			// error.
			OkayAfterObject.SendMessage(OkayAfterMethod, SendMessageOptions.DontRequireReceiver);
		}
		
		DestroyObject(gameObject);
	}
	
	public void OnCloseButtonEvent()
	{		
		PopupCount--;

		gameObject.SetActive(false);
		
		if(null != CloseAfterObject)
		{
			CloseAfterObject.SendMessage(CloseAfterMethod, SendMessageOptions.DontRequireReceiver);
		}
		
		DestroyObject(gameObject);
	}
}
