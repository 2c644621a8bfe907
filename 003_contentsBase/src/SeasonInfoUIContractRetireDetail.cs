/*
 * Fills the detail panel for one player in one of two modes. Contract mode shows the contract
 * group with a deposit amount and a contract button, and registers the card with
 * SeasonInfoDataMgr. Retire mode shows match count, goal or conceded figures, average rating, age
 * at retirement and a farewell line chosen from localized strings. OnHideGroup, OnShowGroup and
 * SetButtonOn run as a chained fade that the list panel starts, and the contract button's collider
 * is off until the chain ends.
 */
using appCommon;
using appMgr;
using contentsBase;
using UnityEngine;

public class SeasonInfoUIContractRetireDetail : MonoBehaviour
{
	public CreatePlayerInfoUI PlayerInfoCard;

	public UILabel TotalMatchsLabel;

	public UILabel GoalAssistTitleLabel;

	public UILabel GoalAssistLabel;

	public UILabel RatingLabel;

	public GameObject BasicGroup;

	public GameObject ContractGroup;

	public UILabel ContractMoneyLabel;

	public PlayerCardButton ContractButton;

	public GameObject RetireGroup;

	public UILabel RetireLabel;

	public T_stPlayerInfo m_pPlayerInfo;

	private bool m_bContract;

	/// <summary>
	/// Null hides every group and the card and keeps the previous m_pPlayerInfo, so RefreshData
	/// redraws the last player shown.
	/// </summary>
	public void SetData(T_stPlayerInfo pPlayerInfo, bool bContract)
	{
		bool bNoPlayer = null == pPlayerInfo;
		this.BasicGroup.gameObject.SetActive(!bNoPlayer);
		this.ContractGroup.gameObject.SetActive(!bNoPlayer);
		this.RetireGroup.gameObject.SetActive(!bNoPlayer);
		this.PlayerInfoCard.gameObject.SetActive(!bNoPlayer);
		if (bNoPlayer)
			return;
		m_pPlayerInfo = pPlayerInfo;
		m_bContract = bContract;
		// Contract mode shows only ContractGroup; retire mode shows BasicGroup and RetireGroup.
		this.BasicGroup.gameObject.SetActive(!bContract);
		this.ContractGroup.gameObject.SetActive(bContract);
		this.RetireGroup.gameObject.SetActive(!bContract);
		PlayerInfoCard.comSimpleInfo.SetData(pPlayerInfo, false);
		if (bContract)
		{
			SetContractData(pPlayerInfo);
		}
		else
		{
			this.SetRetireData(pPlayerInfo);
		}
	}

	/// <summary>
	/// Chain: fade out over 0.25 s, then OnShowGroup waits 0.5 s and fades back in over 0.25 s,
	/// then SetButtonOn. The collider stays off the whole time so the contract button cannot be
	/// pressed mid-swap.
	/// </summary>
	private void OnHideGroup()
	{
		if (this.m_bContract)
		{
			ContractButton.GetComponent<BoxCollider>().enabled = false;
		}
		// A single TweenAlphaEx on the groups' shared parent is reused across both steps and added
		// only when it is missing.
		TweenAlphaEx tweenAlphaEx = BasicGroup.transform.parent.GetComponent<TweenAlphaEx>();
		if (null == tweenAlphaEx)
		{
			tweenAlphaEx = BasicGroup.transform.parent.gameObject.AddComponent<TweenAlphaEx>();
		}
		tweenAlphaEx.delay = 0f;
		tweenAlphaEx.from = 1f;
		tweenAlphaEx.to = 0f;
		tweenAlphaEx.duration = 0.25f;
		tweenAlphaEx.eventReceiver = base.gameObject;
		tweenAlphaEx.callWhenFinished = "OnShowGroup";
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
	}

	private void OnShowGroup()
	{
		TweenAlphaEx tweenAlphaEx = BasicGroup.transform.parent.GetComponent<TweenAlphaEx>();
		if (null == tweenAlphaEx)
		{
			tweenAlphaEx = BasicGroup.transform.parent.gameObject.AddComponent<TweenAlphaEx>();
		}
		tweenAlphaEx.delay = 0.5f;
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.duration = 0.25f;
		tweenAlphaEx.eventReceiver = base.gameObject;
		tweenAlphaEx.callWhenFinished = "SetButtonOn";
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
	}

	private void SetButtonOn()
	{
		if (this.m_bContract)
		{
			ContractButton.GetComponent<BoxCollider>().enabled = true;
		}
	}

