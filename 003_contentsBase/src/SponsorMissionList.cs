/*
 * Feeds a reusable scrolling list with sponsor missions. SetData empties the list component and
 * MissionList, then copies every mission in SponsorMgr's dictionary whose sponsor index differs
 * from m_usMySponsor. It sorts them and writes the count to lblListCount. The list component then
 * calls SetReusableItem for each slot, which binds a SponsorMissionItem to the mission at that
 * index. InitializeFinished advances the tutorial one frame later when the player's sponsor is the
 * tutorial sponsor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using appMgr;
using netCommon;
using dataCommon;
using utilCommon;

public class SponsorMissionList : MonoReusableItemSetter 
{
	public UILabel lblListCount;
	public List<T_stSponsorMission> MissionList = new List<T_stSponsorMission>();
    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        // Returning false for an index past the end leaves that slot without an item.
        if (iIndex >= MissionList.Count) return false;
        appLog.Log("SponsorMissionList - SetReusableItem()");
		
        gobItem.SetActive(true);
        gobItem.GetComponent<SponsorMissionItem>().SetData(MissionList[iIndex]);

        return true;
    }

	public override void InitializeFinished()
	{
		if(utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			StartCoroutine(IE_SetTutorial());
		}
	}

	/// <summary>
	/// The yield moves the tutorial step to the frame after initialization has finished.
	/// </summary>
	private IEnumerator IE_SetTutorial()
	{
		yield return null;
		appLog.LogError("튜토리얼 세팅");
		utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
	}

	public void SetData()
	{
		appLog.Log("SponsorMissionList - SetData()1");


        ReusableItemList Reusable = this.gameObject.GetComponent<ReusableItemList>();

        Reusable.Clear();
		// 데이터 정리

		MissionList.Clear();
		foreach(KeyValuePair<ushort, T_stSponsorMission> MissionInfo in utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList)
		{
			// Missions that belong to the player's own sponsor are left out of the list.
			if(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor == MissionInfo.Value.m_indexSponsor)
			{
				// 불필요한 데이터
				continue;
			}
			else
			{
				appLog.Log("MissionInfo.Value - m_indexMission()" + MissionInfo.Value.m_indexMission);
				appLog.Log("MissionInfo.Value - m_nType()" + MissionInfo.Value.m_nType);
				appLog.Log("MissionInfo.Value - m_isReward()" + MissionInfo.Value.m_isReward);
				MissionList.Add(MissionInfo.Value);
			}

		}

		// Ordering: unrewarded (m_isReward 0) before rewarded (1), then cleared (m_nValues1 >=
		// m_nClearParam1) before uncleared, then type 2 before type 1, otherwise a tie. For
		// example, an unrewarded, uncleared mission still precedes a rewarded, cleared one because
		// the reward rule is checked first. A missing base record also gives 0, and List.Sort is
		// unstable, so tied entries may come out in any order.
		MissionList.Sort((DataA, DataB) =>
		{
			hdSponsorMission DataAMissionInfo = (hdSponsorMission)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, DataA.m_indexMission);
			if(DataAMissionInfo == null)
			{
				appLog.LogError("null == DataA.m_indexMission : " + DataA.m_indexMission);
				return 0;
			}

			hdSponsorMission DataBMissionInfo = (hdSponsorMission)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, DataB.m_indexMission);
			if (DataBMissionInfo == null)
			{
				appLog.LogError("null == pMissionData : " + DataB.m_indexMission);
				return 0;
			}
            // 보상x과 보상 o 인 경우
            if (DataA.m_isReward == 0 && DataB.m_isReward == 1) return -1;
            if (DataA.m_isReward == 1 && DataB.m_isReward == 0) return 1;


			//  성공과 미성공 인 경우
			if (DataA.m_nValues1 >= DataAMissionInfo.m_nClearParam1 && DataB.m_nValues1 < DataBMissionInfo.m_nClearParam1) return -1;
			if (DataA.m_nValues1 < DataAMissionInfo.m_nClearParam1 && DataB.m_nValues1 >= DataBMissionInfo.m_nClearParam1) return 1;
			
			{
				// 주 미션 부미션
                if (DataAMissionInfo.m_byType == 2 && DataBMissionInfo.m_byType == 1) return -1;
                if (DataAMissionInfo.m_byType == 1 && DataBMissionInfo.m_byType == 2) return 1;

			}
			
			return 0;
		});

        
        

        // Shows how many missions remain after the own-sponsor filter.
        lblListCount.text = MissionList.Count.ToString();
	}
}
