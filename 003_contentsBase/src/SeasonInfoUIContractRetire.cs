/*
 * Shows one of two new-season lists, picked by m_bContract: players whose contracts expire, or
 * players who retire. The current player fills the detail panel and the following one sits on a
 * smaller next card. ShowUI loads the list through SetData, sets the title, lines up the count
 * label once layout has run, and starts the entry effect. Each next press moves a wrapping index
 * forward, plays a card-swap tween set and tells the detail panel to fade its stat groups.
 * SetPlayerDataChange swaps the data partway through, and OnAnimationEnd clears the shared
 * SeasonInfoScript.IsAnimation flag that blocks further presses.
 */
using contentsBase;
using System.Collections.Generic;
using UnityEngine;

public class SeasonInfoUIContractRetire : SeasonInfoUIBase
{
	public GameObject ListObject;

	public GameObject ImageObject;

	public SeasonInfoUIContractRetireDetail PlayerDetail;

	public CreatePlayerInfoUI PlayerNext;

	public CreatePlayerInfoUI PlayerNextNext;

	public UILabel ContractRetireTitle;

	public UILabel ListCountLabel;

	public GameObject NextPlayerButton;

	public UILabel NoListLabel;

	/// <summary>
	/// True selects the contract-expire list and false the retire list; every method reads it, and
	/// it is passed on to the detail panel.
	/// </summary>
	public bool m_bContract = true;

	private List<T_stPlayerInfo> m_listPlayers;

	/// <summary>
	/// Index of the player on the next card, one ahead of the detail panel; after SetData fills a
	/// non-empty list it is 1.
	/// </summary>
	private int m_iPlayerIndex;

	/// <summary>
	/// Filled by the first card change; later changes reset and re-enable these same tweens rather
	/// than adding new components.
	/// </summary>
	private List<UITweener> m_Tweener = new List<UITweener>();

	private SeasonInfoUIContractRetireAnimation m_Animation;

	public void SetData()
	{
		this.m_iPlayerIndex = 0;
		// Retire-list entries are later cast to T_stStatistics_NewSeasonViewRetirePlayer, so that
		// list must hold that type or the cast throws.
		this.m_listPlayers = ((!this.m_bContract) ? SeasonInfoDataMgr.Instance.GetListRetirePlayers() : SeasonInfoDataMgr.Instance.GetListContractExpirePlayers());
		this.SetCount();
		// Paging only makes sense with two or more players, so the button is hidden for zero or
		// one.
		this.NextPlayerButton.SetActive(1 < this.m_listPlayers.Count);
		// Pins the button 89 units in from the right screen edge, relative to this panel's parent;
		// a width of 1280 with the parent at x 100 gives x = 1091.
		NextPlayerButton.transform.localPosition = new Vector3(appConfig.GetAppliedScreen().x - 89f - gameObject.transform.parent.localPosition.x, NextPlayerButton.transform.localPosition.y, NextPlayerButton.transform.localPosition.z);
		// An empty list shows a message instead of cards; passing null makes the detail panel hide
		// all its groups.
		if (this.m_listPlayers.Count == 0)
		{
			NoListLabel.text = ((!m_bContract) ? "$KeyString:UI_NewSeason_62" : "$KeyString:UI_NewSeason_66");
			this.PlayerDetail.SetData(null, this.m_bContract);
			PlayerNext.gameObject.SetActive(false);
			NoListLabel.gameObject.SetActive(true);
		}
		else
		{
			NoListLabel.gameObject.SetActive(false);
			PlayerNext.gameObject.SetActive(true);
			if (this.m_iPlayerIndex < this.m_listPlayers.Count)
			{
				// The post-increment leaves the index on the player after the one shown, and that
				// player feeds the next card.
				this.PlayerDetail.SetData(this.m_listPlayers[this.m_iPlayerIndex++], this.m_bContract);
				PlayerNext.gameObject.SetActive(this.m_iPlayerIndex < this.m_listPlayers.Count);
				if (this.m_iPlayerIndex < this.m_listPlayers.Count)
				{
					this.PlayerNext.comSimpleInfo.SetData(this.m_listPlayers[this.m_iPlayerIndex], false);
					this.PlayerNext.m_pPlayerInfo = this.m_listPlayers[this.m_iPlayerIndex];
					// Retire mode replaces the next card's age text with the age at retirement.
					if (!this.m_bContract)
					{
						T_stStatistics_NewSeasonViewRetirePlayer t_stStatistics_NewSeasonViewRetirePlayer = (T_stStatistics_NewSeasonViewRetirePlayer)this.m_listPlayers[this.m_iPlayerIndex];
						this.PlayerNext.comSimpleInfo.comAge.text = $"Age {t_stStatistics_NewSeasonViewRetirePlayer.m_byRetirementAge}";
					}
				}
			}
		}
	}

