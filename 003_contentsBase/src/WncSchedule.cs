/*
 * Drives the World Nations Cup schedule screen. WncSchedule works out which tournament stage is
 * current and shows its title, the player's flag or emblem, and money. It also turns the pending
 * match bets held by WncMgr into one betting request. WncScheduleDateList builds the scrollable
 * list of tournament days and either requests or reuses today's match schedule. Both classes
 * derive a stage window the same way: a table row's start or end day is added to the season
 * creation time, then the row's "hour:minute" string sets the clock. Bets collected in WncMgr last
 * only as long as this screen, because OnDestroy clears them.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using appCommon;

public class WncSchedule : MonoBehaviour {
	/// <summary>
	/// Start fills this with the World Cup stage-time rows, keyed by stage index. The loop stops at
	/// the current stage, so rows after it are never added. Dictionary.Add throws if two rows share
	/// a stage index.
	/// </summary>
	public Dictionary<ushort, hdCompetitonStageTime> dicWncStageTime = new Dictionary<ushort, hdCompetitonStageTime>();				// 시즌별 스테지 타임 데이터 (만든 이유 : 서버에서 기본 스케줄(주간)을 불러올때 현재 스테이지 인덱스가 필요하다)
    
	public WncScheduleDateList m_DateList;
    public WncScheduleList m_ScheduleList;
	public WncSceduleBettingPopup m_BettingPopup;
    public TextureFromBundle m_tfbMyNation;
    public TextureFromBundle m_tfbMyEmblem;
    public UILabel comGameMoney;
    public UILabel comRealMoney;
    public UILabel comCurrStage;
	public UILabel com32CheerMessage;
    /// <summary>
    /// Stays 0 when no stage window or gap matches. The title switch then takes its default branch.
    /// </summary>
    public ushort usCurrStageindex = 0;
    
    void Start()
    {
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_WorldNationsCup;

        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.WncSchedule, gameObject);
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_eBeforeUIType = appMgr.eUIType.WncSchedule;


        

        // Holds the end of the previously scanned World Cup row. A time in the gap before a
        // stage's start therefore maps to that upcoming stage. For the first row it is the
        // default-constructed value.
        T_MINIDATETIME tmSt = new T_MINIDATETIME();
        DateTime now = DateTime.Now;
        T_MINIDATETIME tmNow;
        // tmNow starts as device local time and is replaced below by its server equivalent once
        // the main data is found.
        T_MINIDATETIME.Datetime2Minidate(ref now, out tmNow);



        appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0); 
        if (pMainData == null)
        {
            appLog.Log("pMainData가 없다.");
            return;
        }


        T_stSeasonInfo stSeasonInfo = pMainData.GetCurrentSeasonInfo();
        // Stage windows are built from the season creation time, so the current time is converted
        // with GetServer before any comparison.
        tmNow = pMainData.GetServer(tmNow);

        dataCommon.dataLinkBase table = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_Stage_Time);
        List<dataCommon.IBaseData> data = table.GetLinked();

        foreach (dataCommon.IBaseData baseData in data)
        {
            hdCompetitonStageTime pTable = (hdCompetitonStageTime)baseData;

            if (pTable.m_usStageType == (ushort)eGameType.eGameType_WorldCup)
            {
                dicWncStageTime.Add(pTable.m_usStageIdx, pTable);

                // Example: a row with start day 3 and "18:30" gives the season creation time plus
                // 3 days, with the hour set to 18 and the minute to 30.
                T_MINIDATETIME tmStartStage = T_MINIDATETIME.DateAdd(stSeasonInfo.m_timeCreated, pTable.m_usStartDay, 0, 0, 0, 0);
                string[] startTimeParts = pTable.m_strStartTime.Split(':');

                tmStartStage.SetnHour(Convert.ToUInt32(startTimeParts[0]));
                tmStartStage.SetnMinute(Convert.ToUInt32(startTimeParts[1]));

                T_MINIDATETIME tmEndStage = T_MINIDATETIME.DateAdd(stSeasonInfo.m_timeCreated, pTable.m_usEndDay, 0, 0, 0, 0);
                string[] endTimeParts = pTable.m_strEndTime.Split(':');
                tmEndStage.SetnHour(Convert.ToUInt32(endTimeParts[0]));
                tmEndStage.SetnMinute(Convert.ToUInt32(endTimeParts[1]));


                appLog.Log("tmStartStage : " + tmStartStage.AsString() + ", TmCurrentDate : " + tmNow.AsString() + ", tmEndStage : " + tmEndStage.AsString());

                // The window is half-open: the start instant counts as inside, while the end
                // instant only matters as the next row's gap start. The gap test uses the previous
                // World Cup row's end, so it only means "between stages" when those rows are
                // listed in time order.
                if (tmStartStage <= tmNow && tmEndStage > tmNow)
                {
                    usCurrStageindex = pTable.m_usStageIdx;
                    break;
                }
                else if (tmSt <= tmNow && tmStartStage > tmNow)
                {
                    usCurrStageindex = pTable.m_usStageIdx;
                    break;
                }

                tmSt = tmEndStage;
            }
        }

        appLog.Log("index:" + usCurrStageindex);

		com32CheerMessage.gameObject.SetActive(false);

        string strStage = string.Empty;

        // The cheer message is hidden first and shown again only for the last three stage cases.
        switch (usCurrStageindex)
        {
            case (int)Wnc_Schedule_Index.BallotComplete:
                strStage = "$KeyString:UI_FA_menu_11";
                break;
            case (int)Wnc_Schedule_Index.ListAnnounced:
                strStage = "$KeyString:UI_World_standing_1";
                break;
			case (int)Wnc_Schedule_Index.Round32:
            case (int)Wnc_Schedule_Index.Round16:
            case (int)Wnc_Schedule_Index.QuarterFinal:
            case (int)Wnc_Schedule_Index.SemiFinal:
                // The key suffix is 12 minus the stage index; an index of 5, for example, would
                // select "$KeyString:UI_FA_menu_7".
                strStage = string.Format("{0}{1}", "$KeyString:UI_FA_menu_", 12 - usCurrStageindex);
				break;
            case (int)Wnc_Schedule_Index.Winner:
            case (int)Wnc_Schedule_Index.ThirdThirdPlayoff:
            case (int)Wnc_Schedule_Index.Final:
                strStage = string.Format("{0}{1}", "$KeyString:UI_FA_menu_", 12 - usCurrStageindex);
				com32CheerMessage.gameObject.SetActive(true);
                break;
            default:
                appLog.LogError("인덱스가 맞지 않음.");
                strStage = string.Empty;
                break;
        }

        // Set to an empty string when the index matched no case.
        comCurrStage.text = strStage;

        SetNationFlagOrEmblem();

        UpdateMoenyOfferTransfer();
    }
    // Update is called once per frame
    void Update() {
        if( Input.GetKeyDown( KeyCode.Escape ) ) {
            
            // Escape does nothing while an instance of the other-team detail prefab exists in the
            // scene. Otherwise it acts only when appUIMgr allows a back action.
            var obj_UiDetailview = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");

            if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn()) 
            {
                if (obj_UiDetailview != null)
                    return;
                BackButtonClicked();
            }
        }
    }

    /// <summary>
    /// First step of cheering: checks the pending bets and asks the player to confirm. The popup
    /// then calls SendCheer.
    /// </summary>
    void CheerBtnClicked()
    {
		// count and nSumMoney cover bets with a chosen side; they feed only the confirmation text.
		int count = 0;
		long nSumMoney = 0;
		
		
		appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		
		if (pMainData == null)
		{
			return;
		}

		T_MINIDATETIME tmServerTime = pMainData.GetServerMinidate();

		// 응원경기에서 10분전쯤에 치어빌 응원땜에 메시지 출력(팝업 출력)
		foreach (var data in utilCommon.utilSingleTon<WncMgr>.Instance.m_DicWncNewMatchBettingList)
		{
			if (data.Value == null)
			{
				continue;
			}

			// -1 marks a match with no side chosen yet; such entries are left out of both count
			// and total.
			if (data.Value.m_serialTeamWin == -1)
			{
				continue;
			}

			// The match is looked up in every cached day list. A single match that is close to
			// kick-off aborts the whole action.
			foreach (var item in utilCommon.utilSingleTon<WncMgr>.Instance.m_DicDateInScheduleList)
			{
				T_stWorldcupSchedule schedule = item.Value.Find(obj1 =>
				{
					if (obj1.m_keyMatch == data.Value.m_keyMatch)
					{
						// The cutoff is 10 minutes before kick-off. For a 20:00 match, any server
						// time after 19:50, including times after the start, blocks the bets.
						T_MINIDATETIME tmMatchTime = T_MINIDATETIME.DateAdd(obj1.m_timeMatchStart, 0, 0, -10, 0, 0);

						if (tmServerTime > tmMatchTime)
						{
							return true;
						}
					}

					return false;
				});

				if (schedule != null)
				{
					string text = string.Format("{0}\n{1}", "$KeyString:UI_World_pop_6", "$KeyString:UI_World_pop_7");

					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", text, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);

					// Returns without the confirmation popup, so nothing is sent while any
					// selected match is past its cutoff.
					return;
				}
			}

			++count;
			nSumMoney += data.Value.m_nBettingFund;
		}
		
		// No bet has a chosen side, so a hint popup is shown instead of a confirmation.
		if (count == 0)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_tutorial_world_19", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
			return;
		}
		else 
		{
			string text = string.Format("{0} : {1}\n{2} : $ {3}\n{4}", "$KeyString:UI_friendly_pop_1", count.ToString(), "$KeyString:UI_World_menu_27", nSumMoney, "$KeyString:UI_World_pop_8");

			// The popup receives this game object and the method name "SendCheer"; that is how the
			// send step is reached on confirmation.
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", text, gameObject, "SendCheer", null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
		}




		
    }

    /// <summary>
    /// Builds one XML document with a bet element for each pending bet and sends it in a single
    /// request. Count and funds are checked again first.
    /// </summary>
    void SendCheer()
    {
		CPT_MATCH_UB_RQ_MATCH_BETTING pSend = new CPT_MATCH_UB_RQ_MATCH_BETTING();

		pSend.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
		pSend.m_serialTeam = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;

		//만들었던 XML을 등록한다.
		
		string sTXml = @"<root/>";
		
		XmlDocument xml = new XmlDocument();
		
		if (xml == null)
			return;
		
		XmlTextReader reader = new XmlTextReader(new StringReader(sTXml));
		xml.Load(reader);
		
		// 모든 응원한 내용 합계를 알아낸다.
		long nSumMoney = 0;
		int count = 0;

        // Bets are filtered more strictly here than in CheerBtnClicked, so the count and total
        // sent can be lower than the confirmed figures.
        foreach (var data in utilCommon.utilSingleTon<WncMgr>.Instance.m_DicWncNewMatchBettingList)
        {
            if (data.Value == null) { continue; }
            if (data.Value.m_serialTeamWin == -1) { continue; }
            
            appLog.Log("CPT_MATCH_UB_RQ_MATCH_BETTING : " + data.Value.m_keyMatch.GetMatchSerial());

            XmlElement pbet = xml.CreateElement("bet");
            pbet.SetAttribute("serialGame", data.Key.GetGameSerial().ToString());
            pbet.SetAttribute("serialMatch", data.Key.GetMatchSerial().ToString());
            pbet.SetAttribute("serialTeamWin", data.Value.m_serialTeamWin.ToString());

            T_stWorldcupSchedule schedule = null;

            // Home and away team records are found through the match's seed numbers. A missing
            // schedule or team skips that bet without stopping the loop.
            if (utilCommon.utilSingleTon<WncMgr>.Instance.m_DicWncNewMatchBettingMInfoList.TryGetValue(data.Key, out schedule))
            {
                T_stWorldcupTeam pHomeTeamInfo = null;
                if (utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(schedule.m_usSeedHome, out pHomeTeamInfo) == false)
                {
                    appLog.Log("m_HomeTeamInfo가없음");
                    continue;
                }

                T_stWorldcupTeam pAwayTeamInfo = null;
                if (utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(schedule.m_usSeedAway, out pAwayTeamInfo) == false)
                {
                    appLog.Log("m_AwayTeamInfo가없음");
                    continue;
                }

                // modeWhere comes from the chosen team serial. Matching the home serial gives
                // HomeWin, 0 gives Draw, and matching the away serial gives AwatWin. Any other
                // value skips the bet.
                if (data.Value.m_serialTeamWin == pHomeTeamInfo.m_serialTeam)
                {
                    pbet.SetAttribute("modeWhere", ((int)Wnc_Visit_Where.HomeWin).ToString());
                }
                else if (data.Value.m_serialTeamWin == 0)
                {
                    pbet.SetAttribute("modeWhere", ((int)Wnc_Visit_Where.Draw).ToString());
                }
                else if (data.Value.m_serialTeamWin == pAwayTeamInfo.m_serialTeam)
                {
                    pbet.SetAttribute("modeWhere", ((int)Wnc_Visit_Where.AwatWin).ToString());
                }
                else
                {
                    appLog.Log("WncMgr.Instance.m_DicWncNewMatchBettingMInfoList.TryGetValue(data.Key, out schedule) 없음");
                    continue;
                }
            }
            else
            {
                appLog.Log("data.Value.m_serialTeamWin가 이상함");
                continue;
            }

			pbet.SetAttribute("bettingFund", data.Value.m_nBettingFund.ToString());
			
			// Only bets that reach this point count toward the total checked against the fund.
			nSumMoney += data.Value.m_nBettingFund;
			count++;
			
			xml.DocumentElement.AppendChild(pbet);
		}
		
		// Every bet was skipped, so the same hint popup as in CheerBtnClicked is shown and nothing
		// is sent.
		if (count == 0)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_tutorial_world_19", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
			return;
		}

		appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);

		if (pTeamBasicData == null)
		{
			appLog.Log ("pTeamBasicData가 없음.");
			return;
		}

		appLog.Log ("nSumMoney > pTeamBasicData.m_stTeamBasic.m_n64Fund : " + (nSumMoney > pTeamBasicData.m_stTeamBasic.m_n64Fund) + nSumMoney + ">" + pTeamBasicData.m_stTeamBasic.m_n64Fund);

		// The accepted total may equal the team's game fund but not exceed it. With a fund of
		// 1000, bets totalling 1000 pass and 1001 are refused.
		if (nSumMoney > pTeamBasicData.m_stTeamBasic.m_n64Fund)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
			
			return;
		}

		appLog.Log("xml : " + xml.InnerXml);
		// The whole document, root and bet elements alike, travels as text in m_xmlBetting.
		pSend.m_xmlBetting = xml.InnerXml;
        appLog.Log("m_serialTeam : " + pSend.m_serialTeam);
		// 응원하기
		UIDefineInfo.AddLoadingPage(5.0f);
		
		theAppMain.Instance.m_client.Send2Server(pSend, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Shows network loading, destroys the betting popup if one is set, and changes to the
    /// WorldNationsCup scene. Destroying this object afterwards runs OnDestroy.
    /// </summary>
    void BackButtonClicked()
    {
        appLog.Log("BackButtonClicked");
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
        if (null != m_BettingPopup)
        {
            Destroy(m_BettingPopup.gameObject);
        }

		CLoadScene pLoadScene = CLoadScene.Allocator(appMgr.eUIType.WorldNationsCup);
		pLoadScene.ChangeScene();		
        
        Destroy(gameObject);
    }


    /// <summary>
    /// Unregisters this screen from appUIMgr and clears WncMgr's new match betting info, so bets
    /// not yet sent are dropped.
    /// </summary>
    void OnDestroy() 
	{
		appLog.Log ("WncSchedule - DestroyUI");

        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.WncSchedule);

        utilCommon.utilSingleTon<WncMgr>.Instance.ClearNewMatchBettingInfo();
	}


    /// <summary>
    /// A coach sees the nation flag for m_wMyWncNation at 54 by 38; anyone else sees the team
    /// emblem at 53 by 53. In the coach branch the team basic data only gates the update, and the
    /// flag does not use it.
    /// </summary>
    private void SetNationFlagOrEmblem()
    {
        if (utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach == true)
        {
            m_tfbMyNation.gameObject.SetActive(true);
            m_tfbMyEmblem.gameObject.SetActive(false);
            appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pTeamBasicData != null)
            {
                m_tfbMyNation.SetTextureRuntime(UIDefineInfo.GetNation(utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation));
                m_tfbMyNation.transform.localScale = new Vector3(54, 38, 1);
            }
        }
        else
        {
            m_tfbMyNation.gameObject.SetActive(false);
            m_tfbMyEmblem.gameObject.SetActive(true);
            appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pTeamBasicData != null)
            {
                m_tfbMyEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeamBasicData.m_stTeamBasic.m_indexEmblem));
                m_tfbMyEmblem.transform.localScale = new Vector3(53, 53, 1);
            }
        }

    }

    /// <summary>
    /// Copies the game fund and cash from team basic data into the two labels and starts each
    /// label's money effect. Start calls this last.
    /// </summary>
    public void UpdateMoenyOfferTransfer()
    {
        appDataTeamBasic pTeamBasicData = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);

        if (pTeamBasicData == null) {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        comGameMoney.text = pTeamBasicData.m_stTeamBasic.m_n64Fund.ToString();
        comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, true, null, null, false);
        comRealMoney.text = pTeamBasicData.m_stTeamBasic.m_n64Cash.ToString();
        comRealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, true, null, null, false);
    }

    /// <summary>
    /// Stores shop tab 5 on the main data before opening the shop. If the owned item packet has not
    /// arrived, only the item list request is sent; otherwise the shop prefab is attached directly.
    /// </summary>
    private void GetGoldCharge()
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

        appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        pMainData.m_nShopMoveSaveTab = 5;

        if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_bOwnedItemPacketReceive)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.SendPacketItemList();
        }
        else
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
        }
    }
}

/// <summary>
/// Lists one entry per local calendar day across the whole World Cup stage range. It fills the
/// reusable list items and starts loading today's schedule.
/// </summary>
public class WncScheduleDateList : MonoReusableItemSetter {
	public WncSchedule pScheduleRoot;
	public UIDraggablePanel ListDragPanel;

	/// <summary>
	/// Set to the device's local time in Start; only its year, month and day are compared.
	/// </summary>
	public T_MINIDATETIME TmSelectDate; //선택날짜
	/// <summary>
	/// Taken from the Round32 row in server time, then converted to local time at the end of the
	/// stage scan.
	/// </summary>
	public T_MINIDATETIME tm32StageStartTime = new T_MINIDATETIME(); //32강 기간 스타트(조 배치 확정까지 32강이 보이지 않기 때문에 처리용)
	ushort us32StageStartDay = 0;

	bool bOpen = false;

	/// <summary>
	/// DicDateList is keyed by AsString of each day's local midnight. DateList holds the same keys
	/// in insertion order and maps a list index to its date for SetReusableItem.
	/// </summary>
	Dictionary<string, T_MINIDATETIME> DicDateList = new Dictionary<string, T_MINIDATETIME>();
	List <string> DateList = new List<string>();
	
	void Start()
    {
		DicDateList.Clear();
			
		DateTime now = DateTime.Now;
		T_MINIDATETIME.Datetime2Minidate(ref now, out TmSelectDate);

		appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0); 
		if (pMainData == null)
		{
			appLog.Log ("pMainData가 없다.");
			return;
		}

		T_stSeasonInfo pSeasonInfo = pMainData.GetCurrentSeasonInfo();
				
		appLog.Log ("pSeasonInfo : " + pSeasonInfo.m_timeCreated.AsString());
		
		T_MINIDATETIME LocalSeasonTime = pMainData.GetLocalMinidate(pSeasonInfo.m_timeCreated);

		appLog.Log ("LocalSeasonTime : " + LocalSeasonTime.AsString());

		// 서버시간은 UTC 시간인지 체크한다. (시간이 다르다면 UTC 시간이다.)
		int nCheckServerTimeZone = 0;
		
		// 로컬시간과 시즌 시간이 다르다면 +9 시간보정이 된것이다. (서버시간은 UTC 시간이다.)
		if (LocalSeasonTime.GetnHour() != pSeasonInfo.m_timeCreated.GetnHour() || T_MINIDATETIME.DateDiff("n", LocalSeasonTime, pSeasonInfo.m_timeCreated) >= 5)
		{
			nCheckServerTimeZone = 1;
		}

		// Both start as the default value, which the comparisons below treat as unset, so the
		// first World Cup row always replaces them.
		T_MINIDATETIME tmStartStage = new T_MINIDATETIME();
		T_MINIDATETIME tmEndStage = new T_MINIDATETIME();

		dataCommon.dataLinkBase table = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_Stage_Time);
		List<dataCommon.IBaseData> data = table.GetLinked();

		foreach (dataCommon.IBaseData baseData in data)
		{
			hdCompetitonStageTime pTable = (hdCompetitonStageTime)baseData;

			if (pTable.m_usStageType == (ushort)eGameType.eGameType_WorldCup)
			{
				appLog.Log ("phdStageTime.m_usStartDay : " + pTable.m_usStartDay + ", phdStageTime.m_usEndDay : " + pTable.m_usEndDay);

				string[] startTimeParts = pTable.m_strStartTime.Split(':');

				T_MINIDATETIME tmStart = T_MINIDATETIME.DateAdd(pSeasonInfo.m_timeCreated, pTable.m_usStartDay, 0, 0, 0, 0);
				tmStart.nHour = Convert.ToUInt32(startTimeParts[0]);
				tmStart.nMinute = Convert.ToUInt32(startTimeParts[1]);
				tmStart.nSecond = 0;
				tmStart.nMileSecond = 0;

				// Keeps the earliest start across all World Cup rows.
				if (tmStartStage > tmStart || tmStartStage == new T_MINIDATETIME())
					tmStartStage = tmStart;

				string[] endTimeParts = pTable.m_strEndTime.Split(':');
				
				T_MINIDATETIME tmEnd = T_MINIDATETIME.DateAdd(pSeasonInfo.m_timeCreated, pTable.m_usEndDay, 0, 0, 0, 0);
				tmEnd.nHour = Convert.ToUInt32(endTimeParts[0]);
				tmEnd.nMinute = Convert.ToUInt32(endTimeParts[1]);
				tmEnd.nSecond = 0;
				tmEnd.nMileSecond = 0;

				// Keeps the latest end across all World Cup rows.
				if (tmEndStage < tmEnd || tmEndStage == new T_MINIDATETIME())
					tmEndStage = tmEnd;

				if (pTable.m_usStageIdx == (ushort)Wnc_Schedule_Index.Round32)
				{
					tm32StageStartTime = tmStart;
					us32StageStartDay = pTable.m_usStartDay;
				}
			}
		}

		// The overall range is converted to local time so that list entries follow the player's
		// calendar days.
		T_MINIDATETIME tmLocalStSTime = pMainData.GetLocalMinidate(tmStartStage);
		T_MINIDATETIME tmLocalEdSTime = pMainData.GetLocalMinidate(tmEndStage);
		tm32StageStartTime = pMainData.GetLocalMinidate(tm32StageStartTime);
		
		appLog.Log ("tmLocalSt : " + tmLocalStSTime.AsString());
		appLog.Log ("tmLocalEd : " + tmLocalEdSTime.AsString());
		
		appLog.Log ("(ushort)T_MINIDATETIME.DateDiff( tmLocalEd, tmLocalSt) : " + (ushort)T_MINIDATETIME.DateDiff("d", tmLocalStSTime, tmLocalStSTime));

		// Runs from 0 through the day difference between local start and end; a difference of 4
		// gives five entries. Each entry is the local start date plus i days, reset to midnight.
		for (ushort i = 0; i < (ushort)T_MINIDATETIME.DateDiff( "d", tmLocalStSTime, tmLocalEdSTime) + 1; i++)
		{
			T_MINIDATETIME tm = T_MINIDATETIME.DateAdd(tmLocalStSTime, i, 0, 0, 0, 0);

			tm.nHour = 0;
			tm.nMinute = 0;
			tm.nSecond = 0;
			tm.nMileSecond = 0;
			
			if (DicDateList.ContainsKey(tm.AsString()) == false)
			{
				// Only the entry matching today's date loads or shows a schedule; other days are
				// just added to the list.
				if (TmSelectDate.GetnYear() == tm.GetnYear() && 
				    TmSelectDate.GetnMonth() == tm.GetnMonth() &&
				    TmSelectDate.GetnDay() == tm.GetnDay())
				{
					T_MINIDATETIME m_TmSTime = tm;

					// Cache keys and requests use the server-time equivalent of this local
					// midnight.
					m_TmSTime = pMainData.GetServer(m_TmSTime);

					// When m_lserialGames is 0, no request is sent; the schedule list is pointed
					// at today's key and redrawn.
					if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames != 0)
					{
						T_MINIDATETIME LocalServerTime = new T_MINIDATETIME();
						T_MINIDATETIME.Datetime2Minidate(ref now, out LocalServerTime);
						
						appLog.Log ("m_TmSTime.AsString() : " + m_TmSTime.AsString());
						
						T_MINIDATETIME tmScheduleResetDate;
						// A cached reset time for this day is used only while m_bScheduleReflash
						// is false. A missing entry leads straight to a server request.
						if (utilCommon.utilSingleTon<WncMgr>.Instance.m_bScheduleReflash == false &&
						    utilCommon.utilSingleTon<WncMgr>.Instance.m_DicDateInScheduleResetTimeList.TryGetValue(m_TmSTime.AsString(), out tmScheduleResetDate))
						{
							appLog.Log("m_DicDateInScheduleResetTimeList: " + tmScheduleResetDate.AsString());

							//끝 시간이 있고, 리셋하려는 시간보다 날짜로 지났으면 리셋해줘라.
							if (tmScheduleResetDate != new T_MINIDATETIME() && tmScheduleResetDate < LocalServerTime)
							{
								LoadDateToList(m_TmSTime);
							}
							else
							{
								utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.m_strCurrentDataTmTime = m_TmSTime.AsString();
								utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.SetData();
							}
						}
						else
						{
							appLog.Log("m_TmTime: " + m_TmSTime);
							LoadDateToList(m_TmSTime);
						}
					}
					else
					{
						utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.m_strCurrentDataTmTime = m_TmSTime.AsString();
						utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.SetData();
					}
				}
				
				DateList.Add(tm.AsString());
				DicDateList.Add(tm.AsString(), tm);
			}
		}

		// Runs after DateList is complete, so the reusable list sees every date.
		SetData();
	}

	// Update is called once per frame
	void Update () 
	{
	}

    /// <summary>
    /// Requests one page of up to 10 schedule rows for a server-time day. Row 0 marks the first
    /// page and clears that day's cached schedule in WncMgr first. Later pages pass their starting
    /// row and keep what is already cached.
    /// </summary>
    public void LoadDateToList(T_MINIDATETIME time, ushort usRowNumber = 0)
    {
		appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0); 
		if (pMainData == null)
		{
			appLog.Log ("pMainData 데이터가 없음.");
			return;
        }

        
        if (usRowNumber == 0)
            utilCommon.utilSingleTon<WncMgr>.Instance.DayScheduleClear(time.AsString());
        
        CPT_WORLDCUP_UB_RQ_SCHEDULE pSendPacket = new CPT_WORLDCUP_UB_RQ_SCHEDULE();
        
        pSendPacket.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
        pSendPacket.m_serialGames = utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames;
        pSendPacket.m_day = time;
        pSendPacket.m_usRowCount = 10;
        
        // 처음에는 머리 날짜를 조정해 요청을 보낸다.
        pSendPacket.m_usRowNumber = usRowNumber;
        
        appLog.Log("CPT_WORLDCUP_UB_RQ_SCHEDULE 보넴 :  pSendPacket.m_keyRoute" + pSendPacket.m_keyRoute + ", pSendPacket.m_serialGames : " + pSendPacket.m_serialGames + ", pSendPacket.m_day. : " + pSendPacket.m_day.AsString() + ", pSendPacket.m_usRowCount. : " + pSendPacket.m_usRowCount + ", pSendPacket.m_usRowNumber. : " + pSendPacket.m_usRowNumber);

        UIDefineInfo.AddLoadingPage(5.0f);
        
        theAppMain.Instance.m_client.Send2Server(pSendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
    }

	/// <summary>
	/// Returns false for an index past the last date or when main data is missing. Otherwise it
	/// names the item by index, so index 7 becomes "flag_007".
	/// </summary>
	public override bool SetReusableItem(GameObject gob, int iIndex)
	{
		if (iIndex >= DateList.Count)
			return false;
		
		gob.layer = this.gameObject.layer;
		gob.name = string.Format("flag_{0:D3}", iIndex);
		
		bool bFlagOpen = false;

		appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0); 
		if (pMainData == null)
		{
			appLog.Log ("pMainData 데이터가 없음.");
			return false;
		}
				
		// The item gets a flag that is false here, the local midnight date, and that date's
		// server-time equivalent.
		gob.GetComponent<WncScheduleDateListItem>().SetData(bFlagOpen, DicDateList[DateList[iIndex]], pMainData.GetServer(DicDateList[DateList[iIndex]]));

		return true;
	}
	
	/// <summary>
	/// Invalidates the ReusableItemList on this object; DateList should already be filled when this
	/// runs.
	/// </summary>
	public void SetData()
	{
		ReusableItemList comp = this.gameObject.GetComponent<ReusableItemList>();
		comp.Invalidate();
	}
}
