/*
 * Shows the contract-extension panel for the player open in PlayerDetailInfo. SetData reads that
 * player and the current season, works out the shortest allowed period and a one-season cost, then
 * calls UpdateUI. MinusClicked and PlusClicked step m_iPeriod between m_iMinPeriod and
 * m_iMaxPeriod (5), each ending in UpdateUI, which enables the buttons by those limits and shows
 * the discount percent, period and total cost.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;

public class CoachDetailContract : MonoBehaviour
{
    public UILabel comTitleValue;
    public UILabel comItemValue01;
    public UILabel comItemValue02;
    public UILabel comItemValue03;
    public UIImageButton comMinusButton;
    public UIImageButton comPlusButton;

    /// <summary>
    /// Set true in SetData when the remaining contract already exceeds the maximum period.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    public bool m_IsMaxContract = false;
    [HideInInspector]
    [SerializeField]
    public float m_fDiscount = 0;
    [HideInInspector]
    [SerializeField]
    public int m_iPeriod = 2;

    /// <summary>
    /// Cost of one season, replaced in SetData; UpdateUI multiplies it by the period.
    /// </summary>
    int m_iSalary = 10; //10 단위
    int m_iMinPeriod = 1;
    int m_iMaxPeriod = 5;

    ///////////////////////////////////////////////////////////////////////////////////////
    public void SetData()
    {
        appDataMain phDataManager = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == phDataManager)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        T_stPlayerInfo pPlayerInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_pPlayerInfo;

        // Seasons left counting the current one: end season 5 in season 3 shows "3year".
        comItemValue01.text = string.Format("{0}{1}", (pPlayerInfo.m_nContractEndSeason - phDataManager.GetSerialSeason() + 1).ToString(), "year");

        // An already-ended contract allows a one-season minimum; otherwise the minimum is seasons
        // left plus one, e.g. end 5 in season 3 gives 4, and above 5 it is capped at 5 with the
        // max flag set.
        if (pPlayerInfo.m_nContractEndSeason < phDataManager.GetSerialSeason())
        {
            m_iMinPeriod = 1;
        }
        else
        {
            m_iMinPeriod = pPlayerInfo.m_nContractEndSeason - phDataManager.GetSerialSeason() + 2;
            if (1 >= m_iMinPeriod)
            {
                m_iMinPeriod = 2;
            }
            else if (m_iMaxPeriod < m_iMinPeriod)
            {
                m_IsMaxContract = true;
                m_iMinPeriod = m_iMaxPeriod;
            }
        }

        m_iPeriod = m_iMinPeriod;
        m_iSalary = PlayerFunction.GetPlayerContractDeposit(pPlayerInfo, 1, 0);
        appLog.LogWarning("전성기 골드 : " + m_iSalary);

        UpdateUI();
    }

    public void UpdateUI()
    {
        // At the minimum, Minus is off; if the minimum is also the maximum (the capped case), both
        // are off.
        if (m_iMinPeriod >= m_iPeriod)
        {
            if (m_iMaxPeriod == m_iPeriod)
            {
                comMinusButton.isEnabled = false;
                comPlusButton.isEnabled = false;
            }
            else
            {
                comMinusButton.isEnabled = false;
                comPlusButton.isEnabled = true;
            }
        }
        else if (m_iMaxPeriod <= m_iPeriod)
        {
            comPlusButton.isEnabled = false;
            comMinusButton.isEnabled = true;
        }
        else
        {
            comMinusButton.isEnabled = true;
            comPlusButton.isEnabled = true;
        }
        comTitleValue.GetComponent<UIMoneyEffect>().SetMoneyEffect(System.Convert.ToInt64(m_fDiscount * 100.0f), true, "%");
        // In this custom format the letters print as text, so 3 shows "3year".
        comItemValue02.text = m_iPeriod.ToString("0year");
        // Total is salary × period × (1 − discount), truncated to long: 100 per season, 3 seasons,
        // 0.1 gives 270.
        comItemValue03.GetComponent<UIMoneyEffect>().SetMoneyEffect((long)(m_iSalary * m_iPeriod - (m_iSalary * m_iPeriod) * m_fDiscount), true, null, "$ ");
    }

    void MinusClicked()
    {
        if (m_iMinPeriod < m_iPeriod)
        {
            m_iPeriod -= 1;
            UpdateUI();
        }
    }

    void PlusClicked()
    {
        if (m_iMaxPeriod > m_iPeriod)
        {
            m_iPeriod += 1;
            UpdateUI();
        }
    }
}
