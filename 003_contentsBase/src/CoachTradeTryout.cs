/*
 * Shows the selected tryout ad's image, title and price, priced in money when m_nMoney is positive
 * and otherwise in cash.
 */
using UnityEngine;
using appCommon;
using appMgr;
using contentsBase;
using utilCommon;

public class CoachTradeTryout : MonoBehaviour 
{
    public UISprite comSelectTypeIcon;
    public UILabel comSelectTypeLabel;
	public UISprite comCostGameMoneyIcon;
    public UILabel comCostGameMoney;

    public void SetData()
    {
        hdAdvertisement pAd = utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pTryoutUI.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo;
        comSelectTypeIcon.atlas = UIDefineInfo.GetUIAtlas("TryoutRenewal");
        comSelectTypeIcon.spriteName = pAd.m_strImg;
        comSelectTypeLabel.text = pAd.m_stAdvertisement;

        bool isMoney = pAd.m_nMoney > 0;
        long cost = isMoney? pAd.m_nMoney : pAd.m_nCash;
        comCostGameMoney.color = isMoney? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MONEY) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CASH);
        comCostGameMoneyIcon.spriteName = isMoney? "Results_icon_rmoney":"Results_icon_cash";
        // A money price while m_bOneMore is set shows '-'; a non-positive cost, e.g. both prices
        // 0, shows 'FREE'; otherwise the formatted amount is shown.
        comCostGameMoney.text = (isMoney && utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore)? "-" : (cost <= 0)? "FREE" : UIDefineInfo.GetUIMoney(cost, true);
    }

    public void UpdateMoney(float fDiscount)
    {
        hdAdvertisement pAd = utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pTryoutUI.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo;
        bool isMoney = pAd.m_nMoney > 0;
        long cost = isMoney? pAd.m_nMoney : pAd.m_nCash;
        // The discount scales the ad's base price on each call, so 1000 with 0.5 gives 1500; only
        // a money price rewrites the label, so a cash price keeps its text.
        float fRequireMoney = cost * (1f + fDiscount);
        if (isMoney)
        {
            comCostGameMoney.text = UIDefineInfo.GetUIMoney((long)fRequireMoney, true);
        }
    }
}
