/*
 * Drives the offer panel of a player detail view in two modes, transfer market and scout auction,
 * chosen by the type that SetData copies from the DetailInfo UI. SetData builds three ranked bid
 * rows from a grid template. UpdateUI and OnEnable then refresh the wish state, the deadline text
 * and the colours. OnEnable restarts a half-second countdown coroutine that calls UpdateDeadLine
 * until the server time reaches the end date, and in market mode it also starts a five-second
 * CheckTime loop that asks the lobby server for fresh player info. Button handlers send wish,
 * offer and scout bid requests, and the success callbacks update the shared table data and redraw
 * through UpdateUI.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


/// <summary>
/// DetailInfoOffer (
/// </summary>
public class DetailInfoOffer : MonoBehaviour
{
	#region public ObjectData

	/// <summary>
	/// Shows either the remaining time as hours:minutes:seconds or a finished-state key string; its
	/// font is swapped to a bold dynamic font only in the finished branches.
	/// </summary>
	public UILabel comTime;
	public UISprite comTimeFrameBG;

	public UILabel comStateDesc;

	public UILabel comWishNotice;
	public UISprite comWishBack;
	public UISprite comWishIcon;

	public GameObject gobWishIcon;
	public GameObject gobWishBtn;
	public GameObject gobItemListGrid;

	/// <summary>
	/// Market-mode offer popup; OfferBtnClicked opens it when no input-popup type is chosen, and
	/// OfferSuccess hides it.
	/// </summary>
	public OfferTransferMarketPopup comOfferTransferMarketPopup;

	/// <summary>
	/// Template row cloned three times into gobItemListGrid; it is deactivated after each build, so
	/// every clone is set active explicitly.
	/// </summary>
	public GameObject gobBasicItem;

	/// <summary>
	/// Last scout bid amount parsed in SendPacketFormPopup.
	/// </summary>
	public long m_lBidPrice;

	/// <summary>
	/// Deadline label and frame colours: a clear frame when another team leads, m_coMyBestOffer
	/// while my team leads, m_coFinished once the auction is over.
	/// </summary>
	private UnityEngine.Color m_coClear = UIDefineInfo.GetUIColor(0f, 0f, 0f, 0f);
	private UnityEngine.Color m_coMyBestOffer = UIDefineInfo.GetUIColor(214f, 138f, 11f, 255f);
	private UnityEngine.Color m_coFinished = UIDefineInfo.GetUIColor(211f, 6f, 6f, 255f);

	private appCommon.CMarketPlayerListData m_pMarketPlayerData;

	/// <summary>
	/// Top bid amount from the last time the rank rows were built, -1 before the first build;
	/// UpdateUI compares the current top bid against it and rebuilds the rows only when it changes.
	/// </summary>
	private long m_TempMoney = -1;

	/// <summary>
	/// Mode switch read by every method; it must be set before OnEnable runs, or neither of
	/// OnEnable's branches does anything. SetData sets it first.
	/// </summary>
	public DetailInfo.eDetailInfoType m_eDetailInfoType;

	/// <summary>
	/// Set true by every finished branch; OfferBtnClicked refuses new offers while it is set.
	/// </summary>
	private bool m_IsFinish;

	/// <summary>
	/// Scout bids with duplicates removed and sorted by amount, highest first; rebuilt in SetData
	/// and UpdateUI.
	/// </summary>
	private List<contentsBase.T_stScout_AuctionBettingTeam> ScoutPlayerAbilList = new List<contentsBase.T_stScout_AuctionBettingTeam>();

	#endregion

	
	/// <summary>
	/// 데이터설정
	/// </summary>
	public void SetData()
	{
		appLog.Log("DetailInfoOffer::SetData()");

		// The mode and, in market mode, the selected list row both come from the open
		// PlayerDetailInfo UI, so that UI must exist when SetData runs.
		DetailInfo comDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
		m_eDetailInfoType = comDetailInfo.m_eDetailInfoType;

		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			gobWishBtn.SetActive(true);

			// Keeps the selected row's data object; UpdateUI later writes the latest end date and
			// top bid amount into it.
			m_pMarketPlayerData = comDetailInfo.m_gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;

			appLog.Log("m_pMarketPlayerData : " + m_pMarketPlayerData);

			UIDefineInfo.ClearChild(this.gobItemListGrid);

			// 가격순으로 GameObject 생성
			for (int i = 0; i < 3; i++)
			{
				// Exactly three rows are created whatever the bid count, and row i takes list
				// entry i as stored. With two bids, rows 00 and 01 show them and row 02 is passed
				// null.
				appCommon.appDataTransferMarket pTransferMarketData =
					(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);

				if (pTransferMarketData == null)
				{
					appLog.LogError("appDataTransferMarket 정보가 없습니다.");
					return;
				}

				contentsBase.T_stTrade_BettingTeam pData = null;

				if (i < pTransferMarketData.m_listTradeBettingTeam.Count)
				{
					pData = pTransferMarketData.m_listTradeBettingTeam[i];

                    if (i == 0)
                    {
                        // Caches the first entry's amount so UpdateUI's change check starts from
                        // the row set just built.
                        this.m_TempMoney = pData.m_n64BettingMoney;
                    }
				}

				GameObject itemObj = NGUITools.AddChild(this.gobItemListGrid, this.gobBasicItem);
				itemObj.SetActive(true);

				itemObj.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)i, pData);
				// Suffixes each clone's name with its rank, 00 to 02.
				itemObj.name = itemObj.name + i.ToString("00");
			}

			this.gobBasicItem.SetActive(false);

			// Asks NGUI's grid to lay out the new children.
			this.gobItemListGrid.GetComponent<UIGrid>().repositionNow = true;

			UpdateUI();

			// Runs the OnEnable setup directly, so the deadline text and timers reflect the market
			// mode that has just been set.
			this.OnEnable();
		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{

			// Scout mode hides the wish button; WishBtnClicked only sends market wish-list
			// requests.
			this.gobWishBtn.SetActive(false);

			contentsBase.T_stScout_PlayerAbil pAbil = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;
			UIDefineInfo.ClearChild(this.gobItemListGrid);
			//== 중복 제거
			ScoutPlayerAbilList.Clear();
			for (int i = 0; i < pAbil.m_infoGoods.m_vecBettingTeam.Length(); i++)
			{
				contentsBase.T_stScout_AuctionBettingTeam pData = null;
				pData = (contentsBase.T_stScout_AuctionBettingTeam)pAbil.m_infoGoods.m_vecBettingTeam[i];
				// Two bids count as duplicates when both team name and amount match, and the first
				// occurrence is kept. Example: A 100, B 300, A 100 leaves A 100, B 300.
				if (ScoutPlayerAbilList.Find(obj => (obj.m_strBettingTeamName == pData.m_strBettingTeamName && obj.m_n64BettingMoney == pData.m_n64BettingMoney)) == null)
				{
					ScoutPlayerAbilList.Add(pData);
				}
			}
			// The sort guard uses the raw bid count; with one raw bid the list holds one entry and
			// needs no sort.
			if (pAbil.m_infoGoods.m_vecBettingTeam.Length() > 1)
			{
				// Sorts by amount, highest first, so A 100, B 300 becomes B 300, A 100 and rank 0
				// is the top bid. List.Sort is not stable, so bids with equal amounts may swap
				// places.
				ScoutPlayerAbilList.Sort((objA, objB) =>
					{
						if (objA.m_n64BettingMoney > objB.m_n64BettingMoney)
							return -1;
						else if (objA.m_n64BettingMoney < objB.m_n64BettingMoney)
							return 1;
						return 0;
					}
				);

			}
			// 가격순으로 GameObject 생성
			for (int i = 0; i < 3; i++)
			{
				contentsBase.T_stScout_AuctionBettingTeam pData = null;

				if (i < ScoutPlayerAbilList.Count)
				{
					pData = ScoutPlayerAbilList[i];
					if (i == 0)
					{
						// As in market mode, caches the top bid for UpdateUI's change check.
						this.m_TempMoney = pData.m_n64BettingMoney;
					}
				}

				GameObject itemObj = NGUITools.AddChild(this.gobItemListGrid, this.gobBasicItem);
				itemObj.SetActive(true);

				itemObj.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)i, pData);
				itemObj.name = itemObj.name + i.ToString("00");
			}

			this.gobBasicItem.SetActive(false);

			this.gobItemListGrid.GetComponent<UIGrid>().repositionNow = true;

			UpdateUI();
		}
	}


	/// <summary>
	/// Unity Event OnEnable (
	/// </summary>
	void OnEnable()
	{
		appLog.LogWarning("OnEnable ");

		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			// Stopping everything before starting again keeps only one CheckTime and one countdown
			// chain alive, because OnEnable is re-run by SetData and by every UpdateUI.
			StopAllCoroutines();
			StartCoroutine(CheckTime());

			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return;
			}

			// Values 0 and 1 both mark the auction finished, each with its own key strings and no
			// countdown; any other value, including -1, falls through to the time-based branch.
			if (m_pMarketPlayerData.m_wIsSuccessfulBid == 0)       // 성사 : 1 미성사 : 0 ,미판매됨 : -1
			{
				comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
				comTime.text = "$KeyString:UI_scout_menu_23";
				comTime.color = 	m_coFinished;
				comTimeFrameBG.color = m_coFinished;
				comStateDesc.text = "$KeyString:UI_TEXT_pop_110";
				// Blocks further offers through OfferBtnClicked.
				this.m_IsFinish = true;
			}
			else if (m_pMarketPlayerData.m_wIsSuccessfulBid == 1)       // 성사 : 1 미성사 : 0 ,미판매됨 : -1
			{
				comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
				comTime.text = "$KeyString:UI_scout_menu_24";
				comTime.color = m_coFinished;
				comTimeFrameBG.color = m_coFinished;
				comStateDesc.text = "$KeyString:UI_TEXT_pop_111";
				this.m_IsFinish = true;
			}
			else
			{
				contentsBase.T_MINIDATETIME currTime = pMainData.GetServerMinidate();
				contentsBase.T_MINIDATETIME finalTime = m_pMarketPlayerData.pTradeMarketPlayerList.m_dateEnd;
				// Draws the current state once right away; the countdown then redraws it every
				// half second.
				this.UpdateDeadLine(currTime, finalTime);

				// 경매일 동안 카운트 다운
				if (currTime < finalTime)
					StartCoroutine(CountDownTimer());
			}

			appLog.LogWarning("currTime : " + pMainData.GetServerMinidate().AsString());
			appLog.LogWarning("finalTime : " + m_pMarketPlayerData.pTradeMarketPlayerList.m_dateEnd.AsString());
		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{
			StopAllCoroutines();
			// In scout mode CheckTime's body does nothing, so this coroutine ends at once.
			StartCoroutine(CheckTime());

			contentsBase.T_stScout_PlayerAbil pScout_PlayerAbil = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;
			// With no bids yet, the betting end date in the shared scout data is overwritten with
			// the auction's end date, so the countdown has a deadline to run to.
			if (pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam.Length() == 0)
			{
				pScout_PlayerAbil.m_infoGoods.m_dateEndBetting = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.GetDataAuction().m_dateAuctionEnd;
			}

			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return;
			}

			contentsBase.T_MINIDATETIME currTime = pMainData.GetServerMinidate();
			contentsBase.T_MINIDATETIME finalTime = pScout_PlayerAbil.m_infoGoods.m_dateEndBetting;
			UpdateDeadLine(currTime, finalTime);

			// 경매일 동안 카운트 다운
			if (currTime < finalTime)
				StartCoroutine(CountDownTimer());

			appLog.LogWarning("currTime : " + pMainData.GetServerMinidate().AsString());
			appLog.LogWarning("finalTime : " + pScout_PlayerAbil.m_infoGoods.m_dateEndBetting.AsString());
		}
	}

	/// <summary>
	/// Unity Event OnDisable (
	/// </summary>
	void OnDisable()
	{
		// Both modes stop the same two coroutines by name.
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			this.StopCoroutine("CountDownTimer");
			this.StopCoroutine("CheckTime");
		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{
			this.StopCoroutine("CountDownTimer");
			this.StopCoroutine("CheckTime");
		}
	}

	/// <summary>
	/// 타임라인 수정
	/// </summary>
	private void UpdateDeadLine(contentsBase.T_MINIDATETIME currTime, contentsBase.T_MINIDATETIME finalTime)
	{
		// Both branches take the times from the caller and read the table data only to decide
		// whether my team holds the best offer.
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return;
			}

			appCommon.appDataTransferMarket pTransferMarketData =
				(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
			if (pTransferMarketData == null)
			{
				appLog.LogError("appDataTransferMarket 정보가 없습니다.");
				return;
			}
			bool IsMyBestOffer = false;
			// In market mode the best offer is the first entry of the betting list; an empty list
			// leaves IsMyBestOffer false.
			if (0 < pTransferMarketData.m_listTradeBettingTeam.Count)
			{
				if (pMainData.m_stMainInfo.m_stMyTeam.m_serialTeam == pTransferMarketData.m_listTradeBettingTeam[0].m_serialBettingTeam)
				{
					IsMyBestOffer = true;
				}
			};

			// DateDiff is called with "s", so diffTotalSeconds holds whole seconds
			// left until finalTime. It is negative once the deadline has passed, but that branch
			// never formats it.
			double diffTotalSeconds = contentsBase.T_MINIDATETIME.DateDiff("s", currTime, finalTime);
			//데드라인 지남 - 나의 베스트 오퍼면 낙찰, 입찰에 성공, 입찰 실패
			if (currTime > finalTime)
			{
				// Past the deadline, the text depends only on whether my team leads, and both
				// cases mark the auction finished.
				if (IsMyBestOffer)
				{
					comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
					comTime.text = "$KeyString:UI_TEXT_menu_2";
					comTime.color = m_coFinished;
					comTimeFrameBG.color = m_coFinished;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_112";
					this.m_IsFinish = true;
				}
				else
				{
					comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
					comTime.text = "$KeyString:UI_TEXT_menu_3";
					comTime.color = m_coFinished;
					comTimeFrameBG.color = m_coFinished;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_123";
					this.m_IsFinish = true;
				}
			}
			else //시간내이면 시간표시
			{
				// When the times are exactly equal, the greater-than test fails and this branch
				// shows 00:00:00. The int casts drop fractions. Example: 93784 s gives 4 seconds,
				// 3 minutes, 2 hours and 1 day.
				int diffForSeconds = (int)(diffTotalSeconds % 60);
				int diffForMinutes = (int)(diffTotalSeconds / 60 % 60);
				int diffForHours = (int)(diffTotalSeconds / 60 / 60 % 24);
				int diffForDays = (int)(diffTotalSeconds / 60 / 60 / 24);

				// Days fold into the hours field, so hours can pass 24. Continuing the example, 2
				// + 1 * 24 gives 26:03:04; ToString("00") pads but does not cap, so 100 hours
				// prints as 100.
				diffForHours = diffForHours + diffForDays * 24;

				comTime.text = diffForHours.ToString("00") + ":" + diffForMinutes.ToString("00") + ":" + diffForSeconds.ToString("00");

				//나의 베스트 오퍼면
				if (IsMyBestOffer)
				{
					comTime.color = m_coMyBestOffer;
					comTimeFrameBG.color = m_coMyBestOffer;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_125";
				}
				else //포기해도됨
				{
					// When my team is not leading, the text is white on a clear frame.
					comTime.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, 255f);
					comTimeFrameBG.color = m_coClear;

					// The team that listed the player gets UI_TEXT_pop_126 instead of the usual
					// not-leading text.
					if (pMainData.m_stMainInfo.m_stMyTeam.m_serialTeam == m_pMarketPlayerData.pTradeMarketPlayerList.m_serialTeam)
                    {
						comStateDesc.text = "$KeyString:UI_TEXT_pop_126";
                    }
					else
                    {
						comStateDesc.text = "$KeyString:UI_TEXT_pop_127";
                    }
				}
			}

		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{
			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return;
			}

			contentsBase.T_stScout_PlayerAbil pScout_PlayerAbil = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;
			bool IsMyBestOffer = false;
			// Scout bids are not pre-sorted here, so a scan finds the leader.
			if (0 < pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam.Length())
			{
				long iSerialBestTeam = 0;
				long name = 0;
				for (int i = 0; i < pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam.Length(); i++)
				{
					contentsBase.T_stScout_AuctionBettingTeam pAuctionTradeBetting;
					// The scan uses a strict greater-than from a start of 0, so on a tie the
					// earlier bid wins, and bids of 0 or less are never picked, which leaves the
					// best serial at 0. Example: 200, 500, 500 picks the first 500.
					if (name < ((contentsBase.T_stScout_AuctionBettingTeam)pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam[i]).m_n64BettingMoney)
					{
						pAuctionTradeBetting = ((contentsBase.T_stScout_AuctionBettingTeam)pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam[i]);
						name = ((contentsBase.T_stScout_AuctionBettingTeam)pScout_PlayerAbil.m_infoGoods.m_vecBettingTeam[i]).m_n64BettingMoney;
						iSerialBestTeam = pAuctionTradeBetting.m_serialBettingTeam;
					}

				};
				if (pMainData.m_stMainInfo.m_stMyTeam.m_serialTeam == iSerialBestTeam)
				{
					IsMyBestOffer = true;
				}
			};

			double diffTotalSeconds = contentsBase.T_MINIDATETIME.DateDiff("s", currTime, finalTime);
			//데드라인 지남 - 나의 베스트 오퍼면 낙찰, 입찰에 성공, 입찰 실패
			if (currTime > finalTime)
			{
				if (IsMyBestOffer)
				{
					comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
					comTime.text = "$KeyString:UI_TEXT_menu_2";
					comTime.color = m_coFinished;
					comTimeFrameBG.color = m_coFinished;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_112";
					m_IsFinish = true;
				}
				else
				{
					comTime.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
					comTime.text = "$KeyString:UI_TEXT_menu_3";
					comTime.color = m_coFinished;
					comTimeFrameBG.color = m_coFinished;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_123";
					m_IsFinish = true;
				}
			}
			else //시간내이면 시간표시
			{
				int diffForSeconds = (int)(diffTotalSeconds % 60);
				int diffForMinutes = (int)(diffTotalSeconds / 60 % 60);
				int diffForHours = (int)(diffTotalSeconds / 60 / 60 % 24);
				int diffForDays = (int)(diffTotalSeconds / 60 / 60 / 24);

				diffForHours = diffForHours + diffForDays * 24;

				comTime.text = diffForHours.ToString("00") + ":" + diffForMinutes.ToString("00") + ":" + diffForSeconds.ToString("00");

				//나의 베스트 오퍼면
				if (IsMyBestOffer)
				{
					comTime.color = m_coMyBestOffer;
					comTimeFrameBG.color = m_coMyBestOffer;
					comStateDesc.text = "$KeyString:UI_TEXT_pop_125";
				}
				else //포기해도됨
				{
					comTime.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, 255f);
					comTimeFrameBG.color = m_coClear;
					// Scout mode has no seller case, so the not-leading text is always
					// UI_TEXT_pop_127.
					comStateDesc.text = "$KeyString:UI_TEXT_pop_127";
				}
			}
		}
	}
	
	/// <summary>
	/// 경매가 진행됨에따라 데드라임 짧아지는 타이머
	/// </summary>
	/// <returns></returns>
	IEnumerator CountDownTimer()
	{
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			// Each run waits half a second, redraws with fresh server time, and starts a new copy
			// of itself while the deadline is still ahead; the chain ends once currTime reaches
			// finalTime.
			yield return new WaitForSeconds(0.5f);

			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				yield return null;
			}
			contentsBase.T_MINIDATETIME currTime = pMainData.GetServerMinidate();
			contentsBase.T_MINIDATETIME finalTime = m_pMarketPlayerData.pTradeMarketPlayerList.m_dateEnd;
			UpdateDeadLine(currTime, finalTime);

			if (currTime < finalTime)
				StartCoroutine(CountDownTimer());
			else
				yield return null;
		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{
			yield return new WaitForSeconds(0.5f);

			appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				yield return null;
			}

			// Reads the scout end date on each tick, so a date written later, such as by OnEnable,
			// is picked up.
			contentsBase.T_stScout_PlayerAbil pScout_PlayerAbil = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;
			contentsBase.T_MINIDATETIME currTime = pMainData.GetServerMinidate();
			contentsBase.T_MINIDATETIME finalTime = pScout_PlayerAbil.m_infoGoods.m_dateEndBetting;
			UpdateDeadLine(currTime, finalTime);

			if (currTime < finalTime)
				StartCoroutine(CountDownTimer());
			else
				yield return null;
		}
	}

	/// <summary>
	/// 찜 버튼 누름
	/// </summary>
	void WishBtnClicked()
	{
		appLog.Log("WishBtnClicked 눌림");

		appCommon.appDataLogin pLoginData =
					(appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		if (pLoginData == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}


		appCommon.appDataTransferMarket pTransferMarketData =
			(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if (pTransferMarketData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}

		// A loading page goes up before either request is sent.
		UIDefineInfo.AddLoadingPage();
		// The table's current wish flag picks the request: a wished listing sends a cancel,
		// otherwise a register, both keyed by the user serial and this listing's market player
		// serial.
		if (pTransferMarketData.m_IsWish)
		{
			contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL wish = new contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL();
			wish.m_keyRoute = pLoginData.m_serialUser;
			wish.m_serialMarketPlayer = m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer;

			UIDefineInfo.AddLoadingPage();
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(wish, netCommon.SERVER_TYPE.SERVER_Lobby);
		}
		else
		{
			contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST wish = new contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST();
			wish.m_keyRoute = pLoginData.m_serialUser;
			wish.m_serialMarketPlayer = m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer;

			appLog.Log("CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST 보냄");
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(wish, netCommon.SERVER_TYPE.SERVER_Lobby);
		}
	}

	/// <summary>
	/// 금액을 제시
	/// </summary>
	public void OfferBtnClicked()
	{
		appLog.Log("OfferBtnClicked 눌림");

		appCommon.appDataMain pMainData =
					(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (pMainData == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}



		// Checks run in order: own listing (market mode only), then finished auction, then popup
		// choice; the first check that fails shows an alert and returns.
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			//자신이 리스팅 요청한 우리팀 선수면 스킵
			
			if (pMainData.m_stMainInfo.m_stMyTeam.m_serialTeam == m_pMarketPlayerData.pTradeMarketPlayerList.m_serialTeam)
			{
				// Offering on a listing your own team put up is refused with an alert.
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty
					, "$KeyString:UI_TEXT_pop_128", null, string.Empty, null, string.Empty
					, appMgr.E_EffectSoundType.AlertAlarm);
				return;
			}
			
		}

		//입찰기한이 지났으면 막음
		if (m_IsFinish)
		{
			// Blocks offers once any finished branch has set m_IsFinish.
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty
				, "$KeyString:UI_TEXT_pop_129", null, string.Empty, null, string.Empty
				, appMgr.E_EffectSoundType.AlertAlarm);
			return;
		}

		object objPopupParam = null;
		UIPopup_Input.E_PopupInputType e_Type = UIPopup_Input.E_PopupInputType.None;

		// Only scout mode sets an input-popup type; market mode keeps None and uses its own popup.
		switch (m_eDetailInfoType)
		{
			case DetailInfo.eDetailInfoType.Scout:
				{
					e_Type = UIPopup_Input.E_PopupInputType.Scout_Offer;
					objPopupParam = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;
				}
				break;
		}


		switch (e_Type)
		{
			case UIPopup_Input.E_PopupInputType.None:
				{
					comOfferTransferMarketPopup.SetData(m_pMarketPlayerData, m_eDetailInfoType);
				}
				break;
			default:
				{
					// The callback is named by string on this GameObject, so the name must match
					// SendPacketFormPopup below.
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupInputUI(null, e_Type, objPopupParam, null, this.gameObject, "SendPacketFormPopup");
				}
				break;
		}


	}

	/// <summary>
	/// 위시 추가 성공시 넘어옴
	/// </summary>
	public void AddWishSuccess()
	{
		// UpdateUI redraws the wish state from the table's m_IsWish, and then the listing is
		// copied into the local wish dictionary and a confirmation popup appears.
		UpdateUI();
		AddWishItem();
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3"
			, "$KeyString:UI_TRANSFER_pop_1", null, string.Empty, null, string.Empty
			, appMgr.E_EffectSoundType.AlertAlarm);
	}

	private void AddWishItem()
	{
		appCommon.appDataTransferMarket pTransferMarketData =
			(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if (pTransferMarketData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}

		// The ContainsKey guard keeps one entry per market player serial, even when both a wish
		// and a later OfferSuccess add the same listing.
		if (!pTransferMarketData.m_dicMarketWishList.ContainsKey(m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer))
		{
			pTransferMarketData.m_dicMarketWishList.Add(m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer, m_pMarketPlayerData);
		}
	}

	/// <summary>
	/// 위시 삭제 성공시 넘어옴
	/// </summary>
	public void RemoveWishSuccess()
	{
		// Mirrors AddWishSuccess without a popup; a serial not in the dictionary is left alone.
		UpdateUI();
        RemoveWishItem();
	}

    private void RemoveWishItem()
    {
        appCommon.appDataTransferMarket pTransferMarketData =
            (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
        if (pTransferMarketData == null)
        {
            appLog.LogError("appDataTransferMarket 정보가 없습니다.");
            return;
        }

        if (pTransferMarketData.m_dicMarketWishList.ContainsKey(m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer))
        {
            pTransferMarketData.m_dicMarketWishList.Remove(m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer);
        }
    }

	/// <summary>
	/// 5초마다 경매기간이 아닌지 체크해서 오퍼하기 버튼 비진성화 시키기.
	/// </summary>
	IEnumerator CheckTime()
	{
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			// Only market mode does anything. Each run waits five seconds and, while the deadline
			// is still ahead, starts the next run before it may send the info request; after the
			// deadline the loop stops.
			yield return new WaitForSeconds(5.0f);

			appCommon.appDataMain pMainData =
						(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

			if (pMainData == null)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				yield return null;
			}

			contentsBase.T_MINIDATETIME currTime = pMainData.GetServerMinidate();
			contentsBase.T_MINIDATETIME finalTime = m_pMarketPlayerData.pTradeMarketPlayerList.m_dateEnd;

			if (currTime < finalTime)
			{
				StartCoroutine(CheckTime());

				double diffTotalSeconds = contentsBase.T_MINIDATETIME.DateDiff("s", currTime, finalTime);

				// The threshold is in seconds, as is diffTotalSeconds. At or under it, each 5-second
				// tick asks the lobby server for fresh player info, and the reply drives UpdateUI.
				if (30000000 >= diffTotalSeconds)
				{
					appCommon.appDataLogin pLoginData =
							(appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

					if (pLoginData == null)
					{
						appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
						yield return null;
					}

					contentsBase.CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO PlayerInfo = new contentsBase.CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO();
					PlayerInfo.m_keyRoute = pLoginData.m_serialUser;
					PlayerInfo.m_serialMarketPlayer = m_pMarketPlayerData.pTradeMarketPlayerList.m_serialMarketPlayer;

					appLog.Log("CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO 보냈습니다.");
					utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(PlayerInfo, netCommon.SERVER_TYPE.SERVER_Lobby);
				}
			}
			else
				yield return null;
		}
	}

	/// <summary>
	/// 금액 제시 성공시 넘어옴
	/// </summary>
	public void OfferSuccess()
	{
		// Closes the market offer popup first, before any table check can return early.
		comOfferTransferMarketPopup.gameObject.SetActive(false);
		appCommon.appDataMain pMainData =
						(appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (pMainData == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		appCommon.appDataTransferMarket pTransferMarketData =
			(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);

		if (pTransferMarketData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		// A top bid equal to the buyout price counts as an immediate purchase. The betting end is
		// set to the current server time, so UpdateUI copies it into the listing and the deadline
		// branch ends the auction.
		if (m_pMarketPlayerData.pTradeMarketPlayerList.m_n64BuyOutMoney == pTransferMarketData.m_listTradeBettingTeam[0].m_n64BettingMoney)
		{
			//즉시 구입하기를 눌렀다면
			pTransferMarketData.m_dateBettingEnd = pMainData.GetServerMinidate();
		}
		
		// A player the user has bid on is also added to the local wish dictionary.
		AddWishItem();
		UpdateUI();
	}

	/// <summary>
	/// 위시가 추가되거나 삭제되면 업데이트 해줌
	/// </summary>
	public void UpdateUI()
	{
		if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
		{
			appLog.Log("업데이트!");

			appCommon.appDataTransferMarket pTransferMarketData =
						(appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);

			if (pTransferMarketData == null)
			{
				appLog.LogError("appDataTransferMarket 정보가 없습니다.");
				return;
			}

			// Copies the table's end date and top bid amount into the selected listing, so
			// OnEnable and the timers read current values.
			m_pMarketPlayerData.pTradeMarketPlayerList.m_dateEnd = pTransferMarketData.m_dateBettingEnd;
			if (0 < pTransferMarketData.m_listTradeBettingTeam.Count)
			{
				m_pMarketPlayerData.pTradeMarketPlayerList.m_n64BettingMoney = pTransferMarketData.m_listTradeBettingTeam[0].m_n64BettingMoney;
			}

			// Both states use the same notice text; a wished listing shows a red background with
			// the icon, otherwise the background is grey and the icon is hidden.
			if (pTransferMarketData.m_IsWish)
			{
				comWishNotice.text = "$KeyString:UI_TRANSFER_list_12";
				comWishBack.color = new Color(0.882f, 0.070f, 0.000f);
				comWishIcon.color = Color.white;

				gobWishIcon.SetActive(true);
			}
			else
			{
				comWishNotice.text = "$KeyString:UI_TRANSFER_list_12";
				comWishBack.color = new Color(0.282f, 0.2821f, 0.283f);
				comWishIcon.color = Color.white;
				gobWishIcon.SetActive(false);
			}
			
			if(0 < pTransferMarketData.m_listTradeBettingTeam.Count)
			{
				appLog.LogError("검사하기");
				contentsBase.T_stTrade_BettingTeam pData = pTransferMarketData.m_listTradeBettingTeam[0];
				// Rows are rebuilt only when the top bid amount differs from the cached one, so a
				// change in the lower ranks alone does not redraw them.
				if (m_TempMoney != pData.m_n64BettingMoney)
				{
					m_TempMoney = pData.m_n64BettingMoney;
					appLog.LogError("지우기");
					UIDefineInfo.ClearChild(this.gobItemListGrid);

					for (int i = 0; i < 3; i++)
					{
						contentsBase.T_stTrade_BettingTeam pBetData = null;

						if (i < pTransferMarketData.m_listTradeBettingTeam.Count)
						{
							pBetData = pTransferMarketData.m_listTradeBettingTeam[i];
						}

						GameObject itemObj = NGUITools.AddChild(this.gobItemListGrid, this.gobBasicItem);
						itemObj.SetActive(true);

						itemObj.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)i, pBetData);
						itemObj.name = itemObj.name + i.ToString("00");
					}

					this.gobBasicItem.SetActive(false);

					this.gobItemListGrid.GetComponent<UIGrid>().repositionNow = true;
				}
			}

			
		}
		else if (m_eDetailInfoType == DetailInfo.eDetailInfoType.Scout)
		{
			appLog.Log("업데이트!");
			contentsBase.T_stScout_PlayerAbil pAbil = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil;

			// With no scout bids the rows keep their current state, and only the final OnEnable
			// call runs.
			if (0 < pAbil.m_infoGoods.m_vecBettingTeam.Length())
			{
				appLog.LogError("검사하기");

				ScoutPlayerAbilList.Clear();
				for (int i = 0; i < pAbil.m_infoGoods.m_vecBettingTeam.Length(); i++)
				{
					contentsBase.T_stScout_AuctionBettingTeam pData = null;
					pData = (contentsBase.T_stScout_AuctionBettingTeam)pAbil.m_infoGoods.m_vecBettingTeam[i];
					if(ScoutPlayerAbilList.Find(obj => (obj.m_strBettingTeamName == pData.m_strBettingTeamName && obj.m_n64BettingMoney == pData.m_n64BettingMoney)) == null)
					{
						ScoutPlayerAbilList.Add(pData);
					}
				}
				appLog.Log("ScoutPlayerAbilList" + ScoutPlayerAbilList.Count);
				if (ScoutPlayerAbilList.Count > 1)
				{
					ScoutPlayerAbilList.Sort((objA, objB) =>
						{
							if (objA.m_n64BettingMoney > objB.m_n64BettingMoney)
								return -1;
							else if (objA.m_n64BettingMoney < objB.m_n64BettingMoney)
								return 1;
							return 0;
						}
					);

				}
						
				// The list holds at least one entry here because the raw bid array was non-empty,
				// and after the sort index 0 is the highest amount.
				contentsBase.T_stScout_AuctionBettingTeam pTopBid = ScoutPlayerAbilList[0];
				if (m_TempMoney != pTopBid.m_n64BettingMoney)
				{
					appLog.LogError("지우기");
					UIDefineInfo.ClearChild(this.gobItemListGrid);
					m_TempMoney = pTopBid.m_n64BettingMoney;
					for (int i = 0; i < 3; i++)
					{
						contentsBase.T_stScout_AuctionBettingTeam pBetData = null;

						if (i < ScoutPlayerAbilList.Count)
						{
							pBetData = ScoutPlayerAbilList[i];
							if (i == 0)
							{
								this.m_TempMoney = pBetData.m_n64BettingMoney;
							}
						}

						GameObject itemObj = NGUITools.AddChild(this.gobItemListGrid, this.gobBasicItem);
						itemObj.SetActive(true);

						itemObj.GetComponent<PlayerInfoUIOfferRank>().SetData((PlayerInfoUIOfferRank.E_RankingType)i, pBetData);
						itemObj.name = itemObj.name + i.ToString("00");
					}

					this.gobBasicItem.SetActive(false);

					this.gobItemListGrid.GetComponent<UIGrid>().repositionNow = true;
				}

				appLog.Log("m_TempMoney" + m_TempMoney);
			}
						
		}

		// Ends every refresh by re-running the OnEnable setup, which restarts the timers and
		// redraws the deadline from current data.
		this.OnEnable();
	}


	/// <summary>
	/// Callback from the scout input popup opened in OfferBtnClicked; sends one auction bid request
	/// to the lobby server.
	/// </summary>
	void SendPacketFormPopup(object obj)
	{
		//Scout 입찰하기
		contentsBase.CPT_SCOUT_UB_RQ_AUCTION_REGIST pAction = new contentsBase.CPT_SCOUT_UB_RQ_AUCTION_REGIST();
		// Builds the scout bid from the app data manager's login and scout data, not from the
		// table lookups used elsewhere.
		pAction.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
		pAction.m_serialTeam = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		pAction.m_serialScoutPlayer = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil.m_serialScoutPlayer;

		//입력가격
		pAction.m_n64BettingMoney = Convert.ToInt64((string)obj);
		// The amount was parsed from the popup's string by Convert.ToInt64. A null string gives 0,
		// non-numeric text throws FormatException and values beyond long's range throw
		// OverflowException, all before anything is sent.
		m_lBidPrice = pAction.m_n64BettingMoney;
		// Shows the network loading indicator before the request goes to the lobby server.
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pAction, netCommon.SERVER_TYPE.SERVER_Lobby);
	}
}
