/*
 * Fills the ad-setting page with the tryout players held under the selected ad and counts down
 * their hold time. SetPage filters the shared trade data's player trials by the selected ad's
 * index, reuses or creates one row per player from BasicItem, and destroys any extra rows. TrialUI
 * calls UpdateUIPlayersTimer on each switch to this page. That call starts a once-per-second
 * countdown label and refreshes the free-chance label of the selected ad.
 */
using System;
using System.Collections;
using UnityEngine;
using contentsBase;
using appMgr;
using utilCommon;

public class TryoutUIRenewal_ADSetting : MonoBehaviour
{
	private const float con_fTrialPlayerInfoPosX = 226f;

	public TrialUI TryoutUIScript;

	public UILabel TrialPlayersTimerLabel;

	public GameObject BasicItem;

	public GameObject PlayersGroup;

	public UIPanel DragPanel;

	/// <summary>
	/// Clip range saved in Awake. Start keeps its y and height and replaces its x and width.
	/// </summary>
	private Vector4 vec4Clip;

	private SpringPanel springPanel;

	private packetVector m_vecPlayers = new packetVector("T_stPlayerTrial");

	private void Awake()
	{
		this.springPanel = base.GetComponent<SpringPanel>();
		this.BasicItem.SetActive(false);
		this.vec4Clip = this.DragPanel.clipRange;
		base.transform.localPosition = Vector3.zero;
	}

	private void Start()
	{
		Vector3 appliedScreen = appConfig.GetAppliedScreen();
		float width = appliedScreen.x - 24f;
		// The clip is centred at half its width; for example, a 1280-wide screen gives a width of
		// 1256 and a centre x of 628.
		this.DragPanel.clipRange = new Vector4(width / 2f, this.vec4Clip.y, width, this.vec4Clip.w);
	}

	public void SetPage()
	{
		// With no selected ad or no trial list, the method returns and the rows already shown stay
		// as they were.
		if (null == this.TryoutUIScript.SelectAdItem)
		{
			return;
		}
		TryoutUIRenewal_ADInfo adItem = this.TryoutUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
		if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList == null)
		{
			return;
		}
		this.m_vecPlayers.Clear();
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); i++)
		{
			hdAdvertisement data = adItem.GetData();
			T_stPlayerTrial t_stPlayerTrial = (T_stPlayerTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial[i];
			if (data.GetIndex() != t_stPlayerTrial.m_indexAdvertisement)
			{
				continue;
			}
			this.m_vecPlayers.Add(t_stPlayerTrial);
		}
		bool bHolding = this.m_vecPlayers.Length() > 0;
		for (int j = 0; j < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); j++)
		{
			hdAdvertisement data = adItem.GetData();
			T_stTeamTrial t_stTeamTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[j];
			if (data.GetIndex() == t_stTeamTrial.m_indexAdvertisement)
			{
				if (bHolding)
				{
					bHolding = (TrialUI.GetRemainTime(t_stTeamTrial.m_datePlayerHoldEndDate).Ticks > 0L);
				}
				break;
			}
		}
		// The hold-time check above does not decide what is shown, because the bHolding is reset here
		// before the players are drawn.
		bHolding = false;
		this.SetPlayers(this.m_vecPlayers);
	}

	/// <summary>
	/// Row i is placed at y = −121 − 123i, so rows sit at −121, −244 and −367, and row i gets
	/// config type 8 + i. Existing children are reused in order, and new rows are cloned from
	/// BasicItem.
	/// </summary>
	private void SetPlayers(packetVector vecPlayers)
	{
		for (int i = 0; i < vecPlayers.Length(); i++)
		{
			GameObject goRow = null;
			if (i < this.PlayersGroup.transform.childCount)
			{
				goRow = this.PlayersGroup.transform.GetChild(i).gameObject;
			}
			else
			{
				goRow = NGUITools.AddChild(this.PlayersGroup, this.BasicItem);
				goRow.layer = this.BasicItem.layer;
			}
			goRow.transform.localPosition = new Vector3(35f, -121f - i * 123f, 0f);
			goRow.GetComponent<UITrialSidePlayerItem>().m_eConfigType = (appConfig.E_ConfigType)(8 + i);
			goRow.GetComponent<UITrialSidePlayerItem>().SetData((T_stPlayerTrial)vecPlayers[i]);
			goRow.SetActive(true);
		}
		// Destroy takes effect at the end of the frame, so childCount does not shrink during this
		// loop and each index still points to the intended surplus row.
		for (int j = vecPlayers.Length(); j < this.PlayersGroup.transform.childCount; j++)
		{
			UnityEngine.Object.Destroy(this.PlayersGroup.transform.GetChild(j).gameObject);
		}
	}

	/// <summary>
	/// SelectAdItem must be set. The method returns when the ad item has no team trial data.
	/// </summary>
	public void UpdateUIFreeChance()
	{
		TryoutUIRenewal_ADInfo adItem = this.TryoutUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
		if (adItem.GetTeamTrialData() == null)
		{
			return;
		}
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); i++)
		{
			T_stTeamTrial t_stTeamTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
			if (adItem.GetTeamTrialData().m_indexAdvertisement == t_stTeamTrial.m_indexAdvertisement)
			{
				adItem.CheckFreeChance(t_stTeamTrial, adItem.FreeChanceLabel);
				break;
			}
		}
	}

	public void UpdateUIPlayersTimer()
	{
		base.StartCoroutine(this.TrialPlayersTimer());
		this.UpdateUIFreeChance();
	}

	/// <summary>
	/// Waits one second and stops if no players are held. It then takes the hold end date of the
	/// selected ad's team trial. A positive remaining time is shown as HH:MM:SS (1 h 2 min 5 s
	/// shows "01:02:05") and the timer is started again. A zero remaining time ends the countdown.
	/// </summary>
	private IEnumerator TrialPlayersTimer()
	{
		yield return new WaitForSeconds(1f);
		if (this.m_vecPlayers.Length() <= 0)
		{
			yield break;
		}
		TimeSpan ts = TimeSpan.Zero;
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); i++)
		{
			hdAdvertisement adInfo = this.TryoutUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
			T_stTeamTrial pTeamTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
			if (adInfo.GetIndex() == pTeamTrial.m_indexAdvertisement)
			{
				ts = TrialUI.GetRemainTime(pTeamTrial.m_datePlayerHoldEndDate);
				break;
			}
		}
		if (ts.Ticks > 0L)
		{
			this.TrialPlayersTimerLabel.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
			base.StartCoroutine(this.TrialPlayersTimer());
		}
		else
		{
			GameObject goTradeTrial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);
			TrialUI pTrialUI = goTradeTrial.GetComponentInChildren<TrialUI>();
		}
	}
}
