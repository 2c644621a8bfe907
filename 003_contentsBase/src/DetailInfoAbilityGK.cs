/*
 * Writes a player's six goalkeeping ability values as text into six label objects, one label per
 * stat.
 */
using UnityEngine;
using contentsBase;

public class DetailInfoAbilityGK : MonoBehaviour
{
	/// <summary>
	/// The enum doubles as the index into DetailInfoAbilityGKObject: Reflex is 0 and ArialAbility
	/// is 5. The labels must be placed in the array in that order.
	/// </summary>
	public enum DetailInfoAbilityObjectGKIndex
	{
		Reflex,
		OneOnOne,
		Handling,
		GoalKick,
		Command,
		ArialAbility,
	}
	
	public GameObject[] DetailInfoAbilityGKObject;
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		// Each stat is converted with ToString and written to the UILabel on the matching object.
		// A null component or a short array stops the method partway, leaving the later labels
		// unchanged.
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.Reflex].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_gk_Reflex.ToString();
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.OneOnOne].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_gk_OneOnOne.ToString();
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.Handling].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_gk_Handling.ToString();
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.GoalKick].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_gk_GoalKick.ToString();
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.Command].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_gk_Command.ToString();
		DetailInfoAbilityGKObject[(int)DetailInfoAbilityObjectGKIndex.ArialAbility].GetComponent<UILabel>().text  = pPlayerData.m_stAbility.ab_gk_ArialAbility.ToString();

	}
}