	private void SetContractData(T_stPlayerInfo pPlayerInfo)
	{
		// Publishes this card and its player through the shared manager, so code elsewhere can
		// read the current contract selection.
		SeasonInfoDataMgr.Instance.m_pSelectedContractCard = PlayerInfoCard;
		SeasonInfoDataMgr.Instance.m_pSelectedContractCard.m_pPlayerInfo = pPlayerInfo;
		appDataMain appDataMain = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (appDataMain == null)
			appLog.LogError("appDataMain 정보가 없습니다.");
		long playerContractDeposit = PlayerFunction.GetPlayerContractDeposit(pPlayerInfo, 1, appDataMain.GetSerialSeason());
		ContractMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, playerContractDeposit, true, string.Empty, "$ ", false);
		ContractButton.SetData(PlayerCardButton.eType.Contract, pPlayerInfo, DetailInfo.eDetailInfoType.None);
	}

	private void RefreshData()
	{
		this.SetData(m_pPlayerInfo, m_bContract);
	}

	private void SetRetireData(T_stPlayerInfo pPlayerInfo)
	{
		// Retire data must be T_stStatistics_NewSeasonViewRetirePlayer; any other type throws on
		// this cast.
		T_stStatistics_NewSeasonViewRetirePlayer t_stStatistics_NewSeasonViewRetirePlayer = (T_stStatistics_NewSeasonViewRetirePlayer)pPlayerInfo;
		Debug.LogError("SetRetireData : " + t_stStatistics_NewSeasonViewRetirePlayer.m_stPlayerInfoBasic.m_strPlayerName + " - " + t_stStatistics_NewSeasonViewRetirePlayer.m_stPlayerInfoBasic.m_eBestPosition);
		T_stStatistics_PlayerRecord t_stStatistics_PlayerRecord = SeasonInfoDataMgr.Instance.GetRetirePlayerRecord(t_stStatistics_NewSeasonViewRetirePlayer.m_stPlayerInfoBasic.m_serialPlayer);
		// A missing record becomes an empty one with the player's serial, so the labels show zeros
		// and the farewell choice still has a serial.
		if (t_stStatistics_PlayerRecord == null)
		{
			t_stStatistics_PlayerRecord = new T_stStatistics_PlayerRecord();
			t_stStatistics_PlayerRecord.m_serialPlayer = t_stStatistics_NewSeasonViewRetirePlayer.m_stPlayerInfoBasic.m_serialPlayer;
		}
		TotalMatchsLabel.text = $"{t_stStatistics_PlayerRecord.m_usMatchs}";
		switch (t_stStatistics_NewSeasonViewRetirePlayer.m_stPlayerInfoBasic.m_eBestPosition)
		{
		case ePositionPlayer.POS_GK:
		{
			this.GoalAssistTitleLabel.text = "$KeyString:UI_NewSeason_67";
			float fConcededPerMatch = ((t_stStatistics_PlayerRecord.m_usMatchs != 0) ? ((float)t_stStatistics_PlayerRecord.m_usGKConceed / t_stStatistics_PlayerRecord.m_usMatchs) : 0f);
			// decimal.Round with no mode rounds halves to even: 5 conceded over 4 matches gives
			// 1.25, shown as 1.2.
			fConcededPerMatch = ((fConcededPerMatch != 0f) ? ((float)(decimal.Round((decimal)fConcededPerMatch, 1))) : 0f);
			GoalAssistLabel.text = fConcededPerMatch.ToString();
			break;
		}
		default:
			GoalAssistTitleLabel.text = "$KeyString:UI_NewSeason_56";
			GoalAssistLabel.text = $"{t_stStatistics_PlayerRecord.m_usGoals} / {t_stStatistics_PlayerRecord.m_usAssists}";
			break;
		}
		// m_fRatings is divided by matches as a total; 70 over 10 matches shows 7.0, and zero
		// matches show 0.
		RatingLabel.text = ((t_stStatistics_PlayerRecord.m_usMatchs != 0) ? (t_stStatistics_PlayerRecord.m_fRatings / t_stStatistics_PlayerRecord.m_usMatchs).ToString("0.0") : "0");
		int configValue = (int)theManagerBaseData.Instance.Method.GetConfigValue("NewSeason_Retireinterview");
		configValue = 49;
		// Picks a farewell string index from 1 to 49 that stays the same for a given player and
		// user: serial 10 times user 7 is 70, 70 % 49 = 21, plus 1 gives 22.
		RetireLabel.text = GetStringRetireAnnouncement((int)(t_stStatistics_PlayerRecord.m_serialPlayer * appDataMgr.Instance.m_pLoginData.m_serialUser % configValue) + 1);
		this.PlayerInfoCard.comSimpleInfo.comAge.text = $"Age {t_stStatistics_NewSeasonViewRetirePlayer.m_byRetirementAge}";
	}

	private string GetStringRetireAnnouncement(int iIndex)
	{
		string text = $"$KeyString:UI_NewSeason_Retire_{iIndex}";
		text = UIDefineInfo.GetStringLocalizing(text);
		// A localized line containing a brace is treated as a format string and gets the team name
		// as {0}.
		if (text.Contains("{"))
		{
			return string.Format(text, appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName);
		}
		return text;
	}
}
