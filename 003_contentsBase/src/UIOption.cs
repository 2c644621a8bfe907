/*
 * Runs the options screen. On start it copies saved config into the alarm and normal sub-panels
 * and into the shared option record in appDataMgr, and fills in the account panel's login state.
 * The back key turns the panel state into a new option record. When that record differs from the
 * stored one, or the language changed, it is saved locally and sent to the lobby server as an XML
 * string, with a main data request when the language changed. Taps on the logo are matched against
 * a tap pattern that then toggles debug mode and can open the credits.
 */
using UnityEngine;
using System.Collections;

public class UIOption : MonoBehaviour
{
	public UIOptionAlram  m_goAlram = null;
	public UIOptionNormal m_goNormal = null;
	public UIOptionAccount m_goAccount = null;
	public UIOptionCredit m_goCredit = null;
	
	/// <summary>
	/// Language value captured by OnLoad; OnSave compares it with the current appDataMgr language
	/// to detect a change made while the screen was open.
	/// </summary>
	public int m_iCurrentLang = 0;
	
	/// <summary>
	/// 배전버징 시크릿코드
	/// </summary>
	private static readonly int[] con_arriSecretCode = new int[] { 1, 4, 1, 1 };
	/// <summary>
	/// Which group of con_arriSecretCode is being entered (0–3), 4 once the pattern is complete,
	/// and 1411 after the next tap; iStateCodeIndex counts the taps in the current group.
	/// </summary>
	private int iStateSecretCode    = 0;
	private int iStateCodeIndex     = 0;
	/// <summary>
	/// The logo last tapped, which OnLogoAphlanEnd clones and the debug toggle recolors;
	/// goSecret1411Scale holds the enlarged clone until it is destroyed.
	/// </summary>
	private GameObject goSecret1411 = null;
	private GameObject goSecret1411Scale = null;
	  
	/// <summary>
	/// OnLoad runs before the account branch, so the panels are filled even when the editor path
	/// returns early. Outside development builds, the editor uses FENVIRIO without setting an ID,
	/// while devices take the state and ID from appDataMgr. Development builds use the login data
	/// ID.
	/// </summary>
	private void Start () 
	{
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Option;
		appMgr.appUIMgr.Instance.RegisterUI(appMgr.eUIType.Option, this.gameObject, false, true);
		
		appLog.Log("UIOption - Start");
		
		OnLoad();
		
		if (appMgr.appDataMgr.Instance.m_bDevelopVersion == false)
		{
			if (RuntimePlatform.WindowsEditor == Application.platform)
			{
				appLog.Log("RuntimePlatform.WindowsEditor == Application.platform");
				m_goAccount.m_eLoginState = UIOptionAccount.LOGINSTATE.FENVIRIO;
				m_goAccount.SetState();
				return;
			}
			else
			{
				appLog.Log("RuntimePlatform.WindowsEditor == Application.platform no");
				m_goAccount.m_eLoginState = (UIOptionAccount.LOGINSTATE)appMgr.appDataMgr.Instance.GetIndexUserTypeByFenvirio();
				m_goAccount.m_sID = appMgr.appDataMgr.Instance.GetStringIDbyFenvirio();
			}
		}
		else
		{
			appLog.Log("RuntimePlatform.WindowsEditor == Application.platform else");
			m_goAccount.m_eLoginState = UIOptionAccount.LOGINSTATE.FENVIRIO;
			m_goAccount.m_sID = appMgr.appDataMgr.Instance.m_pLoginData.m_strId;
		}
		m_goAccount.SetState();
	}	
	
