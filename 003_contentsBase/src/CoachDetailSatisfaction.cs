/*
 * Previews a player's satisfaction after adding m_fTitleValue. SetData reads the current value
 * from the DetailInfo of the open PlayerDetailInfo UI, names the recovery entry for the added
 * amount and shows the grade for the sum. UpdateUI only re-runs SetData.
 */
using UnityEngine;

public class CoachDetailSatisfaction : MonoBehaviour
{
    /// <summary>
    /// Coach Detail ������ ���࿡ ���� ��ȭ �޼���
    /// </summary>
    public UILabel comTitleValue;
    public UILabel comItemValue01;
    public UISprite comEmoticon;
    [HideInInspector]
    [SerializeField]
    public float m_fTitleValue;

    //ü�µ� ���ϱ�
    public void SetData()
    {
        DetailInfo pDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();

        string strValue = "-";

        // A zero bonus has no recovery entry to look up, so the title keeps "-".
        if (m_fTitleValue != 0)
        {
            contentsBase.hdPlayerSatisfactionRecovery pData = UIDefineInfo.GetSatisfactionRecovery(System.Convert.ToInt32(m_fTitleValue));
            strValue = pData.m_strName;
        }

        // The sum is capped at 100 before grading, so 90 + 20 gives 110 and is graded as 100;
        // Convert.ToInt32 rounds a fractional float to the nearest integer.
        int nValue = System.Convert.ToInt32(pDetailInfo.m_pPlayerInfo.m_bySatisfaction + m_fTitleValue) > 100 ? 100 : System.Convert.ToInt32(pDetailInfo.m_pPlayerInfo.m_bySatisfaction + m_fTitleValue);
        contentsBase.hdPlayerSatisfactionGrade pGrade = UIDefineInfo.GetSatisfactionGrade(nValue);

        appLog.LogWarning("m_fTitleValue : " +m_fTitleValue + "  m_nSatisfaction : " + pDetailInfo.m_pPlayerInfo.m_bySatisfaction);

        comTitleValue.text = strValue;
        comItemValue01.text = pGrade.m_strName;
        comEmoticon.spriteName = pGrade.m_strEmotion;
    }

    public void UpdateUI()
    {
        SetData();
    }
}
