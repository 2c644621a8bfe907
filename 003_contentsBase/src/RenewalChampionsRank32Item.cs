using UnityEngine;
using System;
using utilCommon;

/// <summary>
/// One standings row. Tapping it opens the team details for its serial.
/// </summary>
public class RenewalChampionsRank32Item : MonoBehaviour {
	// 리스트 배경
	public	UISprite	m_sprItemBG;							

	// 리스트 베팅 캐쉬 있는지 구분 ( 1, 2, 3에만 노랑, 기본 )
	public	UISprite	m_sprItemDot;							

	// 순위
	public	UILabel		m_lblItemRanking;						

	// 리스트 엠블럼
	public	TextureFromBundle	m_sprItemEmblem;							

	// 리스트 팀명
	public	UILabel		m_lblItemTeamName;										

	//----------------< LeagueResult Infomation >----------------
	// 시합 참가 횟수
	public	UILabel		m_lblItemMP;

	// 승
	public	UILabel		m_lblItemWin;

	// 무
	public	UILabel		m_lblItemDraw;

	// 패
	public	UILabel		m_lblItemLose;

	// 득
	public	UILabel		m_lblItemFor;
	
	// 실
	public	UILabel		m_lblItemAg;

	// 점수
	public	UILabel		m_lblItemGD;

	// 승점
	public	UILabel		m_lblItemPTs;
	//---------------------------------------------------------

	public	UISprite	m_sprMyteam;							//마이팀일 때.

	// 국기
	public	TextureFromBundle	m_sprItemNation;							

	public long m_serialTeam;
	
	void OnClick() 
	{
		appLog.Log("OnClick()");

		// 선택 리스트 정보
		string tPrefix = "item_";
		// Needs the row name to be "item_" followed by digits as set by SetScroll; any other name
		// makes Convert throw before the details open.
		int tIdx = Convert.ToInt32( name.Substring( tPrefix.Length, name.Length - tPrefix.Length ) );
		utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_serialTeam, null, false);
	}
}
