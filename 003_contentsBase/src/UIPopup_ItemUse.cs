/*
 * Asks whether to use an inventory item. SetData looks the item up in base data, shows its name,
 * icon and total owned count, and lays everything out against the inherited background. Yes and No
 * close the popup through the base class, then forward to their optional receivers; the close
 * button forwards to the inherited close receiver. When none are owned, Yes is hidden and No is
 * moved toward the background's right edge.
 */
using UnityEngine;

using appMgr;
using utilCommon;
using appCommon;
using contentsBase;

public class UIPopup_ItemUse : UIPopupBasic 
{
	
	public UILabel		DescriptionLabel			= null;
	public UILabel		ItemIconLabel				= null;
	public UILabel		ItemCountLabel				= null;
	
	public TextureFromBundle	m_tfbItemIcon			= null;
	
	public GameObject YesButtonObject					= null;
	public GameObject YesButtonEventObject				= null;
	public GameObject YesButtonNew						= null;
	public UISprite YesButtonBg							= null;
	
	public GameObject NoButtonObject					= null;
	public GameObject NoButtonEventObject				= null;
	public GameObject NoButtonNew						= null;
	public UISprite NoButtonBg							= null;
	
	public string YesButtonEventMethod	= string.Empty;
	public string NoButtonEventMethod	= string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		base.Start();
	}
	
	//-------------------------------------------------------------------------
	public override void SetPopup()
	{
	}
	
	public void SetData(ushort iItemIndex)
	{
		base.SetPopup();
		
		// Same background-edge offset as the other popups: background x plus half its width minus
		// 480.
		YesButtonObject.transform.localPosition = new Vector3(
							YesButtonObject.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
							YesButtonObject.transform.localPosition.y,
							YesButtonObject.transform.localPosition.z);
			
		NoButtonObject.transform.localPosition = new Vector3(
							NoButtonObject.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
							NoButtonObject.transform.localPosition.y,
							NoButtonObject.transform.localPosition.z);
			
		
		m_tfbItemIcon.transform.localPosition = new Vector3(
							m_tfbItemIcon.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
							m_tfbItemIcon.transform.localPosition.y,
							m_tfbItemIcon.transform.localPosition.z);
		
		// All three buttons report back to this object, which then relays to the optional
		// receivers.
		SendMessage		YesButtonSendMessage	= YesButtonObject.GetComponent<SendMessage>();
		YesButtonSendMessage.gobEventTarget		= gameObject;
		YesButtonSendMessage.strMethodName		= "OnYesClick";
		
		SendMessage		NoButtonSendMessage		= NoButtonObject.GetComponent<SendMessage>();
		NoButtonSendMessage.gobEventTarget		= gameObject;
		NoButtonSendMessage.strMethodName		= "OnNoClick";
		
		SendMessage CloseSendObject				= CloseButtonObject.GetComponent<SendMessage>();
		CloseSendObject.gobEventTarget			= gameObject;
		CloseSendObject.strMethodName			= "OnCloseClick";
			
		string strItemIconTitle		= string.Empty;
		string strItemName			= string.Empty;

		// The base-data entry for iItemIndex is treated as an hdItem; the name and description
		// come from it.
		hdItem iItemInfoHandle		= (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, iItemIndex);
		
		strItemIconTitle			= iItemInfoHandle.m_strIcon;
		strItemName					= iItemInfoHandle.m_strItemName;
		
		DescriptionLabel.text		= string.Format("[FFC000]{0}\n[FFFFFF]{1}?", iItemInfoHandle.m_strItemName, UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_56"));
		
		m_tfbItemIcon.SetTextureRuntime(iItemInfoHandle.m_strItemName);
		// Shrinks the icon to 81 percent of its current scale, so a 100-unit icon becomes 81.
		m_tfbItemIcon.transform.localScale	= new Vector3(
													m_tfbItemIcon.transform.localScale.x * 0.81f,
													m_tfbItemIcon.transform.localScale.y * 0.81f,
													1f);
		 
		 // Puts the name label 10 units below the icon's bottom edge: an icon at y 0 with height
		 // 81 gives 0 - 40.5 - 10 = -50.5.
		 ItemIconLabel.transform.localPosition = new Vector3(
													m_tfbItemIcon.transform.localPosition.x,
													m_tfbItemIcon.transform.localPosition.y - (m_tfbItemIcon.transform.localScale.y / 2f) - 10f,
													m_tfbItemIcon.transform.localScale.z);
													
		ItemIconLabel.text			= strItemName;
		
		// The description sits 106 units above the icon's centre, with x shifted by the background
		// offset.
		DescriptionLabel.transform.localPosition = new Vector3(
													DescriptionLabel.transform.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
													m_tfbItemIcon.transform.localPosition.y + 106f,
													DescriptionLabel.transform.localPosition.z);
		
		int iItemCount				= 0;
		// Adds up every inventory stack with this index, so split stacks count together; with no
		// match the count stays 0.
		foreach(T_stItem pItem in utilSingleTon<appDataMgr>.Instance.m_listInventoryItem)
		{
			if(pItem.m_indexItem != iItemIndex)	continue;
			
			iItemCount				+= pItem.m_usAmounts;
		}
		
		ItemCountLabel.text			= string.Format("x{0}", iItemCount);
		
		// If a sibling named spr_IconBG exists, it is centred on the icon and the count label goes
		// near its top-right corner, 6 units in and 4 down. Without it, both keep their positions.
		Transform traItemCountBG	= m_tfbItemIcon.transform.parent.FindChild("spr_IconBG");
		
		if(null != traItemCountBG)
		{
			traItemCountBG.localPosition	= new Vector3(
													m_tfbItemIcon.transform.localPosition.x,
													m_tfbItemIcon.transform.localPosition.y,
													traItemCountBG.localPosition.z);
													
			ItemCountLabel.transform.localPosition = new Vector3(
													traItemCountBG.transform.localPosition.x + (traItemCountBG.transform.localScale.x / 2f) - 6f,
													traItemCountBG.transform.localPosition.y + (traItemCountBG.transform.localScale.y / 2f) - 4f,
													ItemCountLabel.transform.localPosition.z);
		}
		
		// With nothing owned there is nothing to use, so Yes is hidden and No is placed 112 units
		// left of the background's right edge.
		if(iItemCount <= 0)
		{
			YesButtonObject.SetActive(false);
			
			NoButtonObject.transform.localPosition = new Vector3(
													BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 112f,
													NoButtonObject.transform.localPosition.y,
													NoButtonObject.transform.localPosition.z);
		}
	}
	
	void OnYesClick()
	{
		// Closes through the base class first, then calls the Yes receiver if one is set.
		base.ClosePopupUI();
		//---------------------------------------------------------
		if(null != YesButtonEventObject)
		{
			YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.RequireReceiver);
		}
	}
	
	void OnNoClick()
	{
		base.ClosePopupUI();
		//---------------------------------------------------------
		if(null != NoButtonEventObject)
		{
			NoButtonEventObject.SendMessage(NoButtonEventMethod, SendMessageOptions.RequireReceiver);
		}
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

		// Forwards only when both the inherited close target and a non-empty method name are set;
		// otherwise the popup just closes.
		if(null == CloseButtonEventObject)	return;
		if(CloseButtonEventMethod == null 	|| CloseButtonEventMethod.Length <= 0)	return;

		CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.RequireReceiver);
	}
}
