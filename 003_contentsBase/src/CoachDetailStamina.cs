/*
 * Previews a player's stamina after adding m_fTitleValue, using a number label, a grade label and
 * a bar. Awake caches the bar's starting X scale as its full width, so it must run before SetData.
 * SetData takes current stamina from the open DetailInfo and scales the base bar to it. When a
 * bonus is set, it tweens a second bar sized to the added part and placed after the base bar.
 * UpdateUI only re-runs SetData.
 */
using UnityEngine;

public class CoachDetailStamina : MonoBehaviour
{
    /// <summary>
    /// Coach Detail �������� �Ǵܿ���
    /// </summary>
    public UILabel comTitleValue;
    public UILabel comItemValue01;
    public UILabel comItemValue02;
    public GameObject gobItemValue02Bar;
    public TweenScale comTweenItemValue02BarRecovery;
    public GameObject gobItemValue02BarRecovery;
    [HideInInspector]
    [SerializeField]
    public float m_fTitleValue;
    private float m_fFitnessBarFullSize;

    //ü�µ� ���ϱ�
    public void SetData()
    {
        //������ ü��
        float fValue = 0;
        appCommon.appDataMain pDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

        if (null == pDataMain)
        {
            appLog.LogError("appDataMain ������ �����ϴ�.");
            return;
        }

        DetailInfo pDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();

        // During a live match the stored stamina byte is shown as is; otherwise stamina is worked
        // out from the player info and the server time.
        if (pDetailInfo.m_bMatchLive)
        {
            fValue = pDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
        }
        else
        {
            fValue = contentsBase.PlayerFunction.GetPlayerStamina(pDetailInfo.m_pPlayerInfo, pDataMain.GetServerMinidate());
        }

        appLog.LogWarning("ü�� : " + contentsBase.PlayerFunction.GetPlayerStamina(pDetailInfo.m_pPlayerInfo, pDataMain.GetServerMinidate()));
        appLog.LogError("ü�� : " + fValue);
        comTitleValue.GetComponent<UIMoneyEffect>().SetMoneyEffect(System.Convert.ToInt64(m_fTitleValue), true, null, "+", false);
        // The grade and the number text are both capped at 100: stamina 70 with bonus 40 gives
        // 110, which is shown as "100" and graded as 100.
        int nValue = System.Convert.ToInt32(fValue + m_fTitleValue) > 100 ? 100 : System.Convert.ToInt32(fValue + m_fTitleValue);
        comItemValue01.text = UIDefineInfo.GetStaminaGrade(nValue).m_strName;
        comItemValue02.text = (fValue + m_fTitleValue) > 100 ? "100" : (fValue + m_fTitleValue).ToString();
        Vector3 vecScale = gobItemValue02Bar.transform.localScale;
        // The base bar shows current stamina only, without the bonus: a stamina of 70 gives 70% of
        // the cached full width.
        vecScale.x = m_fFitnessBarFullSize * (fValue / 100.0f);
        gobItemValue02Bar.transform.localScale = vecScale;

        if (m_fTitleValue == 0)
        {
            comTweenItemValue02BarRecovery.gameObject.SetActive(false);
        }
        else
        {
            Vector3 vecPosition = gobItemValue02Bar.transform.localPosition;
            vecPosition.x = vecPosition.x + gobItemValue02Bar.transform.localScale.x;
            Vector3 vecBarRecoveryScale = gobItemValue02Bar.transform.localScale;
            vecBarRecoveryScale.x = m_fFitnessBarFullSize * (m_fTitleValue / 100.0f);

            // When the sum passes 100, the added bar is cut to the room that is left: 70 + 40
            // draws 30% instead of 40%.
            if ((fValue + m_fTitleValue) > 100.0f)
            {
                vecBarRecoveryScale.x = m_fFitnessBarFullSize * ((100.0f - fValue) / 100.0f);
            }

            // Below 4 units of width, the start is moved left by the shortfall, so a width of 1
            // starts 3 units earlier.
            if (vecBarRecoveryScale.x < 4)
            {
                vecPosition.x = vecPosition.x - 4 + vecBarRecoveryScale.x;
            }

            comTweenItemValue02BarRecovery.transform.localPosition = vecPosition;
            comTweenItemValue02BarRecovery.to = vecBarRecoveryScale;
            comTweenItemValue02BarRecovery.gameObject.SetActive(true);
            comTweenItemValue02BarRecovery.Reset();
            comTweenItemValue02BarRecovery.enabled = true;
        }
    }

    public void UpdateUI()
    {
        SetData();
    }

    private void Awake()
    {
        m_fFitnessBarFullSize = gobItemValue02Bar.transform.localScale.x;
    }
}
