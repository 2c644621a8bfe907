/*
 * Draws one coach-skill cell: current level, icon, name and the point cost of the next level, and
 * decides whether its plus button works. SetData scans the skill's linked effect rows to find the
 * effect at the current level, the one above it and the highest level. The current level is the
 * stored level plus the pending m_byIncLevel. UpdateUI replays SetData on the kept data. A click
 * forwards this item to gobEventTarget through SendMessage, by default to SkillLvUpClicked.
 */
using UnityEngine;
using appMgr;
using netCommon;
using contentsBase;
using appCommon;
using utilCommon;

public class TeamInfoMeBaseCommonSkillItem : MonoBehaviour
{
    public UILabel comSkillLv;
    public UISprite comSkillIcon;
    public UILabel comSkillDesc;
    public UILabel comNeedPoint;
    public GameObject gobPlusBtn;
    public UISprite comPlusBtnIcon;

    public GameObject gobEventTarget;
    /// <summary>
    /// This is the method name sent to gobEventTarget. SendMessage uses DontRequireReceiver, so a
    /// target without it ignores the click.
    /// </summary>
    public string strMethodName = "SkillLvUpClicked";

    /// <summary>
    /// Kept so UpdateUI can redraw. It is the same object stored in the coach's skill dictionary,
    /// so level changes made there show here.
    /// </summary>
    public CCoachSkillData m_pCoachSkillData = null;
    /// <summary>
    /// If TeamInfoMe is missing, the method returns before storing pCoachSkillData, so the cell
    /// keeps its previous data.
    /// </summary>
    public void SetData(CCoachSkillData pCoachSkillData)
    {
        appLog.Log(pCoachSkillData);
        // 팀정보 데이터 가져오기
		appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
		if (null == pDataTeamInfoMe)
		{
			appLog.LogError("appDataTeamInfoMe 없습니다.");
			return;
		}

        m_pCoachSkillData = pCoachSkillData;
        hdEffect pCurEffect = null;
        hdEffect pNextEffect = null;

        byte bylastLv = 0;
        // Example: stored level 2 and pending 1 give current level 3 and next level 4. With effect
        // rows for levels 1 to 5, bylastLv ends at 5.
        foreach (hdEffect phdEffect in m_pCoachSkillData.m_phdSkill.m_linkEffect.GetLinked())
        {
            // 현재 스킬 효과
            if (phdEffect.m_byEffectLevel == (m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + m_pCoachSkillData.m_byIncLevel))
            {
                pCurEffect = phdEffect;
            }

            // 다음 스킬 효과
            if (phdEffect.m_byEffectLevel == (m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + m_pCoachSkillData.m_byIncLevel) + 1)
            {
                pNextEffect = phdEffect;
            }

            // 마지막 레벨
			if (phdEffect.m_byEffectLevel > bylastLv)
				{
					bylastLv = phdEffect.m_byEffectLevel;
				}
        }
		
        if (null == pCurEffect)
		{
			// With no row at the current level (such as level 0 without a level-0 row), a blank
			// effect stands in so the log line can read m_strDesc.
			pCurEffect = new hdEffect();
		}		
		appLog.Log("phdEffect.m_strDesc : " + pCurEffect.m_strDesc + "   :  " + m_pCoachSkillData.m_phdSkill.m_linkEffect.GetLinked().Count);

        int indexCurLv = m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + m_pCoachSkillData.m_byIncLevel;
        // 스킬레벨
        comSkillLv.text = string.Format("Lv.{0}", indexCurLv);
        // A level above 0 gets a fully opaque label; level 0 is dimmed further down instead.
        if (indexCurLv != 0)
        {
            comSkillLv.color = new Color(1, 1, 1, 1);
        }

        // 스킬 아이콘
		comSkillIcon.spriteName = m_pCoachSkillData.m_phdSkill.m_strIcon;
        // 스킬 이름
        comSkillDesc.text = m_pCoachSkillData.m_phdSkill.m_strSkillName;
        // 스킬 아이콘 색깔
        if (indexCurLv != 0)
        {
            // The icon is tinted with the outline colour of the first manager attribute linked to
            // this skill.
            hdSkillManagerAttribute pFirstData = (hdSkillManagerAttribute)m_pCoachSkillData.m_phdSkill.m_linkManagerAttribute.GetFirstData();
            comSkillIcon.color = UIDefineInfo.GetColorDataTable(pFirstData.m_strOutlineColor);
        }

        //증가시킬 스킬 포인트
        if (null == pNextEffect)
        {
            //증가 시킬 스킬 없음
            comNeedPoint.text = "-";
        }
        else
        {
            // The cost is written with a "Pts" suffix, for example 3 becomes "3Pts".
            comNeedPoint.text = string.Format("{0}{1}", pNextEffect.m_byRequireSkillPoint, "Pts");
        }

        if (indexCurLv == 0)
        {
            // At level 0 the label and icon are both drawn at 0.2 alpha, overriding the colours
            // set above.
            comSkillLv.color = new Color(1, 1, 1, 0.2f);
            comSkillIcon.color = new Color(1, 1, 1, 0.2f);
        }

        // 플러스 버튼 비활성화 조건
        //      1 : 다음 스킬 레벨이 없고
        //      2 : 사용한 스킬포인트가 보유한 스킬포인트보다 많을 경우
        //      3 : 해당 스킬 최대레벨 까지 찍었을경우
        if (pNextEffect == null)
        {
            this.SetEnable(false);
        }
        else if (pNextEffect.m_byRequireSkillPoint > pDataTeamInfoMe.m_pCoachData.m_bySkillPoint || bylastLv <= m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + m_pCoachSkillData.m_byIncLevel)
        {
            // The button is disabled when the next level costs more than the coach's unspent
            // points, or when the current level is already at or above the highest effect level.
            // Example: a cost of 3 with 2 points disables it.
            this.SetEnable(false);
        }
        else
        {
            this.SetEnable(true);
        }
    }

    /// <summary>
    /// iValue is not used; the cell is rebuilt from m_pCoachSkillData.
    /// </summary>
    public void UpdateUI(int iValue = -1)
    {
        // 팀정보 데이터 가져오기
        SetData(m_pCoachSkillData);
    }

    /// <summary>
    /// Besides dimming the cost and plus icon, it turns this object's collider on or off, and with
    /// it NGUI's OnClick for the cell.
    /// </summary>
    public void SetEnable(bool IsEnable)
    {
        if (IsEnable == true )
        {
            comNeedPoint.color = new Color(1, 1, 1, 1);
            comPlusBtnIcon.color = new Color(1, 1, 1, 1);
            gameObject.collider.enabled = true;
        }
        else
        {
            comNeedPoint.color = new Color(1, 1, 1, 0.2f);
            comPlusBtnIcon.color = new Color(1, 1, 1, 0.3f);
            gameObject.collider.enabled = false;
        }
    }

    void OnClick()
    {
        appLog.Log("눌렸쪄?");

        // Sends this cell's own component, so the receiver reaches its m_pCoachSkillData.
        gobEventTarget.SendMessage(strMethodName, this.gameObject.GetComponent<TeamInfoMeBaseCommonSkillItem>() , SendMessageOptions.DontRequireReceiver);
    }
}
