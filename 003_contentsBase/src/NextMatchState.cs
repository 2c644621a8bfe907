/*
 * Shows one of three next-match indicators based on match status: wait when loading begins, live
 * when play begins, and the time indicator for every other status.
 */
using UnityEngine;

public class NextMatchState : MonoBehaviour 
{
	public	GameObject	gobTime;
	public	GameObject	gobLive;
	public	GameObject	gobWait;
	public	void	ChangeMatchState( contentsBase.eStatusMatch type )
	{
		switch( type )
		{
		case contentsBase.eStatusMatch.eStatusMatch_LoadBegin:
		{
			gobTime.SetActive(false);
			gobLive.SetActive(false);
			gobWait.SetActive(true);
		}
		break;
		case contentsBase.eStatusMatch.eStatusMatch_PlayBegin:
		{
			gobTime.SetActive(false);
			gobLive.SetActive(true);
			gobWait.SetActive(false);
		}
		break;
		default:
		{
			gobTime.SetActive(true);
			gobLive.SetActive(false);
			gobWait.SetActive(false);
		}
		break;

		}
	}
}
