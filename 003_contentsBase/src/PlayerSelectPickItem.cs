/*
 * Shows one player's localized name on the pick item and widens its background to the label.
 */
using UnityEngine;

public class PlayerSelectPickItem : MonoBehaviour {

	public UILabel comPlayerName;
	public GameObject gobBG;

	public contentsBase.T_stPlayerInfo m_pPlayerInfo;

	public void SetData ( contentsBase.T_stPlayerInfo info )
	{
		m_pPlayerInfo = info;
		comPlayerName.text = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal ( info.m_stPlayerInfoBasic.m_strPlayerName );
		// Background x scale is the label's lineWidth plus 10, e.g. 120 gives 130; y is kept and z
		// is set to 1.
		gobBG.transform.localScale = new Vector3 ( this.comPlayerName.lineWidth + 10, gobBG.transform.localScale.y, 1 );
	}
}
