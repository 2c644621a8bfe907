/*
 * Shows one player ability stat as a title label and a value label. The value reads either as a
 * plain number or as "base (+bonus)". SetData is the entry point: it writes both labels, colors
 * the value by the base number, shows or hides the plus button, and stores the base and both bonus
 * parts in fields. SetChangeData depends on those stored fields, so it must run after SetData. It
 * uses a type string to pick one of five stat groups and asks the matching SetRe helper for a
 * bonus. Each helper reads one stat from the TutoringMgr singleton's m_ChangeDetailAbilityStats
 * and, when that stat is positive, returns it in place of the stored bonus.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class : DetailInfoAbilityStatsDetailValue
/// 능력치 상세보기
/// </summary>
public class DetailInfoAbilityStatsDetailValue : MonoBehaviour {

    //멤버 변수
    public UILabel		lblTitle;			//능력치 이름
	public UILabel		lblValue;			//능력치 수치
    public UISprite     sprBG;              //배경 테두리 색
    /// <summary>
    /// SetData turns this on or off on every call, following showplusBtn.
    /// </summary>
    public GameObject   gobPlus;            //능력치 올리기 보튼
    /// <summary>
    /// Its local x sets where the value label goes, and its sprite name is switched when the plus
    /// button is shown.
    /// </summary>
    public UISprite     sprPlusBG;          //능력치 올리기 보튼

    static Dictionary<string, int> htpPassiveSkillValue;

    /// <summary>
    /// The base stat is kept after SetData so that SetChangeData can redraw the same number with a
    /// different bonus.
    /// </summary>
    int iValue;                 //능력치 수치
    /// <summary>
    /// SetChangeData adds iTeamColorBuffer and iAddValue to get the fallback bonus it shows when
    /// the tutoring stat for the chosen slot is not positive.
    /// </summary>
    int iTeamColorBuffer;       //팀색 버프 수치
    int iAddValue;              //버프 수치

    /// <summary>
    /// 능력치 정보 설정
    /// </summary>
    /// <param name="strTitle"> 능력치 이름 </param>
    /// <param name="byValue"> 능력치 수치 </param>
    /// <param name="byTeamColorBuffer"> 팀색 버프 수치 </param>
    /// <param name="byAddValue"> 능력치 버프 수치 </param>
    public void SetData(string strTitle, byte byValue, byte byTeamColorBuffer, byte byAddValue, bool showplusBtn = false)
    {
        lblTitle.text = strTitle;

        // The values are stored as ints so that SetChangeData can rebuild the text later without
        // the caller passing them again.
        iValue = byValue;
        iTeamColorBuffer = byTeamColorBuffer;
        iAddValue = byAddValue;

        // The two bytes are added as ints, so the sum runs from 0 to 510 and cannot wrap. For base
        // 70, team bonus 3 and extra 2 the label reads "70 (+5)"; with both bonuses at 0 it reads
        // just "70".
        int buffer = byTeamColorBuffer + byAddValue;

        //버프가 존재할 경우 (합산 버프가 0이 아니라면)
        if (buffer != 0)
        {
            lblValue.text = string.Format("{0} (+{1})", byValue, buffer);
        }
        else
        {
            lblValue.text = string.Format("{0}", byValue);
        }

        // The color comes from the base value only, so bonuses never change it.
        lblValue.color = UIDefineInfo.TransStatusColor(byValue);

        if (showplusBtn == true)
        {
            gobPlus.SetActive(true);

            // When the button shows, the value label moves to 11 units left of the button
            // background's x, at fixed y -26 and z -20, so it sits beside the button.
            var spBGPos = sprPlusBG.transform.localPosition;
            lblValue.transform.localPosition = new Vector3(spBGPos.x-11, -26, -20);
            sprPlusBG.GetComponent<UISprite>().spriteName = "Tutoring_btnPlus_b";
        }
        else
        {
            gobPlus.SetActive(false);
        }
    }

	/// <summary>
	/// Redraws the value label with a bonus taken from tutoring data. szType picks the group ("GK",
	/// "ATK", "DEF", "PHY" or "MEN") and iVal picks the slot within it. Any other szType leaves the
	/// label as it is, and the label color is never changed here.
	/// </summary>
	public void SetChangeData(string szType, int iVal)
	{
		// This is the bonus from the last SetData. Each helper returns it when its tutoring stat
		// is not positive or when iVal is outside 0 to 5.
		int buffer = iTeamColorBuffer + iAddValue;

		switch(szType)
		{
		case "GK":
			//바뀌는 포지션 능력치 반사
			//버프가 존재할 경우 (합산 버프가 0이 아니라면)
            if (SetReGKValue(iVal, buffer) != 0)
            {
                // The helper is called a second time to build the text. Both calls read the same
                // singleton field, so they agree unless that data changes in between. Example with
                // base 70, stored bonus 5 and iVal 2: if ab_gk_GoalKick is 8 the label reads "70
                // (+8)"; if it is 0 the label reads "70 (+5)"; and if the stored bonus is also 0
                // it reads "70".
                lblValue.text = string.Format("{0} (+{1})", iValue, SetReGKValue(iVal, buffer));
            }
            else
            {
                lblValue.text = string.Format("{0}", iValue);
            }
			break;
		// Same pattern as the GK case, using the attack slots from SetReATKValue.
		case "ATK":
			//바뀌는 포지션 능력치 반사
			//버프가 존재할 경우 (합산 버프가 0이 아니라면)
            if (SetReATKValue(iVal, buffer) != 0)
            {
                lblValue.text = string.Format("{0} (+{1})", iValue, SetReATKValue(iVal, buffer));
            }
            else
            {
                lblValue.text = string.Format("{0}", iValue);
            }
			break;
		// Same pattern, using the defence slots from SetReDEFValue.
		case "DEF":
			//바뀌는 포지션 능력치 반사
			//버프가 존재할 경우 (합산 버프가 0이 아니라면)
            if (SetReDEFValue(iVal, buffer) != 0)
            {
                lblValue.text = string.Format("{0} (+{1})", iValue, SetReDEFValue(iVal, buffer));
            }
            else
            {
                lblValue.text = string.Format("{0}", iValue);
            }
			break;
		// Same pattern, using the physical slots from SetRePHYalue.
		case "PHY":
			//바뀌는 포지션 능력치 반사
			//버프가 존재할 경우 (합산 버프가 0이 아니라면)
            if (SetRePHYalue(iVal, buffer) != 0)
            {
                lblValue.text = string.Format("{0} (+{1})", iValue, SetRePHYalue(iVal, buffer));
            }
            else
            {
                lblValue.text = string.Format("{0}", iValue);
            }
			break;
		// Same pattern, using the mental slots from SetReMENValue.
		case "MEN":
			//바뀌는 포지션 능력치 반사
			//버프가 존재할 경우 (합산 버프가 0이 아니라면)
            if (SetReMENValue(iVal, buffer) != 0)
            {
                lblValue.text = string.Format("{0} (+{1})", iValue, SetReMENValue(iVal, buffer));
            }
            else
            {
                lblValue.text = string.Format("{0}", iValue);
            }
			break;

		}
	}

	/// <summary>
	/// Maps goalkeeper slots 0 to 5, in order, to Reflex, Command, GoalKick, OneOnOne, Handling and
	/// ArialAbility. A positive stat replaces addBuffer rather than adding to it. A zero or
	/// negative stat, or an iVal outside 0 to 5, returns addBuffer unchanged.
	/// </summary>
	int SetReGKValue(int iVal, int addBuffer)
	{
		switch(iVal)
		{
		case 0:
			{//선방
				// The singleton is looked up twice in each branch: once for the positive test and
				// once to read the value.
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex;
				}
			}
			break;
		case 1:
			{//판단력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command;
				}
			}
			break;
		case 2:
			{//골킥
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick;
				}
			}
			break;
		case 3:
			{//1:1
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne;
				}
			}
			break;
		case 4:
			{//볼다루기
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling;
				}
			}
			break;
		case 5:
			{//공중장악
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility;
				}
			}
			break;
		}
		// Every path reaches this return, so the caller always gets either the tutoring stat or
		// the bonus it passed in.
		return addBuffer;
	}

	/// <summary>
	/// Maps attack slots 0 to 5, in order, to Pass, Cross, Shoot, OffTheBall, Dribble and Touch.
	/// The replace-if-positive rule is the same as in SetReGKValue.
	/// </summary>
	int SetReATKValue(int iVal, int addBuffer)
	{
		switch(iVal)
		{
		case 0:
			{//패스
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass;
				}
			}
			break;
		case 1:
			{//중거리슛
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross;
				}
			}
			break;
		case 2:
			{//슛
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot;
				}
			}
			break;
		case 3:
			{//위치선정
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall;
				}
			}
			break;
		case 4:
			{//드리블
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble;
				}
			}
			break;
		case 5:
			{//수비간파
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch;
				}
			}
			break;
		}
		return addBuffer;
	}

	/// <summary>
	/// Maps defence slots 0 to 5, in order, to Pressure, Marking, Positioning, Tackle, Intercept
	/// and Concentration. Only a positive stat overrides addBuffer.
	/// </summary>
	int SetReDEFValue(int iVal, int addBuffer)
	{
		switch(iVal)
		{
		case 0:
			{//압박
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure;
				}
			}
			break;
		case 1:
			{//몸싸움
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking;
				}
			}
			break;
		case 2:
			{//위치선정
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning;
				}
			}
			break;
		case 3:
			{//태클
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle;
				}
			}
			break;
		case 4:
			{//차단
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept;
				}
			}
			break;
		case 5:
			{//집중력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration;
				}
			}
			break;
		}
		return addBuffer;
	}

	/// <summary>
	/// Maps physical slots 0 to 5, in order, to Speed, Accel, Agility, Balance, Stamina and Jump.
	/// Only a positive stat overrides addBuffer.
	/// </summary>
	int SetRePHYalue(int iVal, int addBuffer)
	{
		switch(iVal)
		{
		case 0:
			{//속도
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed;
				}
			}
			break;
		case 1:
			{//가속력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel;
				}
			}
			break;
		case 2:
			{//민첩성
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility;
				}
			}
			break;
		case 3:
			{//균형
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance;
				}
			}
			break;
		case 4:
			{//지구력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina;
				}
			}
			break;
		case 5:
			{//점프력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump;
				}
			}
			break;
		}
		return addBuffer;
	}

	/// <summary>
	/// Maps mental slots 0 to 5, in order, to Creativity, Vision, Determination, Decision,
	/// Aggressive and Influence. Only a positive stat overrides addBuffer; any other iVal returns
	/// it unchanged.
	/// </summary>
	int SetReMENValue(int iVal, int addBuffer)
	{
		switch(iVal)
		{
		case 0:
			{//창조력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity;
				}
			}
			break;
		case 1:
			{//통찰력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision;
				}
			}
			break;
		case 2:
			{//결정력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination;
				}
			}
			break;
		case 3:
			{//판단력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision;
				}
			}
			break;
		case 4:
			{//투쟁심
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive;
				}
			}
			break;
		case 5:
			{//영향력
				if(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence>0)
				{
					addBuffer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence;
				}
			}
			break;
		}
		return addBuffer;
	}
}
