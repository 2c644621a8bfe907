/*
 * Shows or hides one side's stadium widgets, including every star sprite, depending on whether
 * team data was given. With data, it only makes them visible and writes no values here.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;

public class TeaminfootherStadium : MonoBehaviour {
	public UISprite StatdiumSprite;
	public UILabel StadiumNameLabel;
	public UILabel SeatCountLabel;
	public UISprite[] StadiumStarSprite;
	
	public void SetData(bool bIsMyTeamInfo, T_stTeamInfoDetail pTeamInfo)
	{
		bool bIsDataVisible = (pTeamInfo != null);

		StatdiumSprite.gameObject.SetActive(bIsDataVisible);
		StadiumNameLabel.gameObject.SetActive(bIsDataVisible);
		SeatCountLabel.gameObject.SetActive(bIsDataVisible);
		
		for(int i=0;i<StadiumStarSprite.Length; i++)
		{
			StadiumStarSprite[i].gameObject.SetActive(bIsDataVisible);
		}
		if(bIsDataVisible == false)
		{
			return;
		}
	}
}
