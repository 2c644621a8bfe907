/*
 * Fills a recycled, vertically scrolling list of transfer-market player rows from one of three
 * dictionaries held in the transfer-market data table: the market, registration or wish-list
 * dictionary. SetData picks the dictionary that matches the mode of the open TransferMarket UI. It
 * builds an ordered key list, sorting it for two of the modes, and then configures the
 * ReusableItemList with this object as its row setter. The list then calls SetReusableItem for
 * each visible row index. That method maps the index through the ordered keys to a dictionary
 * entry, and in market mode it asks the server for the next page as the index nears the end of the
 * pages loaded so far.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;
using UnityEngine;

public class TransferList : MonoReusableItemSetter
{
	/// <summary>
	/// Handed to every row item as the object that row belongs to.
	/// </summary>
	public TransferMarketList m_TransferMarketList;

	public GameObject ListItem;

	public GameObject gobDummy;

	/// <summary>
	/// Top-left position of the first row; replaced by gobDummy's local position whenever SetData
	/// runs with a dummy assigned.
	/// </summary>
	private Vector3 StartPos = new Vector3(0f, 46f, 0f);

	/// <summary>
	/// Points at one of the data table's own dictionaries, not a copy, so rows show whatever that
	/// table holds when they are drawn.
	/// </summary>
	private Dictionary<long, CMarketPlayerListData> m_dicCurrTransfer;

	/// <summary>
	/// Display order: row index N shows the entry whose key is at position N here.
	/// </summary>
	private List<long> m_CurrSerialMarketPlayerList = new List<long>();

	/// <summary>
	/// Mode the key list was last built for; SetData rebuilds only when the UI's mode differs from
	/// this.
	/// </summary>
	public TransferMarket.eTransferMarketType TransferType = TransferMarket.eTransferMarketType.Bookmark;

	/// <summary>
	/// Returns false to tell the list there is no row at this index, and true once the row object
	/// has been filled.
	/// </summary>
	public override bool SetReusableItem(GameObject gob, int iIndex)
	{
		if (m_dicCurrTransfer == null)
		{
			appLog.Log("TransferMarketList 정보가 없습니다.");
			return false;
		}
		appDataTransferMarket appDataTransferMarket = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
		if (appDataTransferMarket == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return false;
		}
		// Both bounds checks are needed: the index must be valid in the ordered key list and must
		// also stay within the dictionary's size.
		if (iIndex >= m_CurrSerialMarketPlayerList.Count)
		{
			appLog.Log("출력 끝");
			return false;
		}
		if (iIndex >= m_dicCurrTransfer.Count)
		{
			appLog.Log("출력 끝");
			return false;
		}
		TransferMarket comTransferMarket = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>();
		// In market mode rows arrive from the server in pages of 20, so nearing the end of the
		// loaded rows triggers a request for the next page.
		if (comTransferMarket.TransferMarketType == TransferMarket.eTransferMarketType.Market)
		{
			int iValue = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.m_nSelectPage;
			// Worked example: with page 1 loaded, index 11 gives 11 + 9 = 20 >= 20, so page 2 is
			// requested. That request stores 2 as the selected page, so the next request waits
			// until index 31, since 31 + 9 = 40.
			if (iIndex + 9 >= 20 * iValue)
			{
				appLog.Log("서버 요청 추가 정보 로드1");
				RequestTransferListInfo(++iValue, 20);
				appLog.Log("서버 요청 추가 정보 로드");
			}
		}
		gob.layer = ListItem.layer;
		// Zero-padded so names sort in row order; index 7 becomes "flag_0007".
		gob.name = $"flag_{iIndex:D4}";
		// Row items get a flag that is true only in bookmark mode.
		bool bTransferBookMarkList = false;
		if (comTransferMarket != null && comTransferMarket.TransferMarketType == TransferMarket.eTransferMarketType.Bookmark)
		{
			bTransferBookMarkList = true;
		}
		gob.GetComponent<TransferMarketListItem>().SetData(m_dicCurrTransfer[m_CurrSerialMarketPlayerList[iIndex]], m_TransferMarketList.gameObject, bTransferBookMarkList);
		return true;
	}

	/// <summary>
	/// bInit decides whether a rebuilt list is cleared or invalidated, and whether the mode it was
	/// built for is recorded.
	/// </summary>
	public void SetData(bool bInit)
	{
		appLog.Log("SetData");
		// The list component is created on first use, so this object needs no ReusableItemList in
		// the scene.
		ReusableItemList reusableItemList = base.gameObject.GetComponent<ReusableItemList>();
		if (null == reusableItemList)
		{
			reusableItemList = base.gameObject.AddComponent<ReusableItemList>();
		}
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (appDataMain == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		appDataTransferMarket appDataTransferMarket = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
		if (appDataTransferMarket == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		TransferMarket comTransferMarket = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>();
		// Because the field starts as Bookmark, a first call while the UI is already in bookmark
		// mode takes the else branch, and the key list stays as it is.
		if (TransferType != comTransferMarket.TransferMarketType)
		{
			m_CurrSerialMarketPlayerList.Clear();
			switch (comTransferMarket.TransferMarketType)
			{
			case TransferMarket.eTransferMarketType.Market:
			{
				// Market entries keep the dictionary's enumeration order with no client-side sort;
				// the Contains check keeps each key once.
				m_dicCurrTransfer = appDataTransferMarket.m_dicMarketNormalList;
				foreach (KeyValuePair<long, CMarketPlayerListData> item in m_dicCurrTransfer)
				{
					if (!m_CurrSerialMarketPlayerList.Contains(item.Key))
					{
						m_CurrSerialMarketPlayerList.Add(item.Key);
					}
				}
				// Shows the no-search-result object when the market dictionary has no entries and
				// hides it otherwise.
				if (m_CurrSerialMarketPlayerList.Count == 0)
				{
					utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.gobNoSearchData.SetActive(value: true);
				}
				else
				{
					utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.gobNoSearchData.SetActive(value: false);
				}
				break;
			}
			case TransferMarket.eTransferMarketType.Registration:
			{
				m_dicCurrTransfer = appDataTransferMarket.m_dicMarketRegistList;
				eSortOption eSortoption = appDataTransferMarket.m_pFilter.m_eSortOption;
				eSortType eSorttype = appDataTransferMarket.m_pFilter.m_eSortType;
				// Sorting works on a copied list of pairs, so the data table's dictionary is not
				// reordered; only the keys are kept afterwards.
				List<KeyValuePair<long, CMarketPlayerListData>> listRegist = m_dicCurrTransfer.ToList();
				listRegist.Sort(delegate(KeyValuePair<long, CMarketPlayerListData> data1, KeyValuePair<long, CMarketPlayerListData> data2)
				{
					// Sort type and direction come from the shared filter and are read once,
					// before sorting starts. An unknown sort type returns 0 for every pair, which
					// leaves the order unspecified.
					switch (eSorttype)
					{
					case eSortType.eSortType_Age:
					{
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							// Age is computed from the stored age and season against the current
							// season, using one temporary info object that is filled for each side
							// in turn.
							T_stPlayerInfo pAgeInfoAsc = new T_stPlayerInfo();
							pAgeInfoAsc.m_stPlayerInfoBasic.m_byAge = data1.Value.pTradeMarketPlayerList.m_byAge;
							pAgeInfoAsc.m_stPlayerInfoBasic.m_nSerialSeason = data1.Value.pTradeMarketPlayerList.m_nSerialSeason;
							byte byAge1Asc = PlayerFunction.GetPlayerAge(pAgeInfoAsc, appDataMain.GetSerialSeason());
							pAgeInfoAsc.m_stPlayerInfoBasic.m_byAge = data2.Value.pTradeMarketPlayerList.m_byAge;
							pAgeInfoAsc.m_stPlayerInfoBasic.m_nSerialSeason = data2.Value.pTradeMarketPlayerList.m_nSerialSeason;
							byte byAge2Asc = PlayerFunction.GetPlayerAge(pAgeInfoAsc, appDataMain.GetSerialSeason());
							if (byAge1Asc < byAge2Asc)
							{
								return -1;
							}
							return (byAge1Asc > byAge2Asc) ? 1 : 0;
						}
						// This direction puts the older player first: a greater age returns -1,
						// equal ages return 0 and a lesser age returns 1.
						T_stPlayerInfo pAgeInfo = new T_stPlayerInfo();
						pAgeInfo.m_stPlayerInfoBasic.m_byAge = data1.Value.pTradeMarketPlayerList.m_byAge;
						pAgeInfo.m_stPlayerInfoBasic.m_nSerialSeason = data1.Value.pTradeMarketPlayerList.m_nSerialSeason;
						byte byAge1 = PlayerFunction.GetPlayerAge(pAgeInfo, appDataMain.GetSerialSeason());
						pAgeInfo.m_stPlayerInfoBasic.m_byAge = data2.Value.pTradeMarketPlayerList.m_byAge;
						pAgeInfo.m_stPlayerInfoBasic.m_nSerialSeason = data2.Value.pTradeMarketPlayerList.m_nSerialSeason;
						byte byAge2 = PlayerFunction.GetPlayerAge(pAgeInfo, appDataMain.GetSerialSeason());
						if (byAge1 > byAge2)
						{
							return -1;
						}
						return (byAge1 >= byAge2) ? ((byAge1 > byAge2) ? 1 : 0) : 1;
					}
					// Same pattern for bid money: ascending returns -1 when the first value is
					// smaller, and the other direction returns -1 when it is larger.
					case eSortType.eSortType_BettingMoney:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney < data2.Value.pTradeMarketPlayerList.m_n64BettingMoney)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney > data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney > data2.Value.pTradeMarketPlayerList.m_n64BettingMoney)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney >= data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? ((data1.Value.pTradeMarketPlayerList.m_n64BettingMoney > data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? 1 : 0) : 1;
					case eSortType.eSortType_Buyout:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney < data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney > data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney > data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney >= data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? ((data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney > data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? 1 : 0) : 1;
					// Orders by end date; ascending puts the earlier date first.
					case eSortType.eSortType_EndDate:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_dateEnd < data2.Value.pTradeMarketPlayerList.m_dateEnd)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_dateEnd > data2.Value.pTradeMarketPlayerList.m_dateEnd) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_dateEnd > data2.Value.pTradeMarketPlayerList.m_dateEnd)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_dateEnd >= data2.Value.pTradeMarketPlayerList.m_dateEnd) ? ((data1.Value.pTradeMarketPlayerList.m_dateEnd > data2.Value.pTradeMarketPlayerList.m_dateEnd) ? 1 : 0) : 1;
					default:
						return 0;
					}
				});
				foreach (KeyValuePair<long, CMarketPlayerListData> item in listRegist)
				{
					m_CurrSerialMarketPlayerList.Add(item.Key);
				}
				break;
			}
			case TransferMarket.eTransferMarketType.Bookmark:
			{
				// The wish list uses the same shared filter, but each comparison below has its
				// signs set the other way from the registration list.
				m_dicCurrTransfer = appDataTransferMarket.m_dicMarketWishList;
				eSortOption eSortoption = appDataTransferMarket.m_pFilter.m_eSortOption;
				eSortType eSorttype = appDataTransferMarket.m_pFilter.m_eSortType;
				List<KeyValuePair<long, CMarketPlayerListData>> listWish = m_dicCurrTransfer.ToList();
				listWish.Sort(delegate(KeyValuePair<long, CMarketPlayerListData> data1, KeyValuePair<long, CMarketPlayerListData> data2)
				{
					switch (eSorttype)
					{
					// Here the ascending option returns -1 when the first player is older, so the
					// older player comes first. The other option puts the younger player first.
					case eSortType.eSortType_Age:
					{
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							T_stPlayerInfo pAgeInfoAsc = new T_stPlayerInfo();
							pAgeInfoAsc.m_stPlayerInfoBasic.m_byAge = data1.Value.pTradeMarketPlayerList.m_byAge;
							pAgeInfoAsc.m_stPlayerInfoBasic.m_nSerialSeason = data1.Value.pTradeMarketPlayerList.m_nSerialSeason;
							byte byAge1Asc = PlayerFunction.GetPlayerAge(pAgeInfoAsc, appDataMain.GetSerialSeason());
							pAgeInfoAsc.m_stPlayerInfoBasic.m_byAge = data2.Value.pTradeMarketPlayerList.m_byAge;
							pAgeInfoAsc.m_stPlayerInfoBasic.m_nSerialSeason = data2.Value.pTradeMarketPlayerList.m_nSerialSeason;
							byte byAge2Asc = PlayerFunction.GetPlayerAge(pAgeInfoAsc, appDataMain.GetSerialSeason());
							if (byAge1Asc > byAge2Asc)
							{
								return -1;
							}
							return (byAge1Asc >= byAge2Asc) ? ((byAge1Asc > byAge2Asc) ? 1 : 0) : 1;
						}
						T_stPlayerInfo pAgeInfo = new T_stPlayerInfo();
						pAgeInfo.m_stPlayerInfoBasic.m_byAge = data1.Value.pTradeMarketPlayerList.m_byAge;
						pAgeInfo.m_stPlayerInfoBasic.m_nSerialSeason = data1.Value.pTradeMarketPlayerList.m_nSerialSeason;
						byte byAge1 = PlayerFunction.GetPlayerAge(pAgeInfo, appDataMain.GetSerialSeason());
						pAgeInfo.m_stPlayerInfoBasic.m_byAge = data2.Value.pTradeMarketPlayerList.m_byAge;
						pAgeInfo.m_stPlayerInfoBasic.m_nSerialSeason = data2.Value.pTradeMarketPlayerList.m_nSerialSeason;
						byte byAge2 = PlayerFunction.GetPlayerAge(pAgeInfo, appDataMain.GetSerialSeason());
						if (byAge1 < byAge2)
						{
							return -1;
						}
						return (byAge1 > byAge2) ? 1 : 0;
					}
					// The ascending option puts the larger bid first in this list; for example,
					// 500 sorts before 300.
					case eSortType.eSortType_BettingMoney:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney > data2.Value.pTradeMarketPlayerList.m_n64BettingMoney)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney < data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney < data2.Value.pTradeMarketPlayerList.m_n64BettingMoney)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_n64BettingMoney <= data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? ((data1.Value.pTradeMarketPlayerList.m_n64BettingMoney < data2.Value.pTradeMarketPlayerList.m_n64BettingMoney) ? 1 : 0) : 1;
					case eSortType.eSortType_Buyout:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney > data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney < data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney < data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney <= data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? ((data1.Value.pTradeMarketPlayerList.m_n64BuyOutMoney < data2.Value.pTradeMarketPlayerList.m_n64BuyOutMoney) ? 1 : 0) : 1;
					case eSortType.eSortType_EndDate:
						if (eSortoption == eSortOption.eSortOption_ASC)
						{
							if (data1.Value.pTradeMarketPlayerList.m_dateEnd > data2.Value.pTradeMarketPlayerList.m_dateEnd)
							{
								return -1;
							}
							return (data1.Value.pTradeMarketPlayerList.m_dateEnd < data2.Value.pTradeMarketPlayerList.m_dateEnd) ? 1 : 0;
						}
						if (data1.Value.pTradeMarketPlayerList.m_dateEnd < data2.Value.pTradeMarketPlayerList.m_dateEnd)
						{
							return -1;
						}
						return (data1.Value.pTradeMarketPlayerList.m_dateEnd <= data2.Value.pTradeMarketPlayerList.m_dateEnd) ? ((data1.Value.pTradeMarketPlayerList.m_dateEnd < data2.Value.pTradeMarketPlayerList.m_dateEnd) ? 1 : 0) : 1;
					default:
						return 0;
					}
				});
				foreach (KeyValuePair<long, CMarketPlayerListData> item in listWish)
				{
					m_CurrSerialMarketPlayerList.Add(item.Key);
				}
				break;
			}
			// An unknown mode logs and returns after the key list has already been emptied, and
			// the list component is not configured.
			default:
				appLog.LogError("eTransferMarketType이 잘못됬습니다. : " + comTransferMarket.TransferMarketType);
				return;
			}
			// A normal call records the new mode and redraws only if there is at least one key. An
			// init call leaves the mode unrecorded and clears the list.
			if (!bInit)
			{
				TransferType = comTransferMarket.TransferMarketType;
				if (m_CurrSerialMarketPlayerList.Count > 0)
				{
					reusableItemList.Invalidate();
				}
			}
			else
			{
				reusableItemList.Clear();
			}
		}
		else
		{
			// Same mode as last time: the keys are kept and the visible rows are only redrawn, so
			// new entries in the dictionary do not show until the mode changes.
			reusableItemList.Invalidate();
		}
		// A dummy placed in the scene marks where the first row goes; it is hidden so it does not
		// show as a row.
		if (gobDummy != null)
		{
			StartPos = gobDummy.transform.localPosition;
			gobDummy.SetActive(value: false);
		}
		reusableItemList.m_draggablePanel = base.gameObject.GetComponent<UIDraggablePanel>();
		reusableItemList.m_gobListRoot = base.gameObject;
		reusableItemList.m_gobBasicItem = ListItem;
		// The cell size is taken from the row template's BoxCollider width and height, so the
		// template needs that component.
		reusableItemList.m_Grid_CellSize = new Vector3(ListItem.GetComponent<BoxCollider>().size.x, ListItem.GetComponent<BoxCollider>().size.y, 0f);
		reusableItemList.m_Grid_Scroll = UIGrid.Arrangement.Vertical;
		reusableItemList.m_Grid_InitialPosition = StartPos;
		// Registers this object so the list calls SetReusableItem to fill each recycled row.
		reusableItemList.m_MonoReusableItemSetter = this;
	}

	/// <summary>
	/// Asks the lobby server for one page of market entries filtered by the current filter;
	/// SetReusableItem calls it with page sizes of 20.
	/// </summary>
	private void RequestTransferListInfo(int nPage, int nValCount)
	{
		appDataTransferMarket appDataTransferMarket = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
		// Returns before changing the page if either data table is missing, so the next scroll
		// retries the same page.
		if (appDataTransferMarket == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (appDataLogin == null)
		{
			theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 정보 얻어오기 실패\r\n");
			return;
		}
		// The page is stored before the request is sent, which keeps the paging check in
		// SetReusableItem from asking for the same page again while the reply is pending.
		utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.m_nSelectPage = nPage;
		CPT_TRADE_MARKET_UB_RQ_LIST cPT_TRADE_MARKET_UB_RQ_LIST = new CPT_TRADE_MARKET_UB_RQ_LIST();
		cPT_TRADE_MARKET_UB_RQ_LIST.m_keyRoute = appDataLogin.m_serialUser;
		cPT_TRADE_MARKET_UB_RQ_LIST.m_nPageNum = nPage;
		cPT_TRADE_MARKET_UB_RQ_LIST.m_nPageSize = nValCount;
		cPT_TRADE_MARKET_UB_RQ_LIST.m_stFilter = appDataTransferMarket.m_pFilter;
		// Shows a loading page, with 5 as its argument, while the request is pending.
		UIDefineInfo.AddLoadingPage(5f);
		appLog.Log("CPT_TRADE_MARKET_UB_RQ_LIST 보냈습니다.");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_TRADE_MARKET_UB_RQ_LIST, SERVER_TYPE.SERVER_Lobby);
	}
}
