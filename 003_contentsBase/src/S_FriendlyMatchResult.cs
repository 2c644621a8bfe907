/*
 * Holds money rewards for each friendly match outcome: win, draw, lose.
 */
using UnityEngine;

public class S_FriendlyMatchResult {
	public int nRewardMoney_Win;
	public int nRewardMoney_Draw;
	public int nRewardMoney_Lose;
}