		/// <summary>
	/// 키 입력 처리 루틴
	/// </summary>
    private void Update()
    {
		// Escape first closes an open nation-select popup if one exists. Only otherwise, and when
		// appUIMgr allows a back action, are the options saved and the screen destroyed, which in
		// turn runs OnDestroy.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			GameObject goNation = GameObject.Find("pfb_NationSelect(Clone)");
			if (goNation != null) {
				GameObject.Destroy (goNation);
			}
			else if (appMgr.appUIMgr.Instance.OnCheckBackBtn()) {
				ClickBackBtn();
				Object.Destroy(this.gameObject);
			}
        }
    }
	
	/// <summary>
	/// Forwards a nation index to the normal panel; if there is no panel, nothing happens.
	/// </summary>
	private void SelectNationClick(int idx)
	{
		appLog.Log("idx : " + idx);
		if (m_goNormal != null) {
			m_goNormal.SelectNationClick (idx);
		}
	}
	
	public void OnLoad ()
	{
		appLog.Log("OnLoad()");		
		
		/// Normal
		{
			bool bState = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_ToolTip);
			bState = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_ToolTip);
			// Each stored flag drives a pair of On/Off objects. The record in appDataMgr is then
			// written from activeSelf, so it matches what the panel shows.
			m_goNormal.m_goToToolTipOn .SetActive (bState);
			m_goNormal.m_goToToolTipOFF.SetActive (!bState);
			appMgr.appDataMgr.Instance.m_stOption.bOption_ToolTip = m_goNormal.m_goToToolTipOn.activeSelf;
			
			// Gauges are stored on a 0–100 scale and the sliders use 0–1. For example, a stored 75
			// gives sliderValue 0.75 and an int 75 in the record; a fractional stored value is
			// truncated in the record.
			float fSetSendValue = (float)appConfig.GetConfigDouble(appConfig.E_ConfigType.Option_Sound_BGM_Gauge);
			m_goNormal.m_sliderBG.sliderValue = fSetSendValue * 0.01f;
			appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge = (int)fSetSendValue;
			
			fSetSendValue = (float)appConfig.GetConfigDouble(appConfig.E_ConfigType.Option_Sound_Effect_Gauge);
			m_goNormal.m_sliderEffect.sliderValue = fSetSendValue * 0.01f;
			appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_Effect_Gauge = (int)fSetSendValue;
			
			fSetSendValue = (float)appConfig.GetConfigDouble(appConfig.E_ConfigType.Option_Sound_Match_Gauge);
			m_goNormal.m_sliderMatch.sliderValue = fSetSendValue * 0.01f;
			appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge = (int)fSetSendValue;			
		}
		
		/// Alram 항목 ( 게임 오프션 )
		/// Team Title
		bool bTeamTitle = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Team_All);	
		// The team title uses a single sprite whose visibility is the flag, instead of an On/Off
		// pair.
		m_goAlram.m_sprTameTitle.gameObject.SetActive(bTeamTitle);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Team_All = m_goAlram.m_sprTameTitle.gameObject.activeSelf;
		
		/// GameStart
		bool bGameStart = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Team_MatchStart);	
		m_goAlram.m_goGameStartOn.SetActive(bGameStart);
		m_goAlram.m_goGameStartOff.SetActive(!bGameStart);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Team_MatchStart = m_goAlram.m_goGameStartOn.activeSelf;
		
		/// ClubNews
		bool bClubNews = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Team_ClubNews);	
		m_goAlram.m_goClubNewsOn.SetActive(bClubNews);
		m_goAlram.m_goClubNewsOff.SetActive(!bClubNews);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Team_ClubNews = m_goAlram.m_goClubNewsOn.activeSelf;
		
		/// FriendlyGame
		bool bFriendGame = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_FriendlyMatch_All);	
		m_goAlram.m_goFriendGameOn.SetActive(bFriendGame);
		m_goAlram.m_goFriendGameOff.SetActive(!bFriendGame);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_FriendlyMatch_All = m_goAlram.m_goFriendGameOn.activeSelf;
		
		/// Scout
		bool bScout = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Trade_Scout);	
		m_goAlram.m_goScoutOn.SetActive(bScout);
		m_goAlram.m_goScoutOff.SetActive(!bScout);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_Scout = m_goAlram.m_goScoutOn.activeSelf;
		
		/// Transger
		bool bTransger = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Trade_TransferMarket);	
		m_goAlram.m_goTransgerOn.SetActive(bTransger);
		m_goAlram.m_goTransgerOff.SetActive(!bTransger);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_TransferMarket = m_goAlram.m_goTransgerOn.activeSelf;
		
		/// FA
		bool bFA = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_Push_Trade_FAMarket);	
		m_goAlram.m_goFAOn.SetActive(bFA);
		m_goAlram.m_goFAOff.SetActive(!bFA);
		appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_FAMarket = m_goAlram.m_goFAOn.activeSelf;
		
		/// 메가폰
		bool bMegaPhone     = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_MegaPhone);	
		m_goAlram.m_goMegaPhoneOn.SetActive(bMegaPhone);
		m_goAlram.m_goMegaPhoneOff.SetActive(!bMegaPhone);
		appMgr.appDataMgr.Instance.m_stOption.bOption_MegaPhone = m_goAlram.m_goMegaPhoneOn.activeSelf;		  
		
		// The sub-panels are initialised only after all their objects have been set from config.
		m_goAlram.InitalOptionAlram();
		m_goNormal.InitalOptionNomal();
		
		/// 개발
		m_goNormal.m_sprEvent.gameObject.SetActive(true);
		// This is the snapshot that OnSave compares against; writing it back leaves the stored
		// language unchanged.
		m_iCurrentLang = appMgr.appDataMgr.Instance.m_stOption.iOption_Language;
		appMgr.appDataMgr.Instance.m_stOption.iOption_Language = m_iCurrentLang;
		
	}
	
	public void OnSave()
	{
		// Reverses OnLoad's mapping from the panel's current state: a slider at 0.754 becomes 75.4
		// and is cast to 75. The language is not on these panels, so it is taken from appDataMgr
		// as it stands now.
		appMgr.appDataMgr.stOption stOption = new appMgr.appDataMgr.stOption();
		stOption.iOption_Sound_BGM_Gauge    = (int)(m_goNormal.m_sliderBG.sliderValue * 100.0f);		
		stOption.iOption_Sound_Effect_Gauge = (int)(m_goNormal.m_sliderEffect.sliderValue * 100.0f);	
		stOption.iOption_Sound_Match_Gauge  = (int)(m_goNormal.m_sliderMatch.sliderValue * 100.0f);	
		stOption.iOption_Language = appMgr.appDataMgr.Instance.m_stOption.iOption_Language;
		stOption.bOption_ToolTip            = m_goNormal.m_goToToolTipOn.activeSelf;
		
		
		stOption.bOption_Push_FriendlyMatch_All   = m_goAlram.m_goFriendGameOn.gameObject.activeSelf;	
		stOption.bOption_Push_Team_MatchStart     = m_goAlram.m_goGameStartOn.activeSelf;
		stOption.bOption_Push_Team_ClubNews  	  = m_goAlram.m_goClubNewsOn.activeSelf;
		stOption.bOption_Push_Team_All       	  = m_goAlram.m_sprTameTitle.gameObject.activeSelf;	
		stOption.bOption_Push_Trade_Scout         = m_goAlram.m_goScoutOn.activeSelf;
		stOption.bOption_Push_Trade_TransferMarket = m_goAlram.m_goTransgerOn.activeSelf;
		stOption.bOption_Push_Trade_FAMarket      = m_goAlram.m_goFAOn.activeSelf;	
		
		stOption.bOption_MegaPhone                = m_goAlram.m_goMegaPhoneOn.activeSelf;

		/// 강제종료나 나갈 때 꼭 값 셋팅해주도록. 개발자용 언어가 선택되었을 경우에 대한 처리 
		if (m_iCurrentLang != appMgr.appDataMgr.Instance.m_stOption.iOption_Language || appMgr.appDataMgr.Instance.m_stOption.Equals(stOption) == false)
		{
			
			// Nothing is saved or sent unless the language differs from the OnLoad snapshot or
			// Equals reports a difference between the stored and new records.
			appLog.Log("옵션 수정!    : " + appMgr.appDataMgr.Instance.m_stOption.Equals(stOption));
			
			///---------------------------------------------------------
			/// Save Option Data
			///---------------------------------------------------------
			appConfig.OptionSave(stOption);
			
			///---------------------------------------------------------
			/// 언어가 바뀌었는지 체크하는 루틴
			///---------------------------------------------------------
			if (m_iCurrentLang != appMgr.appDataMgr.Instance.m_stOption.iOption_Language)
			{
				// A language change sets m_bMainRobbyPacketRefresh and asks the lobby server for
				// main data again, sending the current language code.
				appMgr.appDataMgr.Instance.m_bMainRobbyPacketRefresh = true;
				appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
				// Without login data the method returns here, after OptionSave but before
				// SendOptionSave and the assignment to m_stOption.
				if (infoLogin == null)
				{
					appLog.LogError("CLoadSceneMainRobby::ChangeScene() 로그인서버 정보 얻어오기 실패");
		            return;				
				}
				
				appLog.Log("CPT_MAIN_UB_RQ_MAIN 패킷 보냄 - 데이터 갱신만");
				contentsBase.CPT_MAIN_UB_RQ_MAIN sendPacket = new contentsBase.CPT_MAIN_UB_RQ_MAIN();
				sendPacket.m_keyRoute = infoLogin.m_serialUser;
				sendPacket.m_eLanguageCode = appConfig.GetLaguageTType();
				appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);	
				
			}
			
			/// 패킷 보내기
			SendOptionSave();
			// appConfig.OptionSave above has already set m_stOption to stOption, so SendOptionSave
			// sends the new values; this assignment only repeats it.
			appMgr.appDataMgr.Instance.m_stOption = stOption;
		}
	}
	
	/// <summary>
	/// Undoes Start's registration and help type, so this runs however the object is destroyed, not
	/// only through the back key.
	/// </summary>
	private void OnDestroy()
	{
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_MainMenu;
		appMgr.appUIMgr.Instance.UnregisterUI(appMgr.eUIType.Option);
	}
	
	/// <summary>
	/// 백버튼
	/// </summary>
	private void ClickBackBtn()
	{
		appLog.Log("ClickBackBtn()");
		OnSave();
	}
	
	private void SendOptionSave()
	{
		appLog.Log("SendOptionSave()");
		
		/// InfoLogin
		appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		
		/// sendPacket
		contentsBase.CPT_OPTION_UB_RQ_SAVE sendPacket = new contentsBase.CPT_OPTION_UB_RQ_SAVE();
		if (infoLogin == null) 
		{
			appLog.Log("InfoLogin  Null");
			return;
		}
			
		//xml 생성
		System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
		System.Xml.XmlNode root = xmlDoc.CreateElement(string.Empty, "root", string.Empty);
		xmlDoc.AppendChild(root);
			
		/// Alram	
		System.Xml.XmlElement element = xmlDoc.CreateElement(string.Empty, "ALRAM", string.Empty);
		// Each flag is written as "1" or "0". The same ALRAM element is appended after every
		// attribute, and AppendChild moves a node that is already in the tree, so root ends up
		// with one ALRAM element holding all these attributes.
		int iSendValue  = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Team_MatchStart ? 1 : 0;
		element.SetAttribute("MATCHSTART", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue  = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Team_ClubNews ? 1 : 0;
		element.SetAttribute("CLUBNEWS", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue         = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_FriendlyMatch_All ? 1 : 0;
		element.SetAttribute("FRIENDLYMATCHFRIEND", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_Scout ? 1 : 0;
		element.SetAttribute("SCOUT", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_TransferMarket ? 1 : 0;
		element.SetAttribute("TRANSFERMARKET", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue = appMgr.appDataMgr.Instance.m_stOption.bOption_Push_Trade_FAMarket ? 1 : 0;
		element.SetAttribute("FA", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);			
			
		/// Normal					
		element = xmlDoc.CreateElement(string.Empty, "NORMAL", string.Empty);
		// NORMAL likewise appears once under root, after ALRAM. The int gauges pass through float
		// only to be written, so 75 becomes "75".
		float fSendValue  = appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge;
		element.SetAttribute("BGSOUND", fSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		fSendValue  = appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_Effect_Gauge;
		element.SetAttribute("EFFECTSOUND", fSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		fSendValue  = appMgr.appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge;
		element.SetAttribute("GAMESOUND", fSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue = appMgr.appDataMgr.Instance.m_stOption.bOption_ToolTip ? 1 : 0;
		element.SetAttribute("TOOLTIP", iSendValue.ToString());	
		xmlDoc.DocumentElement.AppendChild(element);
			
		iSendValue = appMgr.appDataMgr.Instance.m_stOption.iOption_Language;
		element.SetAttribute("NATION", iSendValue.ToString());	 
		xmlDoc.DocumentElement.AppendChild(element);							
		
		
		string XmlStr_Return = string.Empty;
		using (System.IO.StringWriter textWriter = new System.IO.StringWriter())
		{
            // Flush pushes the writer's buffered output into the StringWriter, because the string
            // is read while the XmlWriter is still open.
            using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(textWriter))
            {
                xmlDoc.WriteTo(xmlWriter);
                xmlWriter.Flush();
                XmlStr_Return = textWriter.GetStringBuilder().ToString();
            }
         }	
			
		appLog.LogWarning(XmlStr_Return);
			
		sendPacket.m_keyRoute     = infoLogin.m_serialUser;
		sendPacket.m_xmlOption    = XmlStr_Return;

		appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		appLog.Log("CPT_OPTION_UB_RQ_SAVE  보냄...         " + 
					"sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", " +
			        "sendPacket.m_xmlOption : " + sendPacket.m_xmlOption);
	}
	
	/// <summary>
	/// val must be a boxed int. A value of 0 re-initialises the alarm panel, 1 the normal panel,
	/// and 2 makes the account panel request its info; other values do nothing.
	/// </summary>
	private void NaviBtnClicked(object val)
	{
		appLog.Log("NaviBtnClicked : " + (int)val);
		
		if ((int)val == 0)
		{
			m_goAlram.InitalOptionAlram();	
		}
		else if ((int)val == 1)
		{
			m_goNormal.InitalOptionNomal();
		}
		else if ((int)val == 2)
		{
			m_goAccount.Send_MyInfoPacket();
		}
	}
	
	/// <summary>
	/// Sends a recommendation info request for the logged-in user and team, then shows the network
	/// loading indicator.
	/// </summary>
	public void SetRecommandMyInfo()
	{
		appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		contentsBase.CPT_RECOMMAND_UB_RQ_MYINFO sendPacket = new contentsBase.CPT_RECOMMAND_UB_RQ_MYINFO();
		
		sendPacket.m_keyRoute   = infoLogin.m_serialUser;
		sendPacket.m_serialTeam = infoLogin.m_serialTeam;
			
		appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		appLog.Log("CPT_RECOMMAND_UB_RQ_MYINFO 패킷 보냄        " + 
			"sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", " +
			"sendPacket.m_serialTeam : " + sendPacket.m_serialTeam);
		
		appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 0, null);
	}
	
	/// <summary>
	/// Submits a recommendation code on behalf of the logged-in team. Without login data it logs
	/// and returns before sending anything or showing the loading indicator.
	/// </summary>
	public void SendCodePacket(string sz_Code)
	{
		appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		
		if(infoLogin == null)
		{
			appLog.LogError("infoLogin 정보가 없습니다.");
			return;
		}
			
		contentsBase.CPT_RECOMMAND_UB_RQ_RECOMMAND sendPacket = new contentsBase.CPT_RECOMMAND_UB_RQ_RECOMMAND();
			
		sendPacket.m_keyRoute = infoLogin.m_serialUser; 
		sendPacket.m_serialTeamRecommander = infoLogin.m_serialTeam;
		sendPacket.m_strUniqueCodeString = sz_Code;
	
		appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		appLog.Log("CPT_RECOMMAND_UB_RQ_RECOMMAND 패킷 보냄        " + 
			"sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", " +
			"sendPacket.m_serialTeamRecommander : " + sendPacket.m_serialTeamRecommander + ", " +
			"sendPacket.m_strUniqueCodeString : " + sendPacket.m_strUniqueCodeString);
		
		appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 0, null);
	}		
	
	/// <summary>
	/// Colors the logo for the stored debug flag, black when on and white when off, and keeps its
	/// current alpha. Nothing happens if no object with that name exists.
	/// </summary>
	void Awake()
	{
		bool bDebug = appConfig.GetConfigBoolean(appConfig.E_ConfigType.DebugMode);
		GameObject go = GameObject.Find("spr_1411_Logo");
		if (null == go) {
			return;
		}

		UISprite UIlogo_1411 = go.GetComponent<UISprite>();
		Color color = ColorPalette.GetPalette(bDebug ? ColorPalette.E_ColorPalette.BLACK : ColorPalette.E_ColorPalette.WHITE);
		UIlogo_1411.color = new Color(color.r, color.g, color.b, UIlogo_1411.color.a);
	}
	
	/// <summary>
	/// Counts logo taps. The first tap of a group (index 0) fades the logo in and starts
	/// coSecretCode, which after one second fades the logo out and then calls OnLogoAphlanEnd.
	/// Later taps before that point only raise iStateCodeIndex.
	/// </summary>
	void OnCredit(GameObject go)
    {
		appLog.Log("OnCredit()" + iStateSecretCode + " " + iStateCodeIndex);
		goSecret1411 = go;
		
        if (iStateCodeIndex <= 0) 
		{
			if (iStateSecretCode < 4)
			{
				TweenAlpha tw = go.GetComponent<TweenAlpha>();
				if (null == tw)	{
					tw = go.AddComponent<TweenAlpha>();
				}
				tw.from = 0.45f;
				tw.to   = 1.0f;
				tw.Reset();
				tw.enabled = true;
				// The TweenAlpha component is reused, so the callback left by coSecretCode is
				// cleared here; otherwise this fade-in would also end the group.
				tw.callWhenFinished = string.Empty;
				tw.eventReceiver = null;
				
				StartCoroutine(coSecretCode(go));
			}
			else if ( iStateSecretCode == 4 )
			{
				// Once the pattern is complete, the next tap moves to state 1411, and the
				// increment below makes the index 1.
				iStateSecretCode = 1411;
				iStateCodeIndex = 0;
			}
        }
        

        if(iStateSecretCode != 4 )
            iStateCodeIndex++;


        // Every tap while in state 1411 flips DebugMode, stores it, sets the log mode and recolors
        // the logo as Awake does.
        if (iStateSecretCode == 1411 )
        {
            bool bDebug = appConfig.GetConfigBoolean(appConfig.E_ConfigType.DebugMode);
            bDebug = !bDebug;
            appConfig.SetConfig(appConfig.E_ConfigType.DebugMode, bDebug);
            appLog.SetDebug(bDebug);

			if (null != goSecret1411) {
				UISprite UIlogo_1411 = goSecret1411.GetComponent<UISprite>();
				UIlogo_1411.color = bDebug ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.BLACK) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
			}
        }

        // The 14th tap counted in state 1411 opens the credits panel.
        if (iStateSecretCode == 1411 && 14 <= iStateCodeIndex)
        {
            m_goCredit.gameObject.SetActive(true);
            return;
        }
     }

    /// <summary>
    /// The one-second wait plus this fade-out is the time allowed to finish a group of taps, and
    /// the fade's end callback judges the group.
    /// </summary>
    IEnumerator coSecretCode(GameObject go)
    {
        yield return new WaitForSeconds(1.0f);
        TweenAlpha tw = go.GetComponent<TweenAlpha>();
        if (null == tw)	{
            tw = go.AddComponent<TweenAlpha>();
        }
        tw.from = 1;
        tw.to   = 0.45f;
        tw.Reset();
        tw.eventReceiver = this.gameObject;
        tw.callWhenFinished = "OnLogoAphlanEnd";
        tw.enabled = true;
    }

	/// <summary>
	/// 로고 오바있는 코드!	
	/// </summary>
	void OnLogoAphlanEnd()
	{
		appLog.Log("iStateSecretCode Before : " + iStateSecretCode);
		appLog.Log("iStateCodeIndex Before : " + iStateCodeIndex);
		
		/// 오브젝트 삭제처리
		if (iStateSecretCode >= 4) {
			if (null != goSecret1411Scale) {
				GameObject.Destroy(goSecret1411Scale);
			}
			
			return;
		}
		
		// A group matches when its tap count equals the pattern entry. For example, state 1
		// expects 4 taps: four taps advance to state 2, while three or five reset to 0. Entering
		// 1, 4, 1 and 1 taps in turn reaches state 4.
		if (con_arriSecretCode[iStateSecretCode] == iStateCodeIndex) {
			iStateSecretCode ++;
			iStateCodeIndex = 0;
		}
		else {
			iStateSecretCode = 0;
			iStateCodeIndex = 0;
		}
		
		appLog.Log("iStateSecretCode After : " + iStateSecretCode);
		appLog.Log("iStateCodeIndex After : " + iStateCodeIndex);
		
		if (iStateSecretCode == 4) {
			if (null == goSecret1411) {
				return;
			}
			
			// On completion the logo is cloned under the same parent with a center pivot and no
			// BoxCollider, so the clone takes no taps. The clone doubles its scale while fading
			// out over 0.5 s, and the original fades back in; that fade's end callback destroys
			// the clone.
			GameObject goNewScale = NGUITools.AddChild(goSecret1411.transform.parent.gameObject, goSecret1411);
			goSecret1411Scale = goNewScale;
			goNewScale.transform.localPosition = goSecret1411.transform.localPosition;
			goNewScale.transform.localScale = goSecret1411.transform.localScale;
			goNewScale.GetComponent<UISprite>().pivot = UISprite.Pivot.Center;;
			
			if (null != goNewScale.GetComponent<BoxCollider>()) {
				GameObject.Destroy(goNewScale.GetComponent<BoxCollider>());
			}
			
			TweenAlpha tw = goSecret1411.GetComponent<TweenAlpha>();
	        if (null == tw)	{
	            tw = goSecret1411.AddComponent<TweenAlpha>();
	        }
	        tw.from = 0.45f;
	        tw.to   = 1;
	        tw.Reset();
	        tw.eventReceiver = this.gameObject;
	        tw.callWhenFinished = "OnLogoAphlanEnd";
	        tw.enabled = true;
			
			TweenScale ts = goNewScale.AddComponent<TweenScale>();
			ts.from = goNewScale.transform.localScale;
			ts.duration = 0.5f;
			ts.to = goNewScale.transform.localScale * 2;
			ts.Reset();
			ts.enabled = true;
			
			TweenAlpha twScale = goNewScale.GetComponent<TweenAlpha>();
			
			if (null == twScale)	{
	            twScale = goNewScale.AddComponent<TweenAlpha>();
	        }
			
	        twScale.from = 1;
	        twScale.to   = 0;
			twScale.duration = 0.5f;
	        twScale.Reset();
	        twScale.enabled = true;
		}
	}
}
