using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using contentsBase;
using appCommon;
using netCommon;

/// <summary>
/// Lists the teammates who can teach or upgrade a chosen skill, and tracks a single selected skill
/// button across all list items.
/// </summary>
public class DetailInfoAbilitySkill_TargetList : MonoBehaviour {
	public GameObject m_objItemSample;

	private System.Collections.Generic.List<GameObject>	m_listObjItem = new System.Collections.Generic.List<GameObject>();

	private bool m_bInitialized = false;

	[HideInInspector]
	public int m_iLastClickedSkillIndex;
	[HideInInspector]
	public GameObject m_objLastClicked;

	public GameObject m_objNoPlayerTeachMe;

	public DetailInfoAbilitySkill m_scriptParent;

	void InitializedUI() {
		m_objItemSample.SetActive(false);
		m_bInitialized = true;

		if(m_scriptParent == null) {
			m_scriptParent = this.gameObject.transform.parent.gameObject.GetComponent<DetailInfoAbilitySkill>();
		}
	}

	void ResetUI() {
		foreach(GameObject objResetTarget in m_listObjItem) {
			UnityEngine.Object.DestroyObject(objResetTarget);
		}
		m_listObjItem.Clear();

		m_objLastClicked = null;
	}

	/// <summary>
	/// Items are stacked 215 units apart in creation order. The item name suffix matches its list
	/// index.
	/// </summary>
	void AddItem(T_stPlayerInfo stPlayerInfo, T_stPlayerInfo stTargetPlayerInfo, int iSpecificSkillOnly) {
		int iObjCount = m_listObjItem.Count;
		
		GameObject objItemClone = NGUITools.AddChild(this.gameObject.gameObject, m_objItemSample);
		m_listObjItem.Add(objItemClone);
		// Set Position
		objItemClone.transform.localPosition = new Vector3(0, -iObjCount * 215, 0);
		objItemClone.name = "obj_Item_" + iObjCount;

		objItemClone.GetComponent<DetailInfoAbilitySkill_TargetListItem>().SetData(stPlayerInfo, stTargetPlayerInfo, iSpecificSkillOnly);
		objItemClone.SetActive(true);
	}

	/// <summary>
	/// With bCheckOnly set, returns true at the first qualifying teammate and never touches
	/// resultList, so null is allowed there. Otherwise it fills resultList and always returns
	/// false.
	/// </summary>
	public bool CheckList(T_stPlayerInfo stPlayerInfo, T_stPlayerSkill stSkill, System.Collections.Generic.List<T_stPlayerInfo> resultList, bool bCheckOnly) {
		appDataPlayer pData = (appDataPlayer) theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0L);
		if(pData == null) {
			appLog.LogError("선수 정보 얻어오기 실패");
			return false;
		}

		UIDefineInfo.PositionType eBestPositionType = UIDefineInfo.ConvertBestPosition(stPlayerInfo);
		bool bGoalKeeper = (eBestPositionType == (int)UIDefineInfo.PositionType.GK);

		foreach(T_stPlayerInfo stInstructorCandidate in pData.DicPlayerInfo.Values.ToList()) {
			// Uses a reference comparison, so another instance with the same player's data would
			// not be skipped.
			if(stInstructorCandidate == stPlayerInfo) {
				// Same player
				continue;
			}

			// check skill 3 different targets
			for(int ii = 0; ii < stInstructorCandidate.m_vecPlayerSkill.Length(); ii++) {
				T_stPlayerSkill iiSkill = (T_stPlayerSkill) stInstructorCandidate.m_vecPlayerSkill[ii];
				if(iiSkill.m_indexPlayerSkill != 0) {
					// An empty target slot means teaching a new skill. Skills the player already
					// has are excluded, and the candidate's skill must match the goalkeeper or
					// outfield category of the player's best position.
					if(stSkill.m_indexPlayerSkill == 0) {
					 	// Check skill can be teach
						// It works only if use plus mark
						bool bTeachTarget = true;
						// First, exclude exiting skill
						for(int xx = 0; xx < stPlayerInfo.m_vecPlayerSkill.Length(); xx++) {
							T_stPlayerSkill xxSkill = (T_stPlayerSkill) stPlayerInfo.m_vecPlayerSkill[xx];
							if(xxSkill.m_indexPlayerSkill == iiSkill.m_indexPlayerSkill) {
								bTeachTarget = false;
								break;
							}
						}

						if(bTeachTarget) {
							// Second. exclude other position's skillset
							hdPlayerSkillAbility stAbilitySkillSrc = (hdPlayerSkillAbility) theManagerBaseData.Instance.GetBaseData(TTYPE.eData_PlayerSkillAbility, iiSkill.m_indexPlayerSkill);
							bool bThisSkillFromGK = (ePlayerSkillCategory.ePlayerSkillCategory_GK == stAbilitySkillSrc.m_ePlayerSkillCategory);
							if(bGoalKeeper && !bThisSkillFromGK) {
								// Fail cause of GK error
								continue;
							}

							if(!bGoalKeeper && bThisSkillFromGK) {
								// Fail cause of GK error
								continue;
							}

							// Add this instructor to resultList
							if(bCheckOnly) {
								return true;
							}
							resultList.Add(stInstructorCandidate);
							// Each instructor is added at most once, even if several of their
							// skills qualify.
							break;
						}
					} else {
						// check skillindex same and skill level is same or high
						if(stSkill.m_indexPlayerSkill == iiSkill.m_indexPlayerSkill && stSkill.m_bySkillLevel <= iiSkill.m_bySkillLevel) {
							// Add this instructor to resultList
							if(bCheckOnly) {
								return true;
							}
							resultList.Add(stInstructorCandidate);
							break;
						}
					}
				}
			}
		}

