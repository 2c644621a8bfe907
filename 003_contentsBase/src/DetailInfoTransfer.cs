/*
 * Runs the panel that puts a player up on the transfer market. SetData fills the labels with the
 * sales commission, the minimum and maximum price and the registration cash cost, and loads up to
 * three sale durations into checkboxes. TransferOkClick checks the team's league level and the two
 * entered prices. It then sends a register packet to the lobby server. SetData must run before
 * TransferOkClick and the checkbox handlers, because it sets the price bounds, the duration table
 * and the default deadline that they read.
 */
using UnityEngine;
using dataCommon;
using netCommon;
using appCommon;
using utilCommon;
using appMgr;
using contentsBase;

public class DetailInfoTransfer : MonoBehaviour
{    
    /// <summary>
    /// CheckBoxMax sets the size of both arrays below and caps how many auction-time rows SetData
    /// reads.
    /// </summary>
    public enum E_TransferVal { CheckBoxMax = 3}

	public UILabel	comNotice;
	public UILabel	comItem01;
	public UILabel	comItem02;
	public UILabel	comItem03;

    public UICheckbox[] chkItem04Hour = new UICheckbox[(int)E_TransferVal.CheckBoxMax];
    /// <summary>
    /// Holds one duration in minutes per checkbox, in the same index order as chkItem04Hour.
    /// SetData fills it and the Item04CheckBox handlers read it.
    /// </summary>
    private ushort[] m_arrTransferMarketTime = new ushort[(int)E_TransferVal.CheckBoxMax];
	/// <summary>
	/// Holds the chosen sale period in minutes, which is sent as m_nMinutePeriod. SetData sets it
	/// from the enabled row, and any checkbox that reports checked replaces it.
	/// </summary>
	public ushort	 usDeadlineTime;

	private UIPopup_Confirm				m_ConfirmPopup = null;

	/// <summary>
	/// SetData computes these bounds and TransferOkClick validates against them, so both stay 0
	/// until SetData has run.
	/// </summary>
	private int nPriceMin;
	private int nPriceMax;
    public int MinPrice 
	{ 
        get { return nPriceMin; }
	}

	/// <summary>
	/// Uses the player from the open PlayerDetailInfo UI, or the selected player when that UI is
	/// absent. It shows the panel before the auction tables are read, so a missing table leaves the
	/// panel visible without duration options.
	/// </summary>
	public void SetData()
	{
        // The commission config value is multiplied by 100 to print as a percentage, so 0.05 is
        // shown as 5.
        comNotice.text = string.Format( utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TRANSFER_pop_12"),
            utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("marketSaleCommission") * 100 );        
		     
        T_stPlayerInfo pInfo = null;

        if ( null == utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo) )
        {
            appDataPlayer pPlayerData = utilSingleTon<appDataMgr>.Instance.m_pPlayerData;
            pInfo = pPlayerData.m_pSelectedPlayerInfo;
        }
        else
        {
            DetailInfo pDetailInfoScript = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
            pInfo = pDetailInfoScript.m_pPlayerInfo;
        }
       
        int nPrice = (int)(pInfo.m_nPrice * utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("minRegMarketPriceRate"));
        nPrice = nPrice / 100 ;
        nPrice = nPrice * 100;

        // The grade, taken from average ability, picks both the maximum price and the cash-use row
        // that sets the registration cost.
        int grade = PlayerFunction.GetPlayerGrade(pInfo.m_stPlayerInfoBasic.m_fAvgAbility);

        nPriceMin = UIDefineInfo.GetMinRegMarketPrice(pInfo.m_nPrice);
        nPriceMax = UIDefineInfo.GetMaxRegMarketPrice(pInfo.m_nPrice, grade);

        appLog.Log("PR : " + pInfo.m_nPrice);
        appLog.Log("MIN : " + nPriceMin);
        appLog.Log("Max : " + nPriceMax);
        appLog.Log("Grd : " + grade);

		// These two labels are read back in TransferOkClick as the betting and buyout amounts, so
		// they act as the input fields, prefilled with the minimum and maximum.
		comItem01.text = nPriceMin.ToString();
		comItem02.text = nPriceMax.ToString();

