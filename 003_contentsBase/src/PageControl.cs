/*
 * Keeps one page choice per control and, when clicked, either logs out through the shared data
 * manager or shows exactly one of four setting panels under the FoundationUI root and passes the
 * page to the FoundationUI component. SetPageView must be called before a click, or the value
 * stays eNone and nothing happens. Start must also have run first, because it looks up the panels
 * that a click toggles.
 */
using UnityEngine;
using appMgr;

public class PageControl : MonoBehaviour {

    public enum E_PageView
    {
        eNone,
        eLogin,
        eNation,
        eTeam,
        eLicense,  // 선수구단소유
        eCoach,
        eCreate,//선수 생성
    }

	private E_PageView m_ePageView = E_PageView.eNone;
	
	//FoundationUI 설정
	public GameObject FoundationUI;
	public GameObject FoundationUIScript;
	GameObject m_pNationSettingPanel;
	GameObject m_pTeamSettingPanel;
	GameObject m_pLicenseSelectSettingPanel;
    GameObject m_pCoachSettingPanel;

	public void SetPageView( E_PageView ePageView )
	{
		m_ePageView = ePageView;
	}
	public E_PageView GetPageView()
	{
		return m_ePageView;
	}

	/// <summary>
	/// FindChild returns null for a missing name, so .gameObject throws unless all four panel names
	/// exist as direct children of FoundationUI.
	/// </summary>
	void Start () 
	{
        //FoundationUI
        m_pNationSettingPanel = FoundationUI.transform.FindChild("pnl_NationSetting").gameObject;
        m_pTeamSettingPanel = FoundationUI.transform.FindChild("pnl_TeamSetting").gameObject;
        m_pLicenseSelectSettingPanel = FoundationUI.transform.FindChild("pnl_LicenseSelectSetting").gameObject;
        m_pCoachSettingPanel = FoundationUI.transform.FindChild("pnl_CoachSetting").gameObject;
	}

	/// <summary>
	/// Only forwards to ClickEvent, which other code can also call directly.
	/// </summary>
	void OnClick()
	{
		ClickEvent();
	}

    public void ClickEvent()
    {
		appLog.LogError(m_ePageView);
        switch (m_ePageView)
        {
            case E_PageView.eLogin:
                appMgr.appDataMgr.Instance.OnLogoutByFenvirio();
                break;

            case E_PageView.eNation:
            case E_PageView.eTeam:
            case E_PageView.eLicense:
            case E_PageView.eCoach:

                ////////////////////////////////////////////////////////////////////////////
                ///UI Event Kind Setting
                ////////////////////////////////////////////////////////////////////////////
                m_pNationSettingPanel.SetActive((E_PageView.eNation == m_ePageView) ? true : false);
                // Each panel is compared with the same stored page, so for eTeam only the team
                // panel ends up active and the other three are hidden.
                m_pTeamSettingPanel.SetActive((E_PageView.eTeam == m_ePageView) ? true : false);
                m_pLicenseSelectSettingPanel.SetActive((E_PageView.eLicense == m_ePageView) ? true : false);
                m_pCoachSettingPanel.SetActive((E_PageView.eCoach == m_ePageView) ? true : false);
                // The same FoundationUI component is fetched twice: first it receives the page,
                // then its common button setup runs.
                FoundationUIScript.GetComponent<FoundationUI>().SetPageView(m_ePageView);
                FoundationUIScript.GetComponent<FoundationUI>().SetCommonButtonEvent();
                break;
            // eCreate and eNone match no panel, so a click with either leaves the panels and
            // FoundationUI unchanged.
            case E_PageView.eCreate:
                break;
        }
    }
}
