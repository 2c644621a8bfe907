/*
 * Shows one of five ability panels of the player detail screen at a time and passes player data to
 * them. SetData always fills the stats and talent panels, and fills the position and skill panels
 * only when the detail UI's type is BasicMyTeamPlayer or Traning. UpdateUI refills the position
 * panel from the stored data, so SetData must run first.
 */
using UnityEngine;
using contentsBase;
using appMgr;

public class DetailInfoAbility : MonoBehaviour
{
	public enum DetailInfoAbilityObjectIndex
	{
		Stats,
		Talent,
		Position,
		Skill,
		StatsDetail,
		End,
	}
	
	public GameObject[] DetailInfoAbilityObject;
	
	T_stPlayerInfo m_pPlayerData;
	
	void Awake ()
	{
		// Starts on index 0 (Stats) so that exactly one panel is visible before any selection is
		// made.
		OnSelectionChange(0);
	}
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		m_pPlayerData = pPlayerData;
		
		DetailInfoAbilityObject[0].GetComponent<DetailInfoAbilityStats>().SetData(pPlayerData);
		DetailInfoAbilityObject[1].GetComponent<DetailInfoAbilityTalent>().SetData(pPlayerData);
		
		if(utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo)
			.GetComponent<DetailInfo>().m_eDetailInfoType == DetailInfo.eDetailInfoType.BasicMyTeamPlayer ||
			utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo)
			.GetComponent<DetailInfo>().m_eDetailInfoType == DetailInfo.eDetailInfoType.Traning)
		{
			DetailInfoAbilityObject[2].GetComponent<DetailInfoAbilityPosition>().SetData(pPlayerData);
			DetailInfoAbilityObject[3].GetComponent<DetailInfoAbilitySkill>().SetData(pPlayerData);
		}
	}
	
	public void UpdateUI()
	{
		DetailInfoAbilityObject[2].GetComponent<DetailInfoAbilityPosition>().SetData(m_pPlayerData);
	}
	
	public void OnSelectionChange(int index)
	{
		// The loop covers indices 0 to 4, so the array needs at least five entries. An index
		// outside that range leaves every panel hidden.
		for(int i=(int)DetailInfoAbilityObjectIndex.Stats; i<(int)DetailInfoAbilityObjectIndex.End; ++i)
		{
			if(i == index)
			{
				DetailInfoAbilityObject[i].SetActive(true);
			}
			else
			{
				DetailInfoAbilityObject[i].SetActive(false);
			}
		}
	}
}
