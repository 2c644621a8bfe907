/*
 * Fills a season summary panel for the player's team from the shared app and season data
 * singletons, revealing it in timed stages. Start shows the emblem, name, nation and fame at once,
 * then after one second coShowTimer chains six steps 0.25 seconds apart: league grade, rank, fame
 * rank, money, finance state and position counts. Each step starts the next coroutine rather than
 * looping, and the position step starts four self-restarting fill animations that run alongside
 * each other.
 */
using contentsBase;
using System.Collections;
using UnityEngine;
using utilCommon;

public class SeasonInfoUISide : MonoBehaviour
{
	public TextureFromBundle EmblemTextrue;
	public UILabel TeamNameLabel;
	public TextureFromBundle NationTextrue;
	public UISprite FameSprite;
	public UILabel FameLabel;
	public UILabel LeagueGradeLabel;
	public UISprite LeagueGradeSprite;
	public UILabel LeagueRankingLabel;
	public UILabel LeagueFameLabel;
	public UILabel MoneyLabel;
	public UILabel FinanceStateLabel;
	public UISprite PositionFW_CircleSprite;
	public UISprite PositionMF_CircleSprite;
	public UISprite PositionDF_CircleSprite;
	public UISprite PositionGK_CircleSprite;
	public UILabel PositionFW_CountLabel;
	public UILabel PositionMF_CountLabel;
	public UILabel PositionDF_CountLabel;
	public UILabel PositionGK_CountLabel;
	public UILabel PositionTotal_CountLabel;

    private void Start()
    {
		base.StartCoroutine(coShowUI());
	}

	/// <summary>
	/// With the 1 second wait here and 0.25 seconds per step, the league grade appears at about
	/// 1.25 seconds and the position graph at about 2.5 seconds after Start.
	/// </summary>
	private IEnumerator coShowUI()
	{
		this.SetBasicInfo();
		yield return new WaitForSeconds(1f);
		this.ShowUI();
	}

	private void ShowUI()
	{
		this.SetTeamInfo();
	}

