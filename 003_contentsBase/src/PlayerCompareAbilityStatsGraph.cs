/*
 * Shows one category as two horizontal bars. The category title key is swapped for its
 * abbreviation key, and each bar is scaled as value/100 of a full width saved in Awake.
 */
using UnityEngine;

// 선수 비교 능력치..
public class PlayerCompareAbilityStatsGraph : MonoBehaviour 
{
	// 컴포넌트..
	public UILabel 			comTitle = null;

	public GameObject 		gobLeftValue = null;
	
	public GameObject 		gobRightValue = null;

	private float			m_StartSize = 0;
	
	private	void	Awake()
	{
		// The left bar's width is saved once and used as the full width for both bars.
		m_StartSize	= gobLeftValue.transform.localScale.x;
	}

	public void SetData(string strTitle, float fLeftVal, float fRightVal)
	{
		// Only the five category keys are swapped; any other title is shown as given.
		switch(strTitle)
		{
		case "$KeyString:UI_PlayerInformation_ab_2":
			strTitle	= "$KeyString:abbreviation_menu_22";
			break;
		case "$KeyString:UI_PlayerInformation_ab_3":
			strTitle	= "$KeyString:abbreviation_menu_23";
			break;
		case "$KeyString:UI_PlayerInformation_ab_4":
			strTitle	= "$KeyString:abbreviation_menu_24";
			break;
		case "$KeyString:UI_PlayerInformation_ab_5":
			strTitle	= "$KeyString:abbreviation_menu_25";
			break;
		case "$KeyString:UI_PlayerInformation_ab_6":
			strTitle	= "$KeyString:abbreviation_menu_26";
			break;
		}
		
		comTitle.text = strTitle;


		// For example, 72.5 gives 0.725 of the full width. The zero check gives the same result as
		// the division would.
		float fLeftBarRatio	= fLeftVal == 0 ? 0 : fLeftVal / 100;
		float fRightBarRatio	= fRightVal == 0 ? 0 : fRightVal / 100;
		gobLeftValue.transform.localScale	= new Vector3( m_StartSize * fLeftBarRatio, gobLeftValue.transform.localScale.y, gobLeftValue.transform.localScale.z );
		gobRightValue.transform.localScale	= new Vector3( m_StartSize * fRightBarRatio, gobRightValue.transform.localScale.y, gobRightValue.transform.localScale.z );
	}
}
