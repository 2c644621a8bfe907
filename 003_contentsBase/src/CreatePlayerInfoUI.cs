using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appMgr;
using appCommon;
using utilCommon;
using netCommon;

/// <summary>
/// The player card popup (prefab pnl_PlayerInfo): the big card (SimpleInfo) and, when opened as a
/// detail card, a group of action buttons (PlayerCardButton). Each button's SendMessage calls one
/// of the *Clicked methods below on this object. While a detail card is open it is the player
/// data's current card (appDataPlayer.m_pPlayerCard / m_pSelectedPlayerInfo), which the packet
/// handlers refresh.
/// </summary>
public class CreatePlayerInfoUI : MonoBehaviour
{
	public SimpleInfo				comSimpleInfo;
	/// <summary>Parent of the action buttons; its parent carries the AutoRelocator.</summary>
	public GameObject				gobButtonGroup;
	/// <summary>Action buttons in display order; the first one is the detail view button.</summary>
	public List<PlayerCardButton>	m_ButtonList = new List<PlayerCardButton>();

	public T_stPlayerInfo			m_pPlayerInfo;
	public bool						m_bMatchLive = false;
	public bool						m_bIsDetail = false;
	public GameObject				m_gobSelectItem;
	public DetailInfo.eDetailInfoType m_eDetailInfoType = DetailInfo.eDetailInfoType.BasicMyTeamPlayer;

	public void SetData(T_stPlayerInfo pPlayerInfo, bool bIsDetail, GameObject gobSelectItem = null, bool bMatchLive = false,
		DetailInfo.eDetailInfoType eDetailInfoType = DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
	{
		if (null == pPlayerInfo)
		{
			appLog.LogError("CreatePlayerInfoUI.SetData : pPlayerInfo is null");
			return;
		}

		m_pPlayerInfo		= pPlayerInfo;
		m_bIsDetail			= bIsDetail;
		m_gobSelectItem		= gobSelectItem;
		m_bMatchLive		= bMatchLive;
		m_eDetailInfoType	= eDetailInfoType;

		if (null != comSimpleInfo)
			comSimpleInfo.SetData(pPlayerInfo, bMatchLive);

		if (null != gobButtonGroup)
			gobButtonGroup.SetActive(bIsDetail);

		if (!bIsDetail)
			return;

		// The buttons (and the packet handlers afterwards) find the card through the player data.
		appDataPlayer pPlayerData = GetPlayerData();
		if (null != pPlayerData)
		{
			pPlayerData.m_pPlayerCard = this;
			pPlayerData.m_pSelectedPlayerInfo = pPlayerInfo;
		}

		SetButtonUpdate(pPlayerInfo);
	}

	/// <summary>
	/// Lays the buttons out again for the player's current state (contract, stamina, market...).
	/// </summary>
	public void SetButtonUpdate(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return;

		m_pPlayerInfo = pPlayerInfo;

		if ((null == m_ButtonList || 0 == m_ButtonList.Count) && null != gobButtonGroup)
			m_ButtonList = new List<PlayerCardButton>(gobButtonGroup.GetComponentsInChildren<PlayerCardButton>(true));

		List<PlayerCardButton.eType> listType = GetButtonTypes(pPlayerInfo);
		for (int i = 0; i < m_ButtonList.Count; ++i)
		{
			PlayerCardButton comButton = m_ButtonList[i];
			if (null == comButton)
				continue;

			bool bUse = i < listType.Count;
			comButton.gameObject.SetActive(bUse);
			if (!bUse)
				continue;

			SendMessage sender = comButton.GetComponent<SendMessage>();
			if (null != sender)
			{
				sender.gobEventTarget = gameObject;
				sender.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
				sender.enumMesageValueType = global::SendMessage.eSendMessageValueType.None;
			}
			comButton.SetData(listType[i], pPlayerInfo, m_eDetailInfoType);
		}

		if (null != gobButtonGroup)
		{
			UIGrid grid = gobButtonGroup.GetComponent<UIGrid>();
			if (null != grid)
				grid.repositionNow = true;

			if (null != gobButtonGroup.transform.parent)
			{
				AutoRelocator relocator = gobButtonGroup.transform.parent.GetComponent<AutoRelocator>();
				if (null != relocator)
					relocator.Relocate();
			}
		}
	}

	/// <summary>
	/// Buttons offered for each place the card is opened from; the detail view always comes first.
	/// </summary>
	List<PlayerCardButton.eType> GetButtonTypes(T_stPlayerInfo pPlayerInfo)
	{
		List<PlayerCardButton.eType> list = new List<PlayerCardButton.eType>();
		list.Add(PlayerCardButton.eType.DetailView);

		switch (m_eDetailInfoType)
		{
		case DetailInfo.eDetailInfoType.BasicMyTeamPlayer:
			if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				// World nations cup players are borrowed: no contract, recovery or trading.
				list.Add(PlayerCardButton.eType.Skill);
				list.Add(PlayerCardButton.eType.Talent);
				list.Add(PlayerCardButton.eType.Record);
				break;
			}
			list.Add(PlayerCardButton.eType.Contract);
			list.Add(PlayerCardButton.eType.Recovery);
			list.Add(PlayerCardButton.eType.Interview);
			if (utilSingleTon<appUIMgr>.Instance.m_eCurUIType != eUIType.Tactics)
				list.Add(PlayerCardButton.eType.Trade);
			list.Add(PlayerCardButton.eType.Skill);
			list.Add(PlayerCardButton.eType.Talent);
			list.Add(PlayerCardButton.eType.Record);
			list.Add(PlayerCardButton.eType.Substitute);
			list.Add(PlayerCardButton.eType.Release);
			break;

		case DetailInfo.eDetailInfoType.Traning:
			list.Add(PlayerCardButton.eType.Recovery);
			list.Add(PlayerCardButton.eType.Contract);
			list.Add(PlayerCardButton.eType.Skill);
			list.Add(PlayerCardButton.eType.Talent);
			list.Add(PlayerCardButton.eType.Record);
			break;

		case DetailInfo.eDetailInfoType.TransferMarket:
		case DetailInfo.eDetailInfoType.FA:
		case DetailInfo.eDetailInfoType.Scout:
			list.Add(PlayerCardButton.eType.Bid);
			list.Add(PlayerCardButton.eType.Talent);
			list.Add(PlayerCardButton.eType.Record);
			break;
		}
		return list;
	}

