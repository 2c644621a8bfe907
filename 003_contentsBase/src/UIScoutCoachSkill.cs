/*
 * Coach skill panel for the scout screen. Awake sets the scout loading group before the base
 * setup. A click on a coach item replaces that item with a new copy at the same position and then
 * recalculates the labels. SetEffectApply shows the focused region's information value and the
 * base cost. It then fills one effect label for each of the first two skills, using the effect
 * whose level matches the item's skill level. The second skill also changes the shown cost.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

using utilCommon;
using dataCommon;
using netCommon;
using appCommon;
using contentsBase;

public class UIScoutCoachSkill : UICoachSkillBasic
{
	public UILabel InformationValue;
	public UILabel CostValue;
	public UILabel Effect_00_value;
	public UILabel Effect_01_value;

    protected override void Awake()
	{
        // Set before base.Awake runs, so the group is already in place during the base class
        // setup.
        m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Scout;

		base.Awake();
	}
	protected override void CoachItemClicked(object obj)
	{
		GameObject gobj = (GameObject)obj;
		appLog.LogError(string.Format("CoachItemClicked(object obj) : {0}", gobj));
		CoachFriendsListItem pTouchItem = gobj.GetComponent<CoachFriendsListItem>();

		// The keys are copied into a list because the loop assigns m_DicItem[pSkill]. Writing to a
		// dictionary while looping over its Keys would throw.
		List<hdSkill> listSkill = m_DicItem.Keys.ToList();
		for(UInt16 i = 0; i < listSkill.Count; ++i)
		{
			hdSkill pSkill = listSkill[i];
			CoachFriendsListItem pItem = null;
			m_DicItem.TryGetValue(pSkill, out pItem);
			// Compares object references, so only the component on the clicked object matches.
			if(pItem == pTouchItem)
			{
				// 위치
				Vector3 vPosition = Vector3.zero;
				vPosition = pItem.transform.localPosition;
				
				// 꺼주자
                GameObject.Destroy(pItem.gameObject);
			
				// 다시 호출
				GameObject itemObject = NGUITools.AddChild(gameObject, BasicItem.gameObject);
				itemObject.transform.parent = transform;
				itemObject.SetActive(true);
	
				pItem = itemObject.GetComponent<CoachFriendsListItem>();			
				pItem.gobEventTarget = gameObject;

				itemObject.transform.localPosition = vPosition; 

                appLog.LogError("pSkill.GetIndex() : " + pSkill.GetIndex());
                pItem.SetData(null, pSkill.GetIndex(), null, ePlayerTrainigType.ePlayerTraining_Invalid);
				m_DicItem[pSkill] = pItem;

                SetEffectApply();

				// Stops after the first match, so only one item is replaced per click.
				return;
			}
		}
	}
    protected override void SetEffectApply()
    {
        // Information
        appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        hdScoutRegion pRegionInfo = (hdScoutRegion)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_Region, pScoutData.m_indexCurrentFocusRegion);

        dataScoutRegion pScoutRegion = null;
        pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out pScoutRegion);

        InformationValue.text = pScoutRegion.m_region.m_usCurrentInformation.ToString();
        
        // Cost
        float fRequireMoney = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("requireMoney");
        CostValue.text = UIDefineInfo.GetUIMoney((int)fRequireMoney, true);


		List<hdSkill> listSkill = m_DicItem.Keys.ToList();
		for(UInt16 i = 0; i < listSkill.Count; ++i)
		{
			hdSkill pSkill = listSkill[i];
			CoachFriendsListItem pItem = null;
			m_DicItem.TryGetValue(pSkill, out pItem);

            // A missing item ends the whole method, so the labels for later skills are left
            // unchanged.
            if (null == pItem) return;

            // 1. index 0 : success rate, 1 : cost
            UILabel pLabel = null;
            // The position in the key list picks the label: 0 is success rate and 1 is cost. Any
            // third skill finds no label and returns at the next check.
            switch(i)
            {
                case 0 : pLabel = Effect_00_value; break;
                case 1 : pLabel = Effect_01_value; break;
            }
            if (null == pLabel) return;

            if(pItem.m_pData == null)
            {
                pLabel.text = "0%";
                continue;
            }

            foreach(CCoachSkillData pData in pItem.m_pData.m_listSkill)
            {
                if(pData.m_stSkillInfo.m_indexSkill == pSkill.GetIndex())
                {
                    List<IBaseData> listEffect = pSkill.m_linkEffect.GetLinked();
                    foreach (hdEffect pEffct in listEffect)
                    {
                        if (pData.m_stSkillInfo.m_bySkillLevel == pEffct.m_byEffectLevel)
                        {
                            // 2. success Rate apply.
                            appLog.LogError(pEffct.m_fParam01);
                            // Turns a fraction into a whole percent without its sign. For example,
                            // -0.15 becomes -15 after Convert.ToInt16 rounds it, and is shown as
                            // "15%".
                            pLabel.text = string.Format("{0}%", Mathf.Abs(System.Convert.ToInt16(pEffct.m_fParam01 * 100.0f)));

                            // 3. Scout cost 적용 부분.
                            if(i == 1)
                            {
                                // Scales the base cost by the effect parameter. For example, a
                                // parameter of -0.1 and a cost of 1000 give 0.9 × 1000 = 900. The
                                // cast to Int32 truncates the cost first.
                                Int64 i64Result = System.Convert.ToInt64((1 + pEffct.m_fParam01) * (Int32)fRequireMoney);
                                CostValue.text = UIDefineInfo.GetUIMoney(i64Result, true);
                            }

                            // Uses only the first effect whose level matches. The outer break then
                            // stops at the first matching skill data.
                            break;
                        }
                    }

					break;
                }
            }
		}
    }
}
