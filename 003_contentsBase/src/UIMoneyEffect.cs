/*
 * Animates a UILabel counting from one money amount to another over m_fEffectTime seconds of
 * wall-clock time. A SetMoneyEffect call stores the start amount, target, formatting and start
 * time through the private OnEffect overload and sets m_bStart. After that, Update redraws the
 * label each frame through the parameterless OnEffect until the end time has passed.
 */
using System;
using UnityEngine;
using appMgr;



public class UIMoneyEffect : MonoBehaviour
{
    long m_lHaveMoney = 0;
    long m_lCurMoney = 0;

    bool m_bShowFullMoney = false;
    bool m_bStart = false;

    string m_strUnit = null;
    string m_strHeadUnit = null;

    DateTime m_StartTime;
    public float m_fEffectTime = 1.0f; 

    UILabel moneyLabel = null;

    void Start()
    {
        moneyLabel = transform.GetComponent<UILabel>();
    }
    
    void Update()
    {
        if (m_bStart) { OnEffect(); }
    }

    /// <summary>
    /// Counts from lHaveMoney, or from 0 when it is -1, to lCurMoney, or to the number the label
    /// already shows when it is -1; that label text must parse as a plain integer.
    /// </summary>
    public void SetMoneyEffect(long lHaveMoney = -1, long lCurMoney = -1, bool bMoneyFull = false,
        string strUnit = null, string strHeadUnit = null, bool bSound = false)
    {
        if ( null == moneyLabel ) { moneyLabel = transform.GetComponent<UILabel>(); }
        if ( lHaveMoney == -1 ) { lHaveMoney = 0; }
        if ( lCurMoney == -1 ) { lCurMoney = Convert.ToInt64(moneyLabel.text); }

        OnEffect(ref moneyLabel, lHaveMoney, lCurMoney, bMoneyFull, strUnit, strHeadUnit, bSound);
    }

    /// <summary>
    /// Starts from the previous target stored in m_lCurMoney, so consecutive calls continue from
    /// where the last animation was heading.
    /// </summary>
    public void SetMoneyEffect(long lCurMoney, bool bMoneyFull = false, string strUnit = null, string strHeadUnit = null, bool bSound = false)
    {
        if ( null == moneyLabel ) { moneyLabel = transform.GetComponent<UILabel>(); }
        if ( lCurMoney == -1 ) { lCurMoney = Convert.ToInt64(moneyLabel.text); }

        OnEffect(ref moneyLabel, m_lCurMoney, lCurMoney, bMoneyFull, strUnit, strHeadUnit, bSound);
    }

    void OnEffect(ref UILabel moneyLabel, long lHaveMoney, long lCurMoney, bool bUIMoenyFull = false,
        string strUnit = null, string strHeadUnit = null, bool bSound = false)
    {
        if ( null == moneyLabel ) { return; }

        if (bSound)
        {
            utilCommon.utilSingleTon<appSoundMgr>.Instance.OnEffect(E_EffectSoundType.Money, -1f);
        }

        m_bStart = true;
        m_lHaveMoney = lHaveMoney;
        m_lCurMoney = lCurMoney;
        m_bShowFullMoney = bUIMoenyFull;
        m_StartTime = DateTime.Now;
        m_strUnit = strUnit;
        m_strHeadUnit = strHeadUnit;
    }

    /// <summary>
    /// Example: counting from 100 to 600 over 1 second, at 0.4 seconds Divide is 0.6 and the label
    /// shows 100 + 500 × 0.4 = 300. Past the end the time is clamped, Divide becomes 0, and the
    /// exact target is shown on the last frame. A zero effect time makes the span 0, so the label
    /// jumps straight to the target.
    /// </summary>
    void OnEffect()
    {
        DateTime CurTime = DateTime.Now;
        DateTime EndTime = m_StartTime.AddSeconds(m_fEffectTime);

        if ( CurTime > EndTime )
        {
            CurTime = EndTime;
            m_bStart = false;
        }

        long lTimeSpace = EndTime.Ticks - m_StartTime.Ticks;
        long lEndTimeSpace = EndTime.Ticks - CurTime.Ticks;

        double Divide = lEndTimeSpace / (double)lTimeSpace;

        if (lTimeSpace == 0L) { Divide = 0; }

        long lGetMoney = m_lCurMoney - m_lHaveMoney;
        long lMoney = m_lHaveMoney + (long)(lGetMoney * (1.0 - Divide));

        string strMoney = UIDefineInfo.GetUIMoney(lMoney, m_bShowFullMoney);

        if (m_strHeadUnit != null)
        {
            strMoney = m_strHeadUnit + strMoney;
        }

        if (m_strUnit != null)
        {
            strMoney = strMoney + m_strUnit;
        }

        moneyLabel.text = strMoney;
    }
}
