/*
 * Shows one training slot: the skill named by IndexSkill with its icon and tint, plus either grey
 * placeholders or an assigned coach friend's value, level and info line. A nonzero index passed to
 * SetData fixes the slot's skill; later calls that use the default 0 keep it. SelectOnOff switches
 * between the slot's two highlight overlays.
 */
using UnityEngine;

public class CoachTrainingSelectTypeItem : MonoBehaviour
{
	
	public UILabel comSkillName;
	public UILabel comValue;
	public UISprite comSkill_Icon;
	public UILabel comSkill_Lv;
	
	public UILabel comCoachInfo;
	
	public GameObject gobSelectOff;
	public GameObject gobSelectOn;
	
	/// <summary>
	/// 0 means no skill index is set yet; SetData only replaces it with a nonzero value.
	/// </summary>
	public ushort IndexSkill = 0;
	/// <summary>
	/// Holds the raw effect parameter, which is shown as a percentage in comValue.
	/// </summary>
	public float fValue;
	
	public void SetData(appCommon.CCoachFriend pData, ushort usIndexSkill = 0, string strTitleName = "")
	{
		if(0 != usIndexSkill)
		{
			IndexSkill = usIndexSkill;
		}
		
		contentsBase.hdSkill phdSkill = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(
			contentsBase.TTYPE.eData_Skill
			,IndexSkill) as contentsBase.hdSkill;
		
		
		if(null == phdSkill)
		{
			appLog.LogError("hdSkill를 불러올 수 없습니다.");
		}

		// An empty title keeps the current label, so clearing a slot does not erase its "title /
		// count" text.
		if(string.Empty != strTitleName)
		{
			comSkillName.text = strTitleName;
		}
		comSkill_Icon.spriteName = phdSkill.m_strIcon;
		
		// The icon is tinted with the outline colour of the skill's first linked manager
		// attribute.
		Color clColor = UIDefineInfo.GetColorDataTable(((contentsBase.hdSkillManagerAttribute)phdSkill.m_linkManagerAttribute.GetFirstData()).m_strOutlineColor);
		comSkill_Icon.color = clColor;

		string strValue = string.Empty;
		string strLv = string.Empty;
		string strInfo = string.Empty;
		
		if(null == pData)
		{
			strValue = "-";
			comValue.color = UIDefineInfo.GetUIColor(88,88,88);
		
			strLv = "0";
			comSkill_Lv.color = UIDefineInfo.GetUIColor(88,88,88);
		
			strInfo = "$KeyString:UI_TEXT_pop_46";
			comCoachInfo.color = UIDefineInfo.GetUIColor(88,88,88);
		}
		else
		{
			// For Effect-type friends the info line reads like "Lv.12 TeamName". For other types
			// it is the item name of the effect that matches the level of the friend's first
			// skill.
			if(CoachFriendsListItem.eCoachFriendsItemType.Effect == pData.m_eFriendsType)
			{
				strInfo = string.Format("Lv.{0} {1}", pData.m_infoFriend.m_byTeamLevel, pData.m_infoFriend.m_strTeamName);
			}
			else
			{
				appLog.LogWarning("pData.m_listSkill.Count() : " + pData.m_listSkill.Count);
				appCommon.CCoachSkillData pSkillData = pData.m_listSkill[0];
				appLog.LogWarning("GetLinked().Count : " + pSkillData.m_phdSkill.m_linkEffect.GetLinked().Count);
				foreach(contentsBase.hdEffect phdEffect in pSkillData.m_phdSkill.m_linkEffect.GetLinked())
				{
					if(pSkillData.m_stSkillInfo.m_bySkillLevel == phdEffect.m_byEffectLevel)
					{
						appLog.LogWarning("phdEffect : " + phdEffect);
						appLog.LogWarning("phdEffect.GetIndex() : " + phdEffect.GetIndex());
						appLog.LogWarning("phdEffect.m_fParam01 : " + phdEffect.m_fParam01);
						appLog.LogWarning("phdEffect.m_eEffectType : " + phdEffect.m_eEffectType);


						contentsBase.hdItem phdItem = (contentsBase.hdItem)phdEffect.m_linkItem.GetFirstData();
						
						appLog.LogWarning("hdItem : " + phdItem);
						
						strInfo = phdItem.m_strItemName;
						
						break;
					}
				}
				
				appCommon.appDataInven pDataInven = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
					(int)appCommon.eTableData.eTable_Inven, 0L) as appCommon.appDataInven;
				
				if(null == pDataInven)
				{
					appLog.LogError("appDataInven 정보가 없습니다.");
					return;
				}
			}

			// Only the friend's skill whose index equals this slot's IndexSkill fills value and
			// level, using the linked effect of the same level. A parameter of 0.15 shows as
			// "15%". If no skill matches, value and level stay empty.
			foreach(appCommon.CCoachSkillData pSkillData in pData.m_listSkill)
			{
				if(pSkillData.m_phdSkill.GetIndex() == IndexSkill)
				{
					foreach(contentsBase.hdEffect phdEffect in pSkillData.m_phdSkill.m_linkEffect.GetLinked())
					{
						if(pSkillData.m_stSkillInfo.m_bySkillLevel == phdEffect.m_byEffectLevel)
						{
							strValue = string.Format("{0}%", phdEffect.m_fParam01 * 100);
							fValue = phdEffect.m_fParam01;
						
							break;
						}
					}				

					strLv = pSkillData.m_stSkillInfo.m_bySkillLevel.ToString();

					break;
				}
			}
			
			comValue.color = UIDefineInfo.GetUIColor(255,200,0);
			comSkill_Lv.color = UIDefineInfo.GetUIColor(255,255,255);
			comCoachInfo.color = UIDefineInfo.GetUIColor(255,255,255);
		}
		
		comValue.text = strValue;
		comSkill_Lv.text = strLv;
		
		comCoachInfo.text = strInfo;
	}
	
	/// <summary>
	/// "On" shows gobSelectOn and hides gobSelectOff, and "off" does the reverse; exactly one of
	/// the two is active after each call.
	/// </summary>
	public void SelectOnOff(bool IsOn)
	{
		gobSelectOff.SetActive(!IsOn);
		gobSelectOn.SetActive(IsOn);
	}
} 
