/*
 * Fills one comparison row with a title and both players' values. It alternates the background
 * sprite by row parity and recolors the larger side according to the marker.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;

public class PlayerCompareRecordDetailChild : MonoBehaviour {

	public UILabel		comLeftVal;
	public UILabel		comRightVal;
	public UILabel		comTitle;

	public UISprite		comBG;

	public void SetData(bool IsOdd, string strTitle, string strLeftVal, string strRightVal, short sBigger, PlayerCompareRecordDetail.eRecordDetailType type)
	{
		appLog.LogWarning("strLeftVal : " + strLeftVal + "  fRightVal " + strRightVal);

		// Award sections are drawn as icons by the parent, so an Award row is left unchanged.
		if(type != PlayerCompareRecordDetail.eRecordDetailType.Award)
		{
			if(IsOdd)
				comBG.spriteName = "PlayerDetail_List_Bg_27px_01";
			else
				comBG.spriteName = "PlayerDetail_List_Bg_27px_02";

			comTitle.text = strTitle;
			comLeftVal.text = strLeftVal;
			comRightVal.text = strRightVal;

			// Only the winning label, or both when the marker is 0, is recolored with the title
			// color for 99; the other label keeps its prefab color.
			if(sBigger == -1)
			{
				comLeftVal.color = UIDefineInfo.TransStatusTitleColor(99);
			}else if(sBigger == 1){
				comRightVal.color = UIDefineInfo.TransStatusTitleColor(99);
			}else if(sBigger == 0){
				comRightVal.color = UIDefineInfo.TransStatusTitleColor(99);
				comLeftVal.color = UIDefineInfo.TransStatusTitleColor(99);
			}
		}
	}
}
