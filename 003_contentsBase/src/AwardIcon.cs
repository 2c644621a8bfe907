using UnityEngine;
using contentsBase;

/// <summary>
/// One award of a player's record (DetailInfoRecordAward, PlayerCompareRecordDetailParent): the
/// icon of the ranking category and how many times the player topped it.
/// </summary>
public class AwardIcon : MonoBehaviour
{
	public UISprite comIcon;
	public UILabel comCount;

	public void SetAward( int nCount , eCategoryPlayerRank type )
	{
		if( null != comIcon ){
			comIcon.spriteName = GetIconSpriteName( type );
		}
		if( null != comCount ){
			comCount.text = nCount.ToString();
		}
	}

	/// <summary>
	/// The league ranking icons, as the standings player record shows them.
	/// </summary>
	static string GetIconSpriteName( eCategoryPlayerRank type )
	{
		switch( type )
		{
		case eCategoryPlayerRank.eCategoryPlayerRank_Goal:			return "League_icon_goal";
		case eCategoryPlayerRank.eCategoryPlayerRank_Assist:		return "League_icon_Assist";
		case eCategoryPlayerRank.eCategoryPlayerRank_Intercept:		return "League_icon_Intercept";
		case eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:	return "League_icon_Saves";
		case eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:	return "League_icon_MOM";
		default:
			appLog.LogError( "eCategoryPlayerRank 값 비정상 : " + type );
			break;
		}
		return string.Empty;
	}
}
