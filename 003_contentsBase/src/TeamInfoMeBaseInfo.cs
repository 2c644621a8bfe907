/*
 * Fills the coach page: attribute name and unspent skill points, a row of skill items, founding
 * date, league and five squad-average rows. Skill level-ups are made locally. SkillLvUpClicked,
 * reached from a skill item's SendMessage, raises that skill's pending m_byIncLevel, subtracts the
 * cost from the coach's points and redraws every item. ResetBtnClicked resets for free through
 * RestartTeamInfome when m_bIsNewSkill_Point is set. Otherwise it opens a cash popup priced at
 * three times the team level, and confirming calls SendPacketSkillReset, which asks the lobby
 * server to reset. m_listComSkillItem holds the spawned skill items, and SetData destroys and
 * clears them first.
 */
using System.Collections.Generic;
using UnityEngine;
using appMgr;
using netCommon;
using contentsBase;
using appCommon;
using utilCommon;


public class TeamInfoMeBaseInfo : MonoBehaviour
{
    public UILabel comSkillAttributeName;
    public UILabel comSkillPoint;
    public GameObject gobResetBtn;

    public GameObject gobBasicItem;
    public GameObject gobItemListGroup;

    public UILabel comFormedValue;
    public UILabel comLeagueValue;

    public GameObject gobSquadParent;
    public GameObject gobSquadBasicItem;

    /// <summary>
    /// Every live skill item, walked by UpdateUI_Skill after each level-up so all plus buttons
    /// reflect the new point total.
    /// </summary>
    public List<TeamInfoMeBaseCommonSkillItem> m_listComSkillItem = new List<TeamInfoMeBaseCommonSkillItem>();

