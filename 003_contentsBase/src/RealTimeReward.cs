/*
 * Puts a reward message string into its single label when SetData is called.
 */
using UnityEngine;

public class RealTimeReward : MonoBehaviour {

	public UILabel comRewardMessageLabel;

	public void SetData(string str)
	{
		comRewardMessageLabel.text = str;
	}

}
