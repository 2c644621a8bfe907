/*
 * Fills one row of the found-player list from a T_stScout_PlayerBasic: name, required info, best
 * positions, nation, age, star grade, offer money, betting countdown and a New badge. SetData
 * keeps the struct, so OnClick and the countdown coroutine work from whatever was last bound.
 * While betting is open and its end lies ahead, a coroutine refreshes the remaining time every
 * half second and restarts itself until the end passes. New players are queued on the list screen
 * found through appDataScout.foundListUI; that screen later clears the queue from the new-player
 * set.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;
using System.Text;

using netCommon;

public class ScoutUIFoundPlayerItem : MonoBehaviour {
	
	public UISprite sprPositionDot;
	public UILabel PlayerName;
	public UILabel NeedInfoValue;
	public UISprite[] PositionSprite;
	public UILabel[] PositionLabel;
	public TextureFromBundle Nation;
	public UILabel Age;
	public UISprite[] Star;
	public UILabel OfferMoney;
	public UILabel EndTime;
	public UISprite Shared;
    public UISprite sprNew;

    /// <summary>
    /// Read by OnClick and CountDownTimer, and by ScoutUIFoundPlayerList.SetRefreshData, which
    /// replaces its m_infoGoods and calls SetData again.
    /// </summary>
    public T_stScout_PlayerBasic m_stScoutPlayerBasic;

    void Start()
    {
        // The Shared indicator starts hidden; no code in this class turns it on.
        Shared.gameObject.SetActive(false);
    }

    public void SetData(T_stScout_PlayerBasic stFoundPlayer)
	{
        m_stScoutPlayerBasic = stFoundPlayer;

		UIDefineInfo.LicensePlayerCardGrade PlayerGrade = UIDefineInfo.GetPlayerCardGrade(stFoundPlayer.m_indexLicensePlayer);
		PlayerName.text = UIDefineInfo.SetYearPlayerName(stFoundPlayer.m_usYear, 
            stFoundPlayer.m_strPlayerName, PlayerName, PlayerGrade);

		NeedInfoValue.text = stFoundPlayer.m_usRequireInfomation.ToString();
		T_stPlayerPosition stPlayerPosition = appScout.ScoutUI.GetConvertPosition (stFoundPlayer);
        List<UIDefineInfo.PositionType> All3Position = UIDefineInfo.ConvertBest3Position(stPlayerPosition);
		// Entry 0, the best position, picks the dot colour, so this line needs at least one
		// position.
		sprPositionDot.color = UIDefineInfo.GetDetailInfoPositionTypeColor (All3Position [0]);

        // All positions are joined with single spaces, so two positions A and B give "A B".
        StringBuilder resultTxt = new StringBuilder();
        for (int i = 0; i < All3Position.Count; i++)
        {
            resultTxt.Append(UIDefineInfo.ConvertToStringPosition(All3Position[i]));
            if (i < All3Position.Count - 1)
                resultTxt.Append(" ");
        }

        // Only the first PositionLabel is used, made visible and centred to hold the joined text.
        PositionLabel[0].gameObject.SetActive(true);
        PositionLabel[0].text = resultTxt.ToString();
        PositionLabel[0].pivot = UIWidget.Pivot.Center;

        Nation.SetTextureRuntime(UIDefineInfo.GetNation(stFoundPlayer.m_indexNation));
		Age.text = stFoundPlayer.m_byAge.ToString();
		
		int grade = PlayerFunction.GetPlayerGrade(stFoundPlayer.m_fAvgAbil);
		// Star i is shown only when i < grade, so grade 3 with five stars lights the first three,
		// and grade 0 hides them all.
		for(int i = 0 ; i < Star.Length; ++i)
		{
			Star[i].gameObject.SetActive(i < grade);
		}

		bool bIsOffer = true;


		// A goods serial of zero or less means there is no offer. The money then shows "N", and
		// while betting is open the end time is forced to "--" further down.
		if(stFoundPlayer.m_infoGoods.m_serialGoods <= 0)
		{
			bIsOffer = false;
		}

		OfferMoney.text = bIsOffer == true ? UIDefineInfo.GetUIMoney(stFoundPlayer.m_infoGoods.m_n64MaxBettingMoney) : "N";

        appCommon.appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, (ushort)UInt64.MinValue);
        appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;

        appCommon.dataAuction pAuction = pScoutData.GetDataAuction();

        appLog.LogWarning("stFoundPlayer.m_infoGoods.m_byIsFinishedBetting : " + stFoundPlayer.m_infoGoods.m_byIsFinishedBetting);
        // A value of 0 means betting is still open and a remaining time is shown. Any other value
        // shows the localized finished text.
        if (stFoundPlayer.m_infoGoods.m_byIsFinishedBetting == 0)
        {
            // Seconds from the current server time to the betting end; a negative value means the
            // end has passed.
            double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), stFoundPlayer.m_infoGoods.m_dateEndBetting);

            if (dbSecondElsp < 0)
            {
                EndTime.text = "--";
            }
            else
            {
                // For example, 3725 s gives 1 h, 2 min and 5 s, shown as "01:02:05". Hours are not
                // wrapped, so 100 hours or more show three digits.
                int nSecond = (int)(dbSecondElsp % 60);
                int nMinute = (int)(dbSecondElsp / 60.0 % 60);
                int nHour = (int)(dbSecondElsp / 3600);
                EndTime.text = nHour.ToString("00") + ":" + nMinute.ToString("00") + ":" + nSecond.ToString("00");
                StartCoroutine(CountDownTimer());
            }

            appLog.Log("SetData 이당. PlayerName.text : " + PlayerName.text + " bIsOffer : " + bIsOffer + " OfferMoney.text : " + OfferMoney.text + " dbSecondElsp : " + dbSecondElsp);
            // A row without an offer ends up with "--" here whatever the remaining time is.
            if (bIsOffer == false)
                EndTime.text = "--";
        }
        else
        {
            EndTime.text = "$KeyString:UI_scout_menu_24";
        }

        // If the player is in the data's new-player set, the row shows the New badge and the
        // serial is queued on the list screen. ScoutUIFoundPlayerList.BackBtnClick later removes
        // queued serials from that set, so the badge lasts only until the screen is left through
        // that path.
        if (pScoutData.m_NewScoutPlayerList.Contains(stFoundPlayer.m_serialScoutPlayer))
        {
            sprNew.gameObject.SetActive(true);
            if (pScoutData.foundListUI != null)
            {
                pScoutData.foundListUI.m_RemoveScoutPlayerList.Add(stFoundPlayer.m_serialScoutPlayer);
            }
        }
        else
        {
            sprNew.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Asks the lobby server for this row's player details, keyed by the user serial and the serial
    /// stored by SetData. The network loading overlay is shown before the send.
    /// </summary>
    void OnClick()
	{
		appDataLogin pLoginData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		CPT_SCOUT_UB_RQ_PLAYER_INFO PlayerInfo = new CPT_SCOUT_UB_RQ_PLAYER_INFO ();
		PlayerInfo.m_keyRoute = pLoginData.m_serialUser;
		PlayerInfo.m_serialScoutPlayer = m_stScoutPlayerBasic.m_serialScoutPlayer;
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading (true, false, 5f);
		theAppMain.Instance.m_client.Send2Server(PlayerInfo , SERVER_TYPE.SERVER_Lobby);
    }
	
	/// <summary>
	/// Waits 0.5 s, recomputes the remaining time from the server clock, and starts a fresh copy of
	/// itself only while time remains, so refreshing stops once the end passes.
	/// </summary>
	IEnumerator CountDownTimer()
	{
		yield return new WaitForSeconds(0.5f);
		
		appCommon.appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, (ushort)UInt64.MinValue);
		if (pMainData == null)
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield return null;
		}

		double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), m_stScoutPlayerBasic.m_infoGoods.m_dateEndBetting);
		
		// After the end, the text becomes "00:00" only when the max betting money is above zero;
		// otherwise the last shown time stays.
		if (dbSecondElsp < 0)
		{
            appLog.LogError("타이머" + dbSecondElsp);

            if (m_stScoutPlayerBasic.m_infoGoods.m_n64MaxBettingMoney > 0)
            {
                EndTime.text = "00:00";
            }
		}
		else
		{
			// Same split as in SetData: hours, minutes and seconds, each padded to two digits.
			int nSecond = (int)(dbSecondElsp % 60);
			int nMinute = (int)(dbSecondElsp / 60.0 % 60);
			int nHour = (int)(dbSecondElsp / 3600);
			EndTime.text = nHour.ToString("00") + ":" + nMinute.ToString("00") + ":" + nSecond.ToString("00");
			
			StartCoroutine(CountDownTimer());
		}
	}
}
