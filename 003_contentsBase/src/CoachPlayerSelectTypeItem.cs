/*
 * Fills one skill row of the coach screen for a coach friend or item, or a greyed placeholder when
 * none is given. SetData looks up the skill by IndexSkill and finds the entry of pData's skill
 * list with that index. It picks the effect matching that skill's level and turns its parameter
 * into display text and into fValue, whose meaning depends on the skill index. A selected item
 * whose loading group is the renewal one short-circuits with fValue 0 and a note instead of a
 * value.
 */
using System.Collections.Generic;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;
using dataCommon;
using utilCommon;
using UnityEngine;
public class CoachPlayerSelectTypeItem : MonoBehaviour
{
    public UILabel comSkillName;
    public UILabel comValue;
    public UISprite comSkill_Icon;
    public UILabel comSkill_Lv;
    public UILabel comCoachInfo;

    public UILabel comUseCount;
    public UISprite comSkillSlotBG2;
    /// <summary>
    /// Skill shown by the row; kept between calls, so SetData with 0 reuses the previous index.
    /// </summary>
    public ushort IndexSkill;
    /// <summary>
    /// Effect amount from the last SetData; reset to 0 only on the renewal-item path, and otherwise
    /// kept when no matching skill or effect is found.
    /// </summary>
    public float fValue = 0;

    public void SetData(CCoachFriend pData, ushort usIndexSkill = 0)
    {
        comUseCount.gameObject.SetActive(false);
        if( usIndexSkill != 0 ) IndexSkill = usIndexSkill;
        hdSkill comSkillData = (hdSkill)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, IndexSkill);
        if (null == comSkillData)
        {
            appLog.LogError("hdSkill를 불러올 수 없습니다.");
        }

        comSkillName.text = comSkillData.m_strSkillName;
        comSkill_Icon.spriteName = comSkillData.m_strIcon;
        Color color = UIDefineInfo.GetColorDataTable(((hdSkillManagerAttribute)(comSkillData.m_linkManagerAttribute.GetFirstData())).m_strOutlineColor);

		comSkill_Icon.color = color;

        string value = string.Empty;
        string skill_Lv = string.Empty;
        string skillInfo = string.Empty;
        string useCount = string.Empty;
        // No data: dashes and zeros in grey.
        if (pData == null)
        {
            value = "-";
            comValue.color = UIDefineInfo.GetUIColor(88f, 88f, 88f, -1f);

            skill_Lv = "0";
            comSkill_Lv.color = UIDefineInfo.GetUIColor(88f, 88f, 88f, -1f);

            skillInfo = "$KeyString:UI_TEXT_pop_46";
            comCoachInfo.color = UIDefineInfo.GetUIColor(88f, 88f, 88f, -1f);

            useCount = "x0";
            comUseCount.color = UIDefineInfo.GetUIColor(88f, 88f, 88f, -1f);
        }
        else
        {
            // Applies only to item rows and reads the coach panel's first selected item.
            if (pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Item && utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().comPlayer.comSelectItem1.m_pItemData.m_eLoadingGroup == eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
            {
                fValue = 0;
                skillInfo = "$KeyString:UI_Coach_menu_27"; //재계약 기간이 줄어들지 않습니다.
                comValue.color = UIDefineInfo.GetUIColor(255f, 200f, 0f, -1f);
                comSkill_Lv.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
                comCoachInfo.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
                // value, skill_Lv and useCount are still empty here, so those labels are cleared.
                comValue.text = value;
                comSkill_Lv.text = skill_Lv;
                comCoachInfo.text = skillInfo;
                comUseCount.text = useCount;
                return;
            }
            // Friend effect rows show the friend's team level and name; other rows show the
            // selected item's name.
            if (pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Effect)
                skillInfo = string.Format("Lv.{0} {1}", pData.m_infoFriend.m_byTeamLevel, pData.m_infoFriend.m_strTeamName);
            else skillInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().comPlayer.comSelectItem1.m_pItemData.m_hdItem.m_strItemName;

            // Only the first skill with IndexSkill is used, and within it the first effect at the
            // skill's level; with no match, value and level stay empty and fValue is unchanged.
            foreach (CCoachSkillData data in pData.m_listSkill)
            {
                if (data.m_phdSkill.GetIndex() == IndexSkill)
                {
                    List<IBaseData> list = data.m_phdSkill.m_linkEffect.GetLinked();
                    foreach (hdEffect pEffect in list)
                    {
                        if (data.m_stSkillInfo.m_bySkillLevel == pEffect.m_byEffectLevel)
                        {
                            // The skill index selects the meaning of fValue: for the contract's
                            // slot it is the discount fraction, and the text shows its negated
                            // percentage, so -0.1 shows 10%.
                            if (IndexSkill == (ushort)eSkillSlot.eSkillSlot_Recharter_Cost)
                            {
                                //사기 증가
                                value = string.Format("{0}%", pEffect.m_fParam01 * -100);
                                appLog.LogWarning("pEffect.m_fParam01 : " + pEffect.m_fParam01);
                                fValue = pEffect.m_fParam01;
                                comUseCount.gameObject.SetActive(false);
                            }
                            else if (IndexSkill == 6)
                            {
                                //회복 기간 단축
                                value = string.Format("{0}Day", 1);
                                // Index 6 always yields one day, whatever the effect parameter.
                                fValue = 1;
                            }
                            else if (IndexSkill == 7)
                            {
                                //체력 회복
                                value = string.Format("+{0}", pEffect.m_fParam01);
                                // Index 7 passes the parameter through as an added amount shown
                                // with a plus sign: 15 shows "+15".
                                fValue = pEffect.m_fParam01;
                            }
                            else if (IndexSkill == 8)
                            {
                                appLog.LogWarning("pEffect : " + pEffect.GetIndex() + " pEffect.m_fParam01 : " + pEffect.m_fParam01);
                                // Index 8 shows the name of the satisfaction recovery entry for
                                // the parameter truncated to int, and keeps the raw parameter as
                                // fValue.
                                hdPlayerSatisfactionRecovery ssrData = UIDefineInfo.GetSatisfactionRecovery((int)pEffect.m_fParam01);
                                if (null == ssrData)
                                {
                                    appLog.LogError("hdPlayerSatisfactionRecovery를 불러올 수 없습니다.");
                                }
                                else
                                {
                                    value = ssrData.m_strName;
                                }
                                fValue = pEffect.m_fParam01;
                            }
                            break;
                        }
                    }
                    // Set even when no effect matched the level.
                    skill_Lv = data.m_stSkillInfo.m_bySkillLevel.ToString();
                    break;
                }
            }
 
            comValue.color = UIDefineInfo.GetUIColor(255f, 200f, 0f, -1f);
            comSkill_Lv.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
            comCoachInfo.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
        }

        // useCount stays empty for data rows, so only the placeholder shows "x0"; the count label
        // itself is hidden at the start.
        comValue.text = value;
        comSkill_Lv.text = skill_Lv;
        comCoachInfo.text = skillInfo;
        comUseCount.text = useCount;

    }
}
