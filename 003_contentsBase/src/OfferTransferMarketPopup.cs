/*
 * Shows an offer popup for one transfer-market player and sends either a bid or a buyout request
 * to the lobby server. SetData fills the labels from the listing and stores it together with the
 * detail-info type. BettingBtnClicked and BuyoutBtnClicked check the shown amounts against that
 * stored listing, then build a CPT_TRADE_MARKET_UB_RQ_OFFER that carries only one of the two
 * amounts. A bid that reaches the buyout price is routed to the buyout path. Both handlers act
 * only when SetData last received the TransferMarket type, so SetData must run first.
 */
using netCommon;
using appCommon;
using System;
using UnityEngine;
using appMgr;
using utilCommon;
using contentsBase;
public class OfferTransferMarketPopup : MonoBehaviour
{
    public UILabel comBetting;
    public UILabel comBuyout;
    public UIInput comBuyoutInput;
    public UILabel comBettingCash;
    public GameObject gobBuyoutBtn;

    appCommon.CMarketPlayerListData m_pData;

    DetailInfo.eDetailInfoType m_eDetailInfoType;

    public void SetData(appCommon.CMarketPlayerListData pData, DetailInfo.eDetailInfoType type)
    {
        m_eDetailInfoType = type;
        // For any other type the popup is neither filled nor shown, and m_pData keeps its earlier
        // value.
        if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
        {
            m_pData = pData;
            gameObject.SetActive(true);

            appDataTransferMarket listData = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
            if (listData == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            // With no entries in m_listTradeBettingTeam, the shown minimum is the current bid
            // itself. Otherwise it is raised by a margin derived from the config ratio.
            if(listData.m_listTradeBettingTeam.Count == 0)
                comBetting.text = pData.pTradeMarketPlayerList.m_n64BettingMoney.ToString();
            else
            {
                // The config ratio minus 1 goes through AssistUtil.Math_Ceiling with 2, is
                // multiplied by the current bid and is rounded up. If that factor comes to 0.1 on
                // a bid of 1000, dVal is 100 and the label shows 1100.
                double dVal = Math.Ceiling(pData.pTradeMarketPlayerList.m_n64BettingMoney * AssistUtil.Math_Ceiling(2, utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") - 1.0));
                comBetting.text = (pData.pTradeMarketPlayerList.m_n64BettingMoney + dVal).ToString();
            }
               

            // A buyout price of zero means the listing has no buyout, so the input and the button
            // are turned off and a dash is shown.
            if (pData.pTradeMarketPlayerList.m_n64BuyOutMoney == 0)
            {
                comBuyoutInput.enabled = false;
                gobBuyoutBtn.SetActive(false);
                comBuyout.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
                comBuyout.text = "-";
            }
            else
            {
                comBuyout.text = pData.pTradeMarketPlayerList.m_n64BuyOutMoney.ToString();
            }
            // The cash cost comes from the player's grade, which is derived from the average
            // ability.
            comBettingCash.text = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_TradeMarket_Offer, contentsBase.PlayerFunction.GetPlayerGrade(pData.pTradeMarketPlayerList.m_fAvgAbility), 0f, 0.0f, 0.0f).ToString();
        }
    }

    /// <summary>
    /// Hides the popup without sending anything.
    /// </summary>
    private void OnClick()
    {
        gameObject.SetActive(false);
    }

    private void BuyoutBtnClicked()
    {
        appLog.Log("BuyoutBtnClicked");
        if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
        {
            // Reads the comBuyout label rather than comBuyoutInput. An amount below the listing's
            // buyout price shows an alert and sends nothing.
            if (Convert.ToInt64(comBuyout.text) < m_pData.pTradeMarketPlayerList.m_n64BuyOutMoney)
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_28", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            


            appDataLogin pDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
            if (pDataLogin == null)
            {
                appLog.LogError("appDataLogin이 생성될수 없습니다.");
                return;
            }

            UIDefineInfo.AddLoadingPage(5f);

            CPT_TRADE_MARKET_UB_RQ_OFFER pRequest = new CPT_TRADE_MARKET_UB_RQ_OFFER();
            pRequest.m_keyRoute = pDataLogin.m_serialUser;
            // A zero bid marks this request as a buyout, and the amount goes in the buyout field.
            pRequest.m_n64BettingMoney = 0;
            pRequest.m_n64BuyOutMoney = Convert.ToInt64(comBuyout.text);
            pRequest.m_serialMarketPlayer = m_pData.pTradeMarketPlayerList.m_serialMarketPlayer;

            appLog.Log("CPT_TRADE_MARKET_UB_RQ_OFFER 보냄");
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pRequest, SERVER_TYPE.SERVER_Lobby, 0);
        }

    }

    private void BettingBtnClicked()
    {
        appLog.Log("OfferBtnClicked");
        if (m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket)
        {
            appDataTransferMarket listData = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
            if (listData == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            
            // Uses the same minimum rule as SetData, so the amount the label first shows passes
            // this check.
            if(listData.m_listTradeBettingTeam.Count == 0)
            {

                appLog.Log("m_pData.pTradeMarketPlayerList.m_n64BettingMoney : " + m_pData.pTradeMarketPlayerList.m_n64BettingMoney);
                if (Convert.ToInt64(comBetting.text) < m_pData.pTradeMarketPlayerList.m_n64BettingMoney)
                {
                    utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_28", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    return;
                }
            }
            else
            {
                double dVal = Math.Ceiling(m_pData.pTradeMarketPlayerList.m_n64BettingMoney * AssistUtil.Math_Ceiling(2, utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") - 1.0));
                appLog.Log("m_pData.pTradeMarketPlayerList.m_n64BettingMoney : " + m_pData.pTradeMarketPlayerList.m_n64BettingMoney);
                appLog.Log("dVal : " + dVal);
                // dVal is already rounded up, so converting it to Int64 keeps its exact value.
                if (Convert.ToInt64(comBetting.text) < (m_pData.pTradeMarketPlayerList.m_n64BettingMoney + Convert.ToInt64(dVal)))
                {
                    // The message shows the ratio as a percentage, so a ratio of 1.1 is shown as
                    // 110.
                    string str = string.Format(utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_ERROR_pop_12"), (utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100f).ToString());
                    utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", str, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                    return;
                }
            }

            
            // When a buyout exists and the bid meets or exceeds it, a buyout is sent instead. With
            // a buyout of 5000 and a bid of 6000, the request carries 5000 taken from the
            // comBuyout label.
            if (m_pData.pTradeMarketPlayerList.m_n64BuyOutMoney > 0 && m_pData.pTradeMarketPlayerList.m_n64BuyOutMoney <= Convert.ToInt64(comBetting.text))
            {
                BuyoutBtnClicked();
                return;
            }

            appDataLogin pDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
            if (pDataLogin == null)
            {
                appLog.LogError("appDataLogin이 생성될수 없습니다.");
                return;
            }

            UIDefineInfo.AddLoadingPage(5f);

            CPT_TRADE_MARKET_UB_RQ_OFFER pRequest = new CPT_TRADE_MARKET_UB_RQ_OFFER();
            pRequest.m_keyRoute = pDataLogin.m_serialUser;
            pRequest.m_n64BettingMoney = Convert.ToInt64(comBetting.text);
            // A zero buyout marks this request as a plain bid.
            pRequest.m_n64BuyOutMoney = 0;
            pRequest.m_serialMarketPlayer = m_pData.pTradeMarketPlayerList.m_serialMarketPlayer;

            appLog.Log("CPT_TRADE_MARKET_UB_RQ_OFFER 보냄 m_serialMarketPlayer " + m_pData.pTradeMarketPlayerList.m_serialMarketPlayer + " m_serialUser : " + pDataLogin.m_serialUser);
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pRequest, SERVER_TYPE.SERVER_Lobby, 0);
        }
    }

}
