/*
 * Lays out the three competition cards of the my-team page. The first SetData clones BasicItem
 * into GroupObject for the regular league, Champs and FACup, 203 units apart. Any later call only
 * re-applies each existing card's stored type and info, without reading SeasonInfoDataMgr again.
 */
using UnityEngine;
using contentsBase;
public class SeasonInfoUIMyTeamList : MonoBehaviour 
{
	public SeasonInfoUIMyTeamListItem BasicItem = null;
	public GameObject GroupObject = null;

	void Awake()
	{
		// Basic Item 그대로 Group Object에 자식들 돌려서 세팅하기 때문에 강제로 꺼줌...
		BasicItem.gameObject.SetActive(false);
	}

	public void SetData()
	{
		if( GroupObject.transform.childCount > 0 )
		{
			for( int i = 0; i < GroupObject.transform.childCount; i++ )
			{
				SeasonInfoUIMyTeamListItem pItem = GroupObject.transform.GetChild(i).GetComponent<SeasonInfoUIMyTeamListItem>();
				pItem.SetData(pItem.m_eLeagueGameType, pItem.m_pMyTeamLeagueInfo);
			}
		}
		else
		{
			const float fWidthSpace = 203f;
			for( int i = 0; i < 3; i++)
			{
				eGameType eLeagueGameType = eGameType.eGameType_Invalid;
				switch(i)
				{
				case 0:
					eLeagueGameType = eGameType.eGameType_RegularLeague;
					break;

				case 1:
					eLeagueGameType = eGameType.eGameType_Champs;
					break;

				case 2:
					eLeagueGameType = eGameType.eGameType_FACup;
					break;
				}

				GameObject pItemObj = NGUITools.AddChild( GroupObject, BasicItem.gameObject );
				pItemObj.name = string.Format("LeagueInfo_{0}", i);
				SeasonInfoUIMyTeamListItem pItem = pItemObj.GetComponent<SeasonInfoUIMyTeamListItem>();
				// x steps by 203 per card: with BasicItem at x = -203 the cards land at -203, 0
				// and 203.
				pItemObj.transform.localPosition = new Vector3(BasicItem.transform.localPosition.x + (fWidthSpace * i), BasicItem.transform.localPosition.y, BasicItem.transform.localPosition.z);
					
				T_stNewSeasonTeamInfo pMyTeamLeagueInfo = SeasonInfoDataMgr.Instance.GetMyTeamLeagueInfo(eLeagueGameType);
				pItem.SetData(eLeagueGameType, pMyTeamLeagueInfo);

				// The clone copies BasicItem's inactive state set in Awake, so it must be switched
				// on here; this also runs the item's Awake and Start.
				pItemObj.SetActive( true );
			}
		}
	}
}
