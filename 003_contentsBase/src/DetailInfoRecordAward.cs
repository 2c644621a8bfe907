/*
 * Lays out award icons in a row: each AddAwardItem clones the template, sets its count and
 * category, and places it 122 units further right than the one before.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using dataCommon;
using contentsBase;

public class DetailInfoRecordAward : MonoBehaviour {
	public GameObject gobBasicItem;
	private int m_nItemCount = 0;
	
	public void AddAwardItem( int nCount , eCategoryPlayerRank type ){
		GameObject item = NGUITools.AddChild( gameObject , gobBasicItem );
		item.SetActive( true );
		item.GetComponent<AwardIcon>().SetAward(nCount,type);

		Vector3 vPos = gobBasicItem.transform.localPosition;
		vPos.x += m_nItemCount * 122;
		item.transform.localPosition = vPos;

		++m_nItemCount;
		gobBasicItem.SetActive( false );
	}	
}