	private void SetCount()
	{
		if (this.m_bContract)
		{
			// NGUI colour codes draw the count in red and the total in white; 3 expiring of 25
			// players reads 3/25.
			this.ListCountLabel.text = $"[FF0000]{this.m_listPlayers.Count}[FFFFFF]/{SeasonInfoDataMgr.Instance.GetPlayersCount()}";
		}
		else
		{
			this.ListCountLabel.text = $"[FF0000]{this.m_listPlayers.Count}";
		}
	}

	private System.Collections.IEnumerator coSetLine()
	{
		// Waits one fixed step so the title text set just before the coroutine started is
		// reflected in its measured size.
		yield return new WaitForFixedUpdate();
		SeasonInfoUI.SetLineToTextWidth(ContractRetireTitle, null);
		// Title width times scale gives its right edge; x 100, width 5 and scale 20 put the count
		// label at 100 + 100 + 9 = 209.
		float fWidth = ContractRetireTitle.relativeSize.x * ContractRetireTitle.transform.localScale.x;
		ListCountLabel.transform.localPosition = new Vector3(ContractRetireTitle.transform.localPosition.x + fWidth + 9f, ListCountLabel.transform.localPosition.y, ListCountLabel.transform.localPosition.z);
	}

	public override void ShowUI()
	{
		// The list is loaded before the base panel is shown and the effect starts.
		this.SetData();
		base.ShowUI();
		ContractRetireTitle.text = ((!m_bContract) ? "$KeyString:UI_NewSeason_65" : "$KeyString:UI_NewSeason_63");
		StartCoroutine(coSetLine());
		this.SetAnimation();
	}

