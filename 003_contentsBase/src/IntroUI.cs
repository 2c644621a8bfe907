using UnityEngine;

using utilCommon;
using netCommon;
using appCommon;
using appMgr;

/// <summary>
/// Script of the intro screen (Prefabs/01_Intro/pfb_Intro), kept as appDataMgr.IntroScript and
/// registered as eUIType.Intro. It shows the login page and starts the login: the developer login
/// with the account typed into its inputs (the one last used, or the one of config/client.xml), or
/// the sign-in service's member and Facebook logins. After a login the banner service is asked for
/// its full banner; when that closes, the main data is asked for, and its reply opens the lobby or
/// the team creation.
/// </summary>
public class IntroUI : MonoBehaviour
{
	/// <summary>
	/// Developer login page: the id and password inputs, the login and the account creation buttons.
	/// </summary>
	public GameObject m_goDevelopPage;
	/// <summary>
	/// Sign-in service page: the member and Facebook login buttons.
	/// </summary>
	public GameObject m_goMemberPage;

	public UIInput m_inputID;
	public UIInput m_inputPassword;

	public GameObject m_btnLogin;
	public GameObject m_btnCreateAccount;
	public GameObject m_btnMember;
	public GameObject m_btnFacebook;

	void Awake()
	{
		utilSingleTon<appDataMgr>.Instance.IntroScript = this;
	}

	void Start()
	{
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Intro, gameObject);

		UIEventListener.Get(m_btnLogin).onClick = OnLoginDeveloper;
		UIEventListener.Get(m_btnCreateAccount).onClick = OnCreateAccount;
		UIEventListener.Get(m_btnMember).onClick = OnLoginMember;
		UIEventListener.Get(m_btnFacebook).onClick = OnLoginFacebook;