	/// <summary>Closes the card (Escape, tutorial, or after the player left the team).</summary>
	public void ClosePlayerInfoUI()
	{
		appDataPlayer pPlayerData = GetPlayerData();
		if (null != pPlayerData && pPlayerData.m_pPlayerCard == this)
			pPlayerData.m_pPlayerCard = null;

		Destroy(gameObject);
	}

	/// <summary>
	/// The player was released: its list row goes away together with the card.
	/// </summary>
	public void RemovePlayerItem()
	{
		if (null != m_gobSelectItem)
		{
			Transform trParent = m_gobSelectItem.transform.parent;
			DestroyImmediate(m_gobSelectItem);
			m_gobSelectItem = null;

			if (null != trParent)
			{
				UIGrid grid = trParent.GetComponent<UIGrid>();
				if (null != grid)
					grid.repositionNow = true;
			}
		}

		ClosePlayerInfoUI();
	}

	#region Button handlers (SendMessage from PlayerCardButton)

	void DetailBtnClicked()
	{
		OpenDetailInfo();
	}

	void ContractBtnClicked()
	{
		SelectThisPlayer();
		SendUsableSkill(eSkillLoadingGroup.eSkillLoadingGroup_Recharter);
	}

	void RecoverClicked()
	{
		SelectThisPlayer();
		UIDefineInfo.DoRecoverClicked(m_pPlayerInfo);
	}

	/// <summary>
	/// Loads the player's talk history; the reply opens the interview screen on this player
	/// (appDataPlayer.m_pSelectedPlayerInfo).
	/// </summary>
	void InterviewBtnClicked()
	{
		SelectThisPlayer();

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("InterviewBtnClicked : no login data");
			return;
		}

		UIDefineInfo.AddLoadingPage(5.0f);

		CPT_INTERVIEW_UB_RQ_HISTORY_LOAD pSend = new CPT_INTERVIEW_UB_RQ_HISTORY_LOAD();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_serialPlayer = m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		pSend.m_serialTeam = pLogin.m_serialTeam;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

	void TalentBtnClicked()
	{
		DetailInfo comDetail = OpenDetailInfo();
		if (null != comDetail)
			comDetail.comDetailInfoMain.comDetailInfoAbility.OnSelectionChange((int)DetailInfoAbility.DetailInfoAbilityObjectIndex.Talent);
	}

	void SkillBtnClicked()
	{
		DetailInfo comDetail = OpenDetailInfo();
		if (null != comDetail)
			comDetail.comDetailInfoMain.comDetailInfoAbility.OnSelectionChange((int)DetailInfoAbility.DetailInfoAbilityObjectIndex.Skill);
	}

