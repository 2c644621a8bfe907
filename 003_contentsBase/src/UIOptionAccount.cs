/*
 * Drives the account page of the options menu. It shows the login type and account ID, the
 * player's own recommend code and count, and routes taps to notices, the homepage, FAQ, Google
 * Play Games, social login and logout. On Awake it runs a check-only asset patch to decide whether
 * to show the "!" badge for a new player card pack. That badge then doubles as the flag
 * RecvPlayerPicture reads to choose between a download prompt and a nothing-new popup. The
 * recommend code flow runs RecvCode, then the input popup, then CodeResult, which hands a valid
 * code to UIOption; the code fields and input button read m_PacketMyInfo held by appDataMgr.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using appMgr;
using appCommon;
using contentsBase;
using utilCommon;
using netCommon;

public class UIOptionAccount : MonoBehaviour {

	/// <summary>
	/// Values are explicit. NONE is the default of m_eLoginState and matches no case in SetState,
	/// so the account widgets keep whatever they showed before.
	/// </summary>
	public enum LOGINSTATE
	{
		NONE			= 0,
		FENVIRIO			= 1,
		GUEST			= 2,
		FACEBOOK		= 3,
		ACTOZGOOGLEPLUS	= 4,
	};

	public	UILabel			m_lblGameCenter;
	public	UILabel			m_lblMyCode;
	public	GameObject		m_goInputBtn;
	public	UILabel			m_lblRecommandedCount;
	
	public	GameObject		m_objGameCenter;
	public	GameObject		m_objPlayGame;
	public	GameObject		m_obj_GameCenterImg;
	public	GameObject		m_obj_PlayGameImg;

	public	UISprite		m_spr_LoginType;
	public	UILabel			m_lblAccountID;

	public	GameObject		m_goLogOut;
	public	UILabel			m_lblSocial;
	public	GameObject		m_objSocialBtn;

	/// <summary>
	/// Set from code, not the Inspector. SetState, SocialLogin and RecvSoical all branch on it, so
	/// assign it, and m_sID, before calling SetState.
	/// </summary>
	[HideInInspector]
	public	LOGINSTATE		m_eLoginState;
	
	public	UIOption		m_uiOption;

	public	UISprite		m_spr_NewPlayerPicture = null;	//새로운 선수 카드 팩 알림 "!"

	/// <summary>
	/// This placeholder is what SetState writes into the account label if no real ID has been
	/// assigned.
	/// </summary>
	[HideInInspector]
	public string 			m_sID = "ID";
	[HideInInspector]
	public bool 			m_bFaceBookLogin;

	/// <summary>
	/// The coroutine hides the badge at once, so the badge stays hidden until the check has
	/// finished.
	/// </summary>
	void	Awake()
	{
		appLog.Log("UIOptionAccount - Awake");
		//새로운 선수 카드 팩 알림 "!"을 표시하거나 숨김
		StartCoroutine(CheckPlayerCardDownload());
	}

	void Start () 
	{
		// Only Android swaps the Game Center objects for the Play Games ones; on other platforms
		// these objects keep the active states set in the scene.
		if(Application.platform == RuntimePlatform.Android)
		{
			m_objGameCenter.SetActive(false);
			m_objPlayGame.SetActive(true);
			
			m_obj_GameCenterImg.SetActive(false);
			m_obj_PlayGameImg.SetActive(true);
		}
	}
	
	public	void	Send_MyInfoPacket()
	{
		appLog.Log("Send_MyInfoPacket");
		
		CPT_RECOMMAND_UB_RQ_MYINFO			sendPacket	= new CPT_RECOMMAND_UB_RQ_MYINFO();

		// Row 0 of the login table supplies the user and team serials, and the user serial travels
		// as the routing key.
		appDataLogin	login		= (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);		//로그인 데이타

		sendPacket.m_keyRoute 	= login.m_serialUser;
		sendPacket.m_serialTeam	= login.m_serialTeam;

		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);				// 네트워크 패킷 날림!!
		
		appLog.Log("CPT_RECOMMAND_UB_RQ_MYINFO 패킷 보냄        sendPacket.m_keyRoute : " +sendPacket.m_keyRoute + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam);
		
		// The network loading indicator is turned on here, and this class never turns it off
		// again.
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
	}
	
	/// <summary>
	/// Maps m_eLoginState to the label text, login icon and social button visibility. Only GUEST
	/// shows the social button.
	/// </summary>
	public	void	SetState()
	{
		switch(m_eLoginState)
		{
			// This case and FENVIRIO set the same things: the Google icon on Android and the
			// Fenvirio icon elsewhere.
			case LOGINSTATE.ACTOZGOOGLEPLUS :
				m_lblAccountID.gameObject.SetActive(true);
				
				m_lblAccountID.text = m_sID;
				if(appConfig.GetDeviceOSType() == eOSType.eOSType_Android)
				{
					m_spr_LoginType.spriteName = "Icon_Google";
				}
				else
				{
					m_spr_LoginType.spriteName = "Icon_Fenvirio";
				}

				m_objSocialBtn.gameObject.SetActive(false);
				
				break;
		    
			case LOGINSTATE.FENVIRIO :
				m_lblAccountID.gameObject.SetActive(true);

				m_lblAccountID.text = m_sID;
				if(appConfig.GetDeviceOSType() == eOSType.eOSType_Android)
				{
					m_spr_LoginType.spriteName = "Icon_Google";
				}
				else
				{
					m_spr_LoginType.spriteName = "Icon_Fenvirio";
				}

				m_objSocialBtn.gameObject.SetActive(false);
				
				break;
			    
			case LOGINSTATE.FACEBOOK :
				m_lblAccountID.gameObject.SetActive(true);

				m_lblAccountID.text = m_sID;
				m_spr_LoginType.spriteName = "Icon_Facebook";
				m_objSocialBtn.gameObject.SetActive(false);
				
				break;
			    
			case LOGINSTATE.GUEST :
				m_lblAccountID.gameObject.SetActive(true);

				m_lblAccountID.text = m_sID;
				m_spr_LoginType.spriteName = "Icon_Guest";
				m_objSocialBtn.gameObject.SetActive(true);
				
				break;
			    
			default :
				break;
		}
	}
	
	/// <summary>
	/// Copies the code and recommended count straight from m_PacketMyInfo with no null check, so
	/// call it only once that packet is filled.
	/// </summary>
	public	void	SetCodeText()
	{
		m_lblMyCode.text 				= utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_strUniqueCodeString;
		m_lblRecommandedCount.text	= utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_byRecommandedCount.ToString();;
	}

	void RecvNoteice()
	{
		utilSingleTon<appDataMgr>.Instance.OnWebViewNotice();

		appLog.Log("RecvNoteice()");
	}

	void RecvHomepage()
	{
		appLog.Log("RecvHomepage()");

		string urlHome = utilSingleTon<theAppMain>.Instance.m_urlHomePage;

		Application.OpenURL(urlHome);		
	}

	void RecvInquiry()
	{
		appLog.Log("RecvInquiry()");
		utilSingleTon<appDataMgr>.Instance.OnWebViewFaq();
	}

	void RecvGameCenter()
	{
	}

	void RecvPlayGameAchi()
	{
		appLog.Log("RecvPlayGameAchi()");
		// When Play Games is not signed in, this tap only starts sign-in, and the achievements
		// screen opens on a later tap.
		if(!AndroidManagerTALDAVEX.pbGPGIsLogin())
		{
			utilSingleTon<GooglePlayGameUtil>.Instance.OnLogin();
		}
		else
		{
			utilSingleTon<GooglePlayGameUtil>.Instance.ShowAchievementsUI();
		}
	}
	
	void RecvPlayGameBoard()
	{
		appLog.Log("RecvPlayGameBoard()");
		// Same sign-in gate as RecvPlayGameAchi, here guarding the leaderboard screen.
		if(!AndroidManagerTALDAVEX.pbGPGIsLogin())
		{
			utilSingleTon<GooglePlayGameUtil>.Instance.OnLogin();
		}
		else
		{
			utilSingleTon<GooglePlayGameUtil>.Instance.ShowLeaderboardUI();
		}
	}

	//서버로 부터 최신 선수카드 팩을 받았는지 여부를 체크
	private IEnumerator CheckPlayerCardDownload()
	{
		// The badge is hidden first, so a failed or negative check leaves no badge. The last line
		// shows it only for ThereArePicturesToDownload.
		m_spr_NewPlayerPicture.gameObject.SetActive(false);
	
		// The download coroutine reuses this same AssetBundlePatcher component; it is added on
		// demand when the object has none.
		AssetBundlePatcher ap = GetComponent<AssetBundlePatcher>();
		if(null == ap)
		{
			ap = gameObject.AddComponent<AssetBundlePatcher>();
		}
		
		yield return StartCoroutine(ap.PatchOptionalPlayerCards_CheckOnly());
		
		m_spr_NewPlayerPicture.gameObject.SetActive(ap.m_eOptionalDownloadCheckResult == AssetBundlePatcher.E_OptionalPlayerCardCheckResult.ThereArePicturesToDownload);
	}
	
	private void DownloadPlayerCard_OkReceived()
	{
		appLog.Log("DownloadPlayerCard_OkReceived()");
		StartCoroutine(DownloadPlayerCard_ProceedCoroutine());
	}
	
	//최신 선수카드팩을 다운로드
	private IEnumerator DownloadPlayerCard_ProceedCoroutine()
	{
		AssetBundlePatcher ap = GetComponent<AssetBundlePatcher>();
		if(null == ap)
		{
			ap = gameObject.AddComponent<AssetBundlePatcher>();
		}

		// The patcher is registered with AssetBundleManager before the download starts.
		utilSingleTon<AssetBundleManager>.Instance.SetNewPatcher(ap);

		UILoading.Attach(string.Empty, UILoading.E_LoadingUIType.DownloadPlayerCard);

		yield return StartCoroutine(ap.PatchOptionalPlayerCards());
		
		appLog.Log("DownloadPlayerCard_ProceedCoroutine Finished");

		// The badge is cleared after the download coroutine ends, whatever happened, because this
		// code inspects no result.
		m_spr_NewPlayerPicture.gameObject.SetActive(false);
	}

	//메뉴창 내부의 "새로운 선수 카드 팩" 버튼을 클릭했을 때
	void RecvPlayerPicture()
	{
		appLog.Log("RecvPlayerPicture()");

		// The badge's visibility is the only record of the check result here, so this branch
		// depends on CheckPlayerCardDownload having finished.
		if(m_spr_NewPlayerPicture.gameObject.activeSelf)
		{
			//선택사항 에셋을 받을 수 있는 다운로드를 시작함
			//Dev_0026116 선수카드 다운받기
			string szText = string.Format("{0}{1}", "$KeyString:UI_OPTION_pop_1", "$KeyString:UI_OPTION_pop_2");
			
			// The popup gets this gameObject and the callback name as a string, so renaming
			// DownloadPlayerCard_OkReceived would break the OK button with no compile error.
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, szText, gameObject, "DownloadPlayerCard_OkReceived", null, string.Empty, E_EffectSoundType.AlertAlarm, "$KeyString:UI_TEXT_pop_147");
		}
		else
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_OPTION_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, "$KeyString:UI_TEXT_pop_147");
		}
	}
	
	void RecvCode()
	{
		appLog.Log("RecvCode()");

		// Nothing happens while the input button is hidden, for example after
		// CodeButtonCheck(false).
		if(!m_goInputBtn.activeSelf)
		{
			return ;
		}

		if(utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo == null)
			return ;
	
		// A code can be entered only while m_byRecommanderCount is 0; any other value just logs.
		// CodeResult is passed by name as the popup's callback.
		if(utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_byRecommanderCount == 0)
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupInputUI(null, UIPopup_Input.E_PopupInputType.PresentCode, null, null, gameObject, "CodeResult");	
		}
		else
		{
			//Error
			appLog.Log("코드 입력 가능 횟수 초과 : " + utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_byRecommanderCount);
		}
	}

	void CodeResult()
	{	
		// Reads the typed code back from the input popup, found under root_UI by the clone name
		// Unity gives an instantiated prefab. The popup must therefore be a direct child named
		// pfb_Popup_Input(Clone).
		GameObject root_UI		= GameObject.Find("root_UI");
		if(root_UI != null)
		{
			GameObject	goInputPopup		= root_UI.transform.FindChild("pfb_Popup_Input(Clone)").gameObject;
			if(goInputPopup != null && goInputPopup.GetComponent<UIPopup_Input>().m_uitPresentCode != null)
			{
				string		szCode	= goInputPopup.GetComponent<UIPopup_Input>().m_uitPresentCode.label.text;

				// An empty code and the player's own code are both refused, each with its own
				// popup; for example, typing the string shown in m_lblMyCode gives
				// UI_Recommend_pop_5.
				if(szCode == string.Empty || szCode == utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_strUniqueCodeString)
				{
					if(szCode == string.Empty)
					{
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Recommend_pop_3");
					}
					else
					{
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Recommend_pop_5");
					}
				} 
				else
				{
					appLog.Log("szCode : " + szCode);
					if(m_uiOption != null)
					{
						// Sending is handed to UIOption; if m_uiOption is unassigned, the code is
						// only logged and dropped.
						m_uiOption.SendCodePacket(szCode);

					}
					else
					{
						appLog.Log("m_uiOption == null");
					}
				}
				

			}
		}
	}
	
	/// <summary>
	/// With bBtnCheck false the button is hidden regardless of data. Otherwise it shows only while
	/// m_byRecommanderCount is 0, so a count of 1 hides it. The log line reads m_PacketMyInfo
	/// first, so that packet must exist in both cases.
	/// </summary>
	public void CodeButtonCheck(bool bBtnCheck = true)
	{
		appLog.Log("CodeButtonCheck : " + utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_byRecommanderCount + " bBtnCheck : " + bBtnCheck);

		if(!bBtnCheck)
		{
			m_goInputBtn.SetActive(false);
			return ;
		}

		if(utilSingleTon<appDataMgr>.Instance.m_PacketMyInfo.m_byRecommanderCount != 0)
		{
			m_goInputBtn.SetActive(false);
		}
		else
		{
			m_goInputBtn.SetActive(true);
		}		
	}

	void SocialLogin()
	{
		appLog.Log("SocialLogin() : " + m_eLoginState);
		// A tap does something different per login type: Fenvirio opens account info, Facebook
		// logs out (both only on Android), and a guest gets the social-login prefab under root_UI.
		switch(m_eLoginState)
		{
			case LOGINSTATE.ACTOZGOOGLEPLUS :
				break;
		    
			case LOGINSTATE.FENVIRIO :
				if(Application.platform == RuntimePlatform.Android)
				{
					AndroidAuthManager.getInstance().showMyinfoByUnity();
				}		        

				break;
			    
			case LOGINSTATE.FACEBOOK :
				if(Application.platform == RuntimePlatform.Android)
				{
					AndroidAuthManager.getInstance().logoutByUnity();
				}
				break;
			    
			case LOGINSTATE.GUEST :
				// Each call loads the prefab from Resources and adds a fresh instance of it under
				// root_UI.
				GameObject root_UI		= GameObject.Find("root_UI");
				GameObject prefab		= (GameObject)Resources.Load("prefabs/pfb_SocialLogin");
				NGUITools.AddChild(root_UI, prefab);
				break;
		}
	}
	
	void SocialLogout()
	{
		appLog.Log("SocialLogout");
	}

	void AccLogout()
	{
		appLog.Log("AccLogout");

		utilSingleTon<appDataMgr>.Instance.OnLogoutByFenvirio();
	}

	void RecvSoical()
	{
		appLog.Log("RecvSoical()");

		// ACTOZGOOGLEPLUS and FENVIRIO share the Facebook my-info path, and a guest goes to
		// account conversion; FACEBOOK and NONE do nothing.
		switch(m_eLoginState)
		{
			case LOGINSTATE.ACTOZGOOGLEPLUS :
			case LOGINSTATE.FENVIRIO :
				utilSingleTon<appDataMgr>.Instance.OnMyInfoFacebookByFenvirio();
				break;
			    
			case LOGINSTATE.GUEST :
				utilSingleTon<appDataMgr>.Instance.OnConvertJoinByFenvirio();
				break;
			    
			default :
				break;
		}
	}
}
