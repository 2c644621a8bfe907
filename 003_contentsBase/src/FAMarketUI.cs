/*
 * Runs the free-agent market screen: its list, countdown, money display and exit. Start registers
 * the screen with the UI manager and stores itself in trade data, where FAMarketListItem reaches
 * the list through it. It then fills the list, shows the team emblem, starts the countdown, hides
 * the loading overlay and animates fund and cash. The countdown coroutine re-reads server time
 * every 0.1 seconds; once the end passes it shows the ended text and requests a fresh FA list.
 * Escape and the back button both leave for the main lobby variant chosen by m_iMainRobbyType.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using netCommon;
using appMgr;
using appCommon;

public class FAMarketUI : MonoBehaviour {
	public enum E_MarketPage
	{
		Open, Close,
	}

	public FAMarketListUI FAMarketListUIScirpt;
	public UILabel FATimeLabel;
	public TextureFromBundle TeamEmblem;
	public UIMoneyEffect GameMoneyEffect;
	public UIMoneyEffect CashMoneyEffect;
	public E_MarketPage m_eMarketPageType = E_MarketPage.Open;
	// Use this for initialization
	void Start()
	{
		UITopStateIcon.UIHelpType = eUIHelpType.Help_FAMarket;

		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.FAMarket, gameObject, true);
		utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI = this;
		SetData();
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		OnMoneyEffect();
	}

	void Update()
	{
		// Escape acts only when the UI manager allows going back: an open detail panel blocks it,
		// an open player-info panel is closed, and otherwise the lobby scene loads.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject gobDetailInfo = GameObject.Find("pnl_DetailInfo(Clone)");
			GameObject gobPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
			if (utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
			{
				if(gobDetailInfo != null)
				{
					return;
				}
				else if (gobPlayerInfo != null)
				{
					Destroy(gobPlayerInfo);
				}
				else
				{
					utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);
					// m_iMainRobbyType 0 picks lobby A; any other value picks lobby B.
					CLoadScene pLoadScene = CLoadScene.Allocator((utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0) ? eUIType.MainRobby_A : eUIType.MainRobby_B);
					pLoadScene.ChangeScene();
				}
					
			}
		}
	}

	private void SetData()
	{
		FAMarketListUIScirpt.SetData();

		// Without team data, both the emblem and SetTimer are skipped, so no countdown starts.
		appDataTeamBasic pTeamBasicData = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;		if (pTeamBasicData == null || pTeamBasicData.m_stTeamBasic == null) return;
		TeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeamBasicData.m_stTeamBasic.m_indexEmblem));
        
		SetTimer();
    }

	private void SetTimer()
	{
		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;

		// 현재 시간 획득.
		appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

		// 종료 시간 표기.
		FATimeLabel.text = string.Format("{0}:{1}", pTradeData.m_stFAInfo.m_dateEnd.GetnHour(), pTradeData.m_stFAInfo.m_dateEnd.GetnMinute());

		// 남은 시간 계산 및 표기.
		double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pTradeData.m_stFAInfo.m_dateEnd);
		// If the market has already ended, the ended text is shown and no coroutine starts.
		if (dbSecondElsp <= 0)
		{
			FATimeLabel.text = "$KeyString:UI_training_menu_22";
			return;
		}
		else
		{	// 시간 표기.
			StartCoroutine(OnTimer());
		}

	}

    void OnMoneyEffect()
    {
        if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic == null)
            return;

        GameMoneyEffect.SetMoneyEffect(0, utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund, true);
        CashMoneyEffect.SetMoneyEffect(0, utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash, true);
    }

	IEnumerator OnTimer()
	{
		// Each tick waits 0.1 seconds before reading the time.
		yield return new WaitForSeconds(0.1f);

		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;

		// 현재 시간 획득.
		appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

		// 종료 시간 표기.
		FATimeLabel.text = string.Format("{0}:{1}", pTradeData.m_stFAInfo.m_dateEnd.GetnHour(), pTradeData.m_stFAInfo.m_dateEnd.GetnMinute());

		// 남은 시간 계산 및 표기.
		double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pTradeData.m_stFAInfo.m_dateEnd);
		if (dbSecondElsp <= 0)
		{
			FATimeLabel.text = "$KeyString:UI_training_menu_22";
			// After the end is reached the coroutine is not restarted, so the fresh list request
			// is sent once per run.
			SendFAListPacket();
		}
		else
		{   // 시간 표기.
			// Splits the remaining seconds: 3725 gives 1 h 2 min 5 s, shown as 01:02:05; 93784
			// gives 1 day and shows only "1Day".
			int nSecond = (int)(dbSecondElsp % 60);
			int nMinute = (int)(dbSecondElsp / 60 % 60);
			int nHour = (int)(dbSecondElsp / 3600 % 24);
			int nDay = (int)(dbSecondElsp / 86400);

            if (nDay > 0)
            {
                // In these custom numeric formats the letters are copied literally, so 1 gives
                // "1Day" and 3 gives "3Days".
                FATimeLabel.text = (nDay == 1) ? nDay.ToString("0Day") : nDay.ToString("0Days");
            }
            else
            {
                FATimeLabel.text = nHour.ToString("00") + ":" + nMinute.ToString("00") + ":" + nSecond.ToString("00");
            }

			// Starting a new instance by name each tick keeps the countdown running until the end.
			StartCoroutine("OnTimer");
		}
	}

	void OnDestroy()
	{

	}
    
	public void SendFAListPacket()
	{
		CPT_FA_UB_RQ_LIST pPacket;

		pPacket = new CPT_FA_UB_RQ_LIST();

		// The list request carries only the user serial as its route key.
		pPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, (ushort)0u);
	}

	private void SendPacketFormPopup()
	{

	}

	void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);
		appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		pMainData.m_nShopMoveSaveTab = 5;	// 골드 충전 쪽 으로 tap 이동.

		// Until the owned-item list has arrived, it requests that list instead of opening the shop
		// now.
		if (utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive == false)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null);
			return;
		}
		utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
	}


	private void OnClickBackButton()
	{
		// Leaves through a ChangeScene_T added at runtime, which shows a loading page, unlike the
		// Escape path.
		ChangeScene_T pChange = gameObject.transform.gameObject.AddComponent<ChangeScene_T>();

		eUIType Uitype = (utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0) ? eUIType.MainRobby_A : eUIType.MainRobby_B;

		pChange.ChangeSceneWithLoadingPage(Uitype);
	}
}