        int nDeplayCash = 0;
        dataLinkBase linkCashUse = null;
        linkCashUse = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_CashUse);
        System.Collections.Generic.List<IBaseData> listCashUse = linkCashUse.GetLinked();
        
        // Scans every cash-use row and keeps the cost of the last row that matches the
        // trade-market register type and this grade. The cost shows 0 if no row matches.
        foreach (hdCashUse pHeader in listCashUse)
        {
            if (pHeader.m_eCashUseType == eCashUseType.eCashUseType_TradeMarket_Register &&
                         grade == pHeader.m_fParam_1)
            {
                nDeplayCash = (int)pHeader.m_fCashValue;
            }
        }

        comItem03.text = nDeplayCash.ToString();;

		this.gameObject.SetActive( true );

        dataLinkBase auctionDataLink = null;
        dataLinkBase auctionTimeDataLink = null;

        auctionDataLink = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Auction);
        if (null == auctionDataLink)
        {
            appLog.Log("TTYPE.eData_Auction ������ �ε� ����");
            return;
        }

        ushort indexAuction = 0;        

        System.Collections.Generic.List<IBaseData> listAuction = auctionDataLink.GetLinked();
        // Keeps the index of the last auction row whose type equals the configured trade-market
        // type. If no row matches, the index stays 0.
        foreach (hdAuction Data in listAuction)
        {
            if ((int)Data.m_eAuctionType == (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("eAuctionType_TradeMarket"))
            {
                indexAuction = Data.GetIndex();
            }
        }

        auctionTimeDataLink = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_AuctionTimes);
        if (null == auctionTimeDataLink)
        {
            appLog.Log("TTYPE.eData_AuctionTimes ������ �ε� ����");
            return;
        }

        int count = 0;
        System.Collections.Generic.List<IBaseData> listAuctionTimes = auctionTimeDataLink.GetLinked();
        // Fills slots 0 to 2 from this auction's rows in table order and ignores any later rows.
        // The label uses integer division, so 1440 minutes shows "24h" and 90 shows "1h".
        foreach (hdAuctionTimes Data in listAuctionTimes)
        {
            if (Data.m_indexAuction == indexAuction)
            {              
                if (count >= (int)E_TransferVal.CheckBoxMax)
                {                    
                    break;
                }

                appLog.Log("Data.m_usTime : " + Data.m_usTime);

                m_arrTransferMarketTime[count] = Data.m_usTime;
                chkItem04Hour[count].GetComponentInChildren<UILabel>().text = (m_arrTransferMarketTime[count] / 60).ToString() + "h";

                // Each enabled row is pre-checked. If several are enabled, the last one read
                // within the first three sets usDeadlineTime.
                if (Data.m_byIsEnable == 1)
                {
                    usDeadlineTime = m_arrTransferMarketTime[count];
                    chkItem04Hour[count].isChecked = true;
                }
                count++;
            }
        }
	}

	/// <summary>
	/// This handler and Item02_Clicked only log the value they receive.
	/// </summary>
	void Item01_Clicked(object val) 
	{	
		appLog.Log("Item01_Clicked  ::  " + val );
	}

    void Item02_Clicked(object val)
	{	
		appLog.Log("Item02_Clicked  ::  " + val );
	}

    /// <summary>
    /// Runs its checks in order and stops at the first one that fails: the division table, league
    /// eligibility, prices, then login data. Only after all of them pass does it show the loading
    /// page and send the packet.
    /// </summary>
    void TransferOkClick()
    {
        appLog.Log("TransferOkClick!!");
        appLog.Log("str  ::  " + comItem02.text + " , " + comItem01.text);
        appLog.Log("n64 ::  " + System.Convert.ToInt64(comItem02.text) + " , " + System.Convert.ToInt64(comItem01.text));


		string strErrorMsg = string.Empty;

        dataLinkBase linkDataDivision2Com = null;
        linkDataDivision2Com = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
        if (null == linkDataDivision2Com)
        {
            appLog.Log("TTYPE.eData_Competition_UpDown ������ �ε� ����");
            return;
        }

        System.Collections.Generic.List<IBaseData> listDataDivision2Com = linkDataDivision2Com.GetLinked();
        ushort Division = 0;
        // The first division row flagged as allowing registration gives the required division, and
        // the loop stops there.
        foreach (hdCompetitonDivision2Competition Data in listDataDivision2Com)
        {
            appLog.Log("Data.m_usDivision : " + Data.m_usDivision);
            if (Data.m_byIsRegistTradeMarket == 1)
            {
                Division = Data.m_usDivision;
                break;
            }
        }
        
        appLog.Log("m_byRegularLeagueLevel" + utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel + "m_isUseTradeMarket" + utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_isUseTradeMarket);
        // Registration is blocked only when the league level is below that division and the team's
        // m_isUseTradeMarket flag is not 1. The popup names GoToShop_CLicked as its callback on
        // pGo, which is the player card if one exists and this panel otherwise.
        if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel < Division &&
            utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_isUseTradeMarket != 1)
        {                        
            strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_41"), Division);
            appLog.LogError(strErrorMsg);

            GameObject pGo = null;
            if (null != utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard)
                pGo = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard.gameObject;
            else
                pGo = (gameObject);

            utilSingleTon<appUIMgr>.Instance.AttachPopup2TextUI( null,
                       "$KeyString:UI_Pop_title_2",
                       "$KeyString:UI_ERROR_pop_40",
                       strErrorMsg,
                       pGo,
                       "GoToShop_CLicked",
                       null,
                       string.Empty,
                       appMgr.E_EffectSoundType.AlertAlarm,
					   "$KeyString:UI_Pop_Name_04"
                       );
            return;
        }

        // Only the first failed check is reported. For example, with a minimum of 1000 and a
        // maximum of 5000, a betting price of 800 gives pop_130. Betting 3000 with a buyout of
        // 6000 gives pop_133. Betting 4000 with a buyout of 3000 gives pop_160. Convert.ToInt64
        // throws on label text that is not a number.
        if (System.Convert.ToInt64(comItem01.text) < nPriceMin)
		{	
            strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_130"), nPriceMin);            
        }
        else if (System.Convert.ToInt64(comItem01.text) > nPriceMax)
        {
            strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_131"), nPriceMax);            
        }		
		else if (System.Convert.ToInt64(comItem02.text) > nPriceMax )
		{
            strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_133"), nPriceMax);
        }
		else if (System.Convert.ToInt64(comItem01.text) > System.Convert.ToInt64(comItem02.text) )
		{
            strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_160"), comItem01.text );
        }

        // Any price error shows a one-button alert popup and returns before a packet is built.
        if (string.Empty != strErrorMsg)
        {
            appLog.LogError(strErrorMsg);
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null,
                       "$KeyString:UI_Pop_title_2",
                       strErrorMsg,
                       null,
                       string.Empty,
                       null,
                       string.Empty,
                       appMgr.E_EffectSoundType.AlertAlarm, "");
            return;
        }

        appDataLogin pAppDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pAppDataLogin == null)
		{
            appLog.LogError("appDataLogin�� �����ü� �����ϴ�.");
            return;
        }

        // The player is taken from the detail UI if it is open, and otherwise from the player
        // card. SetData instead falls back to m_pSelectedPlayerInfo.
        T_stPlayerInfo pInfo = null;
        if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo))
            pInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_pPlayerInfo;
        else
            pInfo = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard.m_pPlayerInfo;


        UIDefineInfo.AddLoadingPage(5f);
        CPT_TRADE_MARKET_UB_RQ_REGIST packet = new CPT_TRADE_MARKET_UB_RQ_REGIST();
        
        // The packet is routed by the user serial from the login data and carries both prices, the
        // chosen period and the player serial.
        packet.m_keyRoute = pAppDataLogin.m_serialUser;
        packet.m_n64BettingMoney = System.Convert.ToInt64(comItem01.text);
        packet.m_n64BuyOutMoney = System.Convert.ToInt64(comItem02.text);
        packet.m_nMinutePeriod = usDeadlineTime;
        packet.m_serialPlayer = pInfo.m_stPlayerInfoBasic.m_serialPlayer;

        appLog.Log("CPT_TRADE_MARKET_UB_RQ_REGIST ����");
        appLog.Log("sendPacket( m_n64BettingMoney : " + packet.m_n64BettingMoney + ", m_n64BuyOutMoney : " + packet.m_n64BuyOutMoney + ", m_nMinutePeriod : " + packet.m_nMinutePeriod + ", m_serialPlayer : " + packet.m_serialPlayer);
        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// Clicking the panel hides it, and SetData activates it again.
	/// </summary>
	private void OnClick() 
	{
		this.gameObject.SetActive( false );
	}


    /// <summary>
    /// The three checkbox handlers act only when val is true, so unchecking a box leaves
    /// usDeadlineTime unchanged. val must be a boxed bool, or the cast throws.
    /// </summary>
    void Item04CheckBox00_Clicked(object val)
    {
        if ((bool)val == true)
        {   
            appLog.Log("Item04CheckBox00_Clicked : " + m_arrTransferMarketTime[0]);
            usDeadlineTime = m_arrTransferMarketTime[0];
        }
    }

    void Item04CheckBox01_Clicked(object val)
    {
        if ((bool)val == true)
        {   
            appLog.Log("Item04CheckBox01_Clicked : " + m_arrTransferMarketTime[1]);
            usDeadlineTime = m_arrTransferMarketTime[1];
        }
    }

    void Item04CheckBox02_Clicked(object val)
    {
        if ((bool)val == true)
        {   
            appLog.Log("Item04CheckBox02_Clicked : " + m_arrTransferMarketTime[2]);
            usDeadlineTime = m_arrTransferMarketTime[2];
        }
    }

    /// <summary>
    /// Called from the eligibility popup. It stores the shop tab in the main app data, then
    /// requests the owned item list if it has not been received yet. Once the list has been
    /// received, it attaches the item shop prefab directly.
    /// </summary>
    void GoToShop_CLicked()
    {
        appLog.Log("GoToShop_CLicked");

        utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f);

        appDataMain AppData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        AppData.m_nShopMoveSaveTab = 5;
        
        if (!utilSingleTon<appMgr.appUIMgr>.Instance.m_bOwnedItemPacketReceive)
            utilSingleTon<appMgr.appUIMgr>.Instance.SendPacketItemList();
        else
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");                
    }
}
