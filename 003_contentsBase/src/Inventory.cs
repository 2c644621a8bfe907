using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using netCommon;

/// <summary>
/// The kept-items page of the mail box screen. The owned items are shown in a reusable list
/// (ReusableItemList on m_grid, one InventoryItem per row); picking a row shows it in the
/// selection panel (icon, name, description, amount). A random player card is opened with
/// m_PlayerBtn: the reply (CPT_POST_UB_RS_POP_RANDOM_PLAYER) plays m_pPlayerCardAni and takes one
/// card from the selected amount.
/// </summary>
public class Inventory : MonoReusableItemSetter
{
	/// <summary>List root; carries the ReusableItemList that builds the rows.</summary>
	public GameObject			m_grid;

	public UILabel				m_lblLimitCount;		// "owned / invenMaxCount"
	public UILabel				m_lblSelectItemCount;	// amount of the selected item (integer text)
	public UILabel				m_lblSelectItemName;
	public UILabel				m_lblSelectItemDesc;
	public TextureFromBundle	m_textSelectIcon;		// hidden while nothing is selected
	public GameObject			m_PlayerBtn;			// opens the selected random player card

	public UITrialCardAnimation	m_pPlayerCardAni;
	/// <summary>Set while a card is being opened (until its animation ends or the request fails).</summary>
	public bool					isPopCard = false;

	/// <summary>Help overlay shown by UIHelpMgr while no item is selected.</summary>
	public GameObject			m_pKeepItemOfHelp;

	private List<T_stItem>		m_listItem = new List<T_stItem>();
	private T_stItem			m_pSelectItem = null;

	void Awake()
	{
		if (null != m_PlayerBtn && null == m_PlayerBtn.GetComponent<SendMessage>())
		{
			SendMessage sender = m_PlayerBtn.AddComponent<SendMessage>();
			sender.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sender.enumMesageValueType = global::SendMessage.eSendMessageValueType.None;
			sender.gobEventTarget = gameObject;
			sender.strMethodName = "OnPlayerBtnClicked";
		}

		ReusableItemList list = GetList();
		if (null != list)
		{
			list.m_MonoReusableItemSetter = this;
			if (null == list.m_gobListRoot)
				list.m_gobListRoot = m_grid;
		}
	}

	/// <summary>
	/// Shows these items (already limited by GlobalConsumItem.CheckLimitItemCount, which also
	/// counted the owned total). The selection stays on its item while it is still owned.
	/// </summary>
	public void SetScroll(List<T_stItem> listItem)
	{
		m_listItem = null != listItem ? listItem : new List<T_stItem>();

		if (null != m_lblLimitCount)
			m_lblLimitCount.text = utilSingleTon<GlobalConsumItem>.Instance.InvenNowCount.ToString() + "/"
				+ utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("invenMaxCount");

		T_stItem pSelect = null;
		if (null != m_pSelectItem)
			pSelect = m_listItem.Find(item => item.m_indexItem == m_pSelectItem.m_indexItem);

		// A selection still owned keeps its panel as it is: after a card was opened, the reply
		// handler takes the used card off the shown amount itself.
		if (null != pSelect)
			m_pSelectItem = pSelect;
		else
			BlankItem();

		ReusableItemList list = GetList();
		if (null != list)
			list.Clear();		// rebuilt on its next Update from SetReusableItem
	}

	/// <summary>No item selected: the selection panel is emptied.</summary>
	public void BlankItem()
	{
		m_pSelectItem = null;

		if (null != m_textSelectIcon)
			m_textSelectIcon.gameObject.SetActive(false);
		if (null != m_lblSelectItemName)
			m_lblSelectItemName.text = string.Empty;
		if (null != m_lblSelectItemDesc)
			m_lblSelectItemDesc.text = string.Empty;
		if (null != m_lblSelectItemCount)
			m_lblSelectItemCount.text = "0";
		if (null != m_PlayerBtn)
			m_PlayerBtn.SetActive(false);
	}

	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		if (iIndex < 0 || iIndex >= m_listItem.Count)
			return false;

