/*
 * Writes a player's six attacking ability values as text into six label objects, one label per
 * stat.
 */
using UnityEngine;
using contentsBase;

public class DetailInfoAbilityATK : MonoBehaviour
{
	/// <summary>
	/// The enum values are used as array indices, so the inspector order of
	/// DetailInfoAbilityATKObject must follow this order: Pass first, Touch last.
	/// </summary>
	public enum DetailInfoAbilityObjectATKIndex
	{
		Pass,
		Cross,
		Shoot,
		OffTheBall,
		Dribble,
		Touch,
	}
	
	public GameObject[] DetailInfoAbilityATKObject;
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		// Each line casts the enum to its index and sets the label text from the number's
		// ToString. An entry that lacks a UILabel component makes GetComponent return null, and
		// the assignment then throws.
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.Pass].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_att_Pass.ToString();
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.Cross].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_att_Cross.ToString();
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.Shoot].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_att_Shoot.ToString();
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.OffTheBall].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_att_OffTheBall.ToString();
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.Dribble].GetComponent<UILabel>().text  = pPlayerData.m_stAbility.ab_att_Dribble.ToString();
		DetailInfoAbilityATKObject[(int)DetailInfoAbilityObjectATKIndex.Touch].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_att_Touch.ToString();

	}
}
