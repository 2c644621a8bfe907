/*
 * Fills one row of the squad list for a single player and switches the row among a normal view,
 * season statistics, contract, transfer and several ability views. SetData stores the player and
 * the match flag, renames the parent after the lineup slot, toggles the empty layout, sets the
 * grade, name, position and goalkeeper flag, then redraws whichever view was last chosen through
 * SetViewChangeData. That method fills one panel and then tells comViewChange which panel to show.
 * Most panels read shared tables from DataHouse and compare the player against the server season
 * or date. The transfer panel also drives a once-a-second countdown coroutine, and OnTriggerStay
 * scrolls the squad list while a dragged row touches an edge collider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TeamMembersItem : MonoBehaviour
{
    public GameObject gobEmptyNotice;
    public GameObject gobCommon;
    public TeamLineupViewChange comViewChange;
    public Lineup comLineup;
    public TotalAverageStar10 comTotalAverage;

    public UILabel comName;
    public UILabel comPosition;

    public TextureFromBundle comNormalNation;
    public UILabel comNormalAge;
    public UILabel comStamina;
    public PlayerState comState;

    // statistic
    public UILabel comMatch;
    public UILabel comGoal;
    public UILabel comAssist;
    public UILabel comYellowCard;
    public UILabel comRedCard;
    public UILabel comMOM;
    public UILabel comRating;

    // contract
    public TextureFromBundle comContractNation;
    public UILabel comContractAge;
    public UILabel comContractPay;
    public UILabel comContract;
    public UISprite comContractState;

    // transfer
    public TextureFromBundle comTransferNation;
    public UILabel comTransferAge;
    public UILabel comBettingMoney;
    public UILabel comEndTime;
    public UISprite comTransferState;

    // Ability
    public UILabel comAtk_Cross;
    public UILabel comAtk_Dribble;
    public UILabel comAtk_OffTheBall;
    public UILabel comAtk_Pass;
    public UILabel comAtk_Shoot;
    public UILabel comAtk_Touch;

    public UILabel comDef_Concentration;
    public UILabel comDef_Intercept;
    public UILabel comDef_Marking;
    public UILabel comDef_Positioning;
    public UILabel comDef_Pressure;
    public UILabel comDef_Tackle;

    public UILabel comPhy_Accel;
    public UILabel comPhy_Agility;
    public UILabel comPhy_Balance;
    public UILabel comPhy_Jump;
    public UILabel comPhy_Speed;
    public UILabel comPhy_Stamina;

    public UILabel comMen_Aggressive;
    public UILabel comMen_Creativity;
    public UILabel comMen_Decision;
    public UILabel comMen_Determination;
    public UILabel comMen_Influence;
    public UILabel comMen_Vision;
    
    public UILabel comGK_ArialAbility;
    public UILabel comGK_Command;
    public UILabel comGK_GoalKick;
    public UILabel comGK_Handling;
    public UILabel comGK_OneOnOne;
    public UILabel comGK_Reflex;

    public UILabel comAbility_Atk;
    public UILabel comAbility_Def;
    public UILabel comAbility_Phy;
    public UILabel comAbility_Men;
    public UILabel comAbility_GK;

    /// <summary>
    /// Player currently shown in this row. Every view method reads it, so SetData has to run before
    /// ChangeView or UpdateUI.
    /// </summary>
    public contentsBase.T_stPlayerInfo m_pPlayerInfo;

    /// <summary>
    /// Filled by the transfer view from the player table, or default-constructed when the player
    /// has no market entry. CountDownTimer reads its end date on every tick.
    /// </summary>
    private contentsBase.T_stPlayerMarketInfo m_pPlayerMarketInfo;

    /// <summary>
    /// The last view chosen through ChangeView. SetData and UpdateUI redraw this view, so a
    /// refreshed row keeps the panel the user picked.
    /// </summary>
    private UIDefineInfo.eTeamMembersViewType m_eCurrType = UIDefineInfo.eTeamMembersViewType.Normal;

    //! 시즌중 값이 변할수 있어서 설정필요함
    public bool m_bMatchLive = false;

    public  GameObject ItemBGSprite;
    /// <summary>
    /// Set in SetData from the player's best position. The ability views show "-" for the attack
    /// and defence groups when this is true, and for the goalkeeper group when it is false.
    /// </summary>
    private bool m_bIsGK = false;

    ////////////////////////////////////////////////////////////////
    private void OnTriggerStay(Collider other)
    {
        appLog.Log("OnTriggerStay : " + other.name);

        // Scrolling only happens while the TeamLineUp UI exists. When it is not open, the contact
        // is logged and ignored.
        GameObject gobParent = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp);

        if (gobParent != null)
        {
            SquadUI ScSquad = gobParent.GetComponent<SquadUI>();

            // The number of rows in the list grid decides both whether scrolling is allowed and
            // how far down the list can travel.
            int childCount = ScSquad.gobTeamMembersListGrid.transform.childCount;

            //테스트, 7개 이상일때만 스크롤
            if (childCount > 7)
            {
                // The list moves 15 units for each physics step that the contact lasts. The
                // panel's local y and its clip range y move by equal and opposite amounts, so the
                // visible window stays put while the content slides under it.
                float fSpeed = 15f;

                if (other.name.Equals("UpCollider"))
                {
                    appLog.Log("위로 스크롤");
                    Vector3 vecCurPos = ScSquad.gobTeamMembersListPanel.transform.localPosition;
                    Vector4 xVector = ScSquad.gobTeamMembersListPanel.GetComponent<UIPanel>().clipRange;

                    // Each step leaves the sum of panel y and clip y unchanged. The clamp below
                    // sets a pair whose sum is -358, so the two values stay in step at the limit.
                    vecCurPos.y -= fSpeed;
                    xVector.y += fSpeed;

                    if (vecCurPos.y < -132)
                    {
                        xVector.y = -226;
                        vecCurPos.y = -132;
                    }

                    ScSquad.gobTeamMembersListPanel.transform.localPosition = vecCurPos;
                    ScSquad.gobTeamMembersListPanel.GetComponent<UIPanel>().clipRange = xVector;
                }
                else if (other.name.Equals("DownCollider"))
                {
                    appLog.Log("아래로 스크롤");
                    Vector3 vecCurPos = ScSquad.gobTeamMembersListPanel.transform.localPosition;
                    Vector4 xVector = ScSquad.gobTeamMembersListPanel.GetComponent<UIPanel>().clipRange;

                    // Scrolling down raises the panel and lowers the clip centre by the same 15
                    // units.
                    vecCurPos.y += fSpeed;
                    xVector.y -= fSpeed;

                    // The lower limit grows by 64 for each row beyond seven. With 10 rows it is
                    // (10-7)*64-132 = 60, and the clip y is pinned to -(192+226) = -418. This pair
                    // also sums to -358, matching the upper clamp.
                    if (vecCurPos.y > (childCount - 7) * 64 - 132)
                    {
                        xVector.y = -((childCount - 7) * 64 + 226);
                        vecCurPos.y = (childCount - 7) * 64 - 132;
                    }

                    ScSquad.gobTeamMembersListPanel.transform.localPosition = vecCurPos;
                    ScSquad.gobTeamMembersListPanel.GetComponent<UIPanel>().clipRange = xVector;
                }
            }
        }
    }

    public void SetData(contentsBase.T_stPlayerInfo pPlayerData, bool bMatchLive = false)
    {
        m_pPlayerInfo = pPlayerData;
        m_bMatchLive = bMatchLive;
        // The tactics location is looked up by the player's serial and used only to rename the
        // parent.
        contentsBase.eLocationPlayer eTempLocation = UIDefineInfo.GetPlayerTacticsLocation(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);

        // The parent is renamed only for locations below LOC_END. Otherwise the parent keeps
        // whatever name it already had.
        if (contentsBase.eLocationPlayer.LOC_END > eTempLocation)
        {
            gameObject.transform.parent.gameObject.name = UIDefineInfo.SortItemByLineUp(eTempLocation);
        }

        // An invalid player status marks an empty slot. The empty notice and lineup dot are set,
        // then the method returns, so the name, stars and view panels are not refreshed and stay
        // hidden under the inactive common group.
        if (pPlayerData.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Invalid)
        {
            SetEmpty(true);
            SetLineupData(pPlayerData);
            return;
        }
        else
        {
            SetEmpty(false);
            SetLineupData(pPlayerData);
        }

        // The star display comes from the grade that PlayerFunction derives from the average
        // ability, drawn in non-horizontal mode.
        comTotalAverage.SetTotalAverage(contentsBase.PlayerFunction.GetPlayerGrade(pPlayerData.m_stPlayerInfoBasic.m_fAvgAbility), false);
        comName.text = UIDefineInfo.SetYearPlayerName(pPlayerData.m_wYear, pPlayerData.m_stPlayerInfoBasic.m_strPlayerName);

        comPosition.text = UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)pPlayerData.m_stPlayerInfoBasic.m_eBestPosition, pPlayerData.m_stPosition);
        // The goalkeeper flag comes from ConvertBestPosition on m_stPosition, while the position
        // text above starts from m_eBestPosition. The two can therefore be derived from different
        // fields.
        m_bIsGK = UIDefineInfo.ConvertBestPosition(pPlayerData.m_stPosition) == UIDefineInfo.PositionType.GK ? true : false;

        // Redraws the remembered view with the new player's data, for example a row left on the
        // Contract view shows the new player's contract.
        SetViewChangeData(m_eCurrType);

        // The card grade picks the name colour. A Disable match state halves the alpha of that
        // colour and dims the stars.
        UIDefineInfo.LicensePlayerCardGrade grade = UIDefineInfo.GetPlayerCardGrade(pPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);
          bool IsDisable = UIDefineInfo.GetPlayerMatchState(pPlayerData) == UIDefineInfo.ePlayerMatchState.Disable ? true: false;
        this.SetDisable(IsDisable, grade);
    }

	/// <summary>
	/// Rebuilds the row from the stored player and match flag. The state icons are reset first
	/// because the Normal view appends to them.
	/// </summary>
	public void UpdateUI()
	{
		comState.Reset();
        SetData(m_pPlayerInfo, m_bMatchLive);
        SetViewChangeData(m_eCurrType);
	}

    /// <summary>
    /// Also runs for empty slots, so an empty row still shows its lineup label and dot. Both come
    /// from the same tactics location lookup.
    /// </summary>
    public void SetLineupData(contentsBase.T_stPlayerInfo playerData)
    {
        contentsBase.eLocationPlayer stTacticsLocationInfo = UIDefineInfo.GetPlayerTacticsLocation(playerData.m_stPlayerInfoBasic.m_serialPlayer);

        comLineup.SetData(UIDefineInfo.GetStringLocation(stTacticsLocationInfo), UIDefineInfo.GetColorLocationDot(stTacticsLocationInfo));
    }

    /// <summary>
    /// Three card grades have their own palette entry and any other grade falls back to the license
    /// colour. Only the alpha changes with IsDisable, so a dimmed name keeps its grade hue.
    /// </summary>
    private void SetDisable(bool IsDisable, UIDefineInfo.LicensePlayerCardGrade eLicensePlayerCardGrade)
    {
        //! 여기서 컬러 바꿔준다. 
        Color Result;
        switch (eLicensePlayerCardGrade)
        {
            case UIDefineInfo.LicensePlayerCardGrade.WorldNationCup:
                Result = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.PLAYERGRADE_WORLDCUP);
                break;
            case UIDefineInfo.LicensePlayerCardGrade.Promotion:
                Result = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.PLAYERGRADE_PROMOTION);
                break;
            case UIDefineInfo.LicensePlayerCardGrade.LiveHotIssue:
                Result = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.PLAYERGRADE_LIVEHOTISSUE);
                break;
            default:
                Result = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.PLAYERGRADE_LICENSE);
                break;
        }
        comName.color = new Color(Result.r, Result.g, Result.b, IsDisable ? 0.5f : 1.0f);
        comTotalAverage.SetDisable(IsDisable);
    }

    /// <summary>
    /// Shows either the empty notice or the common layout and view switcher, never both at once.
    /// </summary>
    private void SetEmpty(bool IsEmpty)
    {
        gobEmptyNotice.SetActive(IsEmpty);
        gobCommon.SetActive(!IsEmpty);
        comViewChange.gameObject.SetActive(!IsEmpty);

        // When the parent has an ItemEvent, short clicks are turned off for empty rows and back on
        // for filled ones. A parent without one is left untouched.
        ItemEvent pParentItem = gameObject.transform.parent.GetComponent<ItemEvent>();

        if (null != pParentItem)
        {
            pParentItem.IsShortClickActive = !IsEmpty;
        }
    }

    /// <summary>
    /// Stores the type before drawing, so later SetData or UpdateUI calls return to this view.
    /// </summary>
    public void ChangeView(UIDefineInfo.eTeamMembersViewType eViewType)
    {
        m_eCurrType = eViewType;
        SetViewChangeData(eViewType);
    }

    /// <summary>
    /// Fills exactly one panel for the given type. An unknown type is only logged.
    /// </summary>
    private void SetViewChangeData(UIDefineInfo.eTeamMembersViewType eViewType)
    {
        switch (eViewType)
        {
            case UIDefineInfo.eTeamMembersViewType.Normal:
                SetViewChangeData_Normal();
                break;
            case UIDefineInfo.eTeamMembersViewType.Statistic:
                SetViewChangeData_Statistic();
                break;
            case UIDefineInfo.eTeamMembersViewType.Contract:
                SetViewChangeData_Contract();
                break;
            case UIDefineInfo.eTeamMembersViewType.Transfer:
                SetViewChangeData_Transfer();
                break;

            case UIDefineInfo.eTeamMembersViewType.AbilityAtk:
                SetViewChangeData_AbilityAtk();
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityDef:
                SetViewChangeData_AbilityDef();
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityPhy:
                SetViewChangeData_AbilityPhy();
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityMen:
                SetViewChangeData_AbilityMen();
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityGK:
                SetViewChangeData_AbilityGK();
                break;
            case UIDefineInfo.eTeamMembersViewType.Ability:
                SetViewChangeData_Ability();
                break;
            default:
                appLog.Log("eTeamMembersViewType값이 올바르지 않습니다. : " + eViewType);
                break;
        }

        // Runs for every type, including the logged unknown case, so the switcher is told to show
        // the type even when no panel was filled.
        comViewChange.ChangeView(eViewType);
    }

    private void SetViewChangeData_Normal()
    {
        appLog.Log("SetViewChangeData_Normal");
        // The flag texture is set and forced to a 34 by 24 scale before the main table check. A
        // missing table therefore still updates the flag.
        comNormalNation.SetTextureRuntime(UIDefineInfo.GetNation(m_pPlayerInfo.m_nProtoNation));      //국기
        comNormalNation.transform.localScale = new Vector3(34, 24, 1);

        // Without the main table the method returns early. Age, stamina and the state icons then
        // keep their previous contents.
        appCommon.appDataMain appMainData = (appCommon.appDataMain)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));

        if (appMainData == null)
        {
            appLog.LogError("appDataMain 데이터가 없습니다.");
            return;
        }

        comNormalAge.text = contentsBase.PlayerFunction.GetPlayerAge(m_pPlayerInfo, appMainData.GetSerialSeason()).ToString();
        
        // During a live match the stored stamina byte is shown as is. Otherwise PlayerFunction
        // computes it against the server date.
        if (m_bMatchLive == true)
        {
            comStamina.text = m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina.ToString();
        }
        else
        {
            comStamina.text = contentsBase.PlayerFunction.GetPlayerStamina(m_pPlayerInfo, appMainData.GetServerMinidate()).ToString();
        }

        // Icons are rebuilt from scratch and appended in order: satisfaction, injury, card,
        // contract warning, then market registration.
        comState.Reset();
        comState.AddSatisfactionState(m_pPlayerInfo.m_bySatisfaction);

        // In a live match any nonzero injury index shows the icon. Outside a match the injury end
        // date must also be later than the server date, so a healed player shows none.
        if (m_bMatchLive == true)   //경기장화면에서는~ 부상만 뿌리자
        {
            if (m_pPlayerInfo.m_indexProtoInjury != 0)
            {
                comState.AddState(PlayerState.PlayerStateType.Injury, 0);
            }
        }
        else
        {
            if (m_pPlayerInfo.m_indexProtoInjury != 0 && m_pPlayerInfo.m_stInjuryEndDate > appMainData.GetServerMinidate())
            {
                comState.AddState(PlayerState.PlayerStateType.Injury, 0);
            }
        }

        // A red card hides any yellow cards. The yellow icon carries the count, for example 2
        // yellow cards are passed as value 2.
        if (m_pPlayerInfo.m_byRedCardCount != 0)
        {
            comState.AddState(PlayerState.PlayerStateType.RedCard, 0);
        }
        else if (m_pPlayerInfo.m_byYellowCardCount != 0)
        {    
			comState.AddState(PlayerState.PlayerStateType.YellowCard, m_pPlayerInfo.m_byYellowCardCount);
        }

        // A contract ending this season gets the yellow warning and one that ended in an earlier
        // season gets the red one. A later end season gets no icon.
        if (m_pPlayerInfo.m_nContractEndSeason == appMainData.GetSerialSeason())
        {
            comState.AddState(PlayerState.PlayerStateType.WarningYellow, 0);    //계약만료
        }
        else if (m_pPlayerInfo.m_nContractEndSeason < appMainData.GetSerialSeason())
        {
			comState.AddState(PlayerState.PlayerStateType.WarningRed, 0);    //계약만료2
        }

        //이적등록광고선수의 경우 예외
        if (m_pPlayerInfo.m_eStatusPlayer != contentsBase.eStatusPlayer.eStatusPlayer_Normal)
        {
            // Only the first state reason is checked, and only for players whose status is not
            // Normal.
            if (m_pPlayerInfo.m_vecPlayerStateReson.Length() != 0)
            {
                contentsBase.T_stPlayerStateReson pReason = (contentsBase.T_stPlayerStateReson)m_pPlayerInfo.m_vecPlayerStateReson[0];

                if (pReason.m_ePlayerSwitchReason == contentsBase.ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist)
                {
                    comState.AddState(PlayerState.PlayerStateType.TransferMarketRegist, 0);
                }
            }
        }
    }

    private void SetViewChangeData_Statistic()
    {
        
        // Season statistics come from the record table, keyed by player serial.
        appCommon.appDataRecord pPlayerRecordData = (appCommon.appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0);

        if (pPlayerRecordData == null)
        {
            appLog.LogError("pPlayerRecordData 데이터가 없습니다.");
            return;
        }

        appCommon.PlayerInfoRecord record;

        // A player with no record gets a freshly constructed record. The labels then show that
        // record's values instead of keeping stale text.
        if (!pPlayerRecordData.m_dicPlayerRecord.TryGetValue(m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, out record))
        {
            appLog.LogWarning("pPlayerRecordData.m_dicPlayerRecord.TryGetValue is NULL : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
            record = new appCommon.PlayerInfoRecord();
        }

        contentsBase.T_stStatistics_PlayerRecord stPlayerRecord = record.m_currSeasonRecord;

        comMatch.text       = record.m_currSeasonRecord.m_usMatchs.ToString();
        comGoal.text        = record.m_currSeasonRecord.m_usGoals.ToString();
        comAssist.text      = record.m_currSeasonRecord.m_usAssists.ToString();
        comYellowCard.text  = record.m_currSeasonRecord.m_usYellowCards.ToString();
        comRedCard.text     = record.m_currSeasonRecord.m_usRedCards.ToString();
        comMOM.text         = record.m_currSeasonRecord.m_usManOfMatchs.ToString();
		// The rating is the stored rating total divided by matches played, to one decimal place. A
		// total of 22.5 over 3 matches shows "7.5", and a zero total shows "0".
		comRating.text      = record.m_currSeasonRecord.m_fRatings == 0 ? "0" : (record.m_currSeasonRecord.m_fRatings / record.m_currSeasonRecord.m_usMatchs).ToString("0.0");
    }

    private void SetViewChangeData_Contract()
    {
        // The flag is set before the main table check, as in the normal view.
        comContractNation.SetTextureRuntime(UIDefineInfo.GetNation(m_pPlayerInfo.m_nProtoNation));      //국기
        comContractNation.transform.localScale = new Vector3(34, 24, 1);

        appCommon.appDataMain appMainData = (appCommon.appDataMain)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));

        if (appMainData == null)
        {
            appLog.LogError("appDataMain 데이터가 없습니다.");
            return;
        }
        comContractAge.text = contentsBase.PlayerFunction.GetPlayerAge(m_pPlayerInfo, appMainData.GetSerialSeason()).ToString();
        // The salary is shown with a dollar sign and thousands separators. For example 1234567
        // shows "$1,234,567" and 0 shows "$0".
        comContractPay.text = m_pPlayerInfo.m_nAnnualSalary.ToString("$###,##0");
        // The remaining years count the current season. A contract ending this season shows "1y",
        // and one that ended the previous season shows "0y".
        comContract.text    =  ((m_pPlayerInfo.m_nContractEndSeason - appMainData.GetSerialSeason()) + 1).ToString() + "y"; // 2014 - 2013 +1 = 2
        appLog.Log("선수 정보 " + m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + " m_nContractEndSeason : " + m_pPlayerInfo.m_nContractEndSeason + " + m_pPlayerInfo.GetSerialSeason " + appMainData.GetSerialSeason());
        // The same season comparison as the normal view picks a yellow or red warning sprite. A
        // contract still running hides the sprite.
        if (m_pPlayerInfo.m_nContractEndSeason == appMainData.GetSerialSeason())
        {
            comContractState.spriteName = UIDefineInfo.GetPlayerStateImgString(PlayerState.PlayerStateType.WarningYellow);
            comContractState.gameObject.SetActive(true);
        }
        else if (m_pPlayerInfo.m_nContractEndSeason < appMainData.GetSerialSeason())
        {
            comContractState.spriteName = UIDefineInfo.GetPlayerStateImgString(PlayerState.PlayerStateType.WarningRed);
            comContractState.gameObject.SetActive(true);
        }
        else
        {
            comContractState.gameObject.SetActive(false);
        }
    }

    private void SetViewChangeData_Transfer()
    {
        comTransferNation.SetTextureRuntime(UIDefineInfo.GetNation(m_pPlayerInfo.m_nProtoNation));      //국기
        comTransferNation.transform.localScale = new Vector3(34, 24, 1);

        appCommon.appDataMain appMainData = (appCommon.appDataMain)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));

        if (appMainData == null)
        {
            appLog.LogError("appDataMain 데이터가 없습니다.");
            return;
        }

        // Age is computed against the current season from the main table.
        comTransferAge.text = contentsBase.PlayerFunction.GetPlayerAge(m_pPlayerInfo, appMainData.GetSerialSeason()).ToString();


        // Transfer data comes from the player table's simple transfer dictionary. A missing table
        // stops here, leaving the money, deadline and state untouched.
        appCommon.appDataPlayer appPlayerData = (appCommon.appDataPlayer)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0));

        if (appPlayerData == null)
        {
            appLog.LogError("이적 선수 데이터가 없다");
            return;
        }

        // A player without a market entry gets a default market info, which is stored in the field
        // the countdown reads later.
        if (false == appPlayerData.m_dicSimpleTransferInfo.TryGetValue(m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, out m_pPlayerMarketInfo))
        {
            m_pPlayerMarketInfo = new contentsBase.T_stPlayerMarketInfo();
        }

        // A zero bet shows "-". Otherwise the amount gets thousands separators, for example
        // 1500000 shows "1,500,000".
        comBettingMoney.text = m_pPlayerMarketInfo.m_n64BettingMoney == 0 ? "-" : m_pPlayerMarketInfo.m_n64BettingMoney.ToString("###,##0");

        // The deadline is drawn once right away so the label is correct before the first timer
        // tick.
        contentsBase.T_MINIDATETIME currTime    = appMainData.GetServerMinidate();
        contentsBase.T_MINIDATETIME finalTime   = m_pPlayerMarketInfo.m_dateEnd;
        UpdateDeadLine(currTime, finalTime);

		// The countdown starts only while the server time is still before the end date. An ended
		// or default listing just shows the static text.
		if (currTime < finalTime)	base.StartCoroutine(CountDownTimer());

        // The state sprite appears only when the status is not Normal, there is at least one
        // reason, and the first reason is market registration. It is hidden in every other case.
        if (m_pPlayerInfo.m_eStatusPlayer != contentsBase.eStatusPlayer.eStatusPlayer_Normal)
        {
            if (m_pPlayerInfo.m_vecPlayerStateReson.Length() != 0)
            {
                contentsBase.T_stPlayerStateReson pReason = (contentsBase.T_stPlayerStateReson)m_pPlayerInfo.m_vecPlayerStateReson[0];

                if (pReason.m_ePlayerSwitchReason == contentsBase.ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist)
                {
                    comTransferState.spriteName = UIDefineInfo.GetPlayerStateImgString(PlayerState.PlayerStateType.TransferMarketRegist);
                    comTransferState.gameObject.SetActive(true);
                }
                else
                {
                    comTransferState.gameObject.SetActive(false);
                }
            }
            else
            {
                comTransferState.gameObject.SetActive(false);
            }
        }
        else
        {
            comTransferState.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Attack values are shown with the "#" format, which rounds to a whole number and prints
    /// nothing for zero. For example 72.6 shows "73". Goalkeepers show "-".
    /// </summary>
    private void SetViewChangeData_AbilityAtk()
    {
        comAtk_Cross.text       = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_Cross.ToString("#");
        comAtk_Dribble.text     = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_Dribble.ToString("#");
        comAtk_OffTheBall.text  = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_OffTheBall.ToString("#");
        comAtk_Pass.text        = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_Pass.ToString("#");
        comAtk_Shoot.text       = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_Shoot.ToString("#");
        comAtk_Touch.text       = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_att_Touch.ToString("#");
    }

    /// <summary>
    /// Uses the same rules as the attack group: "#" formatting, with "-" for goalkeepers.
    /// </summary>
    private void SetViewChangeData_AbilityDef()
    {
        comDef_Concentration.text   = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Concentration.ToString("#");
        comDef_Intercept.text       = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Intercept.ToString("#");
        comDef_Marking.text         = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Marking.ToString("#");
        comDef_Positioning.text     = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Positioning.ToString("#");
        comDef_Pressure.text        = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Pressure.ToString("#");
        comDef_Tackle.text          = m_bIsGK ? "-" : m_pPlayerInfo.m_stAbility.ab_def_Tackle.ToString("#");
    }

    /// <summary>
    /// Physical values are shown for every player, goalkeeper or not.
    /// </summary>
    private void SetViewChangeData_AbilityPhy()
    {
        comPhy_Accel.text   = m_pPlayerInfo.m_stAbility.ab_phy_Accel.ToString("#");
        comPhy_Agility.text = m_pPlayerInfo.m_stAbility.ab_phy_Agility.ToString("#");
        comPhy_Balance.text = m_pPlayerInfo.m_stAbility.ab_phy_Balance.ToString("#");
        comPhy_Jump.text    = m_pPlayerInfo.m_stAbility.ab_phy_Jump.ToString("#");
        comPhy_Speed.text   = m_pPlayerInfo.m_stAbility.ab_phy_Speed.ToString("#");
        comPhy_Stamina.text = m_pPlayerInfo.m_stAbility.ab_phy_Stamina.ToString("#");
    }

    /// <summary>
    /// Mental values are shown for every player, formatted the same way.
    /// </summary>
    private void SetViewChangeData_AbilityMen()
    {
        comMen_Aggressive.text      = m_pPlayerInfo.m_stAbility.ab_men_Aggressive.ToString("#");
        comMen_Creativity.text     = m_pPlayerInfo.m_stAbility.ab_men_Creativity.ToString("#");
        comMen_Decision.text        = m_pPlayerInfo.m_stAbility.ab_men_Decision.ToString("#");
        comMen_Determination.text   = m_pPlayerInfo.m_stAbility.ab_men_Determination.ToString("#");
        comMen_Influence.text       = m_pPlayerInfo.m_stAbility.ab_men_Influence.ToString("#");
        comMen_Vision.text      = m_pPlayerInfo.m_stAbility.ab_men_Vision.ToString("#");
    }

    /// <summary>
    /// The inverse of the outfield groups: only goalkeepers see values, and every other player sees
    /// "-".
    /// </summary>
    private void SetViewChangeData_AbilityGK()
    {
        comGK_ArialAbility.text     = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_ArialAbility.ToString("#");
        comGK_Command.text          = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_Command.ToString("#");
        comGK_GoalKick.text         = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_GoalKick.ToString("#");
        comGK_Handling.text         = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_Handling.ToString("#");
        comGK_OneOnOne.text         = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_OneOnOne.ToString("#");
        comGK_Reflex.text           = m_bIsGK == false ? "-" : m_pPlayerInfo.m_stAbility.ab_gk_Reflex.ToString("#");
    }

    /// <summary>
    /// Each group label is the mean of its six values, rounded by the "#" format. For example 70,
    /// 72, 68, 75, 71 and 71 sum to 427, and 427/6 = 71.17 shows "71". The same goalkeeper rules as
    /// the detail views decide which groups show "-".
    /// </summary>
    private void SetViewChangeData_Ability()
    {
        comAbility_Atk.text =   m_bIsGK ? "-" : ((( m_pPlayerInfo.m_stAbility.ab_att_Pass
                                + m_pPlayerInfo.m_stAbility.ab_att_Cross
                                + m_pPlayerInfo.m_stAbility.ab_att_Shoot
                                + m_pPlayerInfo.m_stAbility.ab_att_OffTheBall
                                + m_pPlayerInfo.m_stAbility.ab_att_Dribble
                                + m_pPlayerInfo.m_stAbility.ab_att_Touch) / 6.0f).ToString("#"));

        comAbility_Def.text = m_bIsGK ? "-": ((( m_pPlayerInfo.m_stAbility.ab_def_Concentration 
                                + m_pPlayerInfo.m_stAbility.ab_def_Intercept
                                + m_pPlayerInfo.m_stAbility.ab_def_Marking
                                + m_pPlayerInfo.m_stAbility.ab_def_Positioning
                                + m_pPlayerInfo.m_stAbility.ab_def_Pressure
                                + m_pPlayerInfo.m_stAbility.ab_def_Tackle) / 6.0f).ToString("#"));

        comAbility_Phy.text =    ((( m_pPlayerInfo.m_stAbility.ab_phy_Accel
                                + m_pPlayerInfo.m_stAbility.ab_phy_Agility
                                + m_pPlayerInfo.m_stAbility.ab_phy_Balance
                                + m_pPlayerInfo.m_stAbility.ab_phy_Jump
                                + m_pPlayerInfo.m_stAbility.ab_phy_Speed
                                + m_pPlayerInfo.m_stAbility.ab_phy_Stamina) / 6.0f).ToString("#"));

        comAbility_Men.text =    ((( m_pPlayerInfo.m_stAbility.ab_men_Aggressive
                                + m_pPlayerInfo.m_stAbility.ab_men_Creativity
                                + m_pPlayerInfo.m_stAbility.ab_men_Decision
                                + m_pPlayerInfo.m_stAbility.ab_men_Determination
                                + m_pPlayerInfo.m_stAbility.ab_men_Influence
                                + m_pPlayerInfo.m_stAbility.ab_men_Vision) / 6.0f).ToString("#"));      

        comAbility_GK.text =     m_bIsGK == false ? "-": ((( m_pPlayerInfo.m_stAbility.ab_gk_ArialAbility
                                + m_pPlayerInfo.m_stAbility.ab_gk_Command
                                + m_pPlayerInfo.m_stAbility.ab_gk_GoalKick
                                + m_pPlayerInfo.m_stAbility.ab_gk_Handling
                                + m_pPlayerInfo.m_stAbility.ab_gk_OneOnOne
                                + m_pPlayerInfo.m_stAbility.ab_gk_Reflex) / 6.0f).ToString("#"));
    }
        

    /// @brief Sets the deadline.
    private void UpdateDeadLine(contentsBase.T_MINIDATETIME currTime, contentsBase.T_MINIDATETIME finalTime)
    {
        // Only a time already past the end shows "-". Equal times fall through and show 00:00:00.
        if(currTime > finalTime)
        {
            comEndTime.text = "-";
            return;
        }
     
        // DateDiff with "s" gives the remaining whole seconds, which are then split into clock
        // parts.
        var tick = contentsBase.T_MINIDATETIME.DateDiff("s", currTime, finalTime); //! 초
        
        //! 초
        int second  = (int)(tick % 60);

        //! 분
        int minute  = (int)((tick / 60) % 60);

        //! 시
        int hour = (int)((tick / 3600) % 24);
        
        //! 일
        int day = (int)(tick / 86400);

        //! day * 24 만큼 더해준
        hour += day * 24;

        // Hours are not wrapped at a day, because the full days were added back as 24 hours each.
        // For example 90061 seconds gives 1 day, 1 hour, 1 minute and 1 second, shown as
        // "25:01:01".
        comEndTime.text = hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00");
    }

    /// <summary>
    /// Waits one second, re-reads the server time and redraws the deadline. While time remains it
    /// starts a fresh copy of itself and ends, so each chain ticks once a second until the end date
    /// passes or the main table is missing. Unity stops the chain if this object is deactivated or
    /// destroyed.
    /// </summary>
    IEnumerator CountDownTimer()
    {
        appLog.Log("!!");
        yield return new WaitForSeconds(1.0f);

        appCommon.appDataMain appMainData = (appCommon.appDataMain)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0));

        if (appMainData == null)
        {   
            appLog.LogError("appDataMain을 찾을 수 없습니다.");
            yield break;
        }

        contentsBase.T_MINIDATETIME currTime    = appMainData.GetServerMinidate();
        // The end date is read from the field on every tick, so a later transfer view for another
        // player changes the date a running chain counts toward.
        contentsBase.T_MINIDATETIME finalTime   = m_pPlayerMarketInfo.m_dateEnd;
        UpdateDeadLine(currTime, finalTime);

        if (currTime < finalTime)
        {
            base.StartCoroutine(CountDownTimer());
            yield break;
        }
        else
        {
            yield break;
        }
    }    


}

public class TotalAverage : MonoBehaviour
{
    /// <summary>
    /// One sprite is used for each star drawn. The list needs at least as many entries as big stars
    /// plus leftover small stars for the largest level passed in.
    /// </summary>
    public List<GameObject> listStarSprite;

    /// <summary>
    /// Every full 5 of lv draws one big star and each remaining unit draws one small star. Stars
    /// are laid left to right when isHoriz is set, and top to bottom otherwise. A level of 0 or
    /// less leaves every sprite hidden.
    /// </summary>
    public void SetTotalAverage(int lv, bool isHoriz)
    {
        float tempLV            = lv;
        int tempListIndex       = 0;
        float tempTotalOffSet   = 0;

        Vector2 bigStarSize         = new Vector2(34, 33);
        Vector2 smallStarSize       = new Vector2(24, 25);
        Vector2 halfStarSize        = new Vector2(17, 17);
        float overLapHalfOffset     = 5; //별과 별사이의 겹쳐지는 정도
        float overLapSmallOffset    = 3; //별과 별사이의 겹쳐지는 정도        
        float overLapVerticSmallOffset  = 7;        //세로
        float overLapVerticHalfOffset   = 1.5f;     //세로

        //우선 전체 꺼준다.

        foreach (GameObject obj in listStarSprite)
        {
            obj.SetActive(false);
        }

        // Horizontal example for lv 12: big stars at x 0 and 29 (34-5), then a small star at x 58,
        // and the offset ends at 79 (58+24-3).
        while (tempLV > 0)
        {
            GameObject currentGameObject = listStarSprite[tempListIndex];

            currentGameObject.SetActive(true);

            // In vertical mode a big-star step uses the small size, and a single step uses the
            // half size. For lv 12 the stars sit at y 0, -18 and -36.
            if (tempLV / 5.0f >= 1.0f)  //큰 별부터 처리
            {
                if (isHoriz)
                {
                    currentGameObject.transform.localScale = new Vector3(bigStarSize.x, bigStarSize.y, 1);
                    currentGameObject.transform.localPosition = new Vector3(tempTotalOffSet, 0, 0);
                    tempTotalOffSet += bigStarSize.x - overLapHalfOffset;
                }
                else //세로모드
                {
                    currentGameObject.transform.localScale = new Vector3(smallStarSize.x, smallStarSize.y, 1);
                    currentGameObject.transform.localPosition = new Vector3(0, -tempTotalOffSet, 0);
                    tempTotalOffSet += smallStarSize.y - overLapVerticSmallOffset;
                }

                tempLV -= 5;
            }
            else
            {
                if (isHoriz)
                {
                    currentGameObject.transform.localScale = new Vector3(smallStarSize.x, smallStarSize.y, 1);
                    currentGameObject.transform.localPosition = new Vector3(tempTotalOffSet, 0, 0);
                    tempTotalOffSet += smallStarSize.x - overLapSmallOffset;
                }
                else
                {
                    currentGameObject.transform.localScale = new Vector3(halfStarSize.x, halfStarSize.y, 1);
                    currentGameObject.transform.localPosition = new Vector3(0, -tempTotalOffSet, 0);
                    // The vertical single-star step advances by the half star's width minus 1.5,
                    // which is 15.5 units.
                    tempTotalOffSet += halfStarSize.x - overLapVerticHalfOffset;
                }

                tempLV -= 1;
            }

            tempListIndex++;
        }
    }

    void OnDestory()
    {
        listStarSprite.Clear();
    }
}
