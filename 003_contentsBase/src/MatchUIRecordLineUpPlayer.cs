/*
 * Shows one player's row in the post-match lineup: name, back number, position, stamina, rating,
 * goals and a star count. SetData does all the work and is called from MatchUIRecordLineUp with
 * the live slot index, which decides whether a missing rating is replaced.
 */
using System.Text;

using UnityEngine;
using utilCommon;
using appMatch;
using contentsBase;

public class MatchUIRecordLineUpPlayer : MonoBehaviour
{
	public UILabel PlayerNameLabel;
	public UILabel PositionLabel;
	public UISprite PositionSprite;
	
	public UISprite[] StarSprite;
	
	public UILabel StaminaLabel;
	public UILabel RatingLabel;
	public UILabel GoalLabel;
	public UILabel BacknumLabel;
	
	private bool bDetailLog = false;
	private int m_iLiveIndex;
	
	public void MakeStar()
	{
	}
	
	public void SetData(S_MatchPlayerInfo playerInfo, S_RecordBroadcast playerRecord, S_Position pos , int iLiveIndex)
	{
		if (true == bDetailLog)
		{
			appLog.Log("-- T_stPlayerInfoBasic :: m_strPlayerName : " + UIDefineInfo.GetLocalString(System.Text.Encoding.Unicode.GetString(playerInfo.m_szPlayerName)) + "   m_serialPlayer : " + playerInfo.m_lPlayerID);
		}
		PlayerNameLabel.text = UIDefineInfo.GetLocalString(System.Text.Encoding.Unicode.GetString(playerInfo.m_szPlayerName));
		
		StaminaLabel.text = string.Format("{0}%", playerRecord.m_iStamina);
		// Stamina below 40 is shown in the bad colour, so 39 is bad and 40 is normal.
		if( 40 > playerRecord.m_iStamina)
		{
			StaminaLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.LINEUP_STAMINA_BAD);
		}
		else
		{
			StaminaLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.LINEUP_STAMINA_NORMAL);
		}
		// The rating is stored times ten, so 73 shows as 7.3. A zero rating in a starter slot is
		// shown as 6.0 and so gets the normal colour, while bench players keep 0.0.
		float rate = playerRecord.m_iRating /10.0f;
		if( float.Epsilon >= Mathf.Abs(rate) && MatchDefine.con_iStarterPlayers > iLiveIndex )
		{
			rate = 6.0f;
		}
		
		RatingLabel.text = string.Format("{0:f1}",rate);
		// Colour bands are good from 8.0 up, normal from 6.0 to below 8.0, and bad below 6.0.
		if (8.0f <= rate)
		{
			RatingLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.LINEUP_RATE_GOOD);
		}
		else if (6.0f <= rate)
		{
			RatingLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.LINEUP_RATE_NORMAL);
		}
		else
		{
			RatingLabel.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.LINEUP_RATE_BAD);
		}
		GoalLabel.text = playerRecord.m_iScore.ToString();
		
		UIDefineInfo.SetLocation((contentsBase.eLocationPlayer)pos.Location, ref PositionSprite, ref PositionLabel,false,false);
		BacknumLabel.text = playerInfo.m_byBackNumber.ToString();
		
		//스타 일괄 변경
		T_stPlayerPosition stPlayerPosition = UIDefineInfo.GetConvertPlayerPosition(playerInfo.m_afPositionAbility);
		bool isKeeper = false;
		if(UIDefineInfo.PositionType.GK == UIDefineInfo.ConvertBestPosition(stPlayerPosition))
		{
			isKeeper = true;
		}
		T_stPlayerAbility stPlayerAbility = UIDefineInfo.GetConvertPlayerAbility(playerInfo.m_ausAbility);
		int iStarValue = UIDefineInfo.ConvertLevel(stPlayerAbility,isKeeper);
		for (int i = 0; i < StarSprite.Length; ++i)
		{
			// Shows the first iStarValue stars; a value above the array length lights all of them,
			// and zero or less lights none.
			StarSprite[i].gameObject.SetActive(i < iStarValue);
		}
	}
}
