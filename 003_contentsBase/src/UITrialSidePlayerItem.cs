/*
 * Fills one trial-player row on a side list. It shows the detail group only if the player serial
 * saved in PlayerPrefs under this advertisement's key equals this player's serial, and otherwise
 * shows the not-opened group. When the row is opened, it marks the player normal, stamps the
 * stamina time from the server date, and fills the name, positions, nation, price and offered
 * badge.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using utilCommon;

public class UITrialSidePlayerItem : MonoBehaviour
{
	public GameObject			OpenedGroupObject;
	public UILabel				PlayerNameLabel;
	public UILabel				PlayerPositionLabel;
	public TextureFromBundle	PlayerNationTextrue;
	public UILabel				PlayerNationLabel;
	public UILabel				PlayerPriceLabel;
	public GameObject			BuyedGroupObject;
	public GameObject			OpenNotGroupObject;
	public PlayerInfoSmall		PlayerInfoSmallUIScript;
	public appConfig.E_ConfigType	m_eConfigType = appConfig.E_ConfigType.JoinedOpenCard_01;
	
	public void SetData( contentsBase.T_stPlayerTrial pTrialPlayerInfo )
	{
		// The key joins the config value for m_eConfigType with the advertisement index, as
		// <config>_12. A missing key reads as 0, which matches only a player whose serial is 0.
		string strKey = string.Format( "{0}_{1}", appConfig.Get( m_eConfigType ), pTrialPlayerInfo.m_indexAdvertisement );
		long nOpenedSerial = System.Convert.ToInt64( PlayerPrefs.GetString( strKey, "0" ) );
		bool bOpened = nOpenedSerial == pTrialPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		
		OpenNotGroupObject.SetActive( !bOpened );
		OpenedGroupObject.SetActive( bOpened );
		if( !bOpened )
			return;
		
		// Status and stamina time are set on pTrialPlayerInfo before it goes to
		// PlayerInfoSmall.SetData.
		pTrialPlayerInfo.m_eStatusPlayer = contentsBase.eStatusPlayer.eStatusPlayer_Normal;
		
		appCommon.appDataMain pDataMain = ( appCommon.appDataMain )utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_Main, 0L );
		if( pDataMain != null )
		{
			pTrialPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pDataMain.GetServerMinidate();
		}
		
		// The small card's name and position parts are hidden, since this row shows them in its
		// own labels.
		PlayerInfoSmallUIScript.comPlayerName.gameObject.SetActive( false );
		PlayerInfoSmallUIScript.comPositionBG.gameObject.SetActive( false );
		PlayerInfoSmallUIScript.comPositionName.gameObject.SetActive( false );
		PlayerInfoSmallUIScript.SetData( pTrialPlayerInfo );
		
		// Joins the converted positions with " / " and adds none after the last, so three
		// positions give "A / B / C".
		List<UIDefineInfo.PositionType> ltPosition = UIDefineInfo.ConvertBest3Position( pTrialPlayerInfo.m_stPosition );
		StringBuilder sbPosition = new StringBuilder();
		for( int i = 0; i < ltPosition.Count; ++i )
		{
			sbPosition.Append( UIDefineInfo.ConvertToStringPosition( ltPosition[i] ) );
			if( i < ltPosition.Count - 1 )
			{
				sbPosition.Append( " / " );
			}
		}
		
		// The bought badge shows only when the trial status is Offered.
		BuyedGroupObject.SetActive( contentsBase.eStatusPlayerTrial.eStatusPlayerTrial_Offered == pTrialPlayerInfo.m_eStatusPlayerTrial );
		PlayerNameLabel.text		= pTrialPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
		PlayerPositionLabel.text	= sbPosition.ToString();
		PlayerNationTextrue.SetTextureRuntime( UIDefineInfo.GetNation( pTrialPlayerInfo.m_nProtoNation ) );
		PlayerNationLabel.text		= UIDefineInfo.GetNationAbbrev( pTrialPlayerInfo.m_nProtoNation );
		PlayerPriceLabel.text		= UIDefineInfo.GetUIMoney( pTrialPlayerInfo.m_nPrice, true );
	}
}
