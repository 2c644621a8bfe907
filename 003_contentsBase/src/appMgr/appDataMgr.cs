/*
 * Keeps one shared instance of the app's login, token, social and lobby state, reached through
 * utilSingleTon<appDataMgr>.Instance by this class and by other managers. A login JSON enters
 * through LoginSessionData, which stores the session token. DecryptToken then derives one AES key
 * and runs DecryptSessionToken, which turns st into user info, before DecryptExternalToken, which
 * turns et into Facebook and Google IDs and tokens. Many On... methods forward to Android native
 * managers only when running on Android, and fall back to direct calls on other platforms or in
 * the develop build. ClearFenvirioData and ClearData reset this state, and ClearData also resets
 * caches held by other singletons.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using utilCommon;
using netCommon;
using LitJson;
using appCommon;
using contentsBase;

namespace appMgr
{
	/// <summary>
	/// 어플리케이션 데이터 매니저
	/// </summary>
	public class appDataMgr : utilSingleTon<appDataMgr>
	{
		/// <summary>
		/// Every key derivation in this class (DecryptToken, SetSessionToken, SetExtendToken)
		/// passes this constant to GenerateKey, so st and bwid are both expected to decrypt under
		/// the key it yields.
		/// </summary>
		const string	m_strAESKey				= "AES_KEY_PLACEHOLDER";
		#region public - 멤버 변수
		public string	BANNER_CODE_SLIDE = "32_S";		// 배너 코드
		public string	BANNER_CODE_FULL	= "32_F";		// 배너 코드
		public string	BANNER_CODE_MULTI   = "32_MF";		// 배너 코드

		/// <summary>
		/// GAME_ID goes to showFullBannerByUnity as text, e.g. 32 becomes "32"; MARKET_ID and
		/// PLATFORM_ID go to AndroidBannerManager.setIds each time a session token is decrypted on
		/// Android.
		/// </summary>
		public int		GAME_ID			= 32;			// 게임 ID
		public int		MARKET_ID		= 5;			// 마켓 ID
		public int		PLATFORM_ID		= 1;			// 플랫폼 ID

		/// <summary>
		/// OnLoginByFenvirio sets this true whatever the result, and so does IntializeLogin in the
		/// develop build; IntializeLogin clears it in other builds.
		/// </summary>
		public bool		m_bisLoginCheck = false;		// 로그인 체크여부
		public bool		m_bisLogin		= false;		// 로그인 여부
		public bool		m_bisPause		= false;		// 일시정지 여부

		public bool		m_bAutoLoginCheck = false;		// 오토로그인 체크여부
		public bool		m_bAuthInitCheck = false;		// 인증 초기화 체크여부

		public string	m_strDeviceKey	= string.Empty;	// 디바이스 키
		public bool		m_bWebViewNoticeCheck = false;	// 웹뷰 공지 체크여부

		public bool		m_bisRequest	= false;		// 메인 패킷 요청여부
		/// <summary>
		/// GetIsBanners returns true when either this flag or m_bisFullBanner is set.
		/// </summary>
		public bool		m_bisMultiBanner = false;		// 멀트 배너 여부
		public bool		m_bisFullBanner = false;		// 풀 배너 여부
		
		/// <summary>
		/// ClearFenvirioData and IntializeLogin both reset this to None.
		/// </summary>
		public E_InGamePageByFenvirio	m_eBannerInGame = E_InGamePageByFenvirio.None;
		public bool		m_bIsSendPacket	= false;		// 패킷 요청중復 체크
		/// <summary>
		/// IntializeLogin is the only code in this class that touches this counter, and it resets
		/// it to 0 in both build modes.
		/// </summary>
		public int m_iSendPacketRetryCount	= 0;		// 패킷 재요청 횟수

		/// <summary>
		/// Optional link to the intro screen. When set, OnRefreshUI calls its SetPage,
		/// DecryptExternalToken asks it for the Facebook ID after storing a token, and
		/// OnCloseFullBannerByFenvirio messages it. When null, OnRefreshUI attaches the intro
		/// prefab instead and the other calls are skipped.
		/// </summary>
		public IntroUI IntroScript;
		public bool m_bTempConnectToTutorial = false;

		public string	m_szGooglePlusImgUrl;
		/// <summary>
		/// Both maps are keyed by Google friend id; GooglePlusInfo loads a picture only when the id
		/// is in this map and also in m_mpGooglePlusImgTex.
		/// </summary>
		public Dictionary<string, GameObject> m_mpGooglePlusImgObj = new Dictionary<string, GameObject>();
		public Dictionary<string, UITexture> m_mpGooglePlusImgTex = new Dictionary<string, UITexture>();

		public bool		m_bSendUniqueKey = false;
		/// <summary>
		/// The three-argument OnFacebookFriendInvite writes this before its platform check, so it
		/// is set on every platform; OnGoogleFriendInvite fills m_strInviteGoogleID the same way.
		/// </summary>
		public string	m_strInviteFacebookID = string.Empty;
		public string	m_strInviteGoogleID = string.Empty;

		/// <summary>
		/// The constructor forces this true in the Windows and macOS editors. When true,
		/// IntializeLogin marks the login check done, OnLogoutByFenvirio calls theAppMain directly,
		/// OnShowFullBannerByFenvirio closes at once, and OnRemoveBannerByFenvirio does nothing.
		/// </summary>
		public bool		m_bDevelopVersion = false;
		public bool		m_bGoogleVersion = false;
		public bool		m_bWithoutGCM = false;
		public bool		m_bBilling = false;

		#endregion

		#region private - 멤버 변수
		/// <summary>
		/// Holds utype, st and et from the login JSON. et can hold either an S_ExternalToken or a
		/// string, and DecryptExternalToken picks its branch from the runtime type.
		/// </summary>
		private S_TokenByFenvirio		m_stSessionTokenByFenvirio = null;
		private S_FacebookFriends	m_stFacebookFriends		= null;
		private S_GoogleFriendInfo[] m_arrSzGoogleFriends	= null;
		private S_UserInfoByFenvirio	m_stUserInfoByFenvirio		= null;
		private S_ExternalToken		m_stExternalToken		= null;

		private string		m_strFacebookToken			= null;
		private string		m_strGooglePlusToken		= null;
		private string		m_strMyFacebookID			= null;
		private string		m_strMyGoogleID				= null;

		#endregion

		#region 프로퍼티		
		public S_TokenByFenvirio SessionTokenByFenvirio {
			get { return m_stSessionTokenByFenvirio; }
			set { m_stSessionTokenByFenvirio = value; }
		}
		
		public S_FacebookFriends FacebookFriends {
			get { return m_stFacebookFriends; }
			set { m_stFacebookFriends = value; }
		}

		public S_GoogleFriendInfo[] GoogleFriends {
			get { return m_arrSzGoogleFriends; }
			set { m_arrSzGoogleFriends = value; }
		}

		public S_UserInfoByFenvirio UserInfoByFenvirio {
			get { return m_stUserInfoByFenvirio; }
			set { m_stUserInfoByFenvirio = value; }
		}

		public S_ExternalToken ExternalToken {
			get { return m_stExternalToken; }
			set { m_stExternalToken = value; }
		}

		public string FacebookToken {
			get { return m_strFacebookToken; }
			set { m_strFacebookToken = value; }
		}
		
		public string GooglePlusToken {
			get { return m_strGooglePlusToken; }
			set { m_strGooglePlusToken = value; }
		}

		/// <summary>
		/// The setter logs every assignment, including the empty string written by
		/// ClearFenvirioData; MyGoogleID does the same.
		/// </summary>
		public string MyFacebookID {
			get { return m_strMyFacebookID; }
			set 
			{
				appLog.Log("페이스북ID 셋팅! : " + value);
				m_strMyFacebookID = value; 
			}
		}

		public string MyGoogleID {
			get { return m_strMyGoogleID; }
			set 
			{
				appLog.Log("구글ID 셋팅! : " + value);
				m_strMyGoogleID = value;
			}
		}
		#endregion

		#region 멤버 함수

		#region 인증시 필요한 정보 제어
		/// <summary>
		/// 인증 데이터를 초기화 한다
		/// </summary>
		public void ClearFenvirioData()
		{
			// Objects go to null, but tokens and IDs go through their setters to the empty string.
			// IsExistFacebookToken and IsExistGoogleToken still read them as absent, because they
			// check the length as well as null.
			m_stSessionTokenByFenvirio = null;
			FacebookFriends = null;
			m_stUserInfoByFenvirio = null;
			m_stExternalToken = null;

			FacebookToken = string.Empty;
			MyFacebookID = string.Empty;
			MyGoogleID = string.Empty;
			GooglePlusToken = string.Empty;

			m_eBannerInGame = E_InGamePageByFenvirio.None;
		}
		#endregion

		/// <summary>
		/// 요청값을 초기화 한다
		/// </summary>
		public void IntializeLogin()
		{
			// The two branches below set the same flags except m_bisLoginCheck, which is false
			// outside the develop build and true inside it. The retry counter is reset before the
			// branch, so it is reset in both.
			m_iSendPacketRetryCount		= 0;

			if (false == utilSingleTon<appDataMgr>.Instance.m_bDevelopVersion)
			{
				m_bisLoginCheck				= false;
				m_bisLogin					= false;
				m_bIsSendPacket				= false;

				m_bAutoLoginCheck			= false;
				m_bAuthInitCheck			= false;
				m_bSendUniqueKey			= false;

				m_eBannerInGame				= E_InGamePageByFenvirio.None;
				return;
			}

			m_bisLoginCheck				= true;
			m_bisLogin					= false;
			m_bIsSendPacket				= false;

			m_bAutoLoginCheck			= false;
			m_bAuthInitCheck			= false;
			m_bSendUniqueKey			= false;

			m_eBannerInGame				= E_InGamePageByFenvirio.None;
		}

		public void OnRefreshUI()
		{
			// If the intro screen is already registered, only its page is refreshed. Otherwise the
			// intro prefab is attached through appUIMgr, and that path does not set IntroScript
			// here.
			appLog.LogError("OnRefreshUI()");
			
			if(null != IntroScript)
			{
				appLog.LogError("null != IntroScript");
				IntroScript.SetPage(); 
			}
			else
			{
				appUIMgr.Instance.AttachPrefab("Prefabs/01_Intro/pfb_Intro");
			}
		}

		public void OnPause( bool bPause )
		{
			// Pausing adds a screen-sized BoxCollider named col_PauseBox under root_UI. Both the
			// duplicate check and the removal on resume find it by that name, so renaming it in
			// one place breaks the other.
			m_bisPause = bPause;

			if( m_bisPause )
			{
				GameObject goPauseBox = GameObject.Find( "col_PauseBox" );
				// An existing blocker means a pause is already shown; returning here keeps a
				// single collider instead of stacking them.
				if( null != goPauseBox ) return;

				GameObject goNGUIRoot = GameObject.Find( "root_UI" );
				// Without the UI root nothing is added, and a later resume simply finds no
				// blocker.
				if( null == goNGUIRoot ) return;

				goPauseBox = NGUITools.AddChild( goNGUIRoot );
				goPauseBox.name = "col_PauseBox";
				BoxCollider boxScript = goPauseBox.AddComponent<BoxCollider>();

				Vector3 vScreen = appConfig.GetVirtualScreen();
				float fScreenX = vScreen.x;
				// The height is the virtual screen height scaled by m_Resoulution.fRate, e.g. 640
				// with a rate of 1.5 gives 960; with the default rate of 1 it is unchanged.
				float fScreenY = vScreen.y * appDataMgr.Instance.m_Resoulution.fRate;

				appLog.Log("Screnn Size : " + fScreenX + " " + fScreenY);
				// The center sits at half the real screen width and minus half its height, so a
				// box of screen size extends right and down from the parent's origin.
				boxScript.center = new Vector3( appConfig.GetScreen().x / 2, -appConfig.GetScreen().y / 2 );
				boxScript.size = new Vector3( fScreenX, fScreenY );
				goPauseBox.transform.localPosition = new Vector3( 0, 0, -600 );

				return;
			}


			// Resume path: any blocker is destroyed, and a missing one is ignored.
			GameObject goFoundPauseBox = GameObject.Find( "col_PauseBox" );
			if( null != goFoundPauseBox )
			{
				GameObject.Destroy( goFoundPauseBox );
			}				
		}

		/// <summary>
		/// 그룹 배너 여부를 반환한다
		/// </summary>
		/// <returns>The is banners.</returns>
		public bool GetIsBanners()
		{
			return m_bisMultiBanner || m_bisFullBanner;
		}

		#region Fenvirio
		public void LoginSessionData( string strJsonSessionTokeByFenvirio )
		{
			// The JSON is read twice: first untyped, only to see whether "et" is a string, then
			// into whichever typed shape matches. The fresh S_TokenByFenvirio then receives utype,
			// st and et from that shape, replacing any previous token.
			JsonData jsonSessionTokenByFenvirio = JsonMapper.ToObject( strJsonSessionTokeByFenvirio );

			m_stSessionTokenByFenvirio = new S_TokenByFenvirio();
			
			// A string et is read through the NoET shape and any other et through the ET shape.
			// DecryptExternalToken later branches on which runtime type et ended up holding.
			if( jsonSessionTokenByFenvirio["et"].IsString )
			{
				appLog.Log("스트링이다");
				S_TokenByFenvirioNoET _TokenByFenvirioNoET = JsonMapper.ToObject<S_TokenByFenvirioNoET>( strJsonSessionTokeByFenvirio );
				m_stSessionTokenByFenvirio.utype = _TokenByFenvirioNoET.utype;
				m_stSessionTokenByFenvirio.st = _TokenByFenvirioNoET.st;
				m_stSessionTokenByFenvirio.et = _TokenByFenvirioNoET.et;
			}
			else
			{
				appLog.Log("아니다 " + jsonSessionTokenByFenvirio["et"].Count);
				S_TokenByFenvirioET _TokenByFenvirioET = JsonMapper.ToObject<S_TokenByFenvirioET>( strJsonSessionTokeByFenvirio );

				m_stSessionTokenByFenvirio.utype = _TokenByFenvirioET.utype;
				m_stSessionTokenByFenvirio.st = _TokenByFenvirioET.st;
				m_stSessionTokenByFenvirio.et = _TokenByFenvirioET.et;

				S_ExternalToken _ExternalToken = (S_ExternalToken)m_stSessionTokenByFenvirio.et;
			}
			// Decryption must run after the token is stored, because both steps read
			// m_stSessionTokenByFenvirio rather than the parsed JSON.
			DecryptToken();
		}

		public void DecryptToken()
		{
			appLog.Log("DecryptToken()");

			// One key is derived and shared by both steps, which run session token first, then
			// external token.
			appConfig.AESEntity entity = appConfig.AES256Cipher.GenerateKey( m_strAESKey );

			DecryptSessionToken( entity );
			DecryptExternalToken( entity );
		}

		public void DecryptSessionToken( appConfig.AESEntity entity )
		{
			appLog.Log("DecryptSessionToken()");

			// A missing or empty st returns early and leaves the previous m_stUserInfoByFenvirio,
			// and any Android banner ids, as they were.
			if( m_stSessionTokenByFenvirio.st == null || 0 >= m_stSessionTokenByFenvirio.st.Length ) return;

			string strSessionToken = appConfig.AES256Cipher.AESDecrypt( m_stSessionTokenByFenvirio.st, entity );
			
			// The decrypted text is JSON, deserialized into S_UserInfoByFenvirio.
			// GetStringIDbyFenvirio later reads its id, fname and gname, and its no becomes the
			// banner user key below.
			m_stUserInfoByFenvirio = JsonMapper.ToObject<S_UserInfoByFenvirio>( strSessionToken );

			appLog.Log( "m_stUserInfoByFenvirio.fname : " + m_stUserInfoByFenvirio.fname );
			appLog.Log( "m_stUserInfoByFenvirio.sex : " + m_stUserInfoByFenvirio.sex );
			appLog.Log( "m_stUserInfoByFenvirio.age : " + m_stUserInfoByFenvirio.age );
			appLog.Log( "m_stUserInfoByFenvirio.utype : " + m_stUserInfoByFenvirio.utype );
			appLog.Log( "m_stUserInfoByFenvirio.no : " + m_stUserInfoByFenvirio.no );
			appLog.Log( "m_stUserInfoByFenvirio.id : " + m_stUserInfoByFenvirio.id );

			// On Android only, the banner manager gets the market and platform ids and the user's
			// number as text, e.g. no 1234 becomes "1234".
			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidBannerManager.getInstance().setIds( appDataMgr.Instance.MARKET_ID, appDataMgr.Instance.PLATFORM_ID );
				AndroidBannerManager.getInstance().setUserKey( m_stUserInfoByFenvirio.no.ToString() );
			}
		}

		public void DecryptExternalToken( appConfig.AESEntity entity )
		{
			if( m_stSessionTokenByFenvirio.et == null ) return;

			// Once they hold an S_ExternalToken, both branches apply the same rules: bwid is
			// decrypted with the AES key, while fid, fat and gat are stored as received. A null or
			// empty field leaves the current ID or token unchanged, and an et of any other type is
			// ignored.
			if( m_stSessionTokenByFenvirio.et.GetType() == typeof( S_ExternalToken ) )
			{
				appLog.Log("m_stSessionTokenByFenvirio.et.GetType() == typeof(S_ExternalToken)");
				S_ExternalToken stExternalToken = (S_ExternalToken)m_stSessionTokenByFenvirio.et;
				if( stExternalToken == null ) return;

				if( stExternalToken.bwid != null && 0 < stExternalToken.bwid.Length )
				{
					string strDecrypt = appConfig.AES256Cipher.AESDecrypt( stExternalToken.bwid, entity );
					appLog.Log( "DecryptExternalToken 1 strDecrypt : " + strDecrypt );
				}
				
				if(stExternalToken.fid != null && 0 < stExternalToken.fid.Length )
				{
					MyFacebookID = stExternalToken.fid;
				}

				if( stExternalToken.fat != null && 0 < stExternalToken.fat.Length )
				{
					FacebookToken =  stExternalToken.fat; 

					// The intro screen is asked for the Facebook ID only after FacebookToken
					// already holds the new token.
					if (null != IntroScript)
					{
						IntroScript.OnRequestMyFacebookID();
					}
				}

				if( stExternalToken.gat != null && 0 < stExternalToken.gat.Length )
				{
					GooglePlusToken = stExternalToken.gat;
					appLog.Log( "DecryptExternalToken 1 GooglePlusToken" );
				}
			}
			else if( m_stSessionTokenByFenvirio.et.GetType() == typeof( string ) )
			{
				appLog.Log( "m_stSessionTokenByFenvirio.et.GetType() == typeof(string)" );
				S_ExternalToken stExternalToken = JsonMapper.ToObject<S_ExternalToken>( (string)m_stSessionTokenByFenvirio.et );
				if( stExternalToken == null ) return;

				if( stExternalToken.bwid != null && 0 < stExternalToken.bwid.Length )
				{
					string strDecrypt = appConfig.AES256Cipher.AESDecrypt( stExternalToken.bwid, entity );
					appLog.Log( "DecryptExternalToken 2 strDecrypt : " + strDecrypt );
				}

				if(stExternalToken.fid != null && 0 < stExternalToken.fid.Length )
				{
					MyFacebookID = stExternalToken.fid;
				}

				if( stExternalToken.fat != null && 0 < stExternalToken.fat.Length )
				{
					FacebookToken =  stExternalToken.fat; 

					if (null != IntroScript)
					{
						IntroScript.OnRequestMyFacebookID();
					}
				}

				if( stExternalToken.gat != null && 0 < stExternalToken.gat.Length )
				{
					GooglePlusToken = stExternalToken.gat;
					appLog.Log( "DecryptExternalToken 2 GooglePlusToken" );
				}
			}
		}
		
		/// <summary>
		/// Replaces only st, creating the holder if no login has stored one yet, and decrypts the
		/// user info again; et and the SNS tokens are untouched.
		/// </summary>
		public void SetSessionToken( string strST )
		{
			if( m_stSessionTokenByFenvirio == null )
			{
				m_stSessionTokenByFenvirio = new S_TokenByFenvirio();
			}
			m_stSessionTokenByFenvirio.st = strST;

			appConfig.AESEntity entity = appConfig.AES256Cipher.GenerateKey( m_strAESKey );
			DecryptSessionToken( entity );
		}
		
		/// <summary>
		/// Stores et as a string, so DecryptExternalToken takes its string branch here; st and the
		/// user info are untouched.
		/// </summary>
		public void SetExtendToken( string strET )
		{
			if( m_stSessionTokenByFenvirio == null )
			{
				m_stSessionTokenByFenvirio = new S_TokenByFenvirio();
			}
			m_stSessionTokenByFenvirio.et = strET;

			appConfig.AESEntity entity = appConfig.AES256Cipher.GenerateKey( m_strAESKey );
			DecryptExternalToken( entity );
		}
		#endregion

		public void GetMyFacebookInfo( string strToken )
		{
		}

		/// <summary>
		/// This is a coroutine, so it must be run through StartCoroutine; it yields until the Graph
		/// API request for the caller's id completes. A known MyFacebookID ends it before any
		/// request, so clearing the ID, as ClearFenvirioData does, is what allows a new lookup. The
		/// version segment comes from m_strFacebookAPIVersion, e.g. "2.3" gives v2.3.
		/// </summary>
		public IEnumerator coGetMyFacebookInfo( string strToken )
		{
			if(appDataMgr.Instance.MyFacebookID != null && appDataMgr.Instance.MyFacebookID.Length > 0 )
			{
				appLog.LogError("appDataMgr.Instance.MyFacebookID != null && appDataMgr.Instance.MyFacebookID.Length > 0");
				yield break;
			}
			
			appLog.Log( "m_strFacebookAPIVersion : " + m_strFacebookAPIVersion + " coGetMyFacebookInfo" );
			WWW www = new WWW( string.Format( "https://graph.facebook.com/v{0}/me/?fields=id&access_token={1}", m_strFacebookAPIVersion, strToken ) );
	
			yield return www;

			appLog.Log("coGetMyFacebookInfo compelte");
			if(www.error != null)
			{
				appLog.Log( "coGetMyFacebookInfo : null == www.error"  + www.error );

				// Only an error text exactly equal to "400" triggers
				// FacebookManager.LogoutAfterLogin; every other error just ends the coroutine with
				// the ID unset.
				if(www.error == "400")
				{
					FacebookManager _FacebookManager = UnityEngine.Object.FindObjectOfType<FacebookManager>();
					if(null != _FacebookManager)
					{
						_FacebookManager.LogoutAfterLogin();
					}
				}
				yield break;
			}
			
			string strFacebookToken = www.text;
			
			JsonData json = JsonMapper.ToObject( strFacebookToken );
			if(json == null)
			{
				appLog.Log( "null == json" );
				yield break;
			}
			
			appLog.Log( json.Count );
			
			// Any exception from reading "id" is logged, and MyFacebookID keeps its previous
			// value.
			try
			{
				MyFacebookID = json["id"].ToString();	    
			}
			catch ( Exception e )
			{
				appLog.LogError( "coGetMyFacebookInfo : " + e );
			}
		}

		public void GetMyGoogleInfo()
		{
			appLog.Log( "GetMyGoogleInfo" );
			MyGoogleID = AndroidAuthManager.getInstance().GetMyGooglePlusID();
		}
		
		/// <summary>
		/// 페이스북 페이스북 데이터
		/// </summary>
		public void FacebookFriendsData( string strFacebookFriends )
		{
			// A parse failure logs the raw text and keeps the previous FacebookFriends, so
			// IsExistFacebookFriends reflects the last good parse.
			try
			{
				FacebookFriends = JsonMapper.ToObject< S_FacebookFriends >( strFacebookFriends );
			}
			catch
			{
				appLog.Log( "strFacebookFriends : " + strFacebookFriends );
			}		
		}
		
		/// <summary>
		/// 구글 친구 데이터
		/// </summary>
		/// <param name="strGoogleFriends">String google friends.</param>
		public void GoogleFriendsData( string strGoogleFriends )
		{
			appLog.Log( "strGoogleFriends : " + strGoogleFriends );

			// Only the exact text "[]" is skipped, which leaves GoogleFriends as it was; other
			// empty forms such as "[ ]" still go to the deserializer.
			if( strGoogleFriends.Equals( "[]" ) )
			{
				return;
			}

			GoogleFriends = JsonMapper.ToObject< S_GoogleFriendInfo[] >( strGoogleFriends );

		}

		
		/// <summary>
		/// 구글 플러스 정보
		/// </summary>
		/// <param name="strGoogleFriends">String google.</param>
		public void GooglePlusInfo( string strGoogleFriends )
		{
			// Only the first entry is used: for entries with ids "a" and "b", the picture is
			// loaded for "a" alone. That happens only when the Friend UI is open and both image
			// maps hold "a". A null or empty array returns before any UI lookup.
			S_GoogleFriendInfo[] arrGoogleFriends = JsonMapper.ToObject< S_GoogleFriendInfo[] >( strGoogleFriends );
			if( arrGoogleFriends == null || arrGoogleFriends.Length <= 0 ) return;
			S_GoogleFriendInfo _GoogleFriendInfo = arrGoogleFriends[0];
			string strID =_GoogleFriendInfo.id;

			GameObject goFriendUI = appUIMgr.Instance.GetUI( eUIType.Friend );
			
			if( goFriendUI != null )
			{
				Friend script = goFriendUI.GetComponent< Friend >( );
				
				if( script != null )
				{
					appLog.Log( "GooglePlusInfo : " + m_mpGooglePlusImgObj.Count );
					if(m_mpGooglePlusImgObj.ContainsKey( strID ) && m_mpGooglePlusImgTex.ContainsKey( strID ))
					{
						script.CoroutineGooglePic( m_mpGooglePlusImgObj[ strID ], m_mpGooglePlusImgTex[ strID ], _GoogleFriendInfo.imageUrl );
					}
					else
					{
						appLog.Log( "GooglePlusInfo : " + strID + "가 없다" );
					}
				}
			}
		}
		
		
		public S_GoogleFriendInfo[] GetGooglePlusInfo( string strGoogleFriends )
		{
			// Same parse as GooglePlusInfo, but the array is returned without being stored and the
			// UI is not touched.
			return JsonMapper.ToObject< S_GoogleFriendInfo[] >( strGoogleFriends );
		}

		/// <summary>
		/// 언어 설정
		/// </summary>
		/// <param name="strISOAlpha2LanguageCode">ko / ja / en / t-zh / t-tw / s-zh / th / zh / fr / it / es / de</param>
		public void SetLanguageByFenvirio( string strISOAlpha2LanguageCode )
		{
			appLog.Log("SetLanguageByFenvirio : " + strISOAlpha2LanguageCode);
			// An empty code becomes "en". A null argument is not allowed, since Length is read
			// directly.
			if( strISOAlpha2LanguageCode.Length <= 0 ) strISOAlpha2LanguageCode = "en";

			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidCoreManager.getInstance().setLanguage( strISOAlpha2LanguageCode );
			}

			// The loading page is removed on every platform, after the Android language call.
			UIDefineInfo.RemoveLoadingPage();
		}


		/// <summary>
		/// 디바이스 키를 가져온다
		/// </summary>
		public string GetDeviceKey()
		{
			return m_strDeviceKey;
		}


		/// <summary>
		/// 사용자 ID를 가져온다
		/// </summary>
		public string GetStringIDbyFenvirio()
		{
			// GetIndexUserTypeByFenvirio returns 99 off Android. Unless the enum has a member with
			// that value, this falls through to the empty string.
			E_LoginTypeByFenvirio eType = (E_LoginTypeByFenvirio)GetIndexUserTypeByFenvirio();

			// A null user info returns the empty string before the switch. Otherwise Member and
			// Guest both read id, Facebook reads fname and Google reads gname.
			if (utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio == null) {
				return string.Empty;
			}
			
			switch( eType )
			{
			    case E_LoginTypeByFenvirio.Member:
				case E_LoginTypeByFenvirio.Guest:
				{
					return utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.id;
				}
			    case E_LoginTypeByFenvirio.Facebook:
				{
					return utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.fname;
				}
			    case E_LoginTypeByFenvirio.Google:
				{
					return utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.gname;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 사용자 Index를 가져온다
		/// </summary>
		public int GetIndexUserTypeByFenvirio()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				return AndroidAuthManager.getInstance().checkUserType();
			}

			return 99;
		}

		/// <summary>
		/// Counts calls only for the log line in OnLogoutByFenvirio; being static, it is shared by
		/// every instance.
		/// </summary>
		static int iOnLogoutByFenvirioCount = 0;
		/// <summary>
		/// 로그아웃을 호출한다
		/// </summary>
		public void OnLogoutByFenvirio()
		{
			appLog.LogError("OnLogoutByFenvirio()" + (++iOnLogoutByFenvirioCount));
			appNetMgr.Instance.OnShowNetworkLoading( false, true, 5f, null, string.Empty);
			
			// The develop build and non-Android platforms request the logout from theAppMain right
			// away, while Android runs the native logout instead. OnLogoutByFenvirioSuccess below
			// also calls OnRequestLogout and then resets the login type.
			if ( appDataMgr.Instance.m_bDevelopVersion )
			{
				theAppMain.Instance.OnRequestLogout();
				return;
			}

			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().logoutByUnity();
			}
			else
			{
				theAppMain.Instance.OnRequestLogout();
			}
		}


		/// <summary>
		/// 패킷 요청 후 지정된 시간안에 받지 못함 으로 재로그인을 시도한다
		/// </summary>
		static int iDisconnectToReLogin = 0;
		public void DisconnectToReLogin()
		{
			appLog.LogError("DisconnectToReLogin()" + (++iDisconnectToReLogin));
			
			// The client step is restarted through ModifyStep_RESTART with this route name; the
			// static counter above only numbers the log line.
			theAppMain.Instance.m_client.ModifyStep_RESTART("ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN", 0, null, false);
		}

		/// <summary>
		/// 로그인이 성공됨 으로써 호출되는 함수
		/// </summary>
		public void OnLoginByFenvirio( bool bSuccess )
		{
			// Both check flags are set even when bSuccess is false; only m_bisLogin carries the
			// outcome.
			m_bisLoginCheck = true;
			m_bisLogin = bSuccess;
			m_bAutoLoginCheck = true;
		}

		public void OnLogoutByFenvirioSuccess()
		{
			theAppMain.Instance.OnRequestLogout();

			// The login type is reset only when login data exists. After a ClearData with
			// m_bRestartPatch set, m_pLoginData is null and this step is skipped.
			if( appDataMgr.Instance.m_pLoginData != null )
				appDataMgr.Instance.m_pLoginData.m_eLoginType = E_LoginTypeByFenvirio.None;
		}

		public void OnConvertJoinByFenvirio()
		{
			// This native request, like the friend-list and Facebook-info requests below it, runs
			// only on Android and does nothing elsewhere.
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().showConvertJoinByUnity();
			}
		}

		public void OnMyInfoFacebookByFenvirio()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().showMyinfoFacebookByUnity();
			}
		}

		public void OnFacebookFriendList()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestFriendListByUnity();
			}
		}

		public void OnGoogleFriendList()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestGoogleFriendListByUnity();
			}
		}

		public void OnFacebookFriendInvite(string strFacebookID, string strTitle, string strDescription)
		{
			// The id is recorded before the platform check, so it is kept even where no native
			// invite is sent.
			appDataMgr.Instance.m_strInviteFacebookID = strFacebookID;
			
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestFriendInviteByUnity( strFacebookID, strTitle, strDescription );
			}
		}

		public void OnGoogleFriendInvite(string strGoogleID, string strTitle, string strDescription)
		{
			appDataMgr.Instance.m_strInviteGoogleID = strGoogleID;
			
			if (Application.platform == RuntimePlatform.Android) 
			{
			}
		}

		/// <summary>
		/// 페이스북 친구를 보낸다(다이얼 로그 오픈함)
		/// </summary>
		public void OnFacebookFriendInvite()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				// The dialog form passes an empty id and title, and a localized description from
				// the UI_SNS_text_3 key.
				AndroidAuthManager.getInstance().requestFriendInviteByUnity( string.Empty, string.Empty, theManagerBaseData.Instance.Method.ToLocal( "$KeyString:UI_SNS_text_3" ) );
			}
		}

		/// <summary>
		/// 구글 친구를 보낸다(다이얼 로그 오픈함)
		/// </summary>
		public void OnGoogleFriendInvite()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestFriendInviteByUnity( string.Empty, string.Empty, theManagerBaseData.Instance.Method.ToLocal( "$KeyString:UI_SNS_text_3" ) );
			}
		}

		/// <summary>
		/// 친구초대 API가 Server로의 전송이 성공했는지 실패했는지에 대한 결과 데이터를 반환한다
		/// </summary>
		/// <param name="strJsonResult">String json result.</param>
		public void OnFacebookFriendInviteResponse( string strJsonResult )
		{
			appLog.Log( "strJsonResult : " + strJsonResult );

			// On Android, the text of the "result" field is compared with "False", and a failure
			// stops here; other platforms skip the check and go straight to the Friend UI. A
			// missing Friend UI or Friend component also ends the method quietly.
			JsonData jsonResult = JsonMapper.ToObject( strJsonResult );
			if (Application.platform == RuntimePlatform.Android) 
			{
				string strResult = jsonResult["result"].ToString();
				appLog.LogWarning( strResult );
				if( strResult.Equals( "False" ) )
				{
					return;
				}
			}
			
			GameObject goFriendUI = appUIMgr.Instance.GetUI( eUIType.Friend );
			if( goFriendUI == null )
			{
				return;
			}
			
			Friend scriptFriendUI = goFriendUI.GetComponent< Friend >( );
			if( scriptFriendUI == null )
			{
				return;
			}

			// With DontRequireReceiver, the message is dropped without error if no component on
			// the object has SendPackFriendInvite.
			scriptFriendUI.SendMessage( "SendPackFriendInvite", SendMessageOptions.DontRequireReceiver );
		}

		/// <summary>
		/// 친구초대 API가 Server로의 전송이 성공했는지 실패했는지에 대한 결과 데이터를 반환한다
		/// </summary>
		/// <param name="strJsonResult">String json result.</param>
		public void OnGoogleFriendInviteResponse( string strJsonResult )
		{
			appLog.Log( "strJsonResult : " + strJsonResult );
			
			// Same flow as OnFacebookFriendInviteResponse, ending in the same SendPackFriendInvite
			// message.
			JsonData jsonResult = JsonMapper.ToObject( strJsonResult );
			if (Application.platform == RuntimePlatform.Android) 
			{
				string strResult = jsonResult["result"].ToString();
				appLog.LogWarning( strResult );
				if( strResult.Equals( "False" ) )
				{
					return;
				}
			}
			
			GameObject goFriendUI = appUIMgr.Instance.GetUI( eUIType.Friend );
			if( goFriendUI == null )
			{
				return;
			}
			
			Friend scriptFriendUI = goFriendUI.GetComponent< Friend >( );
			if( scriptFriendUI == null )
			{
				return;
			}
			
			scriptFriendUI.SendMessage( "SendPackFriendInvite", SendMessageOptions.DontRequireReceiver );
		}

		/// <summary>
		/// 페이스북 포스트를 보낸다
		/// </summary>
		public void OnFacebookPost( string bundleJson )
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestFacebookPostByUnity(bundleJson);
			}
		}

		/// <summary>
		/// 구글 플러스 포스트를 보낸다
		/// </summary>
		public void OnGooglePost()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidAuthManager.getInstance().requestGooglePostByUnity();
			}
		}

		/// <summary>
		/// 풀 베너를 요청한다
		/// </summary>
		public void OnShowFullBannerByFenvirio()
		{
			// The develop build and non-Android platforms close at once through
			// OnCloseFullBannerByFenvirio, so the intro screen still receives OnCloseFullBanner.
			// On Android the banner is requested with GAME_ID as text.
			if (appDataMgr.Instance.m_bDevelopVersion)
			{
				OnCloseFullBannerByFenvirio();
				return;
			}

			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidBannerManager.getInstance().showFullBannerByUnity( GAME_ID.ToString() );
			}
			else
			{
				OnCloseFullBannerByFenvirio();
			}
		}

		public void OnCloseFullBannerByFenvirio()
		{
			appLog.Log("m_eBannerInGame : " + m_eBannerInGame);
			// Banners are removed before the intro screen is told, and the message is skipped when
			// no intro screen is registered.
			OnRemoveBannerByFenvirio();

			if( null == IntroScript )
			{
				return;
			}

			IntroScript.SendMessage( "OnCloseFullBanner", SendMessageOptions.DontRequireReceiver );
		}

		/// <summary>
		/// 모든 베너를 제거 한다
		/// </summary>
		public void OnRemoveBannerByFenvirio()
		{
			if (appDataMgr.Instance.m_bDevelopVersion )
			{
				return;
			}

			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidBannerManager.getInstance().removeAllBanners();
			}
		}

		/// <summary>
		/// 페이스북 토큰이 존재하는가?
		/// </summary>
		public bool IsExistFacebookToken()
		{
			// Null and empty both count as absent, matching the empty strings that
			// ClearFenvirioData writes.
			return FacebookToken != null && FacebookToken.Length > 0;
		}
		
		/// <summary>
		/// 구글 토큰이 존재하는가?
		/// </summary>
		public bool IsExistGoogleToken()
		{
			return GooglePlusToken != null && GooglePlusToken.Length > 0;
		}

		/// <summary>
		/// 페이스북 친구 정보가 존재하는가?
		/// </summary>
		public bool IsExistFacebookFriends()
		{
			// Only null is checked, so a parsed but empty friends object still counts as present.
			return false == (FacebookFriends == null);
		}

		/// <summary>
		/// 구글 친구 정보가 존재하는가?
		/// </summary>
		public bool IsExistGoogleFriends()
		{
			return false == (GoogleFriends == null);
		}

		public void OnPushIDLanguageRefresh()
		{
		}

		/// <summary>
		/// 웹뷰 - 공지사항 API
		/// </summary>
		public void OnWebViewNotice()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidWebViewManager.getInstance().goNewsNoticePageByUnity();
			}		
		}
		
		/// <summary>
		/// 웹뷰 - 이벤트 API
		/// </summary>
		public void OnWebViewEvent()
		{
			if (Application.platform == RuntimePlatform.Android) 
			{
				AndroidWebViewManager.getInstance().goNewsEventPageByUnity();
			}		
		}

		/// <summary>
		/// 웹뷰 - 고객센터(FAQ) API
		/// </summary>
		public void OnWebViewFaq()
		{
			appLog.Log("OnWebViewFaq");
			// The language type is the option index offset from eData_String_Korean: option 0
			// gives eData_String_Korean, option 1 the next TTYPE member, and so on.
			contentsBase.TTYPE tTypeLanguage = (contentsBase.TTYPE)(appDataMgr.Instance.m_stOption.iOption_Language + (int)contentsBase.TTYPE.eData_String_Korean);
			appLog.Log("tTypeLanguage : " + tTypeLanguage);
			
			string strISOCode = appConfig.GetStringTableTypeToISOLanguageCode(tTypeLanguage);
			appLog.Log( "strISOCode : " + strISOCode );
			string strFaqUrl = string.Format("http://m.gamesite.example/en/CustomerCenter/List");
			
			Application.OpenURL(strFaqUrl);

		}
		
		/// <summary>
		/// 웹뷰 - 1:1 문의 API
		/// </summary>
		public void OnWebViewInquiry()
		{
			appLog.Log("OnWebViewInquiry");
			contentsBase.TTYPE tTypeLanguage = (contentsBase.TTYPE)(appDataMgr.Instance.m_stOption.iOption_Language + (int)contentsBase.TTYPE.eData_String_Korean);
			appLog.Log("tTypeLanguage : " + tTypeLanguage);
			
			string strUrl = string.Empty;
			// Korean gets one support page, and every other language gets the other one.
			switch(tTypeLanguage)
			{
			case contentsBase.TTYPE.eData_String_Korean:
			{
				strUrl = string.Format("http://cs.support.example/cs/mobcustom.aspx?g_code=36");
			}
				break;
			default:
			{
				strUrl = string.Format("http://cs.support.example/cs/MobCustomSvc.aspx?G_Code=37");
			}
				break;
			}
			
			Application.OpenURL(strUrl);
			
		}

		/// <summary>
		/// 웹뷰 - 튜토리얼 API
		/// </summary>
		/// <param name="idx">튜토리얼 타입,/// 0:전체, 1:매치51, 2:강습29, 3:코인19, 4:기타</param>
		public void OnWebViewHelp( int idx )
		{
			string strWebParam = "OneForEleven";
			contentsBase.TTYPE tTypeLanguage = (contentsBase.TTYPE)(appDataMgr.Instance.m_stOption.iOption_Language + (int)contentsBase.TTYPE.eData_String_Korean);
			appLog.Log("tTypeLanguage : " + tTypeLanguage);
			string strISOCode = appConfig.GetStringTableTypeToISOLanguageCode(tTypeLanguage);
			appLog.Log( "strISOCode : " + strISOCode );
			switch( strISOCode )
			{
			    case "ko":
			    case "zh":
				break;
			
			    default:
				strISOCode = "en";
				break;
			}
			
			strISOCode = "en";
			
			string strHelpUrl = string.Empty;
			// idx 0 opens the tips index, and any other value becomes the category id, e.g. 2
			// gives categoryId=2. The page opens only on Android, through the banner manager with
			// strWebParam.
			if( idx == 0 )
			{
				strHelpUrl = string.Format( "http://m.gamesite.example/{0}/GameTips/Index", strISOCode );
			}
			else
			{
				strHelpUrl = string.Format( "http://m.gamesite.example/{0}/GameTips/List?categoryId={1}", strISOCode, idx );
			}

			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidBannerManager.getInstance().goWebPageByUnity( strHelpUrl, strWebParam );
			}
		}

		public void OnWebViewReview()
		{
            appLog.LogError("OnWebViewReview MS작업필요");
            // The review config flag and bReviewCancel are both set before the store page opens;
            // ClearData later resets bReviewCancel but not the config flag.
            appConfig.SetConfig( appConfig.E_ConfigType.WriteReview, true );
            bReviewCancel = true;
            Application.OpenURL("market://details?id=com.example.app");
		}

		public void SetLanguage()
		{
			// The stored option int is cast to the enum, and NONE (0) falls back to ENGLISH. The
			// locale then gets the enum's int value, e.g. ENGLISH passes 2.
			m_eLanguage = (E_LanguageType)appConfig.GetConfigInt( appConfig.E_ConfigType.Option_Language );
			if( m_eLanguage == E_LanguageType.NONE )
			{
				m_eLanguage = E_LanguageType.ENGLISH;
			}
			theManagerBaseData.Instance.Method.SetLocale( (int)m_eLanguage );
		}


		/// <summary>
		/// While this is non-null, SendPacketOnlyOne refuses to send; within this class only
		/// ClearData clears it.
		/// </summary>
		public CPT_MAIN_UB_RS_ONLYONE	m_recvPacketOnlyOne = null;
		public GameObject m_goEventOnlyOne = null;
		public string m_strEventOnlyOne = string.Empty;

		public bool m_bClosePopup = false;
		public bool m_bLoginCreate = false;
		public bool m_bPassLogin = true;
		public bool m_bSplashEnd = false;
		public bool m_bCreateOk = false;	// 팀생성후 메인로비를 돌아왔음을 알리는 플래그
		public bool m_bRestartPatch = false; // 패치 후 처음부터 다시 시작하는 경우
		
		public string m_strReceiptFileName = string.Empty;	// 애플 인앱 영수증 파일명
		
		/// <summary>
		/// 캐시이동을 하나만 보낼수 있도록 체크(지급수량 오류나는 혈떄가 있음)
		/// </summary>
		public bool SendPacketOnlyOne( GameObject goEvent = null,  string strEvent = "" )
		{
			// A reply still pending blocks a second cash move, which keeps these requests to one
			// at a time.
			if( null != m_recvPacketOnlyOne )
			{
				appLog.LogWarning( "null != m_recvPacketOnlyOne 캐시이동중 실패!!" );
				return false;
			}

			// The route key is the user serial from m_pLoginData, so no request goes out before
			// login data exists. The event target and the loading display are set only after both
			// checks pass.
			if( null == appDataMgr.Instance.m_pLoginData ) return false;

			// The target object and method name are kept for later use, and each successful call
			// replaces them.
			m_goEventOnlyOne = goEvent;
			m_strEventOnlyOne = strEvent;
			
			appNetMgr.Instance.OnShowNetworkLoading( true, false, 5f, null, string.Empty);
			
			CPT_MAIN_UB_RQ_ONLYONE packetSend = new CPT_MAIN_UB_RQ_ONLYONE();

			packetSend.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;

			appLog.Log( "CPT_MAIN_UB_RQ_ONLYONE  send" );
			theAppMain.Instance.m_client.Send2Server( packetSend, SERVER_TYPE.SERVER_Lobby, 0);

			return true;
		}

		/// <summary>
		/// 저장된 게임 데이터를 초기화 한다
		/// </summary>
		public void ClearData()
		{
			appLog.LogError( "appDataMgr.Instance.ClearData()" );
			appLog.Log( "appDataMgr.Instance.ClearData()" );

			// Order matters here. Auth data and the inventory item map are reset first, and a
			// missing next-match table object returns at that point. That return skips every later
			// reset, including the standings, UI flags, other managers and the review flags.
			ClearFenvirioData();

			appDataInven dataInven = (appDataInven)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Inven, 0 );
			if( dataInven != null )
			{
				dataInven.dicItemData = null;
			}

			appDataNextMatch dataNextMatch = (appDataNextMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_NextMatch, 0 );
			if( dataNextMatch == null )
			{
				appLog.LogError( "appDataNextMatch" );
				return;
			}
			dataNextMatch.m_stNextMatchInfo = null;

			// The standing timers restart at the current time, and their cached packets and rank
			// maps are emptied.
			m_StandingReciveTime_RL = DateTime.Now;
			m_StandingReciveTime_Champs = DateTime.Now;
			m_StandingReciveTime_FA = DateTime.Now;
			m_StandingReciveTime_Friend = DateTime.Now;
			m_PacketStandingGameList = null;
			m_PacketStandingGameGroup_RL = null;
			m_PacketStandingGameGroup_Champs = null;
			m_PacketStandingGameGroup_FA = null;
			m_PacketStandingGameRank_MyRL = null;
			m_PacketStandingGame_Friend = null;
			m_DicStandingGameRank_CL.Clear();
			m_PacketDicStandingGameRank_CL.Clear();
			m_PacketDicStandingGameRank_CL_Stage.Clear();
			m_PacketDicStandingGameRank_FA.Clear();
			m_flagFirstReciveTime_Champs = false;
			m_flagFirstReciveTime_FA = false;
			m_mpFAStartIndex.Clear();

			m_FixtureStartDate = new T_MINIDATETIME();
			m_FixtureEndDate = new T_MINIDATETIME();
			m_FixtureLastDate = new T_MINIDATETIME();

			utilSingleTon<FriendlyMatch>.Instance.SetNextMatch( null );

			appUIMgr.Instance.m_bOwnedItemPacketReceive = false;
			// The next login asks for its attendance again: its reply reopens the season info and
			// sponsor checks that SeasonInfoDataMgr.ClearData below closes.
			appUIMgr.Instance.m_flagSendAttendanceOnce = false;
			appUIMgr.Instance.m_bShopGoToEvent = false;
			appUIMgr.Instance.m_pShopGoToEventObject = null;
			appUIMgr.Instance.m_strShopGoToEventMethod = string.Empty;

			m_MainRobby_NextMatch = DateTime.Now;
			m_PacketMainRobby_NextMatch = null;
			m_PacketMainRobby_NextMatchHomeTeamInfo = null;
			m_PacketMainRobby_NextMatchAwayTeamInfo = null;

			utilSingleTon<WncMgr>.Instance.BettingDataClear();
			utilSingleTon<WncMgr>.Instance.NationRankDataClear();
			utilSingleTon<WncMgr>.Instance.PlayerRankClear();
			utilSingleTon<WncMgr>.Instance.ScheduleDataClear();

			m_recvPacketOnlyOne = null;
			m_flagOnLoadPaket = false;
			// m_pPlayerData must be non-null here, since ClearAll is called on it without a check.
			m_pPlayerData.ClearAll( true );

			utilSingleTon<SeasonInfoDataMgr>.Instance.ClearData();
			utilSingleTon<MegaPhoneData>.Instance.m_bDoMegaPhone = false;

			m_PacketMainRobby_dicNextMatch.Clear();
			m_PacketMainRobby_dicNextMatchTeam.Clear();
			m_PacketMainRobby_dicNextMatchTeamTemp.Clear();
			m_flagNewMegaphone = false;

			utilSingleTon<SponsorMgr>.Instance.SponsorDataClear();
			utilSingleTon<UIRenewalTutorialMgr>.Instance.EndTutorial();

			// Login data is dropped only for a restart after patching, and the flag is consumed so
			// the next ClearData keeps the login data.
			if( m_bRestartPatch )
			{
				m_pLoginData = null;
				m_bRestartPatch = false;
			}

			// The level-up info and the two cancel flags are reset only when the main table object
			// exists.
			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0 );
			if( dataMain == null )
			{
				return;
			}

			if( dataMain.m_lbyLevelUpInfo != null )
			{
				dataMain.m_lbyLevelUpInfo.Clear();
				dataMain.m_lbyLevelUpInfo = null;
			}

			bReviewCancel = false;
			bLevelUpCancel = false;
		}

		/// <summary>
		/// 언어 타입을 ISO 코드로 반환한다
		/// </summary>
		public string GetStringLanguageISO( E_LanguageType eLanguage )
		{
			// SPANISH and NONE have no case here and map to "en", so GetTypeLangueISO on the
			// result yields ENGLISH; SPANISH therefore round-trips to ENGLISH.
			switch( eLanguage )
			{
			case E_LanguageType.KOREAN:
				return "ko";
			case E_LanguageType.ENGLISH:
				return "en";
			case E_LanguageType.CHINESE:
				return "zh";
			}
			return "en";
		}

		/// <summary>
		/// ISO 코드를 언어 타입으로 반환한다
		/// </summary>
		public E_LanguageType GetTypeLangueISO( string strLanguage )
		{
			// Unknown or null codes map to ENGLISH. The match is exact and case-sensitive, so "KO"
			// also gives ENGLISH.
			switch( strLanguage )
			{
			case "ko":
				return E_LanguageType.KOREAN;
			case "en":
				return E_LanguageType.ENGLISH;
			case "zh":
				return E_LanguageType.CHINESE;
			}
			return E_LanguageType.ENGLISH;
		}


		public SystemManager sysMgr = null;
		
		public struct stResolution
		{
			public float fWidth;
			public float fHeight;
			public float fRate;
			
			public stResolution(float width, float height, float rate)
			{
				this.fWidth = width;
				this.fHeight = height;
				this.fRate = rate;
			}
		}
		
		/// <summary>
		/// Defaults to 960 by 640 with a rate of 1; fRate scales the pause blocker's height in
		/// OnPause.
		/// </summary>
		public stResolution m_Resoulution = new stResolution( 960, 640, 1 );
		
		public appDataLogin			 m_pLoginData = null; 
		public appDataTeamBasic		 m_pTeamBasicData = null;
		public appDataTrade			 m_pTradeData = null;
		public appDataScout          m_pScoutData = null;
		public appDataPlayer		 m_pPlayerData = null;
		public appDataCoach			 m_pCoachData = null;
		
		
		public CPT_TEAM_UB_RS_TEAMINFO_MY      m_PacketTeamInfoMe = null;
		public bool m_bTeamInfoMeScene = false;
		
		public CPT_RECOMMAND_UB_RS_MYINFO m_PacketMyInfo = null;		// Main Robby 에서 사용하는 정보
		public List< contentsBase.T_stItem > m_listInventoryItem = new List<contentsBase.T_stItem>();
		public bool m_bItemCheckPacket = false;							// 캐시템 정보 받기
		
		/// <summary>
		/// Members count up from NONE = 0, so KOREAN is 1, ENGLISH 2, CHINESE 3 and SPANISH 4;
		/// SetLanguage passes these numbers to SetLocale.
		/// </summary>
		public enum E_LanguageType
		{
			NONE = 0,	// 실패
				KOREAN,		// 한국어
				ENGLISH,	// 영어
				CHINESE,	// 중국어
				SPANISH,	// 스페인
		};
		
		public bool m_bAdvertisementPacket = false;
		public bool m_bShowAdvertisementPopup = false;
		public List<contentsBase.T_stAdPopup> m_listAdPopup = new List<contentsBase.T_stAdPopup>();
		
		public struct stOption
		{
			public bool		bOption_Push_Team_All;
			public bool		bOption_Push_Team_MatchStart;
			public bool		bOption_Push_Team_ClubNews;
			
			public bool		bOption_Push_FriendlyMatch_All;
			
			public bool		bOption_Push_Trade_All;
			public bool		bOption_Push_Trade_Scout;
			public bool		bOption_Push_Trade_TransferMarket;
			public bool		bOption_Push_Trade_FAMarket;
			
			public int		iOption_Sound_BGM_Gauge;
			public int		iOption_Sound_Effect_Gauge;
			public int		iOption_Sound_Match_Gauge;
			public bool     bOption_ToolTip;
			/// <summary>
			/// The web view methods add this index to eData_String_Korean to pick a string-table
			/// language, e.g. 0 selects Korean.
			/// </summary>
			public	int		iOption_Language;

			public	bool	bOption_MegaPhone;
		};
		
		public stOption m_stOption = new stOption();
		public bool m_flagOnLoadPaket = false;
		public bool m_bMainRobbyPacketRefresh = false;
		
		public DateTime m_PacketStandingRecieveTime = DateTime.Now;
		public CPT_MATCH_UB_RS_GAME_LIST                           m_PacketGameList = null;
		public DateTime m_LocalTime;
		public bool m_bIsMatchScene = true;
		
		public bool m_bReLogin = false;         // 재접속
        public bool m_bDoReLogin = false;
		/// <summary> English / Korean / Chinese </summary>
		public E_LanguageType	m_eLanguage		= E_LanguageType.NONE;


		/// <summary>
		/// Main Robby Event 에서 사용하는 시간(다음경기가 지원한 시간이 되면 해당 경기 정보를 막 가져옴)
		/// </summary>
		public DateTime m_MainRobby_NextMatch = DateTime.Now;	
		public T_stMatchInfo_Next m_PacketMainRobby_NextMatch = null;		// 다음경기 패킷
		public T_stMatchInfoTeam_Next m_PacketMainRobby_NextMatchHomeTeamInfo = null;		// 다음경기 팀정보 패킷
		public T_stMatchInfoTeam_Next m_PacketMainRobby_NextMatchAwayTeamInfo = null;		// 다음경기 팀정보 패킷
		
		public List<T_stMatchInfo_Next> m_PacketMainRobby_dicNextMatch = new List<T_stMatchInfo_Next>();		// 다음경기 패킷
		public Dictionary<int, T_stMatchInfoTeam_Next> m_PacketMainRobby_dicNextMatchTeam = new Dictionary<int, T_stMatchInfoTeam_Next>();		// 다음경기 팀정보 패킷
		public List<T_stMatchInfoTeam_Next> m_PacketMainRobby_dicNextMatchTeamTemp = new List<T_stMatchInfoTeam_Next>();
		
		public DateTime m_StandingReciveTime_RL = DateTime.Now;
		public DateTime m_StandingReciveTime_Champs = DateTime.Now;
		public DateTime m_StandingReciveTime_FA = DateTime.Now;
		public DateTime m_StandingReciveTime_Friend = DateTime.Now;
		public CPT_MATCH_UB_RS_GAME_LIST                           m_PacketStandingGameList = null;
		public CPT_MATCH_UM_RS_GAME_SPEC_GROUP  m_PacketStandingGameGroup_RL = null;
		public CPT_MATCH_UM_RS_GAME_SPEC_GROUP  m_PacketStandingGameGroup_Champs = null;
		public CPT_MATCH_UM_RS_GAME_SPEC_GROUP	m_PacketStandingGameGroup_FA = null;
		public CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO	m_PacketStandingGame_Friend = null;
		public CPT_MATCH_UM_RS_GAME_RANK	m_PacketStandingGameRank_MyRL = null;
		public Dictionary<ushort,appCommon.CStandingGameRank>         m_DicStandingGameRank_CL = new Dictionary<ushort,CStandingGameRank>();
		public Dictionary< ushort, CPT_MATCH_UM_RS_GAME_RANK >        m_PacketDicStandingGameRank_CL = new Dictionary<ushort, CPT_MATCH_UM_RS_GAME_RANK>();
		public Dictionary< ushort, CPT_MATCH_UM_RS_GAME_RANK >        m_PacketDicStandingGameRank_CL_Stage = new Dictionary<ushort, CPT_MATCH_UM_RS_GAME_RANK>();
		public Dictionary< ushort, CPT_MATCH_UM_RS_GAME_RANK >        m_PacketDicStandingGameRank_FA = new Dictionary< ushort, CPT_MATCH_UM_RS_GAME_RANK >();
		
		public bool m_flagFirstReciveTime_Champs = false;
		public bool m_flagFirstReciveTime_FA = false;
		public Dictionary< ushort, ushort > m_mpFAStartIndex = new Dictionary< ushort, ushort >();	// key 는 팀인덱스, Value 는 팀이 시작하는 인덱스
		
		public bool m_flagReciveFriend = false;
		
		public T_MINIDATETIME m_FixtureStartDate = new T_MINIDATETIME();	// 팀리그 전체 시즌에 대한 정보
		public T_MINIDATETIME m_FixtureEndDate = new T_MINIDATETIME();		// 팀리그 전체 시즌에 대한 정보
		public T_MINIDATETIME m_FixtureLastDate = new T_MINIDATETIME();		// 팀리그 전체 시즌에 대한 정보

		public bool m_flagNewMegaphone = false;
		

		/// <summary>
		/// 클라이언트에서 사용하는 Facebook API 버젼
		/// </summary>
		public string m_strFacebookAPIVersion = "2.3";

		/// <summary>
		/// 페이스북 내정보
		/// </summary>
		public JsonData m_jsonMyFacebookData = null;

        public bool bReviewCancel = false;
        public bool bLevelUpCancel = false;

		static Dictionary<string, int> ml = null;
		static Dictionary<string, int> mm = null;
		
		public appDataMgr()
		{
			m_strDeviceKey = string.Empty;
			m_strEventOnlyOne = string.Empty;
			m_strReceiptFileName = string.Empty;
			m_bPassLogin = true;

			m_PacketStandingRecieveTime = DateTime.Now;
			
			m_MainRobby_NextMatch = DateTime.Now;
			
			m_StandingReciveTime_RL = DateTime.Now;
			m_StandingReciveTime_Champs = DateTime.Now;
			m_StandingReciveTime_FA = DateTime.Now;
			m_StandingReciveTime_Friend = DateTime.Now;
			
			m_FixtureStartDate = new T_MINIDATETIME();
			m_FixtureEndDate = new T_MINIDATETIME();
			m_FixtureLastDate = new T_MINIDATETIME();

			m_strFacebookAPIVersion = "2.3";
			
			// No other code in this class turns the develop flag on; it is set only for the
			// Windows and macOS editors, and testing the flag itself keeps it true if it is
			// already set.
			if( Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor || 
			   m_bDevelopVersion )
			{
				m_bDevelopVersion = true;
			}
		}
		#endregion
	}
}
