using UnityEngine;
using contentsBase;
using appMgr;
using utilCommon;

/// <summary>
/// The player detail screen (prefab pnl_DetailInfo), registered as eUIType.PlayerDetailInfo while
/// it lives. It owns the top card (DetailInfoTop), the ability/base/record pages (DetailInfoMain),
/// the offer page for market and scout players (DetailInfoOffer) and the bottom menu; packet
/// handlers reach the open screen through appUIMgr.GetUI(PlayerDetailInfo) and call the result
/// methods below.
/// </summary>
public class DetailInfo : MonoBehaviour
{
	/// <summary>Where the detail screen was opened from; decides the menus and the offer page.</summary>
	public enum eDetailInfoType
	{
		None = 0,
		BasicMyTeamPlayer,
		TransferMarket,
		Scout,
		FA,
		Traning,
		WNC_PlayerSelect,
	}

	public DetailInfoTop			comDetailInfoTop;
	public DetailInfoMain			comDetailInfoMain;
	public DetailInfoOffer			comDetailInfoOffer;
	public DetailInfoBottomMenu		comBottomMenu;
	public DetailInfoTopNotice		comTopNotice;

	public T_stPlayerInfo			m_pPlayerInfo;
	public bool						m_bMatchLive = false;
	public eDetailInfoType			m_eDetailInfoType = eDetailInfoType.None;
	public bool						m_bIsGK = false;

	/// <summary>The list row the player was picked from (refreshed by UpdateSelectItemUI).</summary>
	public GameObject				m_gobSelectItem;
	/// <summary>The open compare panel, if any (record packets go to it).</summary>
	public GameObject				m_gobPlayerCompare;
	/// <summary>
	/// What the back button destroys: the player card the screen was opened from (the screen is
	/// its child), or the screen itself when opened directly.
	/// </summary>
	public GameObject				gobDestroyTarget;

