/*
 * Shows one comparison row: a title plus a value for each side. A side shows a text label, or,
 * when its star count isn't -1, a row of stars centred in its group instead. Each side is handled
 * on its own, so one side can show text while the other shows stars.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
public class TeamInfoOtherCompareItem : MonoBehaviour {
	public UILabel TitleInfoLabel;
	public UILabel MyInfoLabel;
	public UILabel OtherInfoLabel;

	public GameObject MyStarGroup;
	public UISprite[] MyStarSprite;
	
	public GameObject OtherStarGroup;
	public UISprite[] OtherStarSprite;

	private const float m_confStarSizeWidth = 15F;

	// String
	public void SetData(string strTitle, string strMyInfo, string strOtherInfo, int iMyStarCount = -1, int iOtherStarCount = -1)
	{
		// 별 info인가?
		bool bMyStarInfo = (iMyStarCount != -1);
		bool bOtherStarInfo = (iOtherStarCount != -1);

		TitleInfoLabel.text = strTitle;
		MyInfoLabel.text = (bMyStarInfo == false)?strMyInfo:"-";
		OtherInfoLabel.text = (bOtherStarInfo == false)?strOtherInfo:"-";

		MyInfoLabel.gameObject.SetActive(!bMyStarInfo);
		OtherInfoLabel.gameObject.SetActive(!bOtherStarInfo);


		// star info set
		if(bMyStarInfo)
		{
			// Stars are 15 wide with a 1 gap, so the group spans count*16-1. For 3 stars that is
			// 47, and star i sits at -23.5 + 16*i, giving -23.5, -7.5 and 8.5. A count of 0 still
			// counts as star info: the label is hidden and the group is shown with no stars.
			float fStarInfoGroupSize = iMyStarCount * m_confStarSizeWidth + iMyStarCount - 1F;
			
			// The array needs at least ten sprites. Only the first count are turned on; the rest
			// are still positioned but stay hidden.
			for(int i = 0; i < 10; i++)
			{
				// active 유무
				MyStarSprite[i].gameObject.SetActive((i < iMyStarCount));
				
				// 위치 조정
				MyStarSprite[i].transform.localPosition = new Vector3( -(fStarInfoGroupSize / 2) + ( 16F * i ) ,MyStarSprite[i].transform.localPosition.y,MyStarSprite[i].transform.localPosition.z );
			}
		}

		if(bOtherStarInfo)
		{
			float fStarInfoGroupSize = iOtherStarCount * m_confStarSizeWidth + iOtherStarCount - 1F;
			
			for(int i = 0; i < 10; i++)
			{
				// active 유무
				OtherStarSprite[i].gameObject.SetActive((i < iOtherStarCount));
				
				// 위치 조정
				OtherStarSprite[i].transform.localPosition = new Vector3(-(fStarInfoGroupSize / 2) + ( 16F * i), OtherStarSprite[i].transform.localPosition.y, OtherStarSprite[i].transform.localPosition.z );
			}
		}


		// star group set
		MyStarGroup.gameObject.SetActive(bMyStarInfo);
		OtherStarGroup.gameObject.SetActive(bOtherStarInfo);
	}

}
