/*
 * Shows one player marker with its record text, and hides the marker whenever the player's ID is
 * 0.
 */
using UnityEngine;
using appMatch;
using contentsBase;

public class MatchUIRecordPositionPlayerItem : MonoBehaviour
{
	public MatchUIWaitingFormationPlayer PlayerItemScript;

	public UILabel RecordLabel;

	public void SetData( S_MatchPlayerInfo playerInfo, hdColorUniform colorUniform, string strRecord)
	{
		PlayerItemScript.SetData( playerInfo, null, colorUniform );
		RecordLabel.text = strRecord;

		gameObject.SetActive((0 != playerInfo.m_lPlayerID));
	}
}
