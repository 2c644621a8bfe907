/*
 * Switches the player-selection window between a search-filter panel and a results panel, and
 * routes its two buttons by the mode held in m_eSPUT. SetUIType is the one place that changes the
 * mode. It also toggles the two panels and refreshes the select button's label on the team line-up
 * screen, so mode, visible panel and label stay in step.
 */
using UnityEngine;
using System.Collections;

public class WncSelectPlayer : MonoBehaviour
{
	public enum eSelectPlayerUIType
	{
		eSearch,
		eResult,
	}

	public eSelectPlayerUIType m_eSPUT;
	public WncSelectPlayerFilter m_pWncSelectPlayerFilter;
	public GameObject m_pResult;
	public WncSelectPlayerSearchedList m_pSearchedList;
	public WncSelectPlayerSelectedList m_pSelectedList;

	void Start ()
	{
		appLog.Log(this+" Start  "+ m_pResult.activeSelf+" "+m_pResult.activeInHierarchy);
		SetUIType(eSelectPlayerUIType.eResult);
	}

	IEnumerator StartPost()
	{
		yield return null;
		SetUIType(eSelectPlayerUIType.eResult);
	}
	
	public void SetSelectBtnLabel()
	{
		appLog.Log("SetSelectBtnLabel m_eSPUT : "+m_eSPUT);
		GameObject UITeamLineUp = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp);
		if(UITeamLineUp !=null)
		{
			SquadUI pTeamLineUp = UITeamLineUp.GetComponent<SquadUI>();

			// The label follows the mode. In results mode this button opens the search; in search
			// mode the same button resets the filter (see OnClickSelectPlayerBtn).
			UILabel SelectBtnLabel =pTeamLineUp.comBottomMenu.m_ulSelectPlayerBtn;
			if(m_eSPUT == eSelectPlayerUIType.eResult)
			{
				SelectBtnLabel.text ="$KeyString:UI_World_menu_22";
			}
			else
			{
				SelectBtnLabel.text ="$KeyString:UI_TRANSFER_Filter_14";
			}
		}
	}

	public void OnClickOKBtn()
	{
		appLog.Log("OnClickOKBtn m_eSPUT : "+m_eSPUT);
		// OK sends the filter in search mode. In results mode it asks to confirm the chosen
		// players, which shows nothing when none are chosen.
		switch(m_eSPUT)
		{
		case eSelectPlayerUIType.eSearch:
			m_pWncSelectPlayerFilter.SendFilterData();
			break;
		case eSelectPlayerUIType.eResult:
			m_pSearchedList.ShowPopup(WncSelectPlayerSearchedList.eSelectPlayerSaveType.OK_Save);
			break;
		}
	}

	public void OnClickSelectPlayerBtn()
	{
		appLog.Log("OnClickSelectPlayerBtn m_eSPUT : "+m_eSPUT);
		if(m_eSPUT == eSelectPlayerUIType.eResult)
		{
			SetUIType(eSelectPlayerUIType.eSearch);
		}
		else
		{
			m_pWncSelectPlayerFilter.Initialize();
		}
	}

	public void SetUIType(eSelectPlayerUIType eSPUT)
	{
		m_eSPUT = eSPUT;
		appLog.Log("SetUIType : "+eSPUT);
		switch(eSPUT)
		{
		case eSelectPlayerUIType.eSearch:
			m_pWncSelectPlayerFilter.gameObject.SetActive(true);
			m_pResult.SetActive(false);
			break;
		case eSelectPlayerUIType.eResult:
			m_pWncSelectPlayerFilter.gameObject.SetActive(false);
			m_pResult.SetActive(true);
			break;
		}
		SetSelectBtnLabel();
	}


}
