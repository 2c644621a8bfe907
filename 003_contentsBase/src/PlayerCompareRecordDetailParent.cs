/*
 * Builds one comparison section from parallel lists. Current and Total produce one text row per
 * title. Award produces a pair of icon grids, the left player's and then the right player's, for
 * each award title. The background scale and the BoxCollider height are then set to cover the
 * section, and both templates are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;
using contentsBase;
using utilCommon;

public class PlayerCompareRecordDetailParent : MonoBehaviour {

	public UILabel		comTitle;

	public GameObject	gobBG;
	public GameObject	gobBasicChildItem;
	public GameObject	gobBasicAwardItem;

	public List<PlayerCompareRecordDetailChild>	listComDetailChild = new List<PlayerCompareRecordDetailChild>();

	/// <summary>
	/// Horizontal distance from the left award grid to the right one.
	/// </summary>
	float m_fAwardRightStartDeltaX = 160.0f;
	/// <summary>
	/// The award grids have two columns spaced 73 units apart and rows 65 units apart.
	/// </summary>
	float m_fAwardDeltaX = 73.0f;
	float m_fAwardDeltaY = 65.0f;

	/// <summary>
	/// Fixed section height used for both text-row section types.
	/// </summary>
	float m_fMaxY = 255.0f;

	public void SetData(string strTitle, List<string> listTitle, List<string> listLeftVal, List<string> listRightVal, List<short> listBigger, PlayerCompareRecordDetail.eRecordDetailType type)
	{
		appLog.LogWarning("listTitle : " + listTitle.Count +"   listLeftVal : " + listLeftVal.Count + "   listRightVal : " + listRightVal.Count + "   listBigger : " + listBigger.Count);

		comTitle.text = strTitle;
		switch(type)
		{
		case PlayerCompareRecordDetail.eRecordDetailType.Current:
		case PlayerCompareRecordDetail.eRecordDetailType.Total:
			{
				// One row per title, placed 30 units apart below the row template; the value and
				// marker lists need at least as many entries as there are titles.
				for(int i=0; i<listTitle.Count; i++)
				{
					GameObject gob = NGUITools.AddChild(this.gameObject, gobBasicChildItem);


					Vector3 vPos = gobBasicChildItem.transform.localPosition;
					vPos.y -= 30*i;
					gob.transform.localPosition = vPos;

					PlayerCompareRecordDetailChild child = gob.GetComponent<PlayerCompareRecordDetailChild>();

					appLog.LogWarning("strLeftVal : " + listLeftVal[i] + "  fRightVal " + listRightVal[i]);


					// True for i = 0, 2, 4, so the first row and every second row after it use the
					// odd background.
					child.SetData((i+1)%2 == 1, listTitle[i], listLeftVal[i], listRightVal[i], listBigger[i], type);
					listComDetailChild.Add(child);

			
				}

				gobBasicChildItem.SetActive(false);
				gobBasicAwardItem.SetActive(false);

				Vector3 vScale = gobBG.transform.localScale;
				// Background and collider get the same 255 height, and a center of -127.5 makes
				// the box extend downward from the section origin.
				vScale.y = m_fMaxY;
				gobBG.transform.localScale = vScale;
				BoxCollider collider = this.gameObject.GetComponent<BoxCollider>();
				vScale = collider.size;
				vScale.y = m_fMaxY;
				collider.size = vScale;

				vScale = collider.center;
				vScale.y = collider.size.y * -0.5f;
				collider.center = vScale;
			}
			break;
			
		case PlayerCompareRecordDetail.eRecordDetailType.Award:
			{
				for(int i=0; i<listTitle.Count; i++)
				{
					appLog.LogWarning("strTitle : " + listTitle[i] + "  strLeftVal : " + listLeftVal[i] + "  fRightVal " + listRightVal[i]);

					eCategoryPlayerRank ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;

					// Maps the plain title codes from PlayerCompareRecordDetail to rank
					// categories; any other string stays Invalid.
					if("MOM" == listTitle[i]){
						ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
					}else if("GOAL" == listTitle[i]){
						ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Goal;
					}else if("ASSIST" == listTitle[i]){
						ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Assist;
					}else if("INTERCEPT" == listTitle[i]){
						ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
					}else if("GOODDEFENCES" == listTitle[i]){
						ePlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
					}


					GameObject gob = NGUITools.AddChild(this.gameObject, gobBasicAwardItem);
					gob.transform.localScale = new Vector3(0.75f, 0.75f, 1.0f);
					Vector3 vPos = gobBasicAwardItem.transform.localPosition;
					// Column is i % 2 and row is i / 2: i = 0 sits at the origin, i = 1 at x + 73,
					// i = 2 at y - 65, and i = 3 at x + 73, y - 65.
					vPos.x += m_fAwardDeltaX*(i%2);
					vPos.y -= m_fAwardDeltaY*(i/2);
					gob.transform.localPosition = vPos;
					AwardIcon awardLeft = gob.GetComponent<AwardIcon>();
					// Convert.ToInt32 parses the count string and throws FormatException if the
					// text is not numeric.
					awardLeft.SetAward(System.Convert.ToInt32(listLeftVal[i]), ePlayerRank);

					gob = NGUITools.AddChild(this.gameObject, gobBasicAwardItem);
					gob.transform.localScale = new Vector3(0.75f, 0.75f, 1.0f);
					vPos = gobBasicAwardItem.transform.localPosition;
					vPos.x += m_fAwardRightStartDeltaX + m_fAwardDeltaX*(i%2);
					vPos.y -= m_fAwardDeltaY*(i/2);
					gob.transform.localPosition = vPos;
					AwardIcon awardRight = gob.GetComponent<AwardIcon>();
					awardRight.SetAward(System.Convert.ToInt32(listRightVal[i]), ePlayerRank);

				}

				gobBasicChildItem.SetActive(false);
				gobBasicAwardItem.SetActive(false);

				Vector3 vScale = gobBG.transform.localScale;

				// Integer division sets the height by pairs of titles; for example, with the
				// template at y = -40 and 4 titles, fSizeY is -40 - 2 * 65 = -170.
				float fSizeY = gobBasicAwardItem.transform.localPosition.y - (listTitle.Count/2)*m_fAwardDeltaY;
				appLog.LogWarning(" fSizeY : " + fSizeY);
				// The background takes the negated value, 170 in that example, while the collider
				// keeps -170, which puts its center at +85.
				vScale.y = -fSizeY;
				gobBG.transform.localScale = vScale;
				BoxCollider collider = this.gameObject.GetComponent<BoxCollider>();
				vScale = collider.size;
				vScale.y = fSizeY;
				collider.size = vScale;;

				vScale = collider.center;
				vScale.y = collider.size.y * -0.5f;
				collider.center = vScale;
			}
			break;
		}
	}
}
