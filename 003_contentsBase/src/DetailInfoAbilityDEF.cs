/*
 * Writes a player's six defensive ability values as text into six label objects, one label per
 * stat.
 */
using UnityEngine;
using contentsBase;

public class DetailInfoAbilityDEF : MonoBehaviour
{
	/// <summary>
	/// These values index DetailInfoAbilityDEFObject directly, so the scene must list the labels in
	/// this order: Pressure at 0, Concentration at 5.
	/// </summary>
	public enum DetailInfoAbilityObjectDEFIndex
	{
		Pressure,
		Marking,
		Positioning,
		Tackle,
		Interception,
		Concentration,
	}
	
	public GameObject[] DetailInfoAbilityDEFObject;
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		// Each label is found with GetComponent<UILabel> and receives the ability number as a
		// string. If the component is missing, the text assignment throws. Note that Interception
		// is filled from ab_def_Intercept.
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Pressure].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Pressure.ToString();
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Marking].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Marking.ToString();
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Positioning].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Positioning.ToString();
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Tackle].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Tackle.ToString();
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Interception].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Intercept.ToString();
		DetailInfoAbilityDEFObject[(int)DetailInfoAbilityObjectDEFIndex.Concentration].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_def_Concentration.ToString();
	}
}
