/*
 * Fills an NGUI draggable list with one row per nation ranking entry and sets up two season header
 * labels. Start caches the list's panel components and rewrites the headers from the current
 * serial season. SetNationScroll builds the list once from a template row. AddNationScroll then
 * appends rows for further entries. Both copy rank, rank change, nation, points and a highlight
 * for the player's nation into each row's NationRankScrollItem widgets. The template is switched
 * on only while it is being cloned.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;

public class NationRankScroll : MonoBehaviour {
	
	/// <summary>
	/// Template row. It is cloned once per entry and switched off again after each fill.
	/// </summary>
	public GameObject m_goNationScrollItem;
	/// <summary>
	/// Parent of all cloned rows. Start reads its UIPanel and UIDraggablePanel, so both must be on
	/// this object.
	/// </summary>
	public GameObject m_goNationScrollList;
	
	private UIPanel m_UIPanelObject;
	private UIDraggablePanel m_UIDPObject;
	
	private Vector3 m_vScrollInitialPos = Vector3.zero;
	private Vector4 m_vScrollClipPos = Vector4.zero;
	private NationRankScrollItem m_pNationItemContent;
	
	/// <summary>
	/// Row total the list should reach. SetNationScroll sets it to the entry count, and
	/// AddNationScroll raises it by the new entry count.
	/// </summary>
	private int m_nItemListCount = 0;
	
	/// <summary>
	/// At Start each label's text is used as a localisation key whose format takes the season
	/// number.
	/// </summary>
	public UILabel m_lblTopSeason1;
	public UILabel m_lblTopSeason2;
	
	public int ItemListCount{
		get{return m_nItemListCount;}
		set{m_nItemListCount = value;}
	}
	
	
	// Use this for initialization
	void Start () {
		
		m_UIPanelObject = m_goNationScrollList.GetComponent<UIPanel>();
		m_UIDPObject = m_goNationScrollList.GetComponent<UIDraggablePanel>();
		
		m_vScrollInitialPos = m_goNationScrollList.transform.localPosition;
		m_vScrollClipPos = m_UIPanelObject.clipRange;
		
		if(m_goNationScrollItem != null){
			m_pNationItemContent = m_goNationScrollItem.GetComponent<NationRankScrollItem>();
		}

		appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

		// Headers show the two seasons before the current one. For example, serial season 5 gives
		// 3 and 4, while season 1 gives -1 and 0, which are clamped to 0 and 1.
		int nSeason1 = pDataMain.GetSerialSeason() - 2;
		int nSeason2 = pDataMain.GetSerialSeason() - 1;

		if (nSeason1 <= -1) {
			nSeason1 = 0;
		}
		if (nSeason2 <= 0) {
			nSeason2 = 1;
		}

		// The key is read from the label text and then overwritten, which works because Start runs
		// once per component.
		string strTextSeason1 = string.Format(UIDefineInfo.GetLocalString(m_lblTopSeason1.text), nSeason1);
		string strTextSeason2 = string.Format(UIDefineInfo.GetLocalString(m_lblTopSeason2.text), nSeason2);

		m_lblTopSeason1.text = strTextSeason1;
		m_lblTopSeason2.text = strTextSeason2;

	
		// Hooks the panel's drag-end event so OnDragFinished runs when a drag is released.
		m_UIDPObject.onDragFinished = OnDragFinished;
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Builds the list only when it has no rows yet. Keys of pData must run from 0 to Count-1,
	/// because each row's index, parsed from its name, is looked up in pData.
	/// </summary>
	public void SetNationScroll(Dictionary<int, T_stRankNation> pData)
	{
		appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

		// Once rows exist, later calls change nothing, so further data has to go through
		// AddNationScroll.
		if (m_goNationScrollList.transform.childCount > 0) {
			return;
		}

		// Moves the list back to y = -85 and keeps its x and z.
		m_goNationScrollList.transform.localPosition = new Vector3(m_goNationScrollList.transform.localPosition.x, -85, m_goNationScrollList.transform.localPosition.z);

		this.ItemListCount = pData.Count;

		// Clones copy the template's active state, so the template is switched on first to make
		// the new rows visible.
		m_goNationScrollItem.SetActive(true);
		
		#region ClearChild
		if( m_goNationScrollList != null){
			if(m_goNationScrollList.transform.childCount > 0){
				for(int i = 0 ; i < m_goNationScrollList.transform.childCount ; i++){
					if(m_goNationScrollList.transform.GetChild(i) != null){
						Destroy(m_goNationScrollList.transform.GetChild(i).gameObject);
					}
				}
			}		
		}
		#endregion
		
		// Rows are placed 61 units apart going down, so row 0 sits at y 0 and row 3 at y -183.
		// Names carry a two-digit index, as in NationRank_item_07, or more digits once past 99.
		for (int nCntAdd = 0; nCntAdd < m_nItemListCount; nCntAdd ++) {
			GameObject obj = NGUITools.AddChild(m_goNationScrollList, m_goNationScrollItem);
			obj.transform.localPosition = new Vector3(0, -nCntAdd * 61, m_goNationScrollItem.transform.localPosition.z);
			obj.layer = m_goNationScrollItem.gameObject.layer;
			obj.name = String.Format("NationRank_item_{0:D2}", nCntAdd);
		}
		
		for(int iCntList = 0 ; iCntList < m_nItemListCount; iCntList++){
			string strItemPrefix			= "NationRank_item_";
			// The suffix after the prefix is parsed back into the dictionary key. For example,
			// NationRank_item_07 gives 7, and a missing key throws.
			int nIdx				= Convert.ToInt32( m_goNationScrollList.transform.GetChild(iCntList).name.Substring( strItemPrefix.Length, (m_goNationScrollList.transform.GetChild(iCntList).name.Length - strItemPrefix.Length) ) );
			
			NationRankScrollItem pScrollItem = m_goNationScrollList.transform.GetChild(iCntList).GetComponent<NationRankScrollItem>();
			pScrollItem.m_UILabelObjRanking.text = pData[nIdx].m_nRankNation.ToString();
			
			// Ranks 1 to 3 switch on a medal sprite. Any other rank leaves that sprite as the
			// template had it.
			switch(pData[nIdx].m_nRankNation){
			case 1:
				pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon01";
				break;
			case 2:
				pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon02";
				break;
			case 3:
				pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon03";
				break;
			default:
				break;
			}
			
			pScrollItem.m_UILabelObjFluctuation.text = pData[nIdx].m_nDeltaRank.ToString();
			
			// The sign of the rank change picks the up, level or down arrow. The level arrow is
			// also rescaled to 16 by 7.
			if(pData[nIdx].m_nDeltaRank > 0){
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_up";
			}
			else if(pData[nIdx].m_nDeltaRank == 0){
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_mid";		
			    pScrollItem.m_UISPObjFluctuation.transform.localScale = new Vector3 (16,7,1f);
			}
			else{
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_down";	
			}
				
			pScrollItem.m_UILabelObjNation.text = UIDefineInfo.GetNationFullEnglishName(pData[nIdx].m_indexNation);
			

			// Each season's points are cut to whole numbers before they are added, so 12.7 and 3.9
			// show as 12, 3 and 15.
			int nFameOld = (int)pData[nIdx].m_fPointNationOld;
			int nFameCurrent = (int)pData[nIdx].m_fPointNationCurrent;
			int nFameSum = nFameOld + nFameCurrent;

			pScrollItem.m_UILabelObjSeason1.text = nFameOld.ToString();
			pScrollItem.m_UILabelObjSeason2.text = nFameCurrent.ToString();
			pScrollItem.m_UILabelObjScore.text = nFameSum.ToString();
			
			
			pScrollItem.m_UISPObjNA.spriteName = UIDefineInfo.GetNation(pData[nIdx].m_indexNation);

			appDataTeamBasic pDataBasicTeam = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			appDataLogin pDataLogin			= (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			
			// A row whose nation matches the player's team nation has every background sprite set
			// to white and swapped to the highlight box.
			if( pDataBasicTeam.m_stTeamBasic.m_indexNation == pData[nIdx].m_indexNation){
				for(int nSprBgCnt = 0; nSprBgCnt < pScrollItem.m_UISprBG.Length ; nSprBgCnt++){
					pScrollItem.m_UISprBG[nSprBgCnt].color = new Color(1f, 1f, 1f);
					pScrollItem.m_UISprBG[nSprBgCnt].spriteName = "Players More_t_box03";
				}
			}
			
			
			
			
		}
		
		// The template is hidden again so it does not show as an extra row.
		m_goNationScrollItem.SetActive(false);
	}
	
	/// <summary>
	/// Appends rows for a later batch of entries. Here pData keys must run from 0 to Count-1, and
	/// they fill the last pData.Count rows in order. With 10 rows and 5 new entries, rows 10 to 14
	/// are made and get entries 0 to 4.
	/// </summary>
	public void AddNationScroll(Dictionary<int, T_stRankNation> pData)
	{

		appLog.Log("AddNationScroll()");

		this.ItemListCount += pData.Count;
		
		m_goNationScrollItem.SetActive(true);
		
		
		// Starts at the current row count, so existing rows are kept and only the missing ones are
		// cloned.
		for (int nCntAdd = m_goNationScrollList.transform.childCount; nCntAdd < this.ItemListCount; nCntAdd ++) {
			GameObject obj = NGUITools.AddChild(m_goNationScrollList, m_goNationScrollItem);
			obj.transform.localPosition = new Vector3(0, -nCntAdd * 61, m_goNationScrollItem.transform.localPosition.z);
			obj.layer = m_goNationScrollItem.gameObject.layer;
			obj.name = String.Format("NationRank_item_{0:D2}", nCntAdd);
		}
		
		for(int iCntList = 0 ; iCntList < pData.Count ; iCntList++){
			string strItemPrefix			= "NationRank_item_";
			// childCount minus pData.Count is the first of the rows just added.
			int nIdx				= Convert.ToInt32( m_goNationScrollList.transform.GetChild(iCntList + (m_goNationScrollList.transform.childCount - pData.Count) ).name.Substring( strItemPrefix.Length, (m_goNationScrollList.transform.GetChild(iCntList + (m_goNationScrollList.transform.childCount - pData.Count) ).name.Length - strItemPrefix.Length) ) );
			
			
			
			NationRankScrollItem pScrollItem = m_goNationScrollList.transform.GetChild(iCntList + (m_goNationScrollList.transform.childCount - pData.Count) ).GetComponent<NationRankScrollItem>();
			
			// Rows here are filled by loop position, not by the index parsed from the name.
			pScrollItem.m_UILabelObjRanking.text = pData[iCntList].m_nRankNation.ToString();
			
			switch(pData[iCntList].m_nRankNation){
			case 1:
                pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon01";
				break;
			case 2:
                pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon02";
				break;
			case 3:
                pScrollItem.m_UISPRankingImg.gameObject.SetActive(true);
				pScrollItem.m_UISPRankingImg.spriteName = "Ranking_icon03";
				break;
			default:
				break;
			}
			
			pScrollItem.m_UILabelObjFluctuation.text = pData[iCntList].m_nDeltaRank.ToString();
			
			if(pData[iCntList].m_nDeltaRank > 0){
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_up";
			}
			else if(pData[iCntList].m_nDeltaRank == 0){
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_mid";
				pScrollItem.m_UISPObjFluctuation.transform.localScale = new Vector3 (16f, 7f, 1f);
			}
			else{
				pScrollItem.m_UISPObjFluctuation.spriteName = "Ranking_aw_down";	
			}

			pScrollItem.m_UILabelObjNation.text = UIDefineInfo.GetNationFullEnglishName(pData[iCntList].m_indexNation);

			int nFameOld = (int)pData[iCntList].m_fPointNationOld;
			int nFameCurrent = (int)pData[iCntList].m_fPointNationCurrent;
			int nFameSum = nFameOld + nFameCurrent;

			pScrollItem.m_UILabelObjSeason1.text = nFameOld.ToString();
			pScrollItem.m_UILabelObjSeason2.text = nFameCurrent.ToString();
			pScrollItem.m_UILabelObjScore.text = nFameSum.ToString();
			
			pScrollItem.m_UISPObjNA.spriteName = UIDefineInfo.GetNation(pData[iCntList].m_indexNation);
			

			appDataTeamBasic pDataBasicTeam = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			appDataLogin pDataLogin			= (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			
			if( pDataBasicTeam.m_stTeamBasic.m_indexNation == pData[iCntList].m_indexNation){
				for(int nSprBgCnt = 0; nSprBgCnt < pScrollItem.m_UISprBG.Length ; nSprBgCnt++){
					pScrollItem.m_UISprBG[nSprBgCnt].color = new Color(1f, 1f, 1f);
					pScrollItem.m_UISprBG[nSprBgCnt].spriteName = "Players More_t_box03";
				}
			}
			
		}
		
		m_goNationScrollItem.SetActive(false);
	}
	
	void OnDragFinished()
	{
		// Measures how far the dragged content lies outside the clip area. The sign of y tells
		// whether the top or the bottom end was passed.
		Vector3 vConstrainOffset = m_UIDPObject.panel.CalculateConstrainOffset( m_UIDPObject.bounds.min, m_UIDPObject.bounds.max );

		if( vConstrainOffset.y > 0){	// UpEnd
		}
		else if( vConstrainOffset.y < 0){	// DownEnd
		}
	}

}