	void RecordBtnClicked()
	{
		DetailInfo comDetail = OpenDetailInfo();
		if (null == comDetail)
			return;

		if (null != comDetail.comDetailInfoOffer)
			comDetail.comDetailInfoOffer.gameObject.SetActive(false);
		comDetail.comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.Record);
		comDetail.comDetailInfoMain.comDetailInfoRecord.gameObject.SetActive(true);

		// The page shows the player's records of every season, which the reply of this request
		// (m_byIsCurrentSeason 0) puts in the records cache before it fills the page; the
		// squad's statistic view keeps only the current season's there.
		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		appDataRecord pRecordData = (appDataRecord)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);
		if (null == pLogin || null == pRecordData)
			return;
		pRecordData.m_dicPlayerRecord.Remove(m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
		UIDefineInfo.AddLoadingPage(5.0f);
		CPT_STATISTICS_UB_RQ_PLAYER_RECORD pSend = new CPT_STATISTICS_UB_RQ_PLAYER_RECORD();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_xmlPlayers = string.Format("<root><ARRAY_PLAYER><P sp=\"{0}\"/></ARRAY_PLAYER></root>", m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
		pSend.m_byIsCurrentSeason = 0;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

	void TradeBtnClicked()
	{
		DetailInfo comDetail = OpenDetailInfo();
		if (null != comDetail)
			comDetail.comDetailInfoMain.comDetailInfoBase.comTradePopup.SetData();
	}

	/// <summary>
	/// Release asks first; the confirm popup shows the money the club gets back
	/// (config PlayerBuyPercent % of the player's price) and calls RemovePlayer on OK.
	/// </summary>
	void RemovePlayerClicked()
	{
		SelectThisPlayer();
		utilSingleTon<appUIMgr>.Instance.AttachPopupPlayerSelectUI(null, string.Empty, m_pPlayerInfo, "$KeyString:UI_Player_pop_1",
			true, false, GetReleaseMoney(m_pPlayerInfo), gameObject, "RemovePlayer");
	}

	void RemovePlayer()
	{
		SendRemovePlayer(m_pPlayerInfo, gameObject);
	}

	/// <summary>
	/// Moves the player between the first and the second squad. The line-up screen applies the
	/// change to the serial it was given here when the reply arrives.
	/// </summary>
	public void ChangeKindBtnClicked()
	{
		if (null == m_pPlayerInfo)
			return;

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("ChangeKindBtnClicked : no login data");
			return;
		}

		long n64Serial = m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		GameObject gobSquad = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
		if (null != gobSquad && null != gobSquad.GetComponent<SquadUI>())
			gobSquad.GetComponent<SquadUI>().m_n64SerialPlayer4KindChange = n64Serial;
		GameObject gobTactics = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
		if (null != gobTactics && null != gobTactics.GetComponent<TacticsUI>())
			gobTactics.GetComponent<TacticsUI>().m_n64SerialPlayer4KindChange = n64Serial;

		UIDefineInfo.AddLoadingPage(5.0f);

		CPT_PLAYER_UB_RQ_KIND_CHANGE pSend = new CPT_PLAYER_UB_RQ_KIND_CHANGE();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_serialPlayer = n64Serial;
		pSend.m_serialTeam = pLogin.m_serialTeam;
		pSend.m_ePlayerKind = m_pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_2 ? ePlayerKind.ePlayerKind_1 : ePlayerKind.ePlayerKind_2;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);

		// The list row leaves the shown squad on success, so the card closes now.
		ClosePlayerInfoUI();
	}

	void BidBtnClicked()
	{
		switch (m_eDetailInfoType)
		{
		case DetailInfo.eDetailInfoType.FA:
			{
				appDataTrade pTrade = utilSingleTon<appDataMgr>.Instance.m_pTradeData;
				if (null != pTrade && null != pTrade.m_pFAMarketUI && null != pTrade.m_pFAMarketUI.FAMarketListUIScirpt
					&& null != pTrade.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayer)
				{
					pTrade.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayer.OnClickOffer();
				}
				else
				{
					appLog.LogError("BidBtnClicked : no FA player selected");
				}
			}
			break;

		case DetailInfo.eDetailInfoType.TransferMarket:
		case DetailInfo.eDetailInfoType.Scout:
			{
				// The detail screen of these players opens on its offer page.
				DetailInfo comDetail = OpenDetailInfo();
				if (null != comDetail && null != comDetail.comDetailInfoOffer)
					comDetail.comDetailInfoOffer.OfferBtnClicked();
			}
			break;
		}
	}

	#endregion

	/// <summary>
	/// Opens the detail screen (pnl_DetailInfo) over the card as its child, so closing the detail
	/// screen (which destroys its gobDestroyTarget, this card) closes both.
	/// </summary>
	DetailInfo OpenDetailInfo()
	{
		if (null == m_pPlayerInfo)
			return null;

		SelectThisPlayer();

		GameObject pfbDetail = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_DetailInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		if (null == pfbDetail)
		{
			appLog.LogError("OpenDetailInfo : no pnl_DetailInfo prefab");
			return null;
		}

		GameObject gobDetail = NGUITools.AddChild(gameObject, pfbDetail);
		// Undo the card's own offset so the screen covers the whole view, in front of the card.
		Vector3 vCard = transform.localPosition;
		gobDetail.transform.localPosition = new Vector3(-vCard.x, -vCard.y, -200.0f);

		DetailInfo comDetail = gobDetail.GetComponent<DetailInfo>();
		if (null == comDetail)
			return null;

		comDetail.gobDestroyTarget = gameObject;
		comDetail.SetData(m_pPlayerInfo, m_gobSelectItem, m_bMatchLive, m_eDetailInfoType);
		return comDetail;
	}

	void SelectThisPlayer()
	{
		appDataPlayer pPlayerData = GetPlayerData();
		if (null == pPlayerData)
			return;

		pPlayerData.m_pPlayerCard = this;
		pPlayerData.m_pSelectedPlayerInfo = m_pPlayerInfo;
	}

	static void SendUsableSkill(eSkillLoadingGroup eGroup)
	{
		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("SendUsableSkill : no login data");
			return;
		}

		UIDefineInfo.AddLoadingPage(5.0f);

		CPT_SKILL_UB_RQ_USABLE pSend = new CPT_SKILL_UB_RQ_USABLE();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_serialTeam = pLogin.m_serialTeam;
		pSend.m_eLoadingGroup = eGroup;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>Money the club gets back for releasing the player (PlayerBuyPercent % of the price).</summary>
	public static long GetReleaseMoney(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return 0;

		int nPercent = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("PlayerBuyPercent");
		return (long)(pPlayerInfo.m_nPrice * (nPercent * 0.01));
	}

	/// <summary>
	/// Sends the release request. The card (if any) is handed to the open line-up screen, which
	/// removes it with its list row when the reply arrives (SquadUI/TacticsUI.RemovePlayer).
	/// </summary>
	public static void SendRemovePlayer(T_stPlayerInfo pPlayerInfo, GameObject gobCard)
	{
		if (null == pPlayerInfo)
			return;

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("SendRemovePlayer : no login data");
			return;
		}

		if (null != gobCard && null != gobCard.GetComponent<CreatePlayerInfoUI>())
		{
			GameObject gobSquad = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
			GameObject gobTactics = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
			if (null != gobSquad && null != gobSquad.GetComponent<SquadUI>() && null != gobSquad.GetComponent<SquadUI>().m_listRemovePlayer)
				gobSquad.GetComponent<SquadUI>().m_listRemovePlayer.Add(gobCard);
			else if (null != gobTactics && null != gobTactics.GetComponent<TacticsUI>() && null != gobTactics.GetComponent<TacticsUI>().m_listRemovePlayer)
				gobTactics.GetComponent<TacticsUI>().m_listRemovePlayer.Add(gobCard);
		}

		UIDefineInfo.AddLoadingPage(5.0f);

		CPT_PLAYER_UB_RQ_REMOVE pSend = new CPT_PLAYER_UB_RQ_REMOVE();
		pSend.m_keyRoute = pLogin.m_serialUser;
		pSend.m_serialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

	static appDataPlayer GetPlayerData()
	{
		return utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0) as appDataPlayer;
	}

	void OnDestroy()
	{
		appDataPlayer pPlayerData = GetPlayerData();
		if (null != pPlayerData && pPlayerData.m_pPlayerCard == this)
			pPlayerData.m_pPlayerCard = null;

		// A card waiting for its release reply is no longer there to be removed.
		GameObject gobSquad = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
		if (null != gobSquad && null != gobSquad.GetComponent<SquadUI>() && null != gobSquad.GetComponent<SquadUI>().m_listRemovePlayer)
			gobSquad.GetComponent<SquadUI>().m_listRemovePlayer.Remove(gameObject);
		GameObject gobTactics = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
		if (null != gobTactics && null != gobTactics.GetComponent<TacticsUI>() && null != gobTactics.GetComponent<TacticsUI>().m_listRemovePlayer)
			gobTactics.GetComponent<TacticsUI>().m_listRemovePlayer.Remove(gameObject);
	}
}
