/*
 * Holds the widgets of one group-standings row, which WncNationRankingInGroup fills and to which
 * it assigns m_TeamInfo, and handles a click on that row.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;

public class WncNationRankingInGroupItem : MonoBehaviour
{
	#region variable	

	public	UILabel		lblMp;
	public	UILabel		lblWin;
	public	UILabel		lblDraw;
	public	UILabel		lblLose;
	public	UILabel		lblFor;
	public	UILabel		lblAg;
	public	UILabel		lblGD;
	public	UILabel		lblPTs;

	public	UILabel			lblNationName;
	public	UILabel			lblTeamName;
	public	UILabel			lblRanking;

	public	UISprite		sprDot;

	public	UISprite		sprSelectBg;

	public	TextureFromBundle	TfbTeamNationFlag;
	public	TextureFromBundle	TfbWncNationFlag;
	public	TextureFromBundle	TfbTeamEmblem;

	public	T_stWorldcupTeam	m_TeamInfo;

	#endregion

	/// <summary>
	/// Does nothing until a team is assigned. If the player is a coach and the row's nation is the
	/// player's own, a network loading indicator is shown and the scene changes to the team
	/// line-up. Otherwise the clicked team's info is opened by its serial, whichever way the lookup
	/// of the player's own team turns out.
	/// </summary>
	private void OnClick()
	{
		appLog.Log("Onclick");

		if (m_TeamInfo == null) return;

		if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_TeamInfo.m_indexNation)
		{
			appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);

			CLoadScene cltLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
			cltLoadScene.ChangeScene();
		}
		else
		{
			appDataLogin pLoginData = appMgr.appDataMgr.Instance.m_pLoginData;

			if (pLoginData == null)
			{
				appLog.Log("pLoginData이 없음.");
			}
			
			T_stWorldcupTeam pMyTeamInfo = null;

			if (utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pMyTeamInfo))
			{
				appMgr.appUIMgr.Instance.ShowTeamInfo(m_TeamInfo.m_serialTeam);
			}
			else
			{
				appMgr.appUIMgr.Instance.ShowTeamInfo(m_TeamInfo.m_serialTeam);
			}
		}
		
	}
}