		return false;
	}

	public void SetData(T_stPlayerInfo stPlayerInfo, T_stPlayerSkill stSkill) {
		if(!m_bInitialized) {
			InitializedUI();
		}

		System.Collections.Generic.List<T_stPlayerInfo> stInstructorList = new System.Collections.Generic.List<T_stPlayerInfo>();


		CheckList(stPlayerInfo, stSkill, stInstructorList, false);

		if(stInstructorList.Count == 0) {
			//- 보유선수가 없을땐 선수 가이드 노출
			// reset ui first
			ResetUI();

			if(m_objNoPlayerTeachMe == null) {
				appLog.LogError("m_objNoPlayerTeachMe NULL!!!!");
				return;
			}
			m_objNoPlayerTeachMe.SetActive(true);
		} else {
			// due to guide object
			m_objNoPlayerTeachMe.SetActive(false);
			// The scroll is reset only when the item count changes. A rebuild with the same count
			// keeps the current scroll position.
			if(m_listObjItem.Count != stInstructorList.Count) {
				// scroll if number of item change (because of scrolling by indexNumber)
				SpringPanel spring = this.gameObject.GetComponent<SpringPanel>();
				if(null != spring) {
					UnityEngine.Vector3 target = spring.target;
					target.y = -97; // 부모의 DRAG_CARTER  Left_Bottom 을 기준으로 (-97) 만큼 이동해라 이말이다.
					spring.target = target;
					spring.enabled = true;
				}
			}

			// reset ui first
			ResetUI();

			// over 1
			foreach(T_stPlayerInfo stInstructor in stInstructorList) {
				AddItem(stPlayerInfo, stInstructor, stSkill.m_indexPlayerSkill);
			}
		}


	}

	void OnSkillClicked(GameObject gob, int iSkillIndex) {
		GameObject objParent = gob.transform.parent.gameObject;
		DetailInfoAbilitySkill_TargetListItem script = objParent.GetComponent<DetailInfoAbilitySkill_TargetListItem>();
		if(null == script) {
			appLog.LogError("OnSkillClicked : no item component");
			return;
		}

		// Set selected item to descript
		if(m_objLastClicked == objParent && m_iLastClickedSkillIndex == iSkillIndex) {
			// If clicked button is same with last clicked, deselect it
			m_objLastClicked = null;
			script.SetClicked(iSkillIndex, false);
		} else {
			script.SetClicked(iSkillIndex, true);

			// Last clicked is different with now
			if(m_objLastClicked) {
				// Reset Last clicked information
				DetailInfoAbilitySkill_TargetListItem scriptLastClickedItem = m_objLastClicked.GetComponent<DetailInfoAbilitySkill_TargetListItem>();
				if(null != scriptLastClickedItem) {
					scriptLastClickedItem.SetClicked(m_iLastClickedSkillIndex, false);
				}
			}
			m_objLastClicked = objParent;
			m_iLastClickedSkillIndex = iSkillIndex;
		}

		// Mark this view is opened on parent... must be parent
		if(null != m_scriptParent) {
			m_scriptParent.OnClickedTargetListItem();
		}
	}
	/// <summary>
	/// Skill buttons map to index 0 and 1, matching the two skill slots.
	/// </summary>
	public void OnSkill1Clicked(GameObject objClicked) {
		OnSkillClicked(objClicked, 0);
	}
	public void OnSkill2Clicked(GameObject objClicked) {
		OnSkillClicked(objClicked, 1);
	}
}
