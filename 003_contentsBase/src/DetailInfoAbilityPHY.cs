/*
 * Writes a player's six physical ability values as text into six label objects, one label per
 * stat.
 */
using UnityEngine;
using contentsBase;

public class DetailInfoAbilityPHY : MonoBehaviour
{
	/// <summary>
	/// Each name maps to an array slot by its numeric value: Speed is 0 and Jump is 5.
	/// DetailInfoAbilityPHYObject must hold its labels in that order.
	/// </summary>
	public enum DetailInfoAbilityObjectPHYIndex
	{
		Speed,
		Accel,
		Agility,
		Balance,
		Stamina,
		Jump,
	}
	
	public GameObject[] DetailInfoAbilityPHYObject;
	
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		// Each label's text becomes the matching ab_phy value as a string. The array needs six
		// entries, each carrying a UILabel, or the method throws at the first bad one.
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Speed].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_phy_Speed.ToString();
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Accel].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_phy_Accel.ToString();
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Agility].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_phy_Agility.ToString();
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Balance].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_phy_Balance.ToString();
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Stamina].GetComponent<UILabel>().text = pPlayerData.m_stAbility.ab_phy_Stamina.ToString();
		DetailInfoAbilityPHYObject[(int)DetailInfoAbilityObjectPHYIndex.Jump].GetComponent<UILabel>().text  = pPlayerData.m_stAbility.ab_phy_Jump.ToString();

	}
}