    /// <summary>
    /// Needs TeamInfoMe and its coach data; if either is missing, the whole page keeps its old
    /// contents.
    /// </summary>
    public void SetData()
    {
        // 팀정보 데이터 가져오기
		appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
		if (null == pDataTeamInfoMe)
		{
			appLog.LogError("appDataTeamInfoMe 없습니다.");
			return;
		}

		if(null == pDataTeamInfoMe.m_pCoachData)
		{
			appLog.LogError("appDataTeamInfoMe.m_pCoachData 없습니다.");
			return;
		}

        // 감독스킬 설정
        comSkillAttributeName.text = pDataTeamInfoMe.m_pCoachData.m_phdAttribute.m_strAttributeName;
        appLog.LogError("pDataTeamInfoMe.m_pCoachData.m_bySkillPoint : " + pDataTeamInfoMe.m_pCoachData.m_bySkillPoint);
        // The "+0" format always shows a sign, so 5 becomes "+5" and 0 becomes "+0".
        comSkillPoint.text = pDataTeamInfoMe.m_pCoachData.m_bySkillPoint.ToString("+0");
        // 코치 레벨업 팝업에 필요한 보유 스킬포인트 저장
        utilSingleTon<TradeMgr>.Instance.m_byCoachCount = pDataTeamInfoMe.m_pCoachData.m_bySkillPoint;

        // 스킬 아이템 설정
        foreach (TeamInfoMeBaseCommonSkillItem com in m_listComSkillItem)
        {
            // Destroy takes effect at the end of the frame. The list is cleared right after, so
            // old items get no further UpdateUI calls.
            Destroy(com.gameObject);
        }

        m_listComSkillItem.Clear();

        int count = 0;
        // The template is active only while it is being cloned and is hidden again once the loop
        // ends.
        gobBasicItem.SetActive(true);
        foreach (hdSkill pSkillManager in pDataTeamInfoMe.m_pCoachData.m_phdAttribute.m_linkSkill.GetLinked())
        {
            // 통계 스킬은 스킵
            if (pSkillManager.GetIndex() == 5)
            {
                // The linked skill with index 5 is left out, so it gets no item and no dictionary
                // entry.
                continue;
            }

            // 해당 스킬이 없을경우 생성
            appLog.Log("데이터 추가 ");
            CCoachSkillData pCoachSkill = null;

            // A skill with no saved entry gets a level-0 entry added under its index. Later runs
            // and level-ups then find and reuse the same object.
            if (!pDataTeamInfoMe.m_pCoachData.m_dicSkill.TryGetValue(pSkillManager.GetIndex(), out pCoachSkill))
            {
                appLog.Log("새 데이터 추가 ");
                pCoachSkill = new CCoachSkillData();
                pCoachSkill.m_stSkillInfo = new T_stSkill_Info();

                pCoachSkill.m_stSkillInfo.m_byIsUsable = 0;
                pCoachSkill.m_stSkillInfo.m_bySkillLevel = 0;
                pCoachSkill.m_stSkillInfo.m_indexSkill = pSkillManager.GetIndex();
                pCoachSkill.m_stSkillInfo.m_serialSkill = 0;
                pCoachSkill.m_stSkillInfo.m_serialTeam = 0;
                pCoachSkill.m_phdSkill = pSkillManager;

                pDataTeamInfoMe.m_pCoachData.m_dicSkill.Add(pCoachSkill.m_stSkillInfo.m_indexSkill, pCoachSkill);
            }
            
            GameObject gobItem = NGUITools.AddChild(gobItemListGroup, gobBasicItem);
            UIPanel pDestroyPanel = gobItem.GetComponent<UIPanel>();
            if(null != pDestroyPanel)
            {
                // Any UIPanel cloned from the template is removed from the copy.
                Destroy(pDestroyPanel);
            }
            gobItem.SetActive(true);
            TeamInfoMeBaseCommonSkillItem com = gobItem.GetComponent<TeamInfoMeBaseCommonSkillItem>();
            com.SetData(pCoachSkill);

            appLog.LogWarning("appConfig.GetAppliedScreen().x  : " + appConfig.GetAppliedScreen().x);
            // Items sit in one row at y -31. With a 1280 width, the gap is about 244.1, so x runs
            // 0, 244.1, 488.2 and so on. count advances only for built items, so the skipped skill
            // leaves no hole.
            float gap = appConfig.GetAppliedScreen().x * 0.1907f;
            gobItem.transform.localPosition = new Vector3(gap * count, -31, 0);

            // Each item is registered in the group's ObjectData under its position in the row.
            gobItemListGroup.GetComponent<ObjectData>().SetObjectData(count, com.gameObject);

            m_listComSkillItem.Add(com);
            count = count + 1;
        }
        gobBasicItem.SetActive(false);

        // 창단일
        comFormedValue.text = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TEXT_menu_5"), pDataTeamInfoMe.m_stTeamInfoDetailMy.m_dateCreateDate.GetnYear().ToString(), pDataTeamInfoMe.m_stTeamInfoDetailMy.m_dateCreateDate.GetnMonth().ToString("0"), pDataTeamInfoMe.m_stTeamInfoDetailMy.m_dateCreateDate.GetnDay().ToString("00"));

        // The league label shows the level and its name, for example "Lv.3 " plus the name for
        // level 3.
        string strLeagueName = UIDefineInfo.GetStringLeagueName(pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_byRegularLeagueLevel);
        comLeagueValue.text = string.Format("Lv.{0} {1}", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_byRegularLeagueLevel.ToString(), strLeagueName);


        // 스쿼드 가치
        gobSquadBasicItem.SetActive(true);
        // Five rows are placed 37 units apart below the template's position, at offsets 0, -37,
        // -74, -111 and -148. They show the attack, defence, physical, mental and goalkeeper
        // averages in that order.
        int indexSquadPotential = 0;

        GameObject gobChildItem = NGUITools.AddChild(gobSquadParent, gobSquadBasicItem);
        Vector3 vPos = gobSquadBasicItem.transform.localPosition;
        vPos.y = gobSquadBasicItem.transform.localPosition.y - indexSquadPotential * 37;    //  37는 스쿼드 프리팹 gab값
        gobChildItem.transform.localPosition = vPos;
        gobChildItem.GetComponent<TeamInfoMeBaseInfoSquadItem>().SetData("$KeyString:abbreviation_menu_22", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stPlayerAvgCategory.m_fAttAvg);
        indexSquadPotential++;

        gobChildItem = NGUITools.AddChild(gobSquadParent, gobSquadBasicItem);
        vPos = gobSquadBasicItem.transform.localPosition;
        vPos.y = gobSquadBasicItem.transform.localPosition.y - indexSquadPotential * 37;    //  37는 스쿼드 프리팹 gab값
        gobChildItem.transform.localPosition = vPos;
        gobChildItem.GetComponent<TeamInfoMeBaseInfoSquadItem>().SetData("$KeyString:abbreviation_menu_23", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stPlayerAvgCategory.m_fDefAvg);
        indexSquadPotential++;

        gobChildItem = NGUITools.AddChild(gobSquadParent, gobSquadBasicItem);
        vPos = gobSquadBasicItem.transform.localPosition;
        vPos.y = gobSquadBasicItem.transform.localPosition.y - indexSquadPotential * 37;    //  37는 스쿼드 프리팹 gab값
        gobChildItem.transform.localPosition = vPos;
        gobChildItem.GetComponent<TeamInfoMeBaseInfoSquadItem>().SetData("$KeyString:abbreviation_menu_24", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stPlayerAvgCategory.m_fPhyAvg);
        indexSquadPotential++;

        gobChildItem = NGUITools.AddChild(gobSquadParent, gobSquadBasicItem);
        vPos = gobSquadBasicItem.transform.localPosition;
        vPos.y = gobSquadBasicItem.transform.localPosition.y - indexSquadPotential * 37;    //  37는 스쿼드 프리팹 gab값
        gobChildItem.transform.localPosition = vPos;
        gobChildItem.GetComponent<TeamInfoMeBaseInfoSquadItem>().SetData("$KeyString:abbreviation_menu_25", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stPlayerAvgCategory.m_fMenAvg);
        indexSquadPotential++;

        gobChildItem = NGUITools.AddChild(gobSquadParent, gobSquadBasicItem);
        vPos = gobSquadBasicItem.transform.localPosition;
        vPos.y = gobSquadBasicItem.transform.localPosition.y - indexSquadPotential * 37;    //  37는 스쿼드 프리팹 gab값
        gobChildItem.transform.localPosition = vPos;
        gobChildItem.GetComponent<TeamInfoMeBaseInfoSquadItem>().SetData("$KeyString:abbreviation_menu_26", pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stPlayerAvgCategory.m_fGkAvg);
        indexSquadPotential++;

        gobSquadBasicItem.SetActive(false);
    }

