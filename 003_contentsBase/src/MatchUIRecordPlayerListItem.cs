using UnityEngine;

using contentsBase;
using appMatch;

/// <summary>
/// One row of the player list. SetData stores the player info, record, team index and position so
/// the detail panel can read them later from the selected row, and fills the row's name, position,
/// stars, goal and assist counts, and card and injury markers. Clicking the row hands it to
/// MatchUIRecordPlayerList.SetItemSelect.
/// </summary>
public class MatchUIRecordPlayerListItem : MonoBehaviour {

	public UILabel PlayerNameLabel;

	public UILabel PositionLabel;

	public UISprite PositionSprite;

	public UISprite[] BGSprite;

	public UISprite[] StarSprite;

	public GameObject CardObject;

	public GameObject InjuryObject;

	public UILabel GoalLabel;

	public UILabel AssistLabel;


	public S_MatchPlayerInfo m_PlayerInfo;

	public S_RecordBroadcast m_PlayerRecord;

	public S_Position		m_Position;

	public byte 			m_byTeamIndex;

	public MatchUIRecordPlayerList RecordPlayerList;

	public void SetData(S_MatchPlayerInfo playerInfo, S_RecordBroadcast playerRecord, byte teamIdx, S_Position pos)
	{
		m_PlayerInfo = playerInfo;
		m_PlayerRecord = playerRecord;
		m_Position = pos;
		m_byTeamIndex = teamIdx;

		PlayerNameLabel.text = UIDefineInfo.GetLocalString(  System.Text.Encoding.Unicode.GetString(playerInfo.m_szPlayerName,0, playerInfo.m_szPlayerName.Length) );

		UIDefineInfo.SetLocation((eLocationPlayer)pos.Location, ref PositionSprite, ref PositionLabel, false, true);
		
		T_stPlayerPosition stPlayerPosition = UIDefineInfo.GetConvertPlayerPosition( playerInfo.m_afPositionAbility );
		bool bPlayerPosition = false;
		if (UIDefineInfo.ConvertBestPosition(stPlayerPosition) == (int)eLocationPlayer.LOC_GK)
		{
			bPlayerPosition = true;
		}
		
		T_stPlayerAbility stPlayerAblility = UIDefineInfo.GetConvertPlayerAbility( playerInfo.m_ausAbility );
		int iPlayerLevel = UIDefineInfo.ConvertLevel( stPlayerAblility, bPlayerPosition );
		
		for( int i = 0 ; i < StarSprite.Length ; ++i )
		{
			StarSprite[i].gameObject.SetActive( i < iPlayerLevel );
		}

		// Zero counts show as "-" instead of 0.
		AssistLabel.text	= (playerRecord.m_iAssist > 0)?string.Format("{0}", playerRecord.m_iAssist ):"-";
		GoalLabel.text	= (playerRecord.m_iScore > 0)?string.Format("{0}", playerRecord.m_iScore):"-";

		// The card marker reflects red cards only; yellow cards do not show here.
		CardObject.SetActive( playerRecord.m_iRedCard > 0 );
		InjuryObject.SetActive( playerRecord.m_iInjury > 0 );
	}

	/// <summary>
	/// NGUI sends OnClick to the row's GameObject when the row is clicked.
	/// </summary>
	void OnClick()
	{
		RecordPlayerList.SetItemSelect(this);
	}
}
