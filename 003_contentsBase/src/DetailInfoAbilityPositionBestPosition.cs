/*
 * Holds the name label and highlight background of one best-position button, which
 * DetailInfoAbilityPosition toggles.
 */
using UnityEngine;

public class DetailInfoAbilityPositionBestPosition : MonoBehaviour {

	public UILabel comName;

	public GameObject gobSelectOnBG;

}
