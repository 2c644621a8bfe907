/*
 * Collects a value from the player in one of several input modes and hands it to a caller-supplied
 * target. SetPopupInput is the entry point: it stores both button targets, runs the base and local
 * layout, then calls the mode setter, which records m_ePopupInputType and prefills fields. After
 * that, InitializeUI shows the group for that mode. Button1 copies the active mode's input into
 * m_objValue and sends it to its target. Button2 forwards m_objValue unchanged. Default prices
 * come from WncMgr, theManagerBaseData config and the FA trade data.
 */
using UnityEngine;

using netCommon;
using utilCommon;
using contentsBase;
using appMgr;
using appCommon;

public class UIPopup_Input : UIPopupBasic 
{
	/// <summary>
	/// Decides which input group InitializeUI shows and which field OnButton1Click reads. None and
	/// both TransferMarket modes put nothing new into m_objValue.
	/// </summary>
	public enum E_PopupInputType
	{
		None,
		TransferMarket_Register,
		TransferMarket_Offer,
		Scout_Offer,
		FAMarket_Offer,
		PresentCode,
		NameChange,

        WorldNationsCup_ApplyCoah_Bid_First,
        WorldNationsCup_ApplyCoah_Bid_Over,
	}
	
	
	//Transform market Define
	public GameObject TransferMarketRegisterGroup		= null;
	public GameObject TransferMarketOfferGroup			= null;

	//Scout Define
	public GameObject ScoutOfferGroup					= null;
	public UIInput ScoutOfferInput						= null;
	
	//FA Market Define
	public GameObject FAMarketOfferGroup				= null;
	
	public UIInput FAMarketOffer1Input					= null;
	public UISprite FAMarketOffer1IconSprtie			= null;
	public UISprite FAMarketOffer1BGSprtie				= null;
	public UILabel FAMarketOffer1Title					= null;

	public UIInput FAMarketOffer2Input					= null;
	public UISprite FAMarketOffer2IconSprtie			= null;
	public UISprite FAMarketOffer2BGSprtie				= null;
	public UILabel FAMarketOffer2Title					= null;
	
	public GameObject Button1Object		= null;
	public GameObject Button1EventObject= null;
	public UILabel Button1TextLabel		= null;
	public string Button1EventMethod	= null;
	
	public GameObject Button2Object		= null;
	public GameObject Button2EventObject= null;
	public UILabel Button2TextLabel		= null;
	public string Button2EventMethod	= null;
	
	//World nations Cup define
	public GameObject WncBidCoachGroup			= null;
	public GameObject WncBidCoachGroup_First	= null;
	public UIInput WncBidCoachInput				= null;
	public UILabel WncDescLabel					= null;

	public GameObject WncBidCoachGroup_Over	= null;
	public UILabel WncPrevBidCoach			= null;
	public UIInput WncOverBidCoachInput		= null;
	public UILabel WncDescLabel_Over		= null;
	
	//Present Code
	public GameObject m_goPresenCodeGorup				= null;
	public UIInput m_uitPresentCode						= null;
	
	//Name Change
	public GameObject m_goNameChangeGorup				= null;
	public UIInput m_uitNameChangeGorup					= null;
	public UILabel m_lblNameChangeExplanation			= null;

	//Data
	private object m_objValue	= null;
	
	/// <summary>
	/// Written by each mode setter and read by InitializeUI and OnButton1Click, so it must be set
	/// before InitializeUI runs.
	/// </summary>
	public E_PopupInputType m_ePopupInputType	= E_PopupInputType.None;



	/// <summary>
	/// Only records the mode; obj1 and obj2 are not read.
	/// </summary>
	private void SetTranferMarketRegisterInputPopup(object obj1, object obj2)
	{	
		m_ePopupInputType = E_PopupInputType.TransferMarket_Register;
	}
	
	private void SetTranferMarketOfferInputPopup(object obj1, object obj2)
	{
		m_ePopupInputType = E_PopupInputType.TransferMarket_Offer;
	}
	
