/*
 * Declares a component deriving from UITopMenu that adds no members.
 */
using UnityEngine;

public class RankTapMenu : UITopMenu {
	
}