		SetPage();
	}

	void OnDestroy()
	{
		if (utilSingleTon<appDataMgr>.Instance.IntroScript == this)
		{
			utilSingleTon<appDataMgr>.Instance.IntroScript = null;
		}
	}

	/// <summary>
	/// Shows the login page of the login mode, ready for a new login.
	/// </summary>
	public void SetPage()
	{
		utilSingleTon<appDataMgr>.Instance.m_bIsSendPacket = false;

		// 개발 로그인 (1) / 회원 로그인 (0)
		bool bDevelopLogin = (1 == appConfig.GetConfigInt(appConfig.E_ConfigType.LoginMode));

		m_goDevelopPage.SetActive(bDevelopLogin);
		m_goMemberPage.SetActive(!bDevelopLogin);

		if (false == bDevelopLogin)
		{
			return;
		}

		// The account of the last login here, or else the one of client.xml.
		string strID = appConfig.GetConfig(appConfig.E_ConfigType.LoginID_Dev);
		string strPassword = appConfig.GetConfig(appConfig.E_ConfigType.LoginPW_Dev);

		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (0 >= strID.Length && null != pLoginData)
		{
			strID = pLoginData.m_strId;
			strPassword = pLoginData.m_strPassword;
		}

		m_inputID.text = strID;
		m_inputPassword.text = strPassword;
	}

	#region Login
	/// <summary>
	/// Puts the typed account into the login data as a developer login. False while a login is on
	/// its way.
	/// </summary>
	bool SetDeveloperAccount()
	{
		if (utilSingleTon<appDataMgr>.Instance.m_bIsSendPacket)
		{
			return false;
		}

		appDataLogin pLoginData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (null == pLoginData)
		{
			return false;
		}

		pLoginData.m_strId = m_inputID.text.Trim();
		pLoginData.m_strPassword = m_inputPassword.text;
		pLoginData.m_eLoginType = E_LoginTypeByFenvirio.Developer;

		return true;
	}

	void OnLoginDeveloper(GameObject go)
	{
		appLog.Log("IntroUI.OnLoginDeveloper");

		if (false == SetDeveloperAccount())
		{
			return;
		}

		StartLogin("IntroUI - OnLoginDeveloper");
	}

	/// <summary>
	/// Creates the typed account on the login server; the server's answer comes back as a popup
	/// (ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER), which calls OnGotoFoundationScene.
	/// </summary>
	void OnCreateAccount(GameObject go)
	{
		appLog.Log("IntroUI.OnCreateAccount");

		if (false == utilSingleTon<theAppMain>.Instance.m_client.IsConnectionStartable())
		{
			return;
		}

		if (false == SetDeveloperAccount())
		{
			return;
		}

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f);

		utilSingleTon<theAppMain>.Instance.m_client.GetConnectionMgr().ModifyStep(CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect, "IntroUI - OnCreateAccount");
	}

	/// <summary>
	/// The sign-in service's logins; the service answers through appDataMgr when someone is
	/// signed in.
	/// </summary>
	void OnLoginMember(GameObject go)
	{
		AndroidAuthManager.getInstance().loginMemberByUnity();
	}

	void OnLoginFacebook(GameObject go)
	{
		AndroidAuthManager.getInstance().loginFacebookByUnity();
	}

	/// <summary>
	/// Connects with the login data: login server, session server, lobby. theAppMain answers with
	/// OnShowFullBanner, or with a popup that calls OnConnectPopupAlert.
	/// </summary>
	void StartLogin(string strInvoker)
	{
		if (false == utilSingleTon<theAppMain>.Instance.m_client.IsConnectionStartable())
		{
			appLog.LogWarning("IntroUI.StartLogin : the connection is busy");
			return;
		}

		utilSingleTon<appDataMgr>.Instance.m_bIsSendPacket = true;

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f);

		utilSingleTon<theAppMain>.Instance.m_client.StartConnection(strInvoker);
	}

	/// <summary>
	/// The developer account was created: log in with it. It has no team yet, so the main data
	/// leads to the team creation (pfb_Foundation).
	/// </summary>
	void OnGotoFoundationScene()
	{
		OnLoginDeveloper(m_btnLogin);
	}

	/// <summary>
	/// A login or a request failed and its popup was closed: the login page comes back.
	/// </summary>
	void OnConnectPopupAlert()
	{
		appLog.Log("IntroUI.OnConnectPopupAlert");

		SetPage();
	}

	/// <summary>
	/// The loading overlay ran out before the server answered.
	/// </summary>
	void OnPopupServerConnectFail()
	{
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

		utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Log-in_Sign_15", gameObject, "OnConnectPopupAlert", gameObject, "OnConnectPopupAlert", E_EffectSoundType.AlertAlarm, string.Empty);
	}
	#endregion

	#region Banner
	/// <summary>
	/// Logged in (theAppMain.OnSuccessLogin): the developer account is kept for the next start, and
	/// the banner service is asked for its full banner.
	/// </summary>
	void OnShowFullBanner()
	{
		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null != pLoginData && E_LoginTypeByFenvirio.Developer == pLoginData.m_eLoginType)
		{
			appConfig.SetConfig(appConfig.E_ConfigType.LoginID_Dev, pLoginData.m_strId);
			appConfig.SetConfig(appConfig.E_ConfigType.LoginPW_Dev, pLoginData.m_strPassword);
		}

		utilSingleTon<appDataMgr>.Instance.OnShowFullBannerByFenvirio();
	}

	/// <summary>
	/// The full banner is closed (or none was shown): on into the game with the main data.
	/// </summary>
	void OnCloseFullBanner()
	{
		appLog.Log("IntroUI.OnCloseFullBanner");

		utilSingleTon<appSceneMgr>.Instance.OnGotoMainScene();
	}
	#endregion

	/// <summary>
	/// A Facebook token arrived from the sign-in service: the player's Facebook id is asked for.
	/// </summary>
	public void OnRequestMyFacebookID()
	{
		StartCoroutine(utilSingleTon<appDataMgr>.Instance.coGetMyFacebookInfo(utilSingleTon<appDataMgr>.Instance.FacebookToken));
	}
}
