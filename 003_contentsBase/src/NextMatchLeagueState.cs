/*
 * Picks the next-match mode badge sprite from the game type. Friendly and Practice share one
 * sprite, and SingleTour shares another with any type not listed. MakePixelPerfect then sizes the
 * widget to the chosen sprite.
 */
using UnityEngine;

public class NextMatchLeagueState : MonoBehaviour 
{
	public	UISprite	sprState;

	public	void	ChangeMatchLeagueState( contentsBase.eGameType type )
	{
		switch( type )
		{
		case contentsBase.eGameType.eGameType_RegularLeague:
			sprState.spriteName	= "top_next_vsmode_league";
		break;
		case contentsBase.eGameType.eGameType_Champs:
			sprState.spriteName	= "top_next_vsmode_champion";
		break;
		case contentsBase.eGameType.eGameType_FACup:
			sprState.spriteName	= "top_next_vsmode_fa";
		break;
		case contentsBase.eGameType.eGameType_Friendly:
			sprState.spriteName	= "top_next_vsmode_friendly";
		break;
		case contentsBase.eGameType.eGameType_Practice:
			sprState.spriteName	= "top_next_vsmode_friendly";
		break;
		case contentsBase.eGameType.eGameType_WorldCup:
			sprState.spriteName	= "top_next_vsmode_world";
		break;
		case contentsBase.eGameType.eGameType_SingleTour:
			sprState.spriteName	= "top_next_vsmode_Tour";
		break;
		default:
			sprState.spriteName	= "top_next_vsmode_Tour";
		break;
		}

		sprState.MakePixelPerfect();
	}
	
	void Update()
	{

	}
}
