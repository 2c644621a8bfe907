/*
 * Switches the pages of the match screen's top menu. Setting a page reads a two-digit index from
 * the page object's name, shows or hides an effect panel in the match scene object it finds, and
 * tells the record component on the page's first child to load its data. Showing a page runs the
 * team record's show logic and fades the bottom-menu tweens so that only the entry matching the
 * index appears.
 */
using UnityEngine;
using System;

public class MatchUITopMenu : UITopMenu {
	public TweenAlpha[] BottomMenu;
	public override void SetPage (GameObject goPage)
	{
		base.SetPage (goPage);
		// Characters 5 and 6 of the page name must be digits. For example, "01" gives index 1,
		// which loads the lineup.
		int iIdx = Convert.ToInt32 (goPage.name.Substring (5, 2));
		// The effect panel is visible only on page 0.
		SetEffectShow (goPage, iIdx == 0);
		switch (iIdx) {
		case 0:
			break;
		case 1:
			SetLineUp (goPage);
			break;
		case 2:
			SetTeamRecord (goPage);
                        break;
		case 3:
			SetPlayerRecord (goPage);
                        break;
		}
	}

	void SetLineUp(GameObject LineUpPage ){
		// Each record page expects its component on child 0. If the component is missing, the page
		// is left unloaded.
		MatchUIRecordLineUp LineUpRecord = LineUpPage.transform.GetChild(0).GetComponent<MatchUIRecordLineUp>();
		if (null == LineUpRecord) {
			return;
		}
		LineUpRecord.SetData();
	}

	void SetTeamRecord(GameObject TeamrecordPage){
		MatchUIRecordTeam TeamRecord = TeamrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordTeam>();
		if (null == TeamRecord) {
			return;
		}
		TeamRecord.SetData();
	}

	void SetPlayerRecord(GameObject PlayerrecordPage){
		MatchUIRecordPlayer PlayerRecord = PlayerrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordPlayer>();
		if (null == PlayerRecord) {
			return;
		}
		PlayerRecord.SetData();
	}

	public void SetRefreshPlayingSection(){
		// This acts on whichever page is current, and does nothing unless that page holds a player
		// record.
		MatchUIRecordPlayer PlayerRecord = m_goCurPage.transform.GetChild(0).GetComponent<MatchUIRecordPlayer>();
		if (null == PlayerRecord) {
			return;
		}
		PlayerRecord.SetDetailData();
	}

	public override void OnShowPage ()
	{
		base.OnShowPage ();

		// If the page content is inactive, both the show logic and the bottom-menu fade are
		// skipped.
		if( m_goCurPage.transform.GetChild(0).gameObject.activeSelf == false )
			return;

		int iIdx = Convert.ToInt32( m_goCurPage.name.Substring(5, 2) );
		switch (iIdx) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			OnShowTeamRecord(m_goCurPage);
			break;
		}

		SetBottomMenu (iIdx);
	}

	void OnShowTeamRecord(GameObject TeamrecordPage){
		MatchUIRecordTeam TeamRecord = TeamrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordTeam>();
		if (null == TeamRecord) {
			return;
		}
		TeamRecord.OnShow ();
}

	void SetBottomMenu(int idx){

		// The loop length comes from m_strMenuList, so BottomMenu needs at least that many slots.
		// The selected entry fades 0→1 and the others fade 1→0. Reset restarts each tween before
		// it is enabled.
		for (int i = 0; i < m_strMenuList.Length; i++) {
			if (null == BottomMenu [i]) {
				continue;
			}
			BottomMenu [i].from = (i == idx) ? 0f : 1f;
			BottomMenu [i].to = (i == idx) ? 1f : 0f;

			BottomMenu [i].Reset ();
			BottomMenu [i].enabled = true;
		}
	}

	void SetEffectShow(GameObject goPage, bool bShow){
        appLog.LogWarning (
			"SetEffectShow : "+ bShow 
		);
        // The replay scene object is tried first, then the live match scene object.
        GameObject MatchUI = GameObject.Find("sc_MatchReplayUI");
        if (null != MatchUI)
        {
            MatchReplay match = MatchUI.GetComponent<MatchReplay>();
            match.EffectPanel.SetActive(bShow);
        }
        else
        {
            MatchUI = GameObject.Find("sc_MatchUI");
            if ( null != MatchUI )
            {
                Match match = MatchUI.GetComponent<Match>();
                match.EffectPanel.SetActive(bShow);
            }
        }

	}
}
