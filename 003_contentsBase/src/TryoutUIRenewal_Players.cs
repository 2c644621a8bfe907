/*
 * Builds the tryout-players page. SetData clears the old cards, collects the player trials for the
 * selected ad and lays out one TrialPlayerInfoUI card per player, spaced evenly across the screen.
 * It then sets the icon and price of the one-more button from the ad's cash or money price, and
 * shows the button only while the trade data's create flag is set. Finally it switches the title
 * between the normal price and the free-chance state and tweens the background to match.
 */
using System;
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using appMgr;

public class TryoutUIRenewal_Players : MonoBehaviour
{
	public TrialUI TryoutUIScript;

	public GameObject VirtualPlayerPanel;

	public TrialPlayerInfoUI BasicItem;

	public GameObject PlayerGroup;

	public GameObject OneMoreButton;

	public UILabel OneMoreCashTitleLabel;

	public UILabel OneMoreCashLabel;

	public UISprite OneMoreFreeChanceBG;

	public UISprite OneMoreSprite;

	public GameObject m_scriptCardAmination;

	private packetVector m_vecPlayers = new packetVector("T_stPlayerTrial");

	private void Start()
	{
		// Hides the card template and the card animation until they are needed.
		this.BasicItem.gameObject.SetActive(false);
		this.m_scriptCardAmination.gameObject.SetActive(false);
	}

	public void SetData()
	{
		for (int i = 0; i < this.PlayerGroup.transform.childCount; i++)
		{
			// Destroy takes effect at the end of the frame, so the old cards stay visible for one
			// frame alongside the new ones.
			UnityEngine.Object.Destroy(this.PlayerGroup.transform.GetChild(i).gameObject);
		}
		if (null == this.TryoutUIScript.SelectAdItem)
		{
			return;
		}
		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;
		this.m_vecPlayers.Clear();
		TryoutUIRenewal_ADInfo adItem = this.TryoutUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();
		hdAdvertisement data = adItem.GetData();
		for (int j = 0; j < pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); j++)
		{
			T_stPlayerTrial t_stPlayerTrial = (T_stPlayerTrial)pTradeData.m_packetTrialList.m_vecPlayerTrial[j];
			if (data.GetIndex() != t_stPlayerTrial.m_indexAdvertisement)
			{
				continue;
			}
			this.m_vecPlayers.Add(t_stPlayerTrial);
		}
		appLog.Log(this.m_vecPlayers.Length());
		bool bMoreThanTwo = 2 < this.m_vecPlayers.Length();
		Vector3 appliedScreen = appConfig.GetAppliedScreen();
		// The gap is (screenWidth − 272.7n) / (n + 1), and card k sits at x = gap × (k + 1) +
		// 272.7k. For a 1280-wide screen with three cards, the gap is 115.475 and the cards sit at
		// about 115.5, 503.6 and 891.8.
		float fCardWidth = 272.69998f;
		float fGap = appliedScreen.x - fCardWidth * this.m_vecPlayers.Length();
		fGap /= (this.m_vecPlayers.Length() + 1);
		for (int k = 0; k < this.m_vecPlayers.Length(); k++)
		{
			T_stPlayerTrial t_stPlayerTrial = (T_stPlayerTrial)this.m_vecPlayers[k];
			if (t_stPlayerTrial != null)
			{
				GameObject goCard = NGUITools.AddChild(this.PlayerGroup, this.BasicItem.gameObject);
				goCard.GetComponent<TrialPlayerInfoUI>().SetData(t_stPlayerTrial, k);
				goCard.transform.localPosition = new Vector3(fGap + k * fGap + k * fCardWidth, this.BasicItem.transform.localPosition.y, this.BasicItem.transform.localPosition.z);
				goCard.name = string.Format("itm_Card_{0:D2}", k);
				goCard.SetActive(true);
			}
		}
		// A cash price takes precedence over a money price, and the cash amount shown comes from
		// the create price for this ad index. When neither price is positive, the icon and price
		// label are left unchanged.
		if (data.m_nCash > 0)
		{
			this.OneMoreSprite.spriteName = "Results_icon_cash";
			int cashUse = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerTrial_Create, data.GetIndex(), 0f, 0f, 0f);
			this.OneMoreCashLabel.text = UIDefineInfo.GetUIMoney(cashUse, true);
		}
		else if (data.m_nMoney > 0)
		{
			this.OneMoreSprite.spriteName = "Results_icon_rmoney";
			this.OneMoreCashLabel.text = UIDefineInfo.GetUIMoney(data.m_nMoney, true);
		}
		this.OneMoreButton.SetActive((utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bCreate && data.m_nCash > 0) || (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bCreate && data.m_nMoney > 0));
		bool bFree = adItem.CheckFreeChance(adItem.GetTeamTrialData(), null);
		Debug.LogError("bFree : " + bFree);
		this.OnEffectStartFreeChance(bFree);
	}

	private void OnEffectEndFreeChange()
	{
	}

	/// <summary>
	/// A free chance replaces the title and the price with FREE text and tweens the background to
	/// the origin; otherwise the background tweens to x 314. Reset rewinds the tween before it is
	/// enabled, so it replays each time.
	/// </summary>
	private void OnEffectStartFreeChance(bool bFree)
	{
		this.OneMoreCashTitleLabel.text = ((!bFree) ? "$KeyString:UI_AddList_14" : "FREE CHANCE!");
		if (bFree)
		{
			this.OneMoreCashLabel.text = "FREE";
		}
		TweenPosition tweenPosition = this.OneMoreFreeChanceBG.GetComponent<TweenPosition>();
		if (null == tweenPosition)
		{
			return;
		}
		tweenPosition.to = ((!bFree) ? new Vector3(314f, 0f, 0f) : Vector3.zero);
		tweenPosition.Reset();
		tweenPosition.enabled = true;
	}
}
