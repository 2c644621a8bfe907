/*
 * Shows one skill level-up entry. SetData fills the level, the icon and a fixed cost of "1@Pts".
 * At level 0 it dims both the label and the icon to alpha 0.2; at other levels it tints the icon
 * with the attribute's outline color. SetEnable toggles the plus button's collider and fades the
 * button. PlusClicked forwards this component to gobEventTarget by the name held in strMethodName.
 */
using UnityEngine;
using System;
using contentsBase;

public class CoachInfoSkillItem : MonoBehaviour
{
	public UILabel comSkillLv;
	public UISprite comSkillIcon;
	public UILabel comNeedPoint;
	public GameObject gobPlusBtn;

	public GameObject gobEventTarget;

	public hdSkill m_phdSkillData;
	public string strMethodName = "SkillLvUpClicked";

	public void SetData(hdSkill phdData, int iValue)
	{
		m_phdSkillData = phdData;

		comSkillLv.text = String.Format("Lv.{0}", iValue);

		// A non-zero level resets the label to opaque white, undoing dimming from an earlier call
		// on the same item.
		if(iValue != 0)
			comSkillLv.color = new Color(1f, 1f, 1f, 1f);
		
		comSkillIcon.spriteName = phdData.m_strIcon;

		if(iValue != 0)
		{
			hdSkillManagerAttribute pAttr = phdData.m_linkManagerAttribute.GetFirstData() as hdSkillManagerAttribute;
			comSkillIcon.color = UIDefineInfo.GetColorDataTable(pAttr.m_strOutlineColor);
		}

		comNeedPoint.text = String.Format("{0}{1}", 1, "@Pts");

		if(iValue == 0)
		{
			comSkillLv.color = new Color(1, 1, 1, 0.2f);
			comSkillIcon.color = new Color(1, 1, 1, 0.2f);
		}
	}

	public void SetEnable(bool IsEnable)
	{
		if(IsEnable)
		{
			comNeedPoint.color = new Color(1, 1, 1, 1f);
			gobPlusBtn.GetComponent<BoxCollider>().enabled = true;
			gobPlusBtn.GetComponentInChildren<UISprite>().color = new Color(1, 1, 1, 1f);
		}
		else
		{
			// Disabling the collider stops further PlusClicked calls, and the faded colors show
			// the disabled state.
			comNeedPoint.color = new Color(1, 1, 1, 0.2f);
			gobPlusBtn.GetComponent<BoxCollider>().enabled = false;
			gobPlusBtn.GetComponentInChildren<UISprite>().color = new Color(1, 1, 1, 0.3f);
		}
	}

	void PlusClicked()
	{
		gobEventTarget.SendMessage(strMethodName, gameObject.GetComponent<CoachInfoSkillItem>(), SendMessageOptions.DontRequireReceiver);
	}
}
