/*
 * Shows and adjusts a player's contract renewal. SetData picks the player from the open detail
 * panel, or else from the selected player or contract card. It then works out the remaining
 * contract years and the most years that may be added, and calls UpdateUI. UpdateUI redraws the
 * period, the minus/plus button states and the renewal cost, which is priced in gold when the
 * coach panel has an item in its first slot and in the regular currency otherwise. The two button
 * handlers step m_sContractPeriod between 1 and m_sContractPeriodMax and redraw with the discount
 * last passed to UpdateUI, so SetData must run first to set the player.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;
public class CoachPlayerContract : MonoBehaviour
{

    public UILabel	comLeftContract;
    public UILabel	comContractPeriod;
    public UILabel	comContractMoney;
    public UISprite comContractMoneyIcon;
    public UISprite	comMinusBtnBG;
    public UISprite	comMinusBtnIcon;
    public UISprite	comPlusBG;
    public UISprite	comPlusBtnIcon;

    /// <summary>
    /// Overwritten by SetData as five minus the remaining years; the inspector value only holds
    /// until then.
    /// </summary>
    public short	m_sContractPeriodMax = 5;
    /// <summary>
    /// Years to add. Starts at 1 and is set to 0 when the player already has five years left;
    /// SetData does not reset it otherwise.
    /// </summary>
    public  short	m_sContractPeriod = 1;
    /// <summary>
    /// Fraction taken off the cost in UpdateUI; kept so the button handlers can redraw with the
    /// same value.
    /// </summary>
    public	float	m_fDiscount;

    private	short	m_sLeftContract;
    private	int		m_iSalary;
    T_stPlayerInfo m_pPlayerInfo;
    public void SetData(T_stPlayerInfo pPlayerInfo = null)
    {
        appDataMain comMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if ( null == comMainData)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo))
        {
            m_pPlayerInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_pPlayerInfo;
        }
        else
        {
            //달력에서 들어온건지 프리시즌에서 들어온건지
            m_pPlayerInfo = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pSelectedPlayerInfo;
            // With no detail panel the selected player is used, but a selected contract card takes
            // over whenever one is set.
            if (m_pPlayerInfo == null || null != utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard)
            {
                m_pPlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo;
            }            
        }

        // End season minus current season plus one counts the current season: a contract ending in
        // season 12 while season 10 runs gives 3 years.
        m_sLeftContract = (short)(m_pPlayerInfo.m_nContractEndSeason - comMainData.GetSerialSeason() + 1); //현재 남은 계약년수

        // Clamped copy for the label and the limit; an expired contract shows 0 years and allows
        // up to 5 more.
        int iLeftContract = m_sLeftContract;
        if (iLeftContract < 0)
            iLeftContract = 0;

        comLeftContract.text = string.Format("{0}{1}", iLeftContract.ToString(), "year");


        // Keeps remaining plus added years at most 5: with 3 years left, up to 2 can be added.
        m_sContractPeriodMax = (short)(5 - iLeftContract);
        // Uses the unclamped value; with 5 years left the limit is 0, and the period drops to 0 so
        // no years are offered.
        if (m_sLeftContract == 5)
            m_sContractPeriod = 0;

        UpdateUI(0f);
    }

    public void UpdateUI(float val)
    {
        appLog.LogWarning("m_sContractPeriod : " + m_sContractPeriod);
        appLog.LogWarning("m_fDiscount : " + val);

        // Gold pricing applies only when the coach panel's first selected item slot holds item
        // data.
        bool bIsGoldMoney = false;

        //스킬 선택
 
         if ( null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().comPlayer.comSelectItem1 
             && utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().comPlayer.comSelectItem1.m_pItemData != null)
        {
            bIsGoldMoney = true;
        }
        

        this.m_fDiscount = val;

        #region renew contract dc 수정
        // Minus dims at 1 year or fewer, and plus dims once the limit is reached; each call sets
        // only its own button.
        if (1 >= m_sContractPeriod)
            MinusPlusBtnOnOff(false, true);
        else
            MinusPlusBtnOnOff(true, true);


        if (m_sContractPeriodMax <= m_sContractPeriod)
            MinusPlusBtnOnOff(false, false);
        else
            MinusPlusBtnOnOff(true, false);
        #endregion

        comContractPeriod.text = m_sContractPeriod.ToString("0year");

        appDataMain comMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == comMainData)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        // Base cost for the chosen years at the current season comes from PlayerFunction.
        m_iSalary = PlayerFunction.GetPlayerContractDeposit(m_pPlayerInfo, m_sContractPeriod, comMainData.GetSerialSeason());

        float fReNewContractGoldRate = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("ReNewContractGoldRate");

        appLog.Log("fReNewContractGoldRate : " + fReNewContractGoldRate);

        // In gold the cost is divided by the configured rate truncated to int, and a rate of 0
        // leaves it unchanged: 1000 at rate 100 becomes 10.
        if ( 0 != fReNewContractGoldRate && bIsGoldMoney )
            m_iSalary = m_iSalary / (int)fReNewContractGoldRate;

        comContractMoneyIcon.spriteName = bIsGoldMoney == true ? "Results_icon_cash" : "Results_icon_rmoney";
        
        
        // A -1 from the cost function is shown as 0, while a gold price is raised to at least 1.
        if (-1 == m_iSalary)
            m_iSalary = 0;
        if (bIsGoldMoney && 0 >= m_iSalary)
            m_iSalary = 1;
        appLog.Log("m_iSalary : " + m_iSalary + " DC : " + (m_iSalary *  m_sContractPeriod * m_fDiscount) );
        // The shown amount is cost minus cost times the discount, cast to long: 1000 with 0.2
        // shows 800.
        this.comContractMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(0, (long)( m_iSalary - m_iSalary * m_fDiscount ) , true);

        if(bIsGoldMoney)
            comContractMoney.color= UIDefineInfo.GetUIColor(254f, 205f, 9f);
        else
            comContractMoney.color= UIDefineInfo.GetUIColor(255f, 255f, 255f);
    }

    /// <summary>
    /// Enabled buttons use the normal sprite and a fully opaque icon; disabled ones use the "_0"
    /// sprite and an icon at 0.7 alpha.
    /// </summary>
    private void MinusPlusBtnOnOff(bool IsOn, bool IsMinus)
    {
        if (IsOn == true)
        {
            if (IsMinus == true)
            {
                comMinusBtnBG.spriteName = "Plusbtn";
                comMinusBtnIcon.alpha = 1.0f;
            }
            else
            {
                comPlusBG.spriteName = "Plusbtn";
                comPlusBtnIcon.alpha = 1.0f;
            }
        }
        else if (IsOn == false)
        {
            if (IsMinus == true)
            {
                comMinusBtnBG.spriteName = "Plusbtn_0";
                comMinusBtnIcon.alpha = 0.7f;

            }
            else
            {
                comPlusBG.spriteName = "Plusbtn_0";
                comPlusBtnIcon.alpha = 0.7f;
            }

        }
    }

    /// <summary>
    /// Refuses to go below 1 year; the redraw reuses the stored discount.
    /// </summary>
    private void MinusBtnClicked()
    {
        appLog.Log("MinusBtnClicked!!");

        if (1 >= m_sContractPeriod)
        {
            return;
        }
        m_sContractPeriod--;

        UpdateUI(m_fDiscount);
    }

    /// <summary>
    /// Refuses to pass the limit set by SetData.
    /// </summary>
    private void PlusBtnClicked()
    {
        appLog.Log("PlusBtnClicked!!");

        if (m_sContractPeriodMax <= m_sContractPeriod)
        {
            return;
        }
        m_sContractPeriod++;

        UpdateUI(m_fDiscount);
    }


}
