using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using netCommon;

/// <summary>
/// The gift (mail) page of the mail box screen: one MailBoxListItem per unclaimed mail of
/// appDataInven.listMailData, named "Item_00000", "Item_00001"... under m_gird. A mail is claimed
/// by its own accept button (MailBoxListItem.RewardAccept); the "get all" button's RewardAccept
/// component sends "RewardAccept" here, which claims every mail at once (post serial 0). The
/// reply (CPT_POST_UB_RS_POP) removes the claimed mails from the data and calls GetGiftItem.
/// </summary>
public class MailBox : MonoBehaviour
{
	/// <summary>Set while a claim is on its way, so a second click sends nothing.</summary>
	public bool btnClickCheck = false;

	/// <summary>Parent of the mail rows (a UIGrid).</summary>
	public GameObject m_gird;
	/// <summary>Row template (inactive), cloned for each mail.</summary>
	public GameObject m_gobBasicItem;
	/// <summary>Shown when there is no mail.</summary>
	public GameObject m_gobEmpty;
	/// <summary>Help overlay shown by UIHelpMgr over the gift page.</summary>
	public GameObject m_pGiftItemOfHelp;

	public List<MailBoxListItem> listItem = new List<MailBoxListItem>();

	/// <summary>
	/// Rebuilds the rows from the mails still waiting in the inventory data.
	/// </summary>
	public void SetMailListItems()
	{
		ClearItems();

		appDataInven pInvenData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0) as appDataInven;
		if (null != pInvenData && null != pInvenData.listMailData && null != m_gird && null != m_gobBasicItem)
		{
			foreach (CMailData pMail in pInvenData.listMailData)
			{
				if (null == pMail || null == pMail.m_stPostInfo || pMail.m_flagGetItem)
					continue;

				GameObject gobItem = NGUITools.AddChild(m_gird, m_gobBasicItem);
				gobItem.name = string.Format("Item_{0:00000}", listItem.Count);
				gobItem.SetActive(true);

				MailBoxListItem comItem = gobItem.GetComponent<MailBoxListItem>();
				if (null == comItem)
					continue;

				SetItem(comItem, pMail);
				listItem.Add(comItem);
			}
		}

		if (null != m_gobEmpty)
			m_gobEmpty.SetActive(0 == listItem.Count);

		Reposition();
	}

	/// <summary>
	/// The claim went through: the claimed rows show "received" and the list is rebuilt from the
	/// data (the packet handler already removed the claimed mails from it).
	/// </summary>
	public void GetGiftItem(utilCommon.packetVector vecSuccessPost)
	{
		btnClickCheck = false;

		if (null != vecSuccessPost)
		{
			for (int i = 0; i < vecSuccessPost.Length(); ++i)
			{
				long n64Serial = (long)vecSuccessPost[i];
				foreach (MailBoxListItem comItem in listItem)
				{
					if (null == comItem || comItem.m_lSaveserialPost != n64Serial)
						continue;
					if (null != comItem.m_ibtnAccept)
						comItem.m_ibtnAccept.gameObject.SetActive(false);
					if (null != comItem.m_ibtnComplete)
						comItem.m_ibtnComplete.gameObject.SetActive(true);
				}
			}
		}

		SetMailListItems();
	}

	/// <summary>
	/// "Get all" (RewardAccept on the button sends this here): claims every waiting mail.
	/// </summary>
	void RewardAccept()
	{
		if (0 == listItem.Count)
		{
			btnClickCheck = false;
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Shop_pop_1", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			btnClickCheck = false;
			appLog.LogError("MailBox.RewardAccept : no login data");
			return;
		}

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();

		CPT_POST_UB_RQ_POP pSend = new CPT_POST_UB_RQ_POP();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_serialPost = 0;		// every mail
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby, 0);
	}

	void SetItem(MailBoxListItem comItem, CMailData pMail)
	{
		comItem.m_pMailData = pMail;
		comItem.m_lSaveserialPost = pMail.m_stPostInfo.m_serialPost;

		if (null != comItem.m_lblItemTitle)
			comItem.m_lblItemTitle.text = pMail.m_strMessage;
		if (null != comItem.m_lblItemCount)
			comItem.m_lblItemCount.text = string.IsNullOrEmpty(pMail.m_strRewardValue) ? pMail.m_nItemCount.ToString() : pMail.m_strRewardValue;
		if (null != comItem.m_lblItemDate && null != (object)pMail.GetDatePush())
			comItem.m_lblItemDate.text = pMail.GetDatePush().AsString();
		if (null != comItem.m_lblItemName)
			comItem.m_lblItemName.text = 0 == pMail.m_stPostInfo.m_n64SenderSerialTeam ? "GM" : pMail.m_stPostInfo.m_n64SenderSerialTeam.ToString();
		if (null != comItem.m_lblRewardType)
			comItem.m_lblRewardType.text = pMail.GetPostRewardType().ToString();
		if (null != comItem.m_lblPackageText)
			comItem.m_lblPackageText.text = pMail.m_strPackageText;

		if (null != comItem.m_textIcon && !string.IsNullOrEmpty(pMail.m_strIconName))
			comItem.m_textIcon.SetTextureRuntime(pMail.m_strIconName);

		bool bBonus = pMail.m_lBonusMoney > 0;
		if (null != comItem.m_sprBonusBG)
			comItem.m_sprBonusBG.gameObject.SetActive(bBonus);
		if (null != comItem.m_lblBonusValue)
		{
			comItem.m_lblBonusValue.gameObject.SetActive(bBonus);
			comItem.m_lblBonusValue.text = UIDefineInfo.GetUIMoney(pMail.m_lBonusMoney);
		}

		bool bGold = pMail.m_IBonusGold > 0;
		if (null != comItem.m_sprGoldIcon)
			comItem.m_sprGoldIcon.gameObject.SetActive(bGold);
		if (null != comItem.m_lblGoldValue)
		{
			comItem.m_lblGoldValue.gameObject.SetActive(bGold);
			comItem.m_lblGoldValue.text = UIDefineInfo.GetUIMoney(pMail.m_IBonusGold);
		}

		if (null != comItem.m_ibtnAccept)
		{
			comItem.m_ibtnAccept.gameObject.SetActive(true);
			// The accept button claims this one mail.
			RewardAccept comAccept = comItem.m_ibtnAccept.GetComponent<RewardAccept>();
			if (null != comAccept)
				comAccept.m_goRecv = comItem.gameObject;
		}
		if (null != comItem.m_ibtnComplete)
			comItem.m_ibtnComplete.gameObject.SetActive(false);
	}

	void ClearItems()
	{
		foreach (MailBoxListItem comItem in listItem)
		{
			if (null != comItem)
				DestroyImmediate(comItem.gameObject);
		}
		listItem.Clear();
	}

	void Reposition()
	{
		if (null == m_gird)
			return;

		UIGrid grid = m_gird.GetComponent<UIGrid>();
		if (null != grid)
			grid.repositionNow = true;
	}
}
