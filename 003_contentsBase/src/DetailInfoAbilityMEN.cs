/*
 * Writes a player's six mental ability values as text into six label objects, one label per stat.
 */
using UnityEngine;
using contentsBase;

public class DetailInfoAbilityMEN : MonoBehaviour
{
	/// <summary>
	/// Cast to int, these names select slots 0 to 5 of DetailInfoAbilityMENObject. The inspector
	/// array must match, from Creativity at 0 to Influence at 5.
	/// </summary>
	public enum DetailInfoAbilityObjectMENIndex
	{
		Creativity,
		Vision,
		Determination,
		Decision,
		Aggressive,
		Influence,
	}
	
	public GameObject[] DetailInfoAbilityMENObject;
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		// The stats are copied one by one in enum order, each converted to a string for its label.
		// If an object has no UILabel, this throws and the later lines never run.
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Creativity].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_men_Creativity.ToString();
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Vision].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_men_Vision.ToString();
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Determination].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_men_Determination.ToString();
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Decision].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_men_Decision.ToString();
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Aggressive].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_men_Aggressive.ToString();
		DetailInfoAbilityMENObject[(int)DetailInfoAbilityObjectMENIndex.Influence].GetComponent<UILabel>().text  = pPlayerData.m_stAbility.ab_men_Influence.ToString();

	}
}
