/*
 * Switches a team-lineup screen between ten mutually exclusive panels, one per view type.
 * ChangeView is the only entry point. Each recognised type turns its own panel on and the other
 * nine off, so no state from the previous view carries over.
 */
using UnityEngine;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;
using utilCommon;

public class TeamLineupViewChange : MonoBehaviour {

	/// <summary>
	/// Panels for the Normal, Statistic, Contract and Transfer views. Each must be assigned in the
	/// inspector, since every case calls SetActive on all ten fields and a missing one throws.
	/// </summary>
	public GameObject gobNormalObject;
	public GameObject gobStatisticObject;
	public GameObject gobContractObject;
	public GameObject gobTransferObject;

	/// <summary>
	/// Panels for the AbilityAtk, AbilityDef, AbilityPhy, AbilityMen and AbilityGK view types.
	/// </summary>
	public GameObject gobAbilityAtkObject;
	public GameObject gobAbilityDefObject;
	public GameObject gobAbilityPhyObject;
	public GameObject gobAbilityMenObject;
	public GameObject gobAbilityGKObject;
	/// <summary>
	/// Panel for the plain Ability view, separate from the five ability panels above.
	/// </summary>
	public GameObject gobAbilityObject;

	/// <summary>
	/// Every case sets each panel explicitly instead of toggling only the old and new ones, so the
	/// result never depends on which view was shown before.
	/// </summary>
	public void ChangeView(UIDefineInfo.eTeamMembersViewType type)
	{
		// A value with no matching case leaves all ten panels exactly as they were.
		switch(type)
		{
		// Normal shows only gobNormalObject. A panel added to the class needs a SetActive(false)
		// line in every case, or it stays visible after switching away.
		case UIDefineInfo.eTeamMembersViewType.Normal:
			gobNormalObject.SetActive(true);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		case UIDefineInfo.eTeamMembersViewType.Statistic:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(true);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		// Contract follows the same pattern as the cases above: one panel set to true, nine set to
		// false.
		case UIDefineInfo.eTeamMembersViewType.Contract:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(true);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		// Transfer likewise shows only its own panel.
		case UIDefineInfo.eTeamMembersViewType.Transfer:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(true);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		// Each ability type has its own panel. gobAbilityObject stays hidden for these five types
		// and is shown only for the Ability type.
		case UIDefineInfo.eTeamMembersViewType.AbilityAtk:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(true);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		case UIDefineInfo.eTeamMembersViewType.AbilityDef:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(true);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		case UIDefineInfo.eTeamMembersViewType.AbilityPhy:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(true);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		case UIDefineInfo.eTeamMembersViewType.AbilityMen:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(true);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(false);
			break;
		case UIDefineInfo.eTeamMembersViewType.AbilityGK:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(true);
			gobAbilityObject.SetActive(false);
			break;
		// Ability shows only the general gobAbilityObject and hides the five specific ability
		// panels.
		case UIDefineInfo.eTeamMembersViewType.Ability:
			gobNormalObject.SetActive(false);
			gobStatisticObject.SetActive(false);
			gobContractObject.SetActive(false);
			gobTransferObject.SetActive(false);
			gobAbilityAtkObject.SetActive(false);
			gobAbilityDefObject.SetActive(false);
			gobAbilityPhyObject.SetActive(false);
			gobAbilityMenObject.SetActive(false);
			gobAbilityGKObject.SetActive(false);
			gobAbilityObject.SetActive(true);
			break;
		}
	}
}