	/// <summary>
	/// Returns without touching any widget when either level of team data is missing, so the panel
	/// keeps its scene defaults.
	/// </summary>
	private void SetBasicInfo()
	{
		if (utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData == null)
		{
			return;
		}
		if (utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic == null)
		{
			return;
		}
		this.EmblemTextrue.SetTextureRuntime(UIDefineInfo.GetEmblemImage(utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_indexEmblem));
		this.TeamNameLabel.text = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName;
		this.NationTextrue.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_indexNation));
		// Label width is its relative size times its scale, while the nation texture's width is
		// taken from its scale alone.
		float teamNameWidth = this.TeamNameLabel.relativeSize.x * this.TeamNameLabel.transform.localScale.x;
		float nationWidth = this.NationTextrue.transform.localScale.x;
		// The name moves left by half the nation width plus 2 and the flag sits 4 past the name's
		// right half, e.g. name width 100 and nation width 20 with the name at x 0 give the name
		// -12 and the flag -12 + 50 + 4 = 42.
		this.TeamNameLabel.transform.localPosition = new UnityEngine.Vector3(this.TeamNameLabel.transform.localPosition.x - nationWidth / 2f - 2f, this.TeamNameLabel.transform.localPosition.y, this.TeamNameLabel.transform.localPosition.z);
		this.NationTextrue.transform.localPosition = new UnityEngine.Vector3(this.TeamNameLabel.transform.localPosition.x + teamNameWidth / 2f + 4f, this.NationTextrue.transform.localPosition.y, this.NationTextrue.transform.localPosition.z);
		// Both lines below read the label's new text width, so the text must be set before they
		// run.
		this.FameLabel.text = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nFame.ToString();
		float fameWidth = this.FameLabel.relativeSize.x * this.FameLabel.transform.localScale.x;
		float fameSpriteWidth = this.FameSprite.transform.localScale.x;
		// With sprite width 20, fame width 40 and the label at x 0, the label moves to 12 and the
		// sprite to 12 - 20 - 20 - 2 = -30, left of the number.
		this.FameLabel.transform.localPosition = new UnityEngine.Vector3(this.FameLabel.transform.localPosition.x + fameSpriteWidth / 2f + 2f, this.FameLabel.transform.localPosition.y, this.FameLabel.transform.localPosition.z);
		this.FameSprite.transform.localPosition = new UnityEngine.Vector3(this.FameLabel.transform.localPosition.x - fameSpriteWidth - fameWidth / 2f - 2f, this.FameSprite.transform.localPosition.y, this.FameSprite.transform.localPosition.z);
	}

	private void SetTeamInfo()
	{
		base.StartCoroutine(coShowTimer(0));
	}

	private void SetPositionByPlayersCount()
	{
		this.SetCircleGraph();
	}

	private void SetCircleGraph()
	{
		int fwCount = utilSingleTon<SeasonInfoDataMgr>.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.ST);
		int mfCount = utilSingleTon<SeasonInfoDataMgr>.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.MC);
		int dfCount = utilSingleTon<SeasonInfoDataMgr>.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.DC);
		int gkCount = utilSingleTon<SeasonInfoDataMgr>.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.GK);
		// Fill targets are cumulative fractions of the total, e.g. counts 2, 3, 4, 1 give targets
		// 0.2, 0.5, 0.9 and 1.0, so each sprite's extra fill beyond the previous one is that
		// position's share.
		int totalCount = fwCount + mfCount + dfCount + gkCount;
		float unitAmount = 0f;
		// A zero total gives every target 0, and each fill coroutine stops at its first check
		// because 0 >= 0.
		if (totalCount == 0)
		{
			unitAmount = 0f;
		}
		else
		{
			unitAmount = 1f / totalCount;
		}
		// Fills are reset before the animations start, because each coroutine only grows its
		// sprite until it reaches its target.
		this.PositionFW_CircleSprite.fillAmount = 0f;
		this.PositionMF_CircleSprite.fillAmount = 0f;
		this.PositionDF_CircleSprite.fillAmount = 0f;
		this.PositionGK_CircleSprite.fillAmount = 0f;
		base.StartCoroutine(coFWCircle(unitAmount * fwCount));
		base.StartCoroutine(coMFCircle(unitAmount * (fwCount + mfCount)));
		base.StartCoroutine(coDFCircle(unitAmount * (fwCount + mfCount + dfCount)));
		base.StartCoroutine(coGKCircle(unitAmount * (fwCount + mfCount + dfCount + gkCount)));
		this.PositionFW_CountLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, fwCount, true, null, null, false);
		this.PositionMF_CountLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, mfCount, true, null, null, false);
		this.PositionDF_CountLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, dfCount, true, null, null, false);
		this.PositionGK_CountLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, gkCount, true, null, null, false);
		this.PositionTotal_CountLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, totalCount, true, null, null, false);
	}

	/// <summary>
	/// iType picks the step to run after a 0.25 second wait, and any value past 5 ends the chain
	/// without starting another coroutine.
	/// </summary>
	private IEnumerator coShowTimer(int iType)
	{
		yield return new WaitForSeconds(0.25f);
		switch (iType)
		{
		case 0:
			this.SetLeagueGrade();
			break;
		case 1:
			this.SetRank();
			break;
		case 2:
			this.SetFame();
			break;
		case 3:
			this.SetMoney();
			break;
		case 4:
			this.SetFinance();
			break;
		case 5:
			this.SetPositionByPlayersCount();
			break;
		default:
			yield break;
		}
		base.StartCoroutine(coShowTimer(++iType));
	}

	private void SetLeagueGrade()
	{
		int leagueLevel = 0;
		leagueLevel = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel;
		// A stored level of 0 is shown as level 1.
		if (leagueLevel == 0)
		{
			leagueLevel = 1;
		}
		this.LeagueGradeLabel.text = UIDefineInfo.GetStringLeagueName(leagueLevel);
		this.LeagueGradeLabel.gameObject.SetActive(true);
		int gradeStateCompareLastAndCurrent = utilSingleTon<SeasonInfoDataMgr>.Instance.GetGradeStateCompareLastAndCurrent();
		string spriteName = string.Empty;
		// The comparison result 1, 0 or -1 picks the up, none or down icon, and any other value
		// leaves the sprite name empty.
		switch (gradeStateCompareLastAndCurrent)
		{
		case 1:
			spriteName = "NewSac_Icon_Up";
			break;
		case 0:
			spriteName = "NewSac_Icon_None";
			break;
		case -1:
			spriteName = "NewSac_Icon_Down";
			break;
		}
		this.LeagueGradeSprite.spriteName = spriteName;
	}

	private void SetRank()
	{
		T_stNewSeasonTeamInfo myTeamLeagueInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetMyTeamLeagueInfo(eGameType.eGameType_RegularLeague);
		// With no league info the rank shows "-" instead of an animated number.
		if (myTeamLeagueInfo == null)
		{
			this.LeagueRankingLabel.text = "-";
			return;
		}
		this.LeagueRankingLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, myTeamLeagueInfo.m_LeagueRankNo, true, null, null, false);
	}

	private void SetFame()
	{
		// The fame rank comes from the season manager's received data, and "-" is shown when that
		// data is missing.
		if (utilSingleTon<SeasonInfoDataMgr>.Instance.GetRecvPacket_01() == null)
		{
			this.LeagueFameLabel.text = "-";
			return;
		}
		this.LeagueFameLabel.text = SeasonInfoUI.GetStringRankNumberToStringFormat(utilSingleTon<SeasonInfoDataMgr>.Instance.GetRecvPacket_01().m_nFameRank);
	}

	private void SetMoney()
	{
		this.MoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1L, utilSingleTon<SeasonInfoDataMgr>.Instance.GetRetentionMoney(true), true, null, null, false);
	}

	private void SetFinance()
	{
		// The finance label is also passed in, so the helper can act on it as well as supplying
		// its text.
		this.FinanceStateLabel.text = SeasonInfoUI.GetStringFinanceState(utilSingleTon<SeasonInfoDataMgr>.Instance.GetRetentionMoney(true), utilSingleTon<SeasonInfoDataMgr>.Instance.GetExpendMoneyByOneYear(), this.FinanceStateLabel, null);
	}

	/// <summary>
	/// Each pass waits about 0.01 seconds, adds twice the frame time to the fill and restarts
	/// itself until the fill reaches fAmount, so the last step can pass the target a little. The
	/// MF, DF and GK versions below do the same for their own sprites.
	/// </summary>
	private IEnumerator coFWCircle(float fAmount)
	{
		yield return new WaitForSeconds(0.01f);
		if (this.PositionFW_CircleSprite.fillAmount >= fAmount)
		{
			yield break;
		}
		this.PositionFW_CircleSprite.fillAmount += UnityEngine.Time.deltaTime * 2f;
		base.StartCoroutine(coFWCircle(fAmount));
	}

	private IEnumerator coMFCircle(float fAmount)
	{
		yield return new WaitForSeconds(0.01f);
		if (this.PositionMF_CircleSprite.fillAmount >= fAmount)
		{
			yield break;
		}
		this.PositionMF_CircleSprite.fillAmount += UnityEngine.Time.deltaTime * 2f;
		base.StartCoroutine(coMFCircle(fAmount));
	}

	private IEnumerator coDFCircle(float fAmount)
	{
		yield return new WaitForSeconds(0.01f);
		if (this.PositionDF_CircleSprite.fillAmount >= fAmount)
		{
			yield break;
		}
		this.PositionDF_CircleSprite.fillAmount += UnityEngine.Time.deltaTime * 2f;
		base.StartCoroutine(coDFCircle(fAmount));
	}

	private IEnumerator coGKCircle(float fAmount)
	{
		yield return new WaitForSeconds(0.01f);
		if (this.PositionGK_CircleSprite.fillAmount >= fAmount)
		{
			yield break;
		}
		this.PositionGK_CircleSprite.fillAmount += UnityEngine.Time.deltaTime * 2f;
		base.StartCoroutine(coGKCircle(fAmount));
	}
}
