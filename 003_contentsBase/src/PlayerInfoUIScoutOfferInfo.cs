/*
 * Fills the scout auction offer panel for one player: labels for the offers left, the top bid and
 * the time left, plus three rank rows cloned from a template. SetData registers the component as
 * appDataScout.OfferInfoUI and stores the player data. It then runs SetInfo for the labels and
 * rebuilds the rows under midObject; OnDestroy clears the registration. A null player, or one with
 * no betting teams, gets placeholder text and rows with no team.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System;
using UnityEngine;
using utilCommon;

public class PlayerInfoUIScoutOfferInfo : MonoBehaviour
{
	public GameObject basicObject;

	public GameObject midObject;

	public GameObject topObject;

	public GameObject shareObject;

	public UILabel finishTimeLabel;

	public UILabel offerMoneyLabel;

	public UILabel offerCountLabel;

	public GameObject offerPopupObject;

	public UIInput offerInput;

	public T_stScout_PlayerAbil m_pstScoutPlayerAbil;

	private void Start()
	{
		this.shareObject.SetActive(false);
	}

	public void SetData(T_stScout_PlayerAbil stScoutPlayerAbil)
	{
		appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
		scoutData.OfferInfoUI = this;
		this.m_pstScoutPlayerAbil = stScoutPlayerAbil;
		this.SetInfo(stScoutPlayerAbil);
		int i = 0;
		// Unity defers destruction to the end of the frame, so childCount stays the same and
		// indexing by i reaches every old row.
		while (i < this.midObject.transform.childCount)
		{
			UnityEngine.Object.DestroyObject(this.midObject.transform.GetChild(i).gameObject);
			i++;
		}
		for (int j = 0; j < 3; j++)
		{
			GameObject rankItem = NGUITools.AddChild(this.midObject, this.basicObject);
			// Rows sit 300 units apart on x: 37, 337 and 637 for j = 0, 1 and 2.
			rankItem.transform.localPosition = new Vector3(37 + j * 300, -171f, this.basicObject.transform.localPosition.z);
			rankItem.layer = this.basicObject.layer;
			rankItem.name = string.Format("itm_Rank_{0:D2}", j);
			T_stScout_AuctionBettingTeam mBettingTeam = null;
			// A team is passed only when the list has more than j entries, otherwise the row gets
			// null; two teams, for example, leave the third row empty.
			if (stScoutPlayerAbil != null && j < stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam.Length())
			{
				mBettingTeam = (T_stScout_AuctionBettingTeam)stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[j];
			}
			rankItem.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)j, mBettingTeam);
			rankItem.SetActive(true);
		}
	}

	private void SetInfo(T_stScout_PlayerAbil stScoutPlayerAbil)
	{
		appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
		dataAuction auctionData = scoutData.GetDataAuction();
		float configValue = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");
		// The number of offers left is the config value minus m_byMaxBettingCount, so a config of
		// 5 and a count of 2 give "(3/5)". This line runs even when the player is null.
		this.offerCountLabel.text = string.Format("{0}({1}/{2})", UIDefineInfo.GetStringLocalizing("$KeyString:UI_scout_menu_21"), configValue - auctionData.m_byMaxBettingCount, configValue);
		if (stScoutPlayerAbil == null)
		{
			this.finishTimeLabel.text = "--:--";
			this.offerMoneyLabel.text = "-";
			return;
		}
		if (stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam.Length() <= 0)
		{
			this.finishTimeLabel.text = "--:--";
			this.offerMoneyLabel.text = "-";
			return;
		}
		T_stScout_AuctionBettingTeam topBettingTeam = (T_stScout_AuctionBettingTeam)stScoutPlayerAbil.m_infoGoods.m_vecBettingTeam[0];
		this.offerMoneyLabel.text = stScoutPlayerAbil.m_infoGoods.m_n64MaxBettingMoney.ToString();
		appDataMain mainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		double remainSeconds = T_MINIDATETIME.DateDiff("s", mainData.GetServerMinidate(), stScoutPlayerAbil.m_infoGoods.m_dateEndBetting);
		if (0.0 < remainSeconds)
		{
			// Hours wrap at 24, so whole days drop out: 90061 seconds shows 01:01:01 and 3725
			// shows 01:02:05.
			int seconds = (int)(remainSeconds % 60.0);
			int minutes = (int)(remainSeconds / 60.0 % 60.0);
			int hours = (int)(remainSeconds / 3600.0 % 24.0);
			this.finishTimeLabel.text = hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
		}
		else
		{
			this.finishTimeLabel.text = "--:--";
		}
		this.shareObject.SetActive(false);
	}

	private void OnDestroy()
	{
		appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
		scoutData.OfferInfoUI = null;
	}
}