	private void SetScoutInputPopup(object obj1, object obj2)
	{
		m_ePopupInputType = E_PopupInputType.Scout_Offer;
		
		// obj1 must be a T_stScout_PlayerAbil; any other type throws InvalidCastException.
		T_stScout_PlayerAbil pstPlayer		= (T_stScout_PlayerAbil)obj1;
		long n64Value = 0;
		// A zero auction serial means no auction, so the suggested offer is just the cost price.
		if(pstPlayer.m_infoGoods.m_serialAuction == 0)
		{
			n64Value = pstPlayer.m_n64CostPrice;
		}
		else
		{
			// With an auction, this loop takes the highest bet, the next step raises it to at
			// least the cost price, and the result is scaled by the configured ratio, truncated,
			// and has 1 added. With bets 800 and 1200, cost 1000 and ratio 1.1, the value is 1200
			// × 1.1 = 1320, plus 1 = 1321.
			for(int i = 0;i < pstPlayer.m_infoGoods.m_vecBettingTeam.Length();i++)
			{
				T_stScout_AuctionBettingTeam pstBetting = (T_stScout_AuctionBettingTeam)pstPlayer.m_infoGoods.m_vecBettingTeam[i];
				
				if(n64Value < pstBetting.m_n64BettingMoney)
					n64Value = pstBetting.m_n64BettingMoney;
			}
			if(n64Value < pstPlayer.m_n64CostPrice) 
				n64Value = pstPlayer.m_n64CostPrice;
			
			n64Value = (long)(n64Value * utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney")) + 1;
		}
		// Prefills the editable label; OnButton1Click later sends this label text back as a
		// string.
		ScoutOfferInput.label.text = n64Value.ToString();
		
		Button1TextLabel.text				= "$KeyString:UI_scout_menu_15";		//확인.
		// Only the single confirm button is shown in this mode.
		Button1Object.SetActive(true);
		Button2Object.SetActive(false);
	}
	
	// 월드네이션즈 컵 코치 응모
    private void SetWncBidCoachInputPopup(E_PopupInputType type, object obj1, object obj2)
    {
        // One setter serves both bid modes; type picks which of the two subgroups is visible.
        m_ePopupInputType = type;

        WncNationInfo pWncNationInfo = utilCommon.utilSingleTon<WncMgr>.Instance.GetCurNationInfo();

        // 첫번째 금액 설정
        if (type == E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First)
        {
            WncBidCoachGroup_First.SetActive(true);
            WncBidCoachGroup_Over.SetActive(false);

            // With no earlier bet recorded in WncMgr, the first bid defaults to 500000; otherwise
            // the last bet is offered again.
            if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney == 0)
            {
                long n64NewCoachCost = 500000;
                WncBidCoachInput.label.text = n64NewCoachCost.ToString();
            }
            else
            {
                WncBidCoachInput.label.text = utilCommon.utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney.ToString();
            }
        }
        // 추가 금액 설정
        else if (type == E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over)
        {
            WncBidCoachGroup_First.SetActive(false);
            WncBidCoachGroup_Over.SetActive(true);

            if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney == 0)
            {
                WncPrevBidCoach.text = "500000";
            }
            else
            {
                WncPrevBidCoach.text = utilCommon.utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney.ToString();
            }

            // 이전 금액에서 5%를 추가
            long n64PriValue = System.Convert.ToInt64(WncPrevBidCoach.text);
            WncOverBidCoachInput.label.text = (n64PriValue + (long)(n64PriValue * 0.05f)).ToString();
        }

