/*
 * Shows one skill slot: the skill's name and coloured icon, and either a grey empty state or the
 * chosen coach's team, skill level and formatted effect value. The raw effect parameter is stored
 * in fValue for cost math, and SelectOnOff swaps the lit and unlit overlays.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using dataCommon;
using System.Collections.Generic;
using appCommon;

public class CoachTradeSelectTypeItem : MonoBehaviour 
{
	public UILabel comSkillName;
	public UILabel comValue;
    public UISprite comSkill_Icon;
    public UILabel comSkill_Lv;
	public UILabel comCoachInfo;
	public GameObject gobSelectOff;
	public GameObject gobSelectOn;
    /// <summary>
    /// Skill this slot accepts; a non-zero SetData argument sets it, and later calls that pass 0
    /// keep it.
    /// </summary>
    public ushort IndexSkill = 0;

    public float fValue;

	public void SetData(CCoachFriend pData, ushort usIndexSkill = 0)
	{
        if (usIndexSkill != 0)
        {
            IndexSkill = usIndexSkill;
        }

        // An unknown skill index logs the error and returns before any label changes.
        hdSkill pSkill = (hdSkill)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, IndexSkill);
        if (pSkill == null)
		{
			appLog.LogError("hdSkill를 불러올 수 없습니다.");
			return;
		}
        comSkillName.text = pSkill.m_strSkillName;
        comSkill_Icon.spriteName = pSkill.m_strIcon;

        Color clColor = UIDefineInfo.GetColorDataTable(((hdSkillManagerAttribute)pSkill.m_linkManagerAttribute.GetFirstData()).m_strOutlineColor);
        comSkill_Icon.color = clColor;


		string strValue = string.Empty;
        string strLv = string.Empty;
		string strCoachInfo = string.Empty;

		// The empty state greys the value, level and info, showing '-' and level '0'.
		if (pData == null)
		{
            strValue = "-";
            comValue.color = UIDefineInfo.GetUIColor(88, 88, 88);
            strLv = "0";
            comSkill_Lv.color = UIDefineInfo.GetUIColor(88, 88, 88);
			strCoachInfo = "$KeyString:UI_TEXT_pop_46";
			comCoachInfo.color = UIDefineInfo.GetUIColor(88, 88, 88);
		}
		else
		{
			strCoachInfo = "Lv."+pData.m_infoFriend.m_byTeamLevel+" "+pData.m_infoFriend.m_strTeamName;
			
			// Finds the coach's entry for this slot's skill, then the effect row whose level
			// equals the coach's skill level; without a match the value and level stay empty
			// strings.
			foreach(CCoachSkillData info in pData.m_listSkill)
        	{
                if (info.m_phdSkill.GetIndex() == IndexSkill)
                {
                    List<IBaseData> list = info.m_phdSkill.m_linkEffect.GetLinked();
                    foreach(hdEffect effect in list)
                    {
                        if (info.m_stSkillInfo.m_bySkillLevel == effect.m_byEffectLevel)
                        {
                            // Percent skills show the param times 100 (0.5 gives '50%'); discount
                            // and time skills flip the sign (-0.25 gives '25%'); stamina recovery
                            // shows '+' and the raw value (5 gives '+5'). Each case stores the
                            // unscaled param in fValue.
                            if (IndexSkill == (ushort)ESkill.SkillType.Tryout_TalentLimit)
                            {
                                strValue = effect.m_fParam01 * 100 + "%";
                                fValue = effect.m_fParam01;
                            }
                            else if (IndexSkill == (ushort)ESkill.SkillType.Shop_ProductDiscount)
                            {
                                strValue = (effect.m_fParam01 * (-100)) + "%";
                                fValue = effect.m_fParam01;
                            }
                            else if (IndexSkill == (ushort)ESkill.SkillType.Region_Information)
                            {
                                strValue = effect.m_fParam01 * 100 + "%";
                                fValue = effect.m_fParam01;
                            }
                            else if (IndexSkill == (ushort)ESkill.SkillType.Region_Time)
                            {
                                strValue = (effect.m_fParam01 * (-100)) + "%";
                                fValue = effect.m_fParam01;
                            }
                            else if (IndexSkill == (ushort)ESkill.SkillType.PowerPlay_StaminaRecovery)
                            {
                                strValue = "+" + effect.m_fParam01;
                                fValue = effect.m_fParam01;
                            }
                            break;
                        }
                    }

                    strLv = info.m_stSkillInfo.m_bySkillLevel.ToString();
                    break;
                }
			}
			
			comValue.color = UIDefineInfo.GetUIColor(255, 200, 000);
            comSkill_Lv.color = UIDefineInfo.GetUIColor(255, 255, 255);
			comCoachInfo.color = UIDefineInfo.GetUIColor(255, 255, 255);
			
		}
		comValue.text = strValue;
        comSkill_Lv.text = strLv;
		comCoachInfo.text = strCoachInfo;
	}
	
	public void SelectOnOff(bool IsOn)
	{
		gobSelectOff.SetActive(!IsOn);
		gobSelectOn.SetActive(IsOn);
	}
}