	private void OnNextEvent()
	{
		// Does nothing for an empty list or while any swap animation is still running, so rapid
		// presses cannot overlap.
		if (0 >= this.m_listPlayers.Count || SeasonInfoScript.IsAnimation)
		{
			return;
		}
		int iNextIndex = this.m_iPlayerIndex;
		iNextIndex++;
		// Wraps to the start. With 3 players, pressing from index 1 gives 2; the next press gives
		// 0, so the detail panel shows the last player and the next card shows the first again.
		if (iNextIndex >= this.m_listPlayers.Count)
		{
			iNextIndex = 0;
		}
		this.m_iPlayerIndex = iNextIndex;
		SeasonInfoScript.IsAnimation = true;
		this.SetAnimationCardChange();
		appLog.LogError("m_iPlayerIndex : " + this.m_iPlayerIndex + " m_listPlayers.Count : " + this.m_listPlayers.Count);
		if (this.PlayerNext.m_pPlayerInfo != null)
		{
			appLog.LogError("PlayerNext.m_pPlayerInfo : " + this.PlayerNext.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
		}
		// Runs the detail panel's private OnHideGroup, which fades its stat groups out and back
		// in.
		this.PlayerDetail.SendMessage("OnHideGroup");
	}

	private void SetAnimationCardChange()
	{
		// Reuses the cached tweens, which keep their original callbacks and timings.
		if (this.m_Tweener.Count > 0)
		{
			foreach (UITweener item in this.m_Tweener)
			{
				item.Reset();
				item.enabled = true;
			}
			return;
		}
		// Timeline: both cards slide 640 units and fade out over 0–0.5 s, the detail card rises
		// back in over 0.5–1.0 s, and the next card slides in from the right over 0.7–1.2 s.
		TweenPosition tweenPosition = this.PlayerNext.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(772f, -211f, 0f);
		tweenPosition.to = new Vector3(772f, -851f, 0f);
		tweenPosition.duration = 0.5f;
		// SetPlayerDataChange fires at 0.5 s, when both cards are faded out, so the data swap is
		// not seen.
		tweenPosition.callWhenFinished = "SetPlayerDataChange";
		tweenPosition.eventReceiver = base.gameObject;
		tweenPosition.Reset();
		tweenPosition.enabled = true;
		this.m_Tweener.Add(tweenPosition);
		TweenAlphaEx tweenAlphaEx = this.PlayerNext.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 1f;
		tweenAlphaEx.to = 0f;
		tweenAlphaEx.duration = 0.5f;
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
		this.m_Tweener.Add(tweenAlphaEx);
		tweenPosition = this.PlayerDetail.PlayerInfoCard.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(334f, -150f, -10f);
		tweenPosition.to = new Vector3(334f, 490f, -10f);
		tweenPosition.duration = 0.5f;
		tweenPosition.Reset();
		tweenPosition.enabled = true;
		this.m_Tweener.Add(tweenPosition);
		tweenAlphaEx = this.PlayerDetail.PlayerInfoCard.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 1f;
		tweenAlphaEx.to = 0f;
		tweenAlphaEx.duration = 0.5f;
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
		this.m_Tweener.Add(tweenAlphaEx);
		tweenPosition = this.PlayerDetail.PlayerInfoCard.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(334f, -790f, -10f);
		tweenPosition.to = new Vector3(334f, -150f, -10f);
		tweenPosition.delay = 0.5f;
		tweenPosition.duration = 0.5f;
		tweenPosition.Reset();
		tweenPosition.enabled = true;
		this.m_Tweener.Add(tweenPosition);
		tweenAlphaEx = this.PlayerDetail.PlayerInfoCard.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.delay = 0.5f;
		tweenAlphaEx.duration = 0.5f;
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
		this.m_Tweener.Add(tweenAlphaEx);
		tweenPosition = this.PlayerNext.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(1272f, -211f, 0f);
		tweenPosition.to = new Vector3(772f, -211f, 0f);
		tweenPosition.delay = 0.7f;
		tweenPosition.duration = 0.5f;
		tweenPosition.Reset();
		tweenPosition.enabled = true;
		this.m_Tweener.Add(tweenPosition);
		tweenAlphaEx = this.PlayerNext.gameObject.AddComponent<TweenAlphaEx>();
		tweenAlphaEx.from = 0f;
		tweenAlphaEx.to = 1f;
		tweenAlphaEx.delay = 0.7f;
		tweenAlphaEx.duration = 0.5f;
		// OnAnimationEnd fires from the last tween to finish, at 1.2 s, which frees the next
		// press.
		tweenAlphaEx.callWhenFinished = "OnAnimationEnd";
		tweenAlphaEx.eventReceiver = base.gameObject;
		tweenAlphaEx.Reset();
		tweenAlphaEx.enabled = true;
		this.m_Tweener.Add(tweenAlphaEx);
	}

	private void SetAnimation()
	{
		if (null != m_Animation)
		{
			// Removes the previous effect component so repeated ShowUI calls do not stack effects
			// on this object.
			Object.Destroy(m_Animation);
		}
		m_Animation = base.gameObject.AddComponent<SeasonInfoUIContractRetireAnimation>();
		m_Animation.OnStartEffect();
	}

	private void SetPlayerDataChange()
	{
		// The next card's player moves to the detail panel, and the already-advanced index loads
		// the new next player.
		this.PlayerDetail.SetData(this.PlayerNext.m_pPlayerInfo, this.m_bContract);
		this.PlayerNext.comSimpleInfo.SetData(this.m_listPlayers[this.m_iPlayerIndex], false);
		this.PlayerNext.m_pPlayerInfo = this.m_listPlayers[this.m_iPlayerIndex];
		if (!this.m_bContract)
		{
			T_stStatistics_NewSeasonViewRetirePlayer t_stStatistics_NewSeasonViewRetirePlayer = (T_stStatistics_NewSeasonViewRetirePlayer)this.m_listPlayers[this.m_iPlayerIndex];
			this.PlayerNext.comSimpleInfo.comAge.text = $"Age {t_stStatistics_NewSeasonViewRetirePlayer.m_byRetirementAge}";
		}
	}

	private void OnAnimationEnd()
	{
		// Clears the shared flag that OnNextEvent checks.
		SeasonInfoScript.IsAnimation = false;
	}
}