        Button1TextLabel.text = "$KeyString:UI_scout_menu_15";		//확인.
        Button1Object.SetActive(true);
        Button2Object.SetActive(false);
    }

    private void SetPresentCode(object obj1, object obj2)
    {
        // Only records the mode and shows one confirm button; the code field sits in
        // m_goPresenCodeGorup, which InitializeUI activates.
        m_ePopupInputType = E_PopupInputType.PresentCode;
		
		Button1TextLabel.text = "$KeyString:UI_Test_pop_4";		//확인.
		Button1Object.SetActive(true);
		Button2Object.SetActive(false);
	}
	
	private void SetNameChange(object obj1, object obj2)
    {
        m_ePopupInputType = E_PopupInputType.NameChange;
		
		Button1TextLabel.text = "$KeyString:UI_Test_pop_4";		//확인.
		m_lblNameChangeExplanation.text = "$KeyString:UI_Player_ChangeName_2";
		Button1Object.SetActive(true);
		Button2Object.SetActive(false);
	}
	
	private void SetFAMarketOfferInputPopup(object obj1, object obj2)
	{
		m_ePopupInputType = E_PopupInputType.FAMarket_Offer;
		
		// obj1 must be a T_stFA_PlayerInfo; any other type throws InvalidCastException.
		T_stFA_PlayerInfo pFA_PlayerInfo	= (T_stFA_PlayerInfo)obj1;
		
        //구매 가능한 예외 상황인지 체크
        if (CheckFAOfferException(pFA_PlayerInfo) == true)
        {
            GameObject.Destroy(gameObject);
            return;
        }

        // With an earlier bid of our own, field 1 shows that bid and field 2 suggests 5 percent
        // more plus one: 1000 becomes 1000 + 50 + 1 = 1051.
        if (pFA_PlayerInfo.m_n64MyBettingMoney > 0)
        {
            FAMarketOffer1Input.text					= pFA_PlayerInfo.m_n64MyBettingMoney.ToString();
            FAMarketOffer1Input.label.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.BLACK);
            // Turning off the collider keeps taps from reaching field 1, leaving field 2 as the
            // one to edit.
            FAMarketOffer1Input.GetComponent<BoxCollider>().enabled	= false;

            FAMarketOffer1Title.text					= "$KeyString:UI_FAMARKET_pop_8";
            FAMarketOffer1IconSprtie.spriteName			= "Results_icon_rmoney";
            FAMarketOffer1BGSprtie.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);

            long n64NewBetting							= pFA_PlayerInfo.m_n64MyBettingMoney + (long)(pFA_PlayerInfo.m_n64MyBettingMoney * 0.05f) + 1;

            FAMarketOffer2Input.text					= string.Format("{0}", n64NewBetting);
            FAMarketOffer2Input.label.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.BLACK);

            FAMarketOffer2Title.text					= "$KeyString:UI_FAMARKET_pop_9";
            FAMarketOffer2IconSprtie.spriteName			= "Results_icon_rmoney";
            FAMarketOffer2BGSprtie.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
        }
        else
        {
            // Without an earlier bid, field 1 shows m_nCash (also locked) and field 2 starts at
            // m_nPrice. Text and background colours for field 1 are swapped relative to the branch
            // above.
            FAMarketOffer1Input.text					= pFA_PlayerInfo.m_nCash.ToString();
            FAMarketOffer1Input.label.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
            FAMarketOffer1Input.GetComponent<BoxCollider>().enabled = false;

            FAMarketOffer1Title.text					= "$KeyString:UI_FAMARKET_pop_4";
            FAMarketOffer1IconSprtie.spriteName			= "Results_icon_cash";
            FAMarketOffer1BGSprtie.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.BLACK);

            FAMarketOffer2Input.text = FAMarketOffer2Input.text = pFA_PlayerInfo.m_nPrice.ToString();
            FAMarketOffer2Input.label.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.BLACK);

            FAMarketOffer2Title.text					= "$KeyString:UI_FAMARKET_pop_3";
            FAMarketOffer2IconSprtie.spriteName			= "Results_icon_rmoney";
            FAMarketOffer2BGSprtie.color				= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
        }
    }
    //-------------------------------------------------------------------------
    public override void SetPopup()
    {
        //--------------------------------------
        Button1Object.transform.parent.localPosition = new Vector3(
                            Button1Object.transform.parent.localPosition.x + ((BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f) - 480f),
                            Button1Object.transform.parent.localPosition.y);

        // Both buttons report back to this object, which then relays to the targets stored by
        // SetPopupInput.
        SendMessage YesButtonObject = Button1Object.GetComponent<SendMessage>();
        YesButtonObject.gobEventTarget = gameObject;
        YesButtonObject.strMethodName = "OnButton1Click";

        SendMessage NoButtonObject = Button2Object.GetComponent<SendMessage>();
        NoButtonObject.gobEventTarget = gameObject;
        NoButtonObject.strMethodName = "OnButton2Click";
    }

    //-------------------------------------------------------------------------
    private void OnButton1Click()
    {
        // Nothing is sent unless both a target and a method name were supplied.
        appLog.Log(m_ePopupInputType);
        if (null == Button1EventObject) return;
        if (Button1EventMethod == null || Button1EventMethod.Length <= 0) return;

        long[] aryValue = null;
        switch (m_ePopupInputType)
        {
            case E_PopupInputType.None:
            case E_PopupInputType.TransferMarket_Register:
            case E_PopupInputType.TransferMarket_Offer:
                break;

            // Scout, name change and both bid modes send the edited label text as a string, not a
            // number.
            case E_PopupInputType.Scout_Offer: { m_objValue = ScoutOfferInput.label.text; } break;

            case E_PopupInputType.FAMarket_Offer:
                {
                    aryValue = new long[2];
                    // The FA market sends a long[2] of both fields. Convert.ToInt64 throws
                    // FormatException on non-digits and OverflowException beyond the long range.
                    aryValue[0] = System.Convert.ToInt64(FAMarketOffer1Input.text);
                    aryValue[1] = System.Convert.ToInt64(FAMarketOffer2Input.text);

                    m_objValue = aryValue;
                }
                break;

            case E_PopupInputType.NameChange: { m_objValue = m_uitNameChangeGorup.label.text; } break;

            case E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First: { m_objValue = WncBidCoachInput.label.text; } break;

            case E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over: { m_objValue = WncOverBidCoachInput.label.text; } break;
        }

        appLog.Log(m_ePopupInputType);
        appLog.Log(Button1EventMethod);
        appLog.Log(m_objValue);
        appLog.Log(Button1EventObject);

        // The value goes to the caller's receiver as the single SendMessage argument;
        // RequireReceiver logs an error if the method is missing.
        Button1EventObject.SendMessage(Button1EventMethod, m_objValue, SendMessageOptions.RequireReceiver);

        return;
    }

    //-------------------------------------------------------------------------
    void OnButton2Click()
    {
        if (null == Button2EventObject) return;
        if (Button2EventMethod == null || Button2EventMethod.Length <= 0) return;

        // Sends m_objValue as Button1 last left it; no input field is read here.
        Button2EventObject.SendMessage(Button2EventMethod, m_objValue, SendMessageOptions.RequireReceiver);

        return;
    }

    /// <summary>
    /// Targets are stored first so both handlers can reach them. The base SetPopup runs before the
    /// local override, which wires the buttons. The mode setter must precede InitializeUI, because
    /// InitializeUI reads the mode the setter records. A type with no case, such as None, leaves
    /// m_ePopupInputType as it was.
    /// </summary>
    public void SetPopupInput(E_PopupInputType ePopupInputType, object obj1, object obj2, GameObject objBtn1, string strBtn1, GameObject objBtn2, string strBtn2)
    {
        appLog.Log(m_ePopupInputType);
        Button1EventObject = objBtn1;
        Button1EventMethod = strBtn1;

        Button2EventObject = objBtn2;
        Button2EventMethod = strBtn2;

        base.SetPopup();
        appLog.Log(m_ePopupInputType);

        SetPopup();
        appLog.Log(m_ePopupInputType);

        switch (ePopupInputType)
        {
            case E_PopupInputType.TransferMarket_Register: { SetTranferMarketRegisterInputPopup(obj1, obj2); } break;
            case E_PopupInputType.TransferMarket_Offer: { SetScoutInputPopup(obj1, obj2); } break;

            case E_PopupInputType.Scout_Offer: { SetScoutInputPopup(obj1, obj2); } break;
            case E_PopupInputType.FAMarket_Offer: { SetFAMarketOfferInputPopup(obj1, obj2); } break;
            case E_PopupInputType.PresentCode: { SetPresentCode(obj1, obj2); } break;
            case E_PopupInputType.NameChange: { SetNameChange(obj1, obj2); } break;
            case E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First: { SetWncBidCoachInputPopup(E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First, obj1, obj2); } break;
            case E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over: { SetWncBidCoachInputPopup(E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over, obj1, obj2); } break;
        }

        InitializeUI();
        appLog.Log(m_ePopupInputType);
    }

    private void InitializeUI()
    {
        // Each group is active exactly when its mode matches the current mode; the shared bid
        // group covers both bid modes.
        TransferMarketRegisterGroup.SetActive(E_PopupInputType.TransferMarket_Register == m_ePopupInputType);
        TransferMarketOfferGroup.SetActive(E_PopupInputType.TransferMarket_Offer == m_ePopupInputType);

        ScoutOfferGroup.SetActive(E_PopupInputType.Scout_Offer == m_ePopupInputType);

        FAMarketOfferGroup.SetActive(E_PopupInputType.FAMarket_Offer == m_ePopupInputType);

        m_goPresenCodeGorup.SetActive(E_PopupInputType.PresentCode == m_ePopupInputType);
        m_goNameChangeGorup.SetActive(E_PopupInputType.NameChange == m_ePopupInputType);

        WncBidCoachGroup.SetActive(m_ePopupInputType == E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First 
            || E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over == m_ePopupInputType);

        // Both bid modes fill their own description label from the same localized template,
        // passing 20 as its argument.
        if (m_ePopupInputType == E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First)
        {
            string strDesc = UIDefineInfo.GetStringLocalizing("$KeyString:UI_World_tip_8");
            WncDescLabel.text = string.Format(strDesc, 20);
        }
        else if (m_ePopupInputType == E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over)
        {
            string strDesc = UIDefineInfo.GetStringLocalizing("$KeyString:UI_World_tip_8");
            WncDescLabel_Over.text = string.Format(strDesc, 20);
        }
    }

    private bool CheckFAOfferException(T_stFA_PlayerInfo pFA_PlayerInfo)
    {
        // Reads the FA end date from the trade data, and the server time from row 0 of the main
        // table data.
        appDataTrade pMyTradeData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData;
        appDataMain pMyMainData = (appDataMain)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        double dDiff = 0;

        T_MINIDATETIME pMidaNow = pMyMainData.GetServerMinidate();

        // DateDiff with "s" gives the seconds from server time until the FA end date; zero or less
        // means the period has ended.
        dDiff = T_MINIDATETIME.DateDiff("s", pMidaNow, pMyTradeData.m_stFAInfo.m_dateEnd);

        if (dDiff <= 0)
        {
            // Each exception path shows an alert popup and returns true, so the caller abandons
            // the offer setup.
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_menu_35",
                                                                            null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            return true;
        }
        else if (pFA_PlayerInfo.m_successfulTeamBettingMoney > 0)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Test_pop_12",
                                                                            null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            return true;
        }

        return false;
    }
}