		T_stItem pItem = m_listItem[iIndex];
		hdItem pItemData = GetItemData(pItem.m_indexItem);

		InventoryItem comItem = gobItem.GetComponent<InventoryItem>();
		if (null == comItem)
			comItem = gobItem.AddComponent<InventoryItem>();
		comItem.m_tItemData = pItemData;
		if (null != comItem.m_goBottomBar)
			comItem.m_goBottomBar.SetActive(null != m_pSelectItem && m_pSelectItem.m_indexItem == pItem.m_indexItem);

		// A new row is still hidden here (the list shows it once it is set), so its widgets are
		// looked up among the inactive ones too.
		TextureFromBundle[] texIcons = gobItem.GetComponentsInChildren<TextureFromBundle>(true);
		if (0 < texIcons.Length && null != pItemData)
			texIcons[0].SetTextureRuntime(pItemData.m_strIcon);

		UILabel[] lblAmounts = gobItem.GetComponentsInChildren<UILabel>(true);
		if (0 < lblAmounts.Length)
			lblAmounts[0].text = pItem.m_usAmounts.ToString();

		// A click on the row selects it.
		SendMessage sender = gobItem.GetComponent<SendMessage>();
		if (null == sender)
			sender = gobItem.AddComponent<SendMessage>();
		sender.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
		sender.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
		sender.gobEventTarget = gameObject;
		sender.strMethodName = "OnItemClicked";

		return true;
	}

	void OnItemClicked(GameObject gobItem)
	{
		InventoryItem comItem = null != gobItem ? gobItem.GetComponent<InventoryItem>() : null;
		if (null == comItem || null == comItem.m_tItemData)
			return;

		ushort usIndex = comItem.m_tItemData.GetIndex();
		T_stItem pItem = m_listItem.Find(item => item.m_indexItem == usIndex);
		if (null == pItem)
			return;

		SelectItem(pItem);

		ReusableItemList list = GetList();
		if (null != list)
			list.Invalidate();	// redraw the selection bars
	}

	void SelectItem(T_stItem pItem)
	{
		m_pSelectItem = pItem;
		hdItem pItemData = GetItemData(pItem.m_indexItem);

		if (null != m_textSelectIcon)
		{
			m_textSelectIcon.gameObject.SetActive(true);
			if (null != pItemData)
				m_textSelectIcon.SetTextureRuntime(pItemData.m_strIcon);
		}
		if (null != m_lblSelectItemName)
			m_lblSelectItemName.text = null != pItemData ? pItemData.m_strItemName : string.Empty;
		if (null != m_lblSelectItemDesc)
			m_lblSelectItemDesc.text = null != pItemData ? pItemData.m_strDesc : string.Empty;
		if (null != m_lblSelectItemCount)
			m_lblSelectItemCount.text = pItem.m_usAmounts.ToString();
		if (null != m_PlayerBtn)
			m_PlayerBtn.SetActive(null != pItemData && pItemData.m_eItemType == eItemType.eItemType_RandomPlayer);
	}

	/// <summary>Opens one random player card of the selected item.</summary>
	void OnPlayerBtnClicked()
	{
		if (isPopCard || null == m_pSelectItem || 0 >= m_pSelectItem.m_usAmounts)
			return;

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("Inventory.OnPlayerBtnClicked : no login data");
			return;
		}

		isPopCard = true;
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();

		CPT_POST_UB_RQ_POP_RANDOM_PLAYER pSend = new CPT_POST_UB_RQ_POP_RANDOM_PLAYER();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_indexItem = m_pSelectItem.m_indexItem;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>The opened card was tapped away (UITrialCardAnimation message).</summary>
	void OnAnimationEnd()
	{
		isPopCard = false;
		if (null != m_pPlayerCardAni)
			m_pPlayerCardAni.gameObject.SetActive(false);
	}

	ReusableItemList GetList()
	{
		return null != m_grid ? m_grid.GetComponent<ReusableItemList>() : null;
	}

	static hdItem GetItemData(ushort usIndex)
	{
		return utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, usIndex) as hdItem;
	}
}
