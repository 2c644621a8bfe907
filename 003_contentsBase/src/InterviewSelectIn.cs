/*
 * Fills the SelectIn page for one player: an info panel, experience level and bar, satisfaction,
 * and a history list built from the shared interview table. SetData rebuilds all of these.
 * AddInterviewHistoryItem appends a single row, and UpdateInterviewList asks every existing row to
 * refresh.
 */
using UnityEngine;
using contentsBase;
using System;
using appCommon;
using utilCommon;
using appMgr;


public class InterviewSelectIn : MonoBehaviour
{
    public GameObject gobPlayerInfoPos;
    public SimpleInfo comSimpleInfo;
    public UILabel comExpLevel;
    public GameObject gobExpBar;
    /// <summary>
    /// The bar's x scale at Awake, treated as a full bar; SetData scales it by the experience
    /// ratio.
    /// </summary>
    float m_fExpGaugeFullSize;

    public UISprite comSatisfactionIcon;
    public UILabel comSatisfactionDesc;

    public GameObject gobInterviewHistoryBasicItem;
    public GameObject gobHistoryListPanel;
    public GameObject gobHistoryListGrid;

    /// <summary>
    /// Offset for rows added by AddInterviewHistoryItem; SetData never resets it.
    /// </summary>
    public int nCount;

    public T_stPlayerInfo m_pPlayerInfo;

    Vector3 m_vPanel_StartPos;

    void Awake()
    {
        m_fExpGaugeFullSize = gobExpBar.transform.localScale.x;

        m_vPanel_StartPos = gobHistoryListPanel.transform.localPosition;
    }


    public void SetData(T_stPlayerInfo pPlayerData)
    {
        m_pPlayerInfo = pPlayerData;

        // The info prefab is created once, with its BoxCollider turned off, and its SimpleInfo is
        // cached. Later calls only refresh that SimpleInfo.
        if (null == comSimpleInfo)
        {
            GameObject gobPlayerInfo = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            GameObject gobNewPlayerInfo = NGUITools.AddChild(gobPlayerInfoPos, gobPlayerInfo);
            gobNewPlayerInfo.GetComponent<BoxCollider>().enabled = false;

            CreatePlayerInfoUI cls = gobNewPlayerInfo.GetComponent<CreatePlayerInfoUI>();
            cls.SetData(pPlayerData, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

            comSimpleInfo = cls.comSimpleInfo;
        }
        else
        {
            comSimpleInfo.SetData(pPlayerData, false);
        }


        comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString();

        float fcurp = 1f;
        // Below level 10 the ratio is current experience over the requirement for the next level,
        // which also depends on the Genius talent. At 10 or above the bar stays full. Level 0
        // targets 1; level 3 targets 4, and 150 of 600 gives 0.25.
        if (pPlayerData.m_byExperienceLevel < 10)
        {
            int iTargetLv = pPlayerData.m_byExperienceLevel == 0 ? 1 : System.Convert.ToInt32(pPlayerData.m_byExperienceLevel) + 1;
            int iGenius = pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0 ? 0 : System.Convert.ToInt32(pPlayerData.m_stPlayerTalent.ab_tal_Genius);

            appLog.LogWarning("iTargetLv = " + (pPlayerData.m_byExperienceLevel + 1));
            appLog.LogWarning("iGenius = " + pPlayerData.m_stPlayerTalent.ab_tal_Genius);

            int iMaxExp = UIDefineInfo.CalculateNextLvExp(iTargetLv, iGenius);
            fcurp = (float)pPlayerData.m_nExp / iMaxExp; ;
            appLog.LogWarning("Max Exp = " + iMaxExp);
            appLog.LogWarning("Cur Exp = " + pPlayerData.m_nExp);
        }

        appLog.LogWarning("Per Exp = " + fcurp);
        // Ratios above 1 are cut to 1 here, and negative widths are cut to 0 below.
        if (fcurp > 1f)
        {
            appLog.LogError("경험치바 터짐 임시 막기");
            fcurp = 1f;
        }
        Vector3 gaugeScale = gobExpBar.transform.localScale;
        gaugeScale.x = m_fExpGaugeFullSize * fcurp;
        if (gaugeScale.x < 0f)
        {
            appLog.LogError("경험치바 -로 터짐 임시 막기");
            gaugeScale.x = 0f;
        }
        gobExpBar.transform.localScale = gaugeScale;



        UpdateSatisfaction();

        UIDefineInfo.ClearChild(gobHistoryListGrid);

        appDataInterview interviewData = (appCommon.appDataInterview)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);

        // History rows are numbered from 1 in table order.
        int count = 1;
        foreach (InterviewItemData pData in interviewData.m_listInterviewItemData)
        {
            GameObject gobNewItem = NGUITools.AddChild(gobHistoryListGrid, gobInterviewHistoryBasicItem);
            gobNewItem.SetActive(true);
            InterviewHistoryItem comItem = gobNewItem.GetComponent<InterviewHistoryItem>();

            comItem.SetData(pData, count);

            count++;
        }
        gobHistoryListGrid.GetComponent<UIGrid>().repositionNow = true;
        // The template is hidden after cloning, so each clone is switched on explicitly.
        gobInterviewHistoryBasicItem.SetActive(false);

        SpringPanel.Begin(gobHistoryListPanel, m_vPanel_StartPos, 13.0f);
    }

    /// <summary>
    /// Appends one row without clearing the list, numbered -500 plus nCount. The first call gives
    /// -500, the next -499, and the count carries on across SetData calls.
    /// </summary>
    public void AddInterviewHistoryItem(InterviewItemData pData)
    {
        GameObject gobNewItem = NGUITools.AddChild(gobHistoryListGrid, gobInterviewHistoryBasicItem);
        gobNewItem.SetActive(true);

        InterviewHistoryItem comItem = gobNewItem.GetComponent<InterviewHistoryItem>();
        comItem.SetData(pData, -500 + nCount);

        nCount++;

        gobHistoryListGrid.GetComponent<UIGrid>().repositionNow = true;
        gobInterviewHistoryBasicItem.SetActive(false);
    }


    public void UpdateSatisfaction()
    {
        hdPlayerSatisfactionGrade phdSatisfactionGrade = UIDefineInfo.GetSatisfactionGrade(m_pPlayerInfo.m_bySatisfaction);

        comSatisfactionIcon.spriteName = phdSatisfactionGrade.m_strEmotion;
        comSatisfactionDesc.text = phdSatisfactionGrade.m_strName;
    }

    /// <summary>
    /// Every child of the grid must carry an InterviewHistoryItem, because the lookup result is
    /// used without a null check.
    /// </summary>
    public void UpdateInterviewList()
    {
        for (int i = 0; i < gobHistoryListGrid.transform.childCount; i++)
        {
            InterviewHistoryItem comUpdate = gobHistoryListGrid.transform.GetChild(i).GetComponent<InterviewHistoryItem>();
            comUpdate.PositUpdateUI();
        }

    }
}
