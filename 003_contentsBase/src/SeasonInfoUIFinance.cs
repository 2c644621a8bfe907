/*
 * Shows the season finance summary: a stacked bar animation and count-up labels comparing held
 * money plus expected income against one year of spending. ShowUI first starts a coroutine that
 * waits one second and then computes the three amounts from SeasonInfoDataMgr and SeasonInfoUI. It
 * scales each bar against the larger of the two sides, chains the bar tweens and label count-ups
 * by delay, and sets the finance-state texts. At the same time, SetAnimation swaps in a new
 * SeasonInfoUIFinanceAnimation component holding the same widgets and raises
 * SeasonInfoScript.IsAnimation. OnAnimationEnd lowers that flag again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SeasonInfoUIFinance : SeasonInfoUIBase
{
	/// <summary>
	/// Full bar height in local scale units. Each bar's y scale is this times its share of the
	/// larger side, so the larger side's bar or bars reach 195.
	/// </summary>
	private const float m_con_fMaxBarHeight = 195f;

	public UILabel StampLabel;
	public UISprite StampSprite;

	public UILabel RetentionMoneyLabel;
	public UISprite RetentionMoneySprite;

	public UILabel GiftRetentionMoneyLabel;
	public UISprite GiftRetentionMoneySprite;

	public UILabel ExpectedIncomeMoneyLabel;
	public UISprite ExpectedIncomeMoneySprite;

	public UILabel ExpendMoneyByOneYearLabel;
	public UISprite ExpendMoneyByOneYearSprite;

	public UILabel TotalMoneyLabel;

	public UILabel FinanceStateLabel;
	public UILabel FinanceStateDescriptionLabel;
	public UILabel FinanceStateTitleLabel;

	private SeasonInfoUIFinanceAnimation m_Animation = null;
	
	public SeasonInfoUIFinance()
	{
	}

	/// <summary>
	/// Hides the stamp, labels, bars and total, and moves each money label's parent back to x =
	/// -165. A later ShowUI then starts from the same layout.
	/// </summary>
	public override void ResetUI()
	{
		StampLabel.transform.parent.gameObject.SetActive(false);

		RetentionMoneyLabel.gameObject.SetActive(false);
		RetentionMoneyLabel.transform.parent.localPosition = new Vector3(-165f, 0f, 0f);

		ExpectedIncomeMoneyLabel.gameObject.SetActive(false);
		ExpectedIncomeMoneyLabel.transform.parent.localPosition = new Vector3(-165f, 0f, 0f);

		ExpendMoneyByOneYearLabel.gameObject.SetActive(false);
		ExpendMoneyByOneYearLabel.transform.parent.localPosition = new Vector3(-165f, 0f, 0f);

		RetentionMoneySprite.gameObject.SetActive(false);
		GiftRetentionMoneySprite.gameObject.SetActive(false);
		ExpectedIncomeMoneySprite.gameObject.SetActive(false);
		ExpendMoneyByOneYearSprite.gameObject.SetActive(false);

		TotalMoneyLabel.gameObject.SetActive(false);

		FinanceStateLabel.gameObject.SetActive(false);
		FinanceStateDescriptionLabel.gameObject.SetActive(false);

		base.ResetUI();
	}
	
	/// <summary>
	/// The yearly expense label is always drawn in the palette's red, matching its "- $ " prefix.
	/// </summary>
	void Awake()
	{
		ExpendMoneyByOneYearLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.RED);
	}

	/// <summary>
	/// SetData only starts a coroutine that waits a second, so SetAnimation runs first. The title
	/// line is fitted after both calls.
	/// </summary>
	public override void ShowUI()
	{
		base.ShowUI();

		SetData();
		SetAnimation();

		SeasonInfoUI.SetLineToTextWidth(FinanceStateTitleLabel);
	}

	void SetData()
	{
		SetFinanceCalculate();
	}

	void SetFinanceCalculate()
	{
		appLog.LogError("SetFinanceCalculate");
		StartCoroutine(coFinanceCalculate());
	}

	/// <summary>
	/// Worked example: held 300, expected 100, expense 200 gives total 400 and max 400. The rates
	/// are 0.75, 0.25 and 0.5, so the bar heights are 146.25, 48.75 and 97.5.
	/// </summary>
	IEnumerator coFinanceCalculate()
	{
		yield return new WaitForSeconds(1f);
		
		byte byRegularLeagueLevel = 0;
		
		if(appMgr.appDataMgr.Instance.m_pTeamBasicData != null && appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic != null)
		{
			byRegularLeagueLevel = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel;
		}

		// When team data is missing or reports level 0, level 1 is used for the income estimate.
		if(byRegularLeagueLevel == 0)
		{
			byRegularLeagueLevel = 1;
		}

		long	lRetentionMoney			= SeasonInfoDataMgr.Instance.GetRetentionMoney(true);
		long	lExpectedIncomeMoney	= SeasonInfoUI.GetExpectedIncomeMoney(contentsBase.eGameType.eGameType_RegularLeague, 7, 1, byRegularLeagueLevel);
		long	lExpendMoneyByOneYear	= SeasonInfoDataMgr.Instance.GetExpendMoneyByOneYear();

		long	lTotalMoney		= lRetentionMoney + lExpectedIncomeMoney;

		// The denominator is the larger side, so every rate lies between 0 and 1 and the bars
		// share one scale.
		long	lMaxMoney		= (lTotalMoney > lExpendMoneyByOneYear) ? lTotalMoney : lExpendMoneyByOneYear;
		float	fRetentionMoneyRate			= (float)lRetentionMoney / lMaxMoney;
		float	fExpectedIncomeMoneyRate	= (float)lExpectedIncomeMoney / lMaxMoney;
		float	fExpendMoneyByOneYearRate	= (float)lExpendMoneyByOneYear / lMaxMoney;

		// Each bar's y scale is zeroed before its tween is added, so the tween's "from" value
		// captures a flat bar.
		RetentionMoneySprite.transform.localScale		= new Vector3(RetentionMoneySprite.transform.localScale.x, 0f, RetentionMoneySprite.transform.localScale.z);
		RetentionMoneySprite.gameObject.SetActive( true );
		ExpectedIncomeMoneySprite.transform.localScale		= new Vector3(ExpectedIncomeMoneySprite.transform.localScale.x, 0f, ExpectedIncomeMoneySprite.transform.localScale.z);
		ExpectedIncomeMoneySprite.gameObject.SetActive( true );
		ExpendMoneyByOneYearSprite.transform.localScale	= new Vector3(ExpendMoneyByOneYearSprite.transform.localScale.x, 0f, ExpendMoneyByOneYearSprite.transform.localScale.z);
		ExpendMoneyByOneYearSprite.gameObject.SetActive( true );

		TweenScale	tsRetentionMoney	= RetentionMoneySprite.gameObject.AddComponent<TweenScale>();
		tsRetentionMoney.from			= RetentionMoneySprite.transform.localScale;	
		tsRetentionMoney.to				= new Vector3(RetentionMoneySprite.transform.localScale.x, m_con_fMaxBarHeight * fRetentionMoneyRate, RetentionMoneySprite.transform.localScale.z);
		// The duration equals the rate, so every bar grows at the same speed. A full-height bar
		// takes one second.
		tsRetentionMoney.duration		= fRetentionMoneyRate;
		tsRetentionMoney.Reset();
		tsRetentionMoney.enabled		= true;

		// The income bar is moved up to the retention bar's final height so it stacks on top. Its
		// delay makes it start when the retention bar finishes.
		ExpectedIncomeMoneySprite.transform.localPosition = new Vector3(ExpectedIncomeMoneySprite.transform.localPosition.x, m_con_fMaxBarHeight * fRetentionMoneyRate, ExpectedIncomeMoneySprite.transform.localPosition.z);
		TweenScale	tsExpectedIncomeMoney	= ExpectedIncomeMoneySprite.gameObject.AddComponent<TweenScale>();
		tsExpectedIncomeMoney.from			= ExpectedIncomeMoneySprite.transform.localScale;
		tsExpectedIncomeMoney.to			= new Vector3(ExpectedIncomeMoneySprite.transform.localScale.x, m_con_fMaxBarHeight * fExpectedIncomeMoneyRate, ExpectedIncomeMoneySprite.transform.localScale.z);
		tsExpectedIncomeMoney.delay			= fRetentionMoneyRate;
		tsExpectedIncomeMoney.duration		= fExpectedIncomeMoneyRate;
		tsExpectedIncomeMoney.Reset();
		tsExpectedIncomeMoney.enabled		= true;

		TweenScale	tsExpendMoneyByOneYear	= ExpendMoneyByOneYearSprite.gameObject.AddComponent<TweenScale>();
		tsExpendMoneyByOneYear.from			= RetentionMoneySprite.transform.localScale;	
		tsExpendMoneyByOneYear.to			= new Vector3(ExpendMoneyByOneYearSprite.transform.localScale.x, m_con_fMaxBarHeight * fExpendMoneyByOneYearRate, ExpendMoneyByOneYearSprite.transform.localScale.z);
		// The expense bar starts after both income-side bars; in the example, after 0.75 + 0.25 =
		// 1 second.
		tsExpendMoneyByOneYear.delay		= fRetentionMoneyRate + fExpectedIncomeMoneyRate;
		tsExpendMoneyByOneYear.duration		= fExpendMoneyByOneYearRate;
		tsExpendMoneyByOneYear.Reset();
		tsExpendMoneyByOneYear.enabled		= true;

		// Each label's count-up starts with the same delay as its bar.
		StartCoroutine(coMoneyEffect(RetentionMoneyLabel.GetComponent<UIMoneyEffect>(),				0f,														fRetentionMoneyRate,	lRetentionMoney,		"$ "));
		StartCoroutine(coMoneyEffect(ExpectedIncomeMoneyLabel.GetComponent<UIMoneyEffect>(),		fRetentionMoneyRate,									fExpectedIncomeMoneyRate,	lExpectedIncomeMoney,	"$ "));
		StartCoroutine(coMoneyEffect(ExpendMoneyByOneYearLabel.GetComponent<UIMoneyEffect>(),		fRetentionMoneyRate + fExpectedIncomeMoneyRate,			fRetentionMoneyRate,	lExpendMoneyByOneYear,	"- $ "));

		// Net result and its sign prefix, e.g. total 150 and expense 200 give -50, shown as "- $ "
		// with 50.
		long totalSumMoney = lTotalMoney - lExpendMoneyByOneYear;

		string strUnit = totalSumMoney < 0 ? "- $ " : "$ ";

		totalSumMoney = System.Math.Abs( totalSumMoney );
		
		// The state text goes to both the stamp and the state label. The state label's color is
		// copied from the total label after the call, so the two match.
		StampLabel.text = FinanceStateLabel.text = SeasonInfoUI.GetStringFinanceState(lTotalMoney, lExpendMoneyByOneYear, TotalMoneyLabel, FinanceStateDescriptionLabel);
		FinanceStateLabel.color = TotalMoneyLabel.color;

		// The net total counts up from 1.5 s for 0.5 s.
		StartCoroutine(coMoneyEffect(TotalMoneyLabel.GetComponent<UIMoneyEffect>(),		1.5f, 0.5f, totalSumMoney,	strUnit ));
	}

	/// <summary>
	/// Waits the delay, then activates the label and starts its money effect over fTime seconds
	/// with the given prefix.
	/// </summary>
	IEnumerator coMoneyEffect(UIMoneyEffect moneyEffectUI, float fDelay, float fTime, long lMoney, string strUnit)
	{
		yield return new WaitForSeconds(fDelay);

		moneyEffectUI.gameObject.SetActive(true);
		moneyEffectUI.m_fEffectTime = fTime;
		moneyEffectUI.SetMoneyEffect(-1, lMoney, true, string.Empty, strUnit );
	}

	/// <summary>
	/// Any earlier animation component is destroyed before a new one is added, so repeated ShowUI
	/// calls do not stack effects.
	/// </summary>
	void SetAnimation()
	{
		SeasonInfoScript.IsAnimation = true;

		if(null != m_Animation)
		{
			Destroy(m_Animation);
		}

		m_Animation = gameObject.AddComponent<SeasonInfoUIFinanceAnimation>();
		m_Animation.StampLabel						= StampLabel;
		m_Animation.StampSprite						= StampSprite;
		m_Animation.RetentionMoneyLabel				= RetentionMoneyLabel;
		m_Animation.RetentionMoneySprite			= RetentionMoneySprite;
		m_Animation.GiftRetentionMoneyLabel			= GiftRetentionMoneyLabel;
		m_Animation.GiftRetentionMoneySprite		= GiftRetentionMoneySprite;
		m_Animation.ExpectedIncomeMoneyLabel		= ExpectedIncomeMoneyLabel;
		m_Animation.ExpectedIncomeMoneySprite		= ExpectedIncomeMoneySprite;
		m_Animation.ExpendMoneyByOneYearLabel		= ExpendMoneyByOneYearLabel;
		m_Animation.ExpendMoneyByOneYearSprite		= ExpendMoneyByOneYearSprite;
		m_Animation.TotalMoneyLabel					= TotalMoneyLabel;
		m_Animation.FinanceStateLabel				= FinanceStateLabel;
		m_Animation.FinanceStateDescriptionLabel	= FinanceStateDescriptionLabel;

		m_Animation.OnStartEffect();
	}

	/// <summary>
	/// Ends the stamp and label effect and clears the IsAnimation flag raised in SetAnimation.
	/// </summary>
	void OnAnimationEnd()
	{
		appLog.LogError("OnAnimationEnd");

		m_Animation.OnEndEffect();

		SeasonInfoScript.IsAnimation = false;
	}
}