	public void SetData(T_stPlayerInfo pPlayerInfo, GameObject gobSelectItem, bool bMatchLive, eDetailInfoType eType)
	{
		if (null == pPlayerInfo)
		{
			appLog.LogError("DetailInfo.SetData : pPlayerInfo is null");
			return;
		}

		m_pPlayerInfo		= pPlayerInfo;
		m_gobSelectItem		= gobSelectItem;
		m_bMatchLive		= bMatchLive;
		m_eDetailInfoType	= eType;
		m_bIsGK				= UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK;

		if (null == gobDestroyTarget)
			gobDestroyTarget = gameObject;

		// Registered before the pages are filled: they look the screen up through appUIMgr.
		// The screen opens over the current one, which must stay (bDeleteLast = false).
		GameObject gobOld = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
		if (null != gobOld && gobOld != gameObject)
			utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.PlayerDetailInfo);
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.PlayerDetailInfo, gameObject, false);

		if (null != comTopNotice)
			comTopNotice.SetData(eType);

		comDetailInfoTop.SetData(pPlayerInfo, bMatchLive);
		// Experience and tutoring only mean something for players of the own team.
		if (eType != eDetailInfoType.BasicMyTeamPlayer && eType != eDetailInfoType.Traning)
			comDetailInfoTop.HideExp();

		comDetailInfoMain.SetData(pPlayerInfo, bMatchLive);

		comBottomMenu.SetData(this);

		// Market and scout players open on their offer page; the others have none.
		if (eType == eDetailInfoType.TransferMarket || eType == eDetailInfoType.Scout)
		{
			ChangeOfferAndInfo(0);
		}
		else if (null != comDetailInfoOffer)
		{
			comDetailInfoOffer.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Redraws the screen from m_pPlayerInfo after a change (contract, stamina, market state...).
	/// </summary>
	public void UpdateUI()
	{
		if (null == m_pPlayerInfo)
			return;

		m_bIsGK = UIDefineInfo.ConvertBestPosition(m_pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK;

		comDetailInfoTop.SetData(m_pPlayerInfo, m_bMatchLive);
		if (m_eDetailInfoType != eDetailInfoType.BasicMyTeamPlayer && m_eDetailInfoType != eDetailInfoType.Traning)
			comDetailInfoTop.HideExp();

		if (comDetailInfoMain.IsInit)
			comDetailInfoMain.UpdateUI();

		UpdateMoney();

		if (null != comDetailInfoOffer && comDetailInfoOffer.gameObject.activeSelf)
			comDetailInfoOffer.UpdateUI();
	}

	/// <summary>
	/// Refreshes the list row and the player card the screen was opened from, so they show the
	/// changed player too.
	/// </summary>
	public void UpdateSelectItemUI()
	{
		if (null != m_gobSelectItem)
		{
			TeamMembersItem comMember = null;
			if (m_gobSelectItem.transform.childCount > 0)
				comMember = m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>();
			if (null == comMember)
				comMember = m_gobSelectItem.GetComponent<TeamMembersItem>();

			if (null != comMember)
			{
				comMember.UpdateUI();
			}
			else
			{
				PlayerInfoSmall comSmall = m_gobSelectItem.GetComponent<PlayerInfoSmall>();
				if (null != comSmall)
					comSmall.SetData(m_pPlayerInfo);
			}
		}

		if (null != gobDestroyTarget && gobDestroyTarget != gameObject)
		{
			CreatePlayerInfoUI comCard = gobDestroyTarget.GetComponent<CreatePlayerInfoUI>();
			if (null != comCard && null != comCard.comSimpleInfo)
			{
				comCard.comSimpleInfo.SetData(m_pPlayerInfo, m_bMatchLive);
				comCard.SetButtonUpdate(m_pPlayerInfo);
			}
		}
	}

	/// <summary>
	/// The offer/info switch of market and scout players: 0 shows the offer page (money and
	/// bids), 1 the player information pages.
	/// </summary>
	public void ChangeOfferAndInfo(int index)
	{
		if (0 == index)
		{
			if (null != comDetailInfoOffer)
			{
				comDetailInfoOffer.gameObject.SetActive(true);
				comDetailInfoOffer.SetData();
			}
			comDetailInfoMain.SetDataOfferTransfer();
			comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.OfferTransferMarket);
		}
		else
		{
			if (null != comDetailInfoOffer)
				comDetailInfoOffer.gameObject.SetActive(false);

			comDetailInfoMain.comDetailInfoAbility.gameObject.SetActive(true);
			comDetailInfoMain.comDetailInfoBase.gameObject.SetActive(true);
			// Back to the last information menu (Ability until another was picked).
			comBottomMenu.ChangeBottomMenu(comBottomMenu.m_eDetailInfoBottomMenuType);
		}
	}

	/// <summary>
	/// A position was bought (DetailInfoAbilityPosition sent the position it selected). The new
	/// position is learned to the level of the player's best position, so it joins the best
	/// positions, and the screens are redrawn.
	/// </summary>
	public void AddPositionSuccess()
	{
		DetailInfoAbilityPosition comPosition = GetPositionPage();
		if (null != comPosition && UIDefineInfo.PositionType.NONE != comPosition.SelectPositionType)
		{
			byte byBest = GetPositionValue(m_pPlayerInfo.m_stPosition, UIDefineInfo.ConvertBestPosition(m_pPlayerInfo.m_stPosition));
			SetPositionValue(m_pPlayerInfo.m_stPosition, comPosition.SelectPositionType, byBest);
			comPosition.SelectPositionType = UIDefineInfo.PositionType.NONE;
		}

		UpdateUI();
		UpdateSelectItemUI();
	}

	/// <summary>
	/// The best position was switched to the one DetailInfoAbilityPosition asked for.
	/// </summary>
	public void ChangePositionSuccess()
	{
		DetailInfoAbilityPosition comPosition = GetPositionPage();
		if (null != comPosition)
			m_pPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition = comPosition.GetBestPositionType();

		UpdateUI();
		UpdateSelectItemUI();
	}

	public void SkillLevelupResult(CPT_PLAYER_SKILL_UB_RS_LEVEL_UP result)
	{
		comBottomMenu.comAbilitySkill.OnSkillGrowResult(result);
		UpdateMoney();
		UpdateSelectItemUI();
	}

	public void SlotLearnResult(CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS result)
	{
		comBottomMenu.comAbilitySkill.OnSlotLearnResult(result);
		UpdateSelectItemUI();
	}

	public void TrainerItemResult(CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN result)
	{
		comBottomMenu.comAbilitySkill.OnTrainerItemResult(result);
		UpdateSelectItemUI();
	}

	/// <summary>
	/// The owned item list arrived, asked for by the skill page: the page that asked (the trainer
	/// page, else the slot panel) uses its skill item with it.
	/// </summary>
	public void RecvPlayerSkillItemList()
	{
		DetailInfoAbilitySkill comSkill = comBottomMenu.comAbilitySkill;
		(comSkill.m_objTrainerSkill.activeSelf ? comSkill.m_objTrainerSkill : comSkill.m_objSkillPanel).SendMessage("OnEventPlayerSkill");
	}

	/// <summary>
	/// OK of the release confirm popup (DetailInfoTrade, SendMessage "RemovePlayer"). With a card
	/// behind the screen, the line-up screen closes both when the reply comes; a screen opened
	/// on its own closes right away.
	/// </summary>
	void RemovePlayer()
	{
		CreatePlayerInfoUI comCard = null;
		if (null != gobDestroyTarget && gobDestroyTarget != gameObject)
			comCard = gobDestroyTarget.GetComponent<CreatePlayerInfoUI>();

		CreatePlayerInfoUI.SendRemovePlayer(m_pPlayerInfo, null != comCard ? comCard.gameObject : null);

		if (null == comCard)
			Destroy(gameObject);
	}

	void UpdateMoney()
	{
		if (null == comBottomMenu)
			return;

		if (null != comBottomMenu.comAbility && null != comBottomMenu.comAbility.comAbility_Money
			&& comBottomMenu.comAbility.comAbility_Money.gameObject.activeSelf)
			comBottomMenu.UpdateMoney_Ability();

		if (null != comBottomMenu.comMoney && comBottomMenu.comMoney.gameObject.activeSelf)
			comBottomMenu.UpdateMoney_Common();
	}

	DetailInfoAbilityPosition GetPositionPage()
	{
		if (null == comDetailInfoMain || null == comDetailInfoMain.comDetailInfoAbility)
			return null;

		GameObject[] arrPages = comDetailInfoMain.comDetailInfoAbility.DetailInfoAbilityObject;
		int nIndex = (int)DetailInfoAbility.DetailInfoAbilityObjectIndex.Position;
		if (null == arrPages || arrPages.Length <= nIndex || null == arrPages[nIndex])
			return null;

		return arrPages[nIndex].GetComponent<DetailInfoAbilityPosition>();
	}

	static byte GetPositionValue(T_stPlayerPosition stPosition, UIDefineInfo.PositionType eType)
	{
		switch (eType)
		{
		case UIDefineInfo.PositionType.GK:	return stPosition.m_POS_GK;
		case UIDefineInfo.PositionType.DL:	return stPosition.m_POS_DL;
		case UIDefineInfo.PositionType.DC:	return stPosition.m_POS_DC;
		case UIDefineInfo.PositionType.DR:	return stPosition.m_POS_DR;
		case UIDefineInfo.PositionType.WBL:	return stPosition.m_POS_WBL;
		case UIDefineInfo.PositionType.DM:	return stPosition.m_POS_DMC;
		case UIDefineInfo.PositionType.WBR:	return stPosition.m_POS_WBR;
		case UIDefineInfo.PositionType.ML:	return stPosition.m_POS_ML;
		case UIDefineInfo.PositionType.MC:	return stPosition.m_POS_MC;
		case UIDefineInfo.PositionType.MR:	return stPosition.m_POS_MR;
		case UIDefineInfo.PositionType.AML:	return stPosition.m_POS_AML;
		case UIDefineInfo.PositionType.AMC:	return stPosition.m_POS_AMC;
		case UIDefineInfo.PositionType.AMR:	return stPosition.m_POS_AMR;
		case UIDefineInfo.PositionType.LWF:	return stPosition.m_POS_WFL;
		case UIDefineInfo.PositionType.ST:	return stPosition.m_POS_ST;
		case UIDefineInfo.PositionType.RWF:	return stPosition.m_POS_WFR;
		default:							return 0;
		}
	}

	static void SetPositionValue(T_stPlayerPosition stPosition, UIDefineInfo.PositionType eType, byte byValue)
	{
		switch (eType)
		{
		case UIDefineInfo.PositionType.GK:	stPosition.m_POS_GK = byValue;	break;
		case UIDefineInfo.PositionType.DL:	stPosition.m_POS_DL = byValue;	break;
		case UIDefineInfo.PositionType.DC:	stPosition.m_POS_DC = byValue;	break;
		case UIDefineInfo.PositionType.DR:	stPosition.m_POS_DR = byValue;	break;
		case UIDefineInfo.PositionType.WBL:	stPosition.m_POS_WBL = byValue;	break;
		case UIDefineInfo.PositionType.DM:	stPosition.m_POS_DMC = byValue;	break;
		case UIDefineInfo.PositionType.WBR:	stPosition.m_POS_WBR = byValue;	break;
		case UIDefineInfo.PositionType.ML:	stPosition.m_POS_ML = byValue;	break;
		case UIDefineInfo.PositionType.MC:	stPosition.m_POS_MC = byValue;	break;
		case UIDefineInfo.PositionType.MR:	stPosition.m_POS_MR = byValue;	break;
		case UIDefineInfo.PositionType.AML:	stPosition.m_POS_AML = byValue;	break;
		case UIDefineInfo.PositionType.AMC:	stPosition.m_POS_AMC = byValue;	break;
		case UIDefineInfo.PositionType.AMR:	stPosition.m_POS_AMR = byValue;	break;
		case UIDefineInfo.PositionType.LWF:	stPosition.m_POS_WFL = byValue;	break;
		case UIDefineInfo.PositionType.ST:	stPosition.m_POS_ST = byValue;	break;
		case UIDefineInfo.PositionType.RWF:	stPosition.m_POS_WFR = byValue;	break;
		}
	}

	void OnDestroy()
	{
		// Only this screen's own registration is removed (another detail screen may have
		// replaced it meanwhile).
		if (utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo) == gameObject)
			utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.PlayerDetailInfo);
	}
}
