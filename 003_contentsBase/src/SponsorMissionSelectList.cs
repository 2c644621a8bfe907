/*
 * Builds the mission screen for one sponsor. A header card is drawn through SponsorItem without
 * the reward, then one SponsorMissionSelectItem is made per non-zero season goal, cloned from a
 * template and slid in from the right in turn. The row at the last table position calls
 * AnimationEnd when its tween finishes, which advances the sponsor tutorial if it is running.
 */
using System.Collections.Generic;
using contentsBase;
using System.Linq;
using appMgr;

using UnityEngine;
using System.Xml.Serialization;
using utilCommon;

public class SponsorMissionSelectList : MonoBehaviour {
	
	public SponsorItem m_pCurrSponsor;

	public SponsorMissionSelectItem gobSeasonMissionBasic; // 시즌미션
	public GameObject gobSeasonMissionList; // 시즌미션

	public List<SponsorMissionSelectItem> m_SponsorMissionSelectItemList = new List<SponsorMissionSelectItem>();

	public void SetData( ushort idx)
	{
		hdSponsorSponsor hdSponsor = (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, idx);
		if (hdSponsor == null) {
			appLog.LogError("hdSponsorSponsor("+idx+")가 없습니다.");
			return;
		}
		m_pCurrSponsor.SetData(idx, false);
		m_pCurrSponsor.PlayLight();
		
		// Object.Destroy is deferred to the end of the frame, so childCount stays the same while
		// this loop removes the previous rows.
		for (int i =0 ; i < gobSeasonMissionList.transform.childCount; i++)
		{
			Destroy(gobSeasonMissionList.transform.GetChild(i).gameObject);
		}
		m_SponsorMissionSelectItemList.Clear();
		
		gobSeasonMissionBasic.gameObject.SetActive(true);


		SponsorMissionSelectItem smsi = gobSeasonMissionBasic;
		appLog.LogError(smsi.lblLeagueName);
		appLog.LogError(smsi.sprTrophy);
		appLog.LogError(smsi.gobBlock);
		// ObjectSet runs on the template before cloning so every copy has its widget references
		// filled.
		smsi.ObjectSet();


		for( int i = 0 ; i < hdSponsor.m_vecSeasongoal.Length(); i++)
		{
			if( (int)hdSponsor.m_vecSeasongoal[i] == 0 )
			{
				// 미션 변호가 0이면 리스트가 아님.
				continue;
			}
			
			
			GameObject goMissionSelect = NGUITools.AddChild(gobSeasonMissionList , gobSeasonMissionBasic.gameObject);
			goMissionSelect.name = "obj_SponsorMissionItemBasic_"+i.ToString("00");
			
			goMissionSelect.GetComponent<SponsorMissionSelectItem>().SetData((int)hdSponsor.m_vecSeasongoal[i]);
			m_SponsorMissionSelectItemList.Add(goMissionSelect.GetComponent<SponsorMissionSelectItem>());
			
			
			// Rows sit 150 apart by table position, so a skipped zero entry leaves a gap. Each row
			// slides in from x 960 with 0.1 s more delay than the last, e.g. entry 2 lands at y
			// -300 after 0.2 s.
			goMissionSelect.transform.localPosition = new Vector3(0, -150*i, 0);
			goMissionSelect.GetComponent<TweenPosition>().from = new Vector3(960, -150*i, 0);
			goMissionSelect.GetComponent<TweenPosition>().to = new Vector3(0, -150*i, 0);
			goMissionSelect.GetComponent<TweenPosition>().delay = 0.1f * i;
			goMissionSelect.GetComponent<TweenPosition>().Reset();
			goMissionSelect.GetComponent<TweenPosition>().enabled = true;
			
			
			// Only the row at the final table position gets the finish callback; if that entry is
			// 0 it is skipped and no callback is set.
			if( hdSponsor.m_vecSeasongoal.Length() == i + 1 )
			{
				goMissionSelect.GetComponent<TweenPosition>().eventReceiver = gameObject;
				goMissionSelect.GetComponent<TweenPosition>().callWhenFinished = "AnimationEnd";
			}
		}
		gobSeasonMissionBasic.gameObject.SetActive(false);
	}

	public void AnimationEnd()
	{
		// 스폰서 튜토리얼에서 넘어온 놈이면.
		if (UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor))
		{
			UIRenewalTutorialMgr.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor, UIRenewalTutorialMgr.Tutorial_Step.Sponsor_MissionSelect);
		}
	}
}
