/*
 * Subclass of UITopMenu that declares only fields: public, inspector-assignable object references
 * and flags, plus a private index starting at zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class LeagueRankingUITopMenu : UITopMenu {
	public List<GameObject> BottomContentsList;
	public GameObject gobTouchObject;
	public bool IsRecordOn;
	public bool IsInterviewOn;
	public DetailInfoBackbutton comBackbutton;

	private int oldIndex = 0;
}
