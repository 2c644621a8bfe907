/*
 * Lays out one card per skill attribute row from the base data table and tracks which card is
 * chosen. InitializeCreate clones the template for each row and passes this object to each card as
 * its click target. A card click arrives as SkillAttributeTypeItemClick. A second click on the
 * chosen card is forwarded to gobEventTarget under strMethodName; otherwise the previous card is
 * dimmed and the clicked card becomes current. Start waits one frame and then may advance a
 * tutorial step.
 */
using UnityEngine;
using contentsBase;
using System.Collections.Generic;
using dataCommon;
using appCommon;
using appMgr;
using System.Collections;
using utilCommon;

public class TeamInfoMeCreate : MonoBehaviour
{
    public GameObject gobBasicItem;
    public TeamInfoMeCreateTypeItem comCurrItem;
    public GameObject gobEventTarget;
    
    public List<TeamInfoMeCreateTypeItem> m_ItemList = new List<TeamInfoMeCreateTypeItem>();

    #region - colorguide
    public string strMethodName = "CreateNextClick";
    #endregion

    void SkillAttributeTypeItemClick(TeamInfoMeCreateTypeItem val)
    {
        //이미 선택된 항목을 재클릭하면 상위항목 열리도록 처리
        if (val == comCurrItem)
        {
            // Calls the method named strMethodName on gobEventTarget's components. If no component
            // has it, nothing happens and no error is raised.
            gobEventTarget.SendMessage(strMethodName, val, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            // Only the previous card is dimmed and shrunk back to 0.95 here. The clicked card
            // already brightened and enlarged itself in its own OnClick.
            if (null != comCurrItem)
            {
                comCurrItem.gobDisable.SetActive(true);
                TweenScale.Begin(comCurrItem.gobRoot, 0.2f, new Vector3(0.95f, 0.95f, 1f)).method = UITweener.Method.EaseInOut;
            }

            comCurrItem = val;
        }  
    }

    /// <summary>
    /// Meant to be called once. The template is destroyed at the end, so a later call returns at
    /// the null check but does not clear m_ItemList or existing cards.
    /// </summary>
    public void InitializeCreate()
    {
        if (null == gobBasicItem) { return; }

        dataLinkBase dlbcData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Skill_Manager_Attribute);
        List<IBaseData> lstData = dlbcData.GetLinked();

        int nItemCount = 0;

        // Each IBaseData row is cast to hdSkillManagerAttribute, and a row of another type throws.
        foreach (hdSkillManagerAttribute phdData in lstData)
        {
            GameObject gob = NGUITools.AddChild(this.gameObject, gobBasicItem);

            TeamInfoMeCreateTypeItem comItem = gob.GetComponent<TeamInfoMeCreateTypeItem>();
            comItem.SetData(this.gameObject, phdData);

            float fRate = appConfig.GetAppliedScreen().x * 0.152f;//코치 타입 좌측 정보라인부터
            float fSize = appConfig.GetAppliedScreen().x * 0.232f;

            // Cards run left to right. For example, x = 1280 gives a start of 194.56 and a step of
            // 296.96, so the card at nItemCount 2 sits at 788.48. The y is fixed at -128.
            gob.transform.localPosition = new Vector3(fRate + fSize * nItemCount, -128f, 0f);
            gob.SetActive(true);

            m_ItemList.Add(gob.GetComponent<TeamInfoMeCreateTypeItem>());

            ++nItemCount;
        }

        Destroy(gobBasicItem);
    }

    void Start ()
    {
        StartCoroutine(StartNextFrame());
    }

    IEnumerator StartNextFrame()
    {
        // Resumes on the next frame before the tutorial check runs.
        yield return null;

        // The tutorial step advances only when the player's sponsor is a tutorial sponsor and the
        // current tutorial is the club management one.
        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) &&
            utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_ClubManagment)
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_ClubManagment,
                UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Explain_SelectSkill);
        }
    }
}
