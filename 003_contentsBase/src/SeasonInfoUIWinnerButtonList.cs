/*
 * Builds and maintains the row of competition buttons on the winner panel. The first SetData call
 * clones the hidden template into three buttons; later calls only update which button is selected.
 */
using UnityEngine;

public class SeasonInfoUIWinnerButtonList : MonoBehaviour {

	public SeasonInfoUIWinnerButtonListItem BasicItem;
	public GameObject GroupObject;

	/// <summary>
	/// The template is hidden so that only its clones appear in the row.
	/// </summary>
	void Awake()
	{
		BasicItem.gameObject.SetActive(false);
	}

	public void SetData(contentsBase.eGameType eLeagueGameType)
	{
		// Once the buttons exist, they are re-flagged in place instead of being rebuilt, so
		// repeated calls never duplicate them.
		if( GroupObject.transform.childCount > 0 )
		{
			for( int i = 0 ; i < GroupObject.transform.childCount ; ++i )
			{
				SeasonInfoUIWinnerButtonListItem item = GroupObject.transform.GetChild(i).GetComponent<SeasonInfoUIWinnerButtonListItem>();
				item.SetData(item.m_eLeagueGameType, item.m_eLeagueGameType == eLeagueGameType);
			}
		}
		else
		{
			float fWidth = 208.0f;
			for( int i = 0 ; i < 3 ; ++i )
			{
				contentsBase.eGameType gameType = contentsBase.eGameType.eGameType_Invalid;
				switch( i )
				{
				case 0:
					gameType = contentsBase.eGameType.eGameType_RegularLeague;
					break;
					
				case 1:
					gameType = contentsBase.eGameType.eGameType_Champs;
					break;
					
				case 2:
					gameType = contentsBase.eGameType.eGameType_FACup;
					break;
				}
				
				GameObject gobButton = NGUITools.AddChild(GroupObject, BasicItem.gameObject);
				gobButton.name = string.Format("btn_League_{0}", i);
				
				SeasonInfoUIWinnerButtonListItem ListItem = gobButton.GetComponent<SeasonInfoUIWinnerButtonListItem>();
				// The buttons are spaced 208 units apart from the template's position: a template
				// at x=0 gives buttons at 0, 208 and 416.
				gobButton.transform.localPosition = new Vector3(BasicItem.transform.localPosition.x + fWidth * i, BasicItem.transform.localPosition.y, BasicItem.transform.localPosition.z);
				ListItem.SetData(gameType, gameType == eLeagueGameType);		
				gobButton.SetActive(true);
			}
		}
	}
}