    /// <summary>
    /// Redraws every item from its shared skill data, so point changes can enable or disable other
    /// items' buttons.
    /// </summary>
    public void UpdateUI_Skill()
    {
        foreach(TeamInfoMeBaseCommonSkillItem com in m_listComSkillItem)
        {
            com.UpdateUI();
        }
    }

    /// <summary>
    /// The points are a byte, so the guard stops only at 0. Example: with 5 points and a skill at
    /// level 1 with pending 0, pending becomes 1. The effect at level 2 costs 2, leaving 3 points.
    /// No request is sent here.
    /// </summary>
    void SkillLvUpClicked(TeamInfoMeBaseCommonSkillItem com)
    {
        appLog.Log("SkillLvUpClicked : " + com.gameObject.name);
        appLog.Log("m_strSkillName : " + com.m_pCoachSkillData.m_phdSkill.m_strSkillName);


        // 팀정보 데이터 가져오기
		appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
		if (null == pDataTeamInfoMe)
		{
			appLog.LogError("appDataTeamInfoMe 없습니다.");
			return;
		}

        if (0 >= pDataTeamInfoMe.m_pCoachData.m_bySkillPoint)
        {
            appLog.Log("포인팅 부족해욤");
            return;
        }

        appLog.Log(com.m_pCoachSkillData.m_phdSkill.m_strSkillName + " 레벨클릭");

        // 클릭된 데이터 증가
        com.m_pCoachSkillData.m_byIncLevel = (byte)(com.m_pCoachSkillData.m_byIncLevel + 1);

        hdEffect pNextEffect = null;
        // Because pending was raised first, the stored level plus pending now names the level just
        // bought, and its cost is what gets subtracted.
        foreach (hdEffect phdEffect in com.m_pCoachSkillData.m_phdSkill.m_linkEffect.GetLinked())
        {
            // 다음 스킬 효과
            if (phdEffect.m_byEffectLevel == (com.m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + com.m_pCoachSkillData.m_byIncLevel))
            {
                pNextEffect = phdEffect;
                break;
            }
        }

        if (null == pNextEffect)
        {
            // With no effect row at the new level, a blank effect stands in and its cost is
            // subtracted.
            pNextEffect = new hdEffect();
        }

        // 증가한 효과에 필요한 스킬포인트 감소시켜주기
        pDataTeamInfoMe.m_pCoachData.m_bySkillPoint = (byte)(pDataTeamInfoMe.m_pCoachData.m_bySkillPoint - pNextEffect.m_byRequireSkillPoint);

        // 스킬포인트 다시 보여주기
        comSkillPoint.text = pDataTeamInfoMe.m_pCoachData.m_bySkillPoint.ToString("+0");

        // Runs after the point label update so every item re-checks its button against the reduced
        // points.
        UpdateUI_Skill();

        // The tutorial moves to its next step only while the player's current sponsor is a
        // tutorial sponsor.
        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == true)
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }

    void ResetBtnClicked()
    {
        appLog.Log("ResetBtnClicked!!");
        appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);

        if (null == pDataTeamInfoMe)
        {
            appLog.LogError("appDataTeamInfoMe 없습니다.");
            return;
        }

        appLog.Log("pDataTeamInfoMe.m_bIsUsedSkill_Point  : " + pDataTeamInfoMe.m_bIsNewSkill_Point);

        // When m_bIsNewSkill_Point is true, the reset is free and no popup is shown.
        if (pDataTeamInfoMe.m_bIsNewSkill_Point == true)    
            // 이월 스킬포인트 사용안했을경우
        {
            // 스킬포인트 초기화(무료)
            UIDefineInfo.RestartTeamInfome();
        }
        else
        {
            // 스킬결과 보내기 패킷
            appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (null == pMainData)
            {
                appLog.LogError("appDataMain 없습니다.");
                return;
            }
            // The price is the team level from the main data times 3, so level 7 costs 21. On
            // confirm, the popup calls SendPacketSkillReset on this object.
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupCashUI(null, string.Empty, "$KeyString:UI_Coach_pop_9", "$KeyString:UI_TEXT_pop_83", pMainData.m_stMainInfo.m_stMyTeam.m_byTeamLevel * 3, gameObject, "SendPacketSkillReset", true);
        }
    }

    /// <summary>
    /// The request carries the user serial as its route key and the team serial, and goes to the
    /// lobby server. Nothing here changes local skill data.
    /// </summary>
    void SendPacketSkillReset()
    {
        appDataLogin pDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (null == pDataLogin)
        {
            appLog.LogError("appDataLogin이 가져올수 없습니다.");
            return;
        }
        CPT_SKILL_UB_RQ_RESET cpSkill = new CPT_SKILL_UB_RQ_RESET();
        cpSkill.m_keyRoute = pDataLogin.m_serialUser;
        cpSkill.m_serialTeam = pDataLogin.m_serialTeam;
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cpSkill, SERVER_TYPE.SERVER_Lobby, 0);
    }
	
	/// <summary>
	/// The league level is read from appDataMgr's team basic data, not from the TeamInfoMe value
	/// shown in the league label.
	/// </summary>
	void click_LeagueName()
	{
		utilSingleTon<appUIMgr>.Instance.ShowLeagueInfo(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel);
	}
}
