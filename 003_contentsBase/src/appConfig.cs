/*
 * Persists app settings in PlayerPrefs under keys chosen per E_ConfigType, with an optional
 * TripleDES layer. It also resolves nation and language codes against the nation and
 * string-language tables, switches the UI language, and offers AES/Rijndael string helpers plus
 * screen and device queries. Get, GetConfig and SetConfig build m_DicConfig lazily through
 * MakeConfig and MakeOption on first use. They then go through GetStringSecret or SetStringSecret,
 * which skip encryption while m_bUsingSecret is false. OptionLoad copies stored options into the
 * data manager's m_stOption and then calls SetLanguage, while OptionSave writes them back. All
 * state is static, so every caller shares one dictionary and one nation code.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;


using dataCommon;
using contentsBase;

using appCommon;
using appMgr;

using UnityEngine;


using utilCommon;



//*************************************************************************************************
// class
public class appConfig
{
	//---------------------------------------------------------------------------------------------
	public class	S_FontPrefabPair
	{
		/// <summary>
		/// Prefab name paired with m_strFontName; several prefabs share the same font name, so the
		/// font name is not a unique key.
		/// </summary>
		public string	m_strPrefabName;
		public string	m_strFontName;

		/// <summary>
		/// Starts null in the constructor, and UnloadFont destroys it and resets it to null, so any
		/// later use must assign it again.
		/// </summary>
		public GameObject m_gobPrefab;

		public S_FontPrefabPair(string strPrefab, string strFont)
		{
			m_strPrefabName = strPrefab;
			m_strFontName	= strFont;
			m_gobPrefab		= null;
		}
	}
	/// <summary>
	/// Fixed list walked in full by UnloadFont; each entry owns its own m_gobPrefab slot.
	/// </summary>
	public static S_FontPrefabPair[]	m_arrFontPrefabNames = new S_FontPrefabPair[ ]
	{	new S_FontPrefabPair("NanumGothicBold", "ARIALUNI")
	,	new S_FontPrefabPair("NanumGothicBold_Italic", "ARIALUNI")
	,	new S_FontPrefabPair("NanumGothicBold_R", "ARIALUNI")
	,	new S_FontPrefabPair("HelveticaBdCn", "ARIALUNI")
	,	new S_FontPrefabPair("HelveticaBdCn_Italic", "HelveticaNeueLTPro-BdCn")
	,	new S_FontPrefabPair("HelveticaBlkCn", "HelveticaNeueLTPro-BlkCn")
	,	new S_FontPrefabPair("HelveticaMdCn", "HelveticaNeueLTPro-MdCn")
	,	new S_FontPrefabPair("FontDefaultARIALUNI", "ARIALUNI")
	,	new S_FontPrefabPair("FontDefaultHevatica", "HelveticaNeueLTPro-BdCn")
	,	new S_FontPrefabPair("FontDefaultNanumGothic", "NanumGothicBold")
	,	new S_FontPrefabPair("FontDefaultTahoma", "tahoma")
	};

	//---------------------------------------------------------------------------------------------
	// 디바이스 ID
	private static string m_strDeviceID = String.Empty;

	/// <summary>
	/// Passphrase that GetConfig and SetConfig hash with MD5 to get the 16-byte TripleDES key for
	/// the encrypted storage path.
	/// </summary>
	private const	string m_strSecret 	= "<CONFIG_SECRET_PLACEHOLDER>";

	/// <summary>
	/// Nation code kept as ISO 3166 alpha-3 and set from outside this class; empty means unknown,
	/// which makes GetDeviceNation fall back to the device country.
	/// </summary>
	public static string	m_strNation_IP			= String.Empty;
	
	public const	string	m_strISO3166Alpha2_DEFAULT	= "GB";
	public const	string	m_strISO3166Alpha3_DEFAULT	= "GBR";
	public const	string	m_strISO639_1_DEFAULT	= "en";
	/// <summary>
	/// Language-option index of the English entry; GetIntDefaultLanguage returns this number.
	/// </summary>
	public const	int		m_iISO639_1_DEFAULT_TableNumber	= 2; // 영어

	//---------------------------------------------------------------------------------------------
	// 배너정보
	public class	S_BannersInfo
	{
		// 순서
		public int idx;
		// 배너 이름
		public string BannerTitle;
		// 배너가 롤링된 초
		public int RollingTime;
		// 배너의 종류 1= url 2= image info=3
		public int BannerType;
		// 배너 가중치 
		public int BannerRank;
		// 아이템 코드
		public int BannerItem;
		// 클릭시 url 이동
		public string BannerUrl;
		// 배너가 담긴 주소
		public string BannerImage;
		// 배너 시작일
		public string StartDate;
		// 배너 종료일
		public string EndDate;
	}
	
	public static	List<S_BannersInfo>	m_listBannerInfo		= new List<S_BannersInfo>();

	//---------------------------------------------------------------------------------------------
	// 리그 아이콘 정보
	public static List<string>	m_listLeagueImg		= new List<string>();
	//---------------------------------------------------------------------------------------------

	private static	bool							m_bUsingSecret = false;
	/// <summary>
	/// Maps a config type to its PlayerPrefs key and default text. An empty dictionary means it is
	/// not built yet, which is the condition Get, GetConfig and SetConfig test before calling
	/// MakeConfig.
	/// </summary>
	private static Dictionary<  E_ConfigType, stConfig >	m_DicConfig	= new Dictionary<E_ConfigType, stConfig>();

	//---------------------------------------------------------------------------------------------

	private static string m_sta_strMgrSystemName = "mgr_System";

	//---------------------------------------------------------------------------------------------
	public static void UnloadFont()
	{
		// Visits every pair, including those whose prefab was never loaded.
		for(int i = 0; i < m_arrFontPrefabNames.Length; i++)
		{
			S_FontPrefabPair	theFontPair = m_arrFontPrefabNames[i];

			UnityEngine.Object.Destroy(theFontPair.m_gobPrefab);
			// Object.Destroy only takes effect at the end of the frame, so clearing the slot right
			// away stops later code in the same frame from reusing a dying object.
			theFontPair.m_gobPrefab	= null;
		}
	}

	//---------------------------------------------------------------------------------------------
	public static string GetSystemManagerName()
	{
		return m_sta_strMgrSystemName;
	}

	//---------------------------------------------------------------------------------------------
	public static void MakeConfig () 
	{
		// Dictionary.Add throws ArgumentException on a duplicate key, so this must run only while
		// the dictionary is empty. Every caller guards it with Count == 0, and a second call would
		// throw on this first entry.
		m_DicConfig.Add (E_ConfigType.ContractAgree, 			new stConfig("cfg_iContractAgree", "0")); 
		
		// 개발중일때는 개발 로그인 (1)
		string LoginMode = appDataMgr.Instance.m_bDevelopVersion ? "1" : "0";
		// A development build defaults to login mode "1" and a release build to "0"; the default
		// only applies while nothing is stored under the key.
		m_DicConfig.Add (E_ConfigType.LoginMode, 				new stConfig("cfg_iLoginMode", LoginMode)); 
		m_DicConfig.Add (E_ConfigType.LoginID_Dev, 				new stConfig("cfg_strLoginID_Dev", String.Empty)); 
		m_DicConfig.Add (E_ConfigType.LoginPW_Dev, 				new stConfig("cfg_strLoginPW_Dev", String.Empty)); 
		m_DicConfig.Add (E_ConfigType.LoginID_SNS, 				new stConfig("cfg_strLoginID_SNS", String.Empty)); 
		m_DicConfig.Add (E_ConfigType.LoginPW_SNS, 				new stConfig("cfg_strLoginPW_SNS", String.Empty)); 

		m_DicConfig.Add (E_ConfigType.FameSendLastTime, 		new stConfig("cfg_strFameSendLastTime", "0")); 

		m_DicConfig.Add (E_ConfigType.JoinedOpenCard_01, 		new stConfig("cfg_strJoinedOpenCard_01", "0")); 
		m_DicConfig.Add (E_ConfigType.JoinedOpenCard_02, 		new stConfig("cfg_strJoinedOpenCard_02", "0")); 
		m_DicConfig.Add (E_ConfigType.JoinedOpenCard_03, 		new stConfig("cfg_strJoinedOpenCard_03", "0")); 

		m_DicConfig.Add (E_ConfigType.Tutorial, 		new stConfig("cfg_iTutorial", "1")); 
		m_DicConfig.Add (E_ConfigType.TutorialIndex, 	new stConfig("cfg_iTutorialIndex", "1")); 
		m_DicConfig.Add (E_ConfigType.Helper, 			new stConfig("cfg_iHelper", "1")); 

		// Keys with json_ or str_ prefixes hold free text; their empty default means GetConfig
		// returns "" until something is saved, so they must not go through GetConfigInt.
		m_DicConfig.Add (E_ConfigType.Receipt, 			new stConfig("str_Receipt", String.Empty));

		m_DicConfig.Add (E_ConfigType.TransferMarketFilter, new stConfig("json_TransferMarketFilter", String.Empty));
		m_DicConfig.Add (E_ConfigType.WorldNationsCup_SelectPlayerFilter, new stConfig("json_WorldNationsCup_SelectPlayerFilter", String.Empty));
		// The default "-1" is numeric, so GetConfigInt can read it before any save and returns -1.
		m_DicConfig.Add (E_ConfigType.FriendCount, 		new stConfig("json_iFriendCount", "-1"));

		m_DicConfig.Add (E_ConfigType.DebugMode, 		new stConfig("cfg_DebugLog", "0")); 

		m_DicConfig.Add (E_ConfigType.DoNotShowFriendInviteEventPopup, 		new stConfig("cfg_DoNotShowFriendInviteEventPopup", String.Empty)); 
		m_DicConfig.Add (E_ConfigType.WorldNationsCup_SelectPlayerTutorial, 		new stConfig("cfg_WorldNationsCup_SelectPlayerTutorial", String.Empty)); 


		m_DicConfig.Add (E_ConfigType.GPGLogin, 		new stConfig("cfg_GPGLogin", "0")); 
		m_DicConfig.Add (E_ConfigType.GPGQuestReward, 		new stConfig("cfg_GPGQuestReward", "0")); 
		m_DicConfig.Add (E_ConfigType.SendGPGQuestSuccess, 		new stConfig("cfg_SendGPGQuestSuccess", "0")); 

		m_DicConfig.Add (E_ConfigType.DoNotShowAdvertisementPopup, 		new stConfig("cfg_DoNotShowAdvertisementPopup", String.Empty)); 
		m_DicConfig.Add (E_ConfigType.MainMenuType, 		new stConfig("cfg_MainMenuType", "0"));
		m_DicConfig.Add (E_ConfigType.WorldTourLastMatchResult, 		new stConfig("cfg_WorldTourLastMatchResult", String.Empty));

		m_DicConfig.Add (E_ConfigType.WriteReview, 		new stConfig("cfg_WriteReview", "0")); 

		// Option keys go into the same dictionary. Not every E_ConfigType value gets an entry:
		// Option_Sound_All, Option_SNS, Option_WebpageView and others are never added.
		MakeOption ();
	}

	//---------------------------------------------------------------------------------------------
	private static void MakeOption()
	{
		// Push flags are stored as "0" or "1" and read back through GetConfigBoolean, so only
		// numeric text is valid here.
		m_DicConfig.Add (E_ConfigType.Option_Push_Team_All, 	new stConfig("cfg_iOption_Push_Team_All", "0")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_Team_MatchStart, 	new stConfig("cfg_iOption_Push_Team_MatchStart", "1")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_Team_ClubNews, 	new stConfig("cfg_iOption_Push_Team_ClubNews", "0")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_FriendlyMatch_All, 	new stConfig("cfg_iOption_Push_FriendlyMatch_All", "1"));
		m_DicConfig.Add (E_ConfigType.Option_Push_Trade_All, 	new stConfig("cfg_iOption_Push_Trade_All", "0")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_Trade_Scout, 	new stConfig("cfg_iOption_Push_Trade_Scout", "0")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_Trade_TransferMarket, 	new stConfig("cfg_iOption_Push_Trade_TransferMarket", "0")); 
		m_DicConfig.Add (E_ConfigType.Option_Push_Trade_FAMarket, 	new stConfig("cfg_iOption_Push_Trade_FAMarket", "0")); 

		// Volume gauges default to 50, read as int by OptionLoad.
		m_DicConfig.Add (E_ConfigType.Option_Sound_BGM_Gauge, 	new stConfig("cfg_iOption_Sound_BGM_Gauge", "50")); 
		m_DicConfig.Add (E_ConfigType.Option_Sound_Effect_Gauge, 	new stConfig("cfg_iOption_Sound_Effect_Gauge", "50")); 
		m_DicConfig.Add (E_ConfigType.Option_Sound_Match_Gauge, 	new stConfig("cfg_iOption_Sound_Match_Gauge", "50")); 

		m_DicConfig.Add (E_ConfigType.Option_ToolTip, 		new stConfig("cfg_iOption_ToolTip", "1")); 
		// Index 0 means no language has been chosen yet; SetLanguage treats 0 as "follow the
		// device language" and never saves it.
		m_DicConfig.Add (E_ConfigType.Option_Language, 		new stConfig("cfg_iOption_Language", "0")); 

		// OptionSave writes this key, but OptionLoad does not read it back.
		m_DicConfig.Add (E_ConfigType.Option_MegaPhone, 		new stConfig("cfg_iOption_MegaPhone", "1"));
	}

	//---------------------------------------------------------------------------------------------
	public static string Get(E_ConfigType eConfigType)
	{
		// Lazy build, so no explicit setup call is needed before reading.
		if (m_DicConfig.Count == 0)
		{
			MakeConfig();
		}

		stConfig config;
		// Get returns only the PlayerPrefs key name for the type, not the stored value; GetConfig
		// is the accessor for the value.
		m_DicConfig.TryGetValue(eConfigType, out config);
		return config.m_strKey;
	}

	//---------------------------------------------------------------------------------------------
	public static string GetConfig(E_ConfigType eConfigType)
	{
		if (m_DicConfig.Count == 0)
		{
			MakeConfig();
		}

		stConfig config;
		m_DicConfig.TryGetValue(eConfigType, out config);
		
		// The key is rebuilt on every call: the MD5 of the UTF-8 passphrase gives exactly 16
		// bytes, a valid two-key TripleDES length.
		MD5 md5		= new MD5CryptoServiceProvider();
		byte[] arrSecret = md5.ComputeHash(Encoding.UTF8.GetBytes(m_strSecret));

		string strData	= GetStringSecret(config.m_strKey, arrSecret);
		
		// PlayerPrefs.GetString returns "" for a missing key, so an unsaved setting falls back to
		// its table default. For example, an unsaved Option_Sound_BGM_Gauge gives "" and then
		// "50".
		if(0 >= strData.Length )
		{
			strData = config.m_strDefault;
		}

		// Password types are masked in the log while their real value is still returned.
		string strLogValue = ( E_ConfigType.LoginPW_Dev == eConfigType || E_ConfigType.LoginPW_SNS == eConfigType ) ? "****" : strData;
		appLog.Log("SetConfig : " + eConfigType + " Value " + strLogValue);

		return strData;
	}

	//---------------------------------------------------------------------------------------------
	public static int GetConfigInt (E_ConfigType eConfigType)
	{
		// Convert.ToInt32 throws FormatException on non-numeric text, including "". Use it only
		// for keys whose stored value and default are numbers.
		return Convert.ToInt32(GetConfig(eConfigType));
	}

	//---------------------------------------------------------------------------------------------
	public static bool GetConfigBoolean (E_ConfigType eConfigType)
	{
		// Any non-zero integer reads as true. SetConfig stores bools as "1" or "0", so the round
		// trip is exact.
		return Convert.ToBoolean( GetConfigInt( eConfigType ) );
	}

	//---------------------------------------------------------------------------------------------
	public static double GetConfigDouble (E_ConfigType eConfigType)
	{
		return Convert.ToDouble(GetConfig (eConfigType));
	}

	//---------------------------------------------------------------------------------------------
	public static void SetConfig(E_ConfigType eConfigType, object objValue)
	{
		// The type test is an exact GetType match, so boxed short, decimal or enum values fall
		// through to the silent return. A null objValue throws NullReferenceException at GetType.
		string strValue	= String.Empty;

		if( objValue.GetType() == typeof(string) )
		{
			strValue = (string) objValue;
		}
		else if( objValue.GetType() == typeof(int) )
		{
			strValue = Convert.ToString( (int) objValue);
		}
		else if( objValue.GetType() == typeof(long) )
		{
			strValue = Convert.ToString( (long) objValue);
		}
		else if( objValue.GetType() == typeof(bool) )
		{
			// A bool becomes "1" or "0" so that GetConfigInt and GetConfigBoolean can parse it
			// back.
			strValue = Convert.ToString( Convert.ToInt32( (bool) objValue) );
		}
		else if( objValue.GetType() == typeof(float) )
		{
			strValue = Convert.ToString( (float) objValue);
		}
		else if( objValue.GetType() == typeof(double) )
		{
			strValue = Convert.ToString( (double) objValue);
		}
		else
		{
			return;
		}

		// The dictionary is built only after the value is accepted, so unsupported types return
		// without touching it.
		if (m_DicConfig.Count == 0)
		{
			MakeConfig();
		}
		
		stConfig config;
		m_DicConfig.TryGetValue(eConfigType, out config);

		MD5 md5		= new MD5CryptoServiceProvider();
		byte[] arrSecret = md5.ComputeHash(Encoding.UTF8.GetBytes(m_strSecret));

		// The key derived here must equal the one GetConfig derives, or GetStringSecret cannot
		// decrypt what this call wrote.
		SetStringSecret(config.m_strKey, strValue, arrSecret );


	}

	//---------------------------------------------------------------------------------------------
	public static void OptionLoad()
	{
		appLog.Log("OptionLoad()");

		// Each read falls back to the MakeOption default when nothing is stored, so a first run
		// gets gauges of 50.
		util.GetDataMgr().m_stOption.iOption_Sound_BGM_Gauge 			= GetConfigInt (E_ConfigType.Option_Sound_BGM_Gauge);
		util.GetDataMgr().m_stOption.iOption_Sound_Effect_Gauge 		= GetConfigInt (E_ConfigType.Option_Sound_Effect_Gauge);
		util.GetDataMgr().m_stOption.iOption_Sound_Match_Gauge 			= GetConfigInt (E_ConfigType.Option_Sound_Match_Gauge);

		util.GetDataMgr().m_stOption.iOption_Language 			= GetConfigInt (E_ConfigType.Option_Language);
		// The tooltip and push options are read as booleans, so their stored text must be 0 or 1
		// style integers.
		util.GetDataMgr().m_stOption.bOption_ToolTip 			= GetConfigBoolean (E_ConfigType.Option_ToolTip);
		
		util.GetDataMgr().m_stOption.bOption_Push_Team_All 		= GetConfigBoolean (E_ConfigType.Option_Push_Team_All);
		util.GetDataMgr().m_stOption.bOption_Push_Team_MatchStart 		= GetConfigBoolean (E_ConfigType.Option_Push_Team_MatchStart);
		util.GetDataMgr().m_stOption.bOption_Push_Team_ClubNews 		= GetConfigBoolean (E_ConfigType.Option_Push_Team_ClubNews);
		util.GetDataMgr().m_stOption.bOption_Push_FriendlyMatch_All		= GetConfigBoolean (E_ConfigType.Option_Push_FriendlyMatch_All);
		util.GetDataMgr().m_stOption.bOption_Push_Trade_All 	= GetConfigBoolean (E_ConfigType.Option_Push_Trade_All);
		util.GetDataMgr().m_stOption.bOption_Push_Trade_Scout 	= GetConfigBoolean (E_ConfigType.Option_Push_Trade_Scout);
		util.GetDataMgr().m_stOption.bOption_Push_Trade_TransferMarket 	= GetConfigBoolean (E_ConfigType.Option_Push_Trade_TransferMarket);
		util.GetDataMgr().m_stOption.bOption_Push_Trade_FAMarket 	= GetConfigBoolean (E_ConfigType.Option_Push_Trade_FAMarket);


		appLog.Log( "appDataMgr.Instance.m_stOption.iOption_Language : " + util.GetDataMgr().m_stOption.iOption_Language );

		// Called after the gauge values are placed in m_stOption, so it runs with the loaded
		// values already set.
		util.GetSoundMgr().SetBGM(E_BackGroudSoundType.None, E_SoundPlay.ON, E_SoundPlay.ON, E_SoundPlay.ON);


		// SetLanguage can return early when the client is missing, the HMD load failed or the
		// locale is rejected; in those cases the loaded index stays unapplied.
		SetLanguage(util.GetDataMgr().m_stOption.iOption_Language);

		// The tutorial flag is forced off on every load, and the tutorial index comes from
		// TutorialIndex (default 1) cast straight to eUITutorialType.
		util.GetUIMgr().DoTutorial = false;
		util.GetUIMgr().TutorialTypeIndex = (eUITutorialType)GetConfigInt(E_ConfigType.TutorialIndex);

		appLog.Log( "appUIMgr.Instance.DoTutorial: : " + util.GetUIMgr().DoTutorial );
		appLog.Log( "appUIMgr.Instance.TutorialTypeIndex: : " + util.GetUIMgr().TutorialTypeIndex );

	}

	//---------------------------------------------------------------------------------------------
	public static void OptionSave(appDataMgr.stOption stOption)
	{
		// The whole struct is replaced first, so each SetConfig below reads the copy just stored;
		// bool fields are saved as "1" or "0".
		util.GetDataMgr().m_stOption = stOption;

		SetConfig (E_ConfigType.Option_Sound_BGM_Gauge, util.GetDataMgr().m_stOption.iOption_Sound_BGM_Gauge);
		SetConfig (E_ConfigType.Option_Sound_Effect_Gauge, util.GetDataMgr().m_stOption.iOption_Sound_Effect_Gauge);
		SetConfig (E_ConfigType.Option_Sound_Match_Gauge, util.GetDataMgr().m_stOption.iOption_Sound_Match_Gauge);


		SetConfig (E_ConfigType.Option_Language, util.GetDataMgr().m_stOption.iOption_Language);

		SetConfig (E_ConfigType.Option_ToolTip, util.GetDataMgr().m_stOption.bOption_ToolTip);

		SetConfig (E_ConfigType.Option_Push_Team_All, util.GetDataMgr().m_stOption.bOption_Push_Team_All);
		SetConfig (E_ConfigType.Option_Push_Team_MatchStart, util.GetDataMgr().m_stOption.bOption_Push_Team_MatchStart);
		SetConfig (E_ConfigType.Option_Push_Team_ClubNews, util.GetDataMgr().m_stOption.bOption_Push_Team_ClubNews);
		SetConfig (E_ConfigType.Option_Push_FriendlyMatch_All, util.GetDataMgr().m_stOption.bOption_Push_FriendlyMatch_All);
		SetConfig (E_ConfigType.Option_Push_Trade_All, util.GetDataMgr().m_stOption.bOption_Push_Trade_All);
		SetConfig (E_ConfigType.Option_Push_Trade_Scout, util.GetDataMgr().m_stOption.bOption_Push_Trade_Scout);
		SetConfig (E_ConfigType.Option_Push_Trade_TransferMarket, util.GetDataMgr().m_stOption.bOption_Push_Trade_TransferMarket);
		SetConfig (E_ConfigType.Option_Push_Trade_FAMarket, util.GetDataMgr().m_stOption.bOption_Push_Trade_FAMarket);

		SetConfig (E_ConfigType.Option_MegaPhone, util.GetDataMgr().m_stOption.bOption_MegaPhone);

		appLog.Log( "appDataMgr.Instance.m_stOption.iOption_Language : " + util.GetDataMgr().m_stOption.iOption_Language );

		util.GetSoundMgr().SetBGM(E_BackGroudSoundType.None, E_SoundPlay.ON, E_SoundPlay.ON, E_SoundPlay.ON);
		
		appLog.Log("OptionSave()");
	}


	//---------------------------------------------------------------------------------------------
	public static void 	SetLanguage( int iIndex, GameObject gobForCoroutine = null )
	{
		// 모니터에서 언어 설정 오류 발생 처리
		if (utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client == null)
		{			
			// Without a client instance the language is neither loaded nor saved; the method
			// returns after logging an error.
			appLog.LogError("null == appCommon.theAppMain.Instance.m_client");
			
			return;
		}

		// A failed earlier HMD load turns this into a silent no-op.
		if( utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_bHMDLoadFailed == true )
		{
			return;
		}


		appLog.Log( "appConfig.SetLanguage : " + iIndex );
		// Language option indexes are offsets from TTYPE.eData_String (1792) in the TTYPE table range: option 2 gives
		// 1794, the English entry (see m_iISO639_1_DEFAULT_TableNumber).
		int			iType			= iIndex + (int)TTYPE.eData_String;
		if( 0 == iIndex )
		{	// 처음 설치되서 해당 언어가 하나도 없으면 기기 언어를 선택해 줌
			// A zero result means no in-use table row matched the device language, so English is
			// used instead.
			iType = (int)GetTTypeDefaultLanguage();
			if( 0 == iType )
			{	// 영어로
				iType = (int)TTYPE.eData_String_English;
			}
		}

		// An explicit choice is sent through its ISO code: table type to ISO 639-1 code to the
		// first in-use row with that code. For example, if index 5 has code "zh" and the first
		// in-use "zh" row is index 4, iIndex becomes 4.
		if( 0 != iIndex )
		{	// 설정창에서 직접 언어 선택 후 Convert 처리
			TTYPE		ttypeLanguage	= (TTYPE)((int)TTYPE.eData_String + iIndex);
			string		strLang2		= GetStringTableTypeToISOLanguageCode( ttypeLanguage );
			appLog.LogError("lang2 : " + strLang2);

			TTYPE		ttypeIndexConvert = GetTypeISOLanguageCodeToTableType( strLang2, iIndex);
			// If no in-use row has the code, English is used.
			if(TTYPE.eData_Invalid == ttypeIndexConvert )
			{
				ttypeIndexConvert = TTYPE.eData_String_English;
			}
			iIndex = (int)ttypeIndexConvert - (int)TTYPE.eData_String;
	
			appLog.Log(string.Format( "설정 변환 체크 : 선택 {0} --> 셋트 {1} --> 변환 {2}, iIndex = {3}", ttypeLanguage, strLang2, ttypeIndexConvert, iIndex ));
		}
		
		// A failed language bundle load stops here, before the locale, the labels or the options
		// change.
		if( false == AssetBundlePatcher.LoadLanguageHMD( (TTYPE)iType, gobForCoroutine ) )
		{
			appLog.Log("SetLanguage : LoadLanguageHMD return false");
			return;
		}

		appLog.Log("SetLanguage : LoadLanguageHMD return true");
		
		appLog.Log((TTYPE) iType );
		// If SetLocale rejects the type, the method returns with m_stOption untouched.
		if( false == util.GetBaseData().Method.SetLocale( iType ) )
		{
			appLog.LogWarning("false == theManagerBaseData.Instance.Method.SetLocale(iType)" + iType);
			return;
		}
		
		appLog.Log((TTYPE) iType );

		// UILabel 언어 표현 수정.
		UnityEngine.GameObject[] objects = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.GameObject)) as UnityEngine.GameObject[];
		
		// FindObjectsOfTypeAll also returns inactive objects, so labels in hidden UI are marked
		// changed too and redraw in the new locale once shown.
		for (int i = 0 ; i < objects.Length ; i++)
		{
			// 수정이라고 알려줍시다.
			UILabel lbl =objects[i].GetComponent<UILabel>();
			
			if (null != lbl)
				lbl.MarkAsChanged();
		}		

		appDataMgr.Instance.m_eLanguage = appDataMgr.E_LanguageType.ENGLISH;
		// On the device-default path iIndex is still 0, so the stored option stays "follow
		// device".
		appDataMgr.Instance.m_stOption.iOption_Language = iIndex;

		// The ISO code comes from the final iType, so a fallback to English also passes English's
		// code on.
		string		strLangiSO_Apha2	= GetStringTableTypeToISOLanguageCode( (TTYPE)iType );
		Debug.Log("strLangiSO-Apha2 : "+strLangiSO_Apha2);
		appDataMgr.Instance.SetLanguageByFenvirio( strLangiSO_Apha2 );
		
		// Only an explicit choice is saved; index 0 is never written, so the next start follows
		// the device language again.
		if(0 != iIndex)
		{
			SetConfig (appConfig.E_ConfigType.Option_Language,  appDataMgr.Instance.m_stOption.iOption_Language);
		}
	}

	//---------------------------------------------------------------------------------------------
	public static int 	GetIntDefaultLanguage()
	{
		appLog.LogWarning("GetIntDefaultLanguage()");
		// Scans the nation table against GetNationFromIP, but the value returned is the English
		// table number in every case.
		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );
		List< IBaseData >	listDataNation	= linkNation.GetLinked();

		foreach( hdNation dataNtn in listDataNation )
		{
			string	strISO_Alpha2	= dataNtn.m_strInitial2.ToLower();

			if( strISO_Alpha2 == GetNationFromIP() )
			{
				dataNtn.GetIndex();
			}
		}

		return m_iISO639_1_DEFAULT_TableNumber;
	}
	//---------------------------------------------------------------------------------------------
	public static string	GetStringDefaultLanguage()
	{
		appLog.LogWarning("GetStringDefaultLanguage()");
		// Compares the lower-cased m_strInitial2 of each nation row with GetNationFromIP's result
		// and returns that row's m_strInitial. With no match it returns the alpha-2 default "GB".
		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );
		List< IBaseData >	listDataNation	= linkNation.GetLinked();

		foreach( hdNation dataNtn in listDataNation )
		{
			string	strISO_Alpha2	= dataNtn.m_strInitial2.ToLower();

			// 각 국가 Immigration 에 정의해 놓으면 그걸로 고정
			if( strISO_Alpha2 == GetNationFromIP() )
			{
				return dataNtn.m_strInitial;
			}
		}

		return m_strISO3166Alpha2_DEFAULT;
	}

	//---------------------------------------------------------------------------------------------
	public static TTYPE	GetTTypeDefaultLanguage()
	{
		appLog.LogWarning("GetTTypeDefaultLanguage()");
		
		Debug.LogWarning(" strlang : "+GetDeviceLanguage());
		// The device language is trimmed first, for example "pt-BR" becomes "pt" and "zh-TW"
		// becomes "zh", before the string-language table lookup.
		string	strlang				= GetStringLanguageConvert( GetDeviceLanguage() );		
		Debug.LogWarning(" intlnag : "+GetTypeISOLanguageCodeToTableType(strlang, 1));

		// Returns eData_Invalid when no in-use row has the trimmed code.
		return GetTypeISOLanguageCodeToTableType(strlang, 1);
	}

	//---------------------------------------------------------------------------------------------
	public static string	GetStringTableTypeToISOLanguageCode( TTYPE tType )
	{
		// The row id is the type's offset from eData_String; this is the inverse of the offset
		// added in GetTypeISOLanguageCodeToTableType.
		ushort					ushortIndex	= (ushort)( (int)tType - (int)TTYPE.eData_String );
		hdStringLanguage	dataLang	= (hdStringLanguage)util.GetBaseData().GetBaseData( TTYPE.eData_String_Language, ushortIndex );

		// A missing row gives "en", so callers always receive a code.
		return ( dataLang == null ) ? m_strISO639_1_DEFAULT : dataLang.m_strIso639_1;
	}

	//---------------------------------------------------------------------------------------------
	public static string	GetStringLanguageConvert( string strISOLanguageCode )
	{
		// 앞 2자리로 언어를 구분함 (중국어는 번체/간체 구분)
		string strPreLanguage = strISOLanguageCode.Substring(0, 2);
		// The first two characters pick the language, and Substring throws on input shorter than
		// two characters. GetDeviceLanguage never returns empty, since it falls back to "en".
		if ("zh" != strPreLanguage)
		{
			// Every other language keeps only its base code, for example "en-US" becomes "en".
			if(strISOLanguageCode.Length > 2)strISOLanguageCode = strISOLanguageCode.Substring(0 ,2);
		}
		else
		{
			switch (strISOLanguageCode)
			{
				// Traditional Chinese tags collapse to "zh". Simplified tags and every other
				// Chinese tag, including a bare "zh", become "zh-CN".
				case "zh-Hant":
				case "zh-HK":
				case "zh-TW":
					strISOLanguageCode = "zh";
					break;
				case "zh-Hans":
				case "zh-CN":
				default:
					strISOLanguageCode = "zh-CN";
					break;
			}
		}
		return strISOLanguageCode;
	}
	//---------------------------------------------------------------------------------------------
	public static TTYPE	GetTypeISOLanguageCodeToTableType( string strISOLanguageCode
														 , int iType = 0 )
	{		
		dataLinkBase	linkLanguage	= util.GetBaseData().GetTableData( TTYPE.eData_String_Language );
		List< IBaseData >	listDataLanguage	= linkLanguage.GetLinked();

		// Rows are tried in table order and the first in-use row whose code matches exactly and
		// case-sensitively wins.
		foreach( hdStringLanguage dataLang in listDataLanguage )
		{
			if(dataLang != null)
			{
				if( strISOLanguageCode == dataLang.m_strIso639_1
					&& dataLang.m_byIsUseLanguage == 1 )	// 사용하는 언어
				{
					// Adding eData_String turns the row index back into a TTYPE, so
					// GetStringTableTypeToISOLanguageCode of this result gives the same code.
					return (TTYPE)(dataLang.GetIndex() + (int)TTYPE.eData_String);
				}
			}
		}

		// The caller sees eData_Invalid when nothing matched; SetLanguage turns it into English.
		return TTYPE.eData_Invalid;
	}

	//---------------------------------------------------------------------------------------------
	public static string	GetStringISOLanguageCodeAlpha2ToAlpha3( string strISOAlpha2NationCode )
	{
		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );
		List< IBaseData >	listDataNation	= linkNation.GetLinked();
		
		foreach( hdNation dataNtn in listDataNation )
		{
			// Only the input is upper-cased, so a row stored as "gb" never matches; for example
			// "gb" becomes "GB" and matches a row whose m_strInitial2 is "GB".
			if( dataNtn.m_strInitial2 == strISOAlpha2NationCode.ToUpper() )
			{
				return dataNtn.m_strInitial;
			}
		}
		
		// An unknown alpha-2 code maps to "GBR".
		return m_strISO3166Alpha3_DEFAULT;
	}
	public static string GetStringIsoLanguageCodeAlpha3ToAlpha2( string strISOAlpha3NationCode )
	{
		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );
		List< IBaseData >	listDataNation	= linkNation.GetLinked();

		foreach( hdNation dataNtn in listDataNation )
		{
			// Both sides are upper-cased, so "gbr" and "GBR" find the same row.
			if( dataNtn.m_strInitial.ToUpper() == strISOAlpha3NationCode.ToUpper() )
			{
				return dataNtn.m_strInitial2;
			}
		}

		// An unknown or empty alpha-3 code maps to "GB".
		return m_strISO3166Alpha2_DEFAULT;
	}

	//---------------------------------------------------------------------------------------------
	public static void SetStringSecret( string _key, string _value, byte[] _secret )
	{
		// No code in this class assigns m_bUsingSecret, so it stays false and values are stored in
		// plain text under the readable key.
		if( false == m_bUsingSecret )
		{
			PlayerPrefs.SetString( _key, _value );
			return;
		}

		// The key is MD5-hashed and the 16 raw bytes are decoded as UTF-8 into the PlayerPrefs key
		// name. The decoding is deterministic, so GetStringSecret rebuilds the same name.
		MD5		md5				= MD5.Create();
		byte[]	arrHashKey		= md5.ComputeHash( Encoding.UTF8.GetBytes( _key ) );
		string	strHashKey		= Encoding.UTF8.GetString( arrHashKey );
		byte[]	arrValue		= Encoding.UTF8.GetBytes( _value );

		// ECB mode with the default PKCS7 padding; GetStringSecret and GetDecodeSecret must use
		// the same key and mode to read this back.
		TripleDES	des			= new TripleDESCryptoServiceProvider();
		des.Key					= _secret;
		des.Mode				= CipherMode.ECB;

		ICryptoTransform	encryptor	= des.CreateEncryptor();
		byte[]	arrEncrypted	= encryptor.TransformFinalBlock( arrValue, 0, arrValue.Length );
		// Base64 turns the ciphertext into text that PlayerPrefs can store.
		string	strEncrypted	= Convert.ToBase64String( arrEncrypted );

		PlayerPrefs.SetString( strHashKey, strEncrypted );
	}

	//---------------------------------------------------------------------------------------------
	public static string GetStringSecret( string _key, byte[] _secret )
	{
		// The plain path mirrors SetStringSecret. A value saved under one mode sits under a
		// different key name than the other mode uses, so it is not found after the flag changes.
		if( false == m_bUsingSecret )
		{
			return PlayerPrefs.GetString( _key );
		}

		MD5		md5				= MD5.Create();
		byte[]	arrHashKey		= md5.ComputeHash( Encoding.UTF8.GetBytes( _key ) );
		string	strHashKey		= Encoding.UTF8.GetString( arrHashKey );
		string	strEncrypted	= PlayerPrefs.GetString( strHashKey );

		// An empty result means nothing is stored and is returned as is, so GetConfig applies the
		// default.
		if( 0 >= strEncrypted.Length )
		{
			return strEncrypted;
		}

		// Stored text that is not Base64 throws FormatException, and a different key makes
		// TransformFinalBlock throw CryptographicException on the padding.
		byte[]	arrEncrypted	= Convert.FromBase64String( strEncrypted );

		TripleDES	des			= new TripleDESCryptoServiceProvider();
		des.Key					= _secret;
		des.Mode				= CipherMode.ECB;

		ICryptoTransform	decryptor	= des.CreateDecryptor();
		byte[]	arrDecrypted	= decryptor.TransformFinalBlock( arrEncrypted, 0, arrEncrypted.Length );
		string	strDecrypted	= Encoding.UTF8.GetString( arrDecrypted );

		return strDecrypted;
	}

	//---------------------------------------------------------------------------------------------
	public static string GetEncodeSecret( string _Value, byte[] _secret )
	{
		// The same TripleDES-ECB transform as SetStringSecret, but returns the Base64 text instead
		// of storing it; GetDecodeSecret with the same _secret reverses it.
		byte[]	arrValue		= Encoding.UTF8.GetBytes( _Value );

		TripleDES	des			= new TripleDESCryptoServiceProvider();
		des.Key					= _secret;
		des.Mode				= CipherMode.ECB;

		ICryptoTransform	encryptor	= des.CreateEncryptor();
		byte[]	arrEncrypted	= encryptor.TransformFinalBlock( arrValue, 0, arrValue.Length );
		string	strEncrypted	= Convert.ToBase64String( arrEncrypted );

		return strEncrypted;
	}

	//---------------------------------------------------------------------------------------------
	public static string GetDecodeSecret( string _Value, byte[] _secret )
	{
		// Throws FormatException on non-Base64 input, and CryptographicException when _secret
		// differs from the one used to encode.
		byte[]	arrEncrypted	= Convert.FromBase64String( _Value );

		TripleDES	des			= new TripleDESCryptoServiceProvider();
		des.Key					= _secret;
		des.Mode				= CipherMode.ECB;

		ICryptoTransform	decryptor	= des.CreateDecryptor();
		byte[]	arrDecrypted	= decryptor.TransformFinalBlock( arrEncrypted, 0, arrEncrypted.Length );
		string	strDecrypted	= Encoding.UTF8.GetString( arrDecrypted );

		return strDecrypted;
	}

	//---------------------------------------------------------------------------------------------
	public class	AESEntity 
	{
		/// <summary>
		/// Holds a 32-byte AES key and a 16-byte IV, as produced by GenerateKey.
		/// </summary>
		public byte[]		Key;
		public byte[]		IV;
	}
	//---------------------------------------------------------------------------------------------
	public class AES256Cipher
	{
		//-----------------------------------------------------------------------
		public static string	AES_encrypt( string strInput
										   , string strKey
										   , byte[] arrIV)
		{
			// AES with 256-bit keys, 128-bit blocks, CBC mode and PKCS7 padding; AES_decrypt uses
			// the same settings.
			RijndaelManaged	aes		= new RijndaelManaged();
			
			aes.KeySize		= 256;
			aes.BlockSize	= 128;				
			aes.Mode		= CipherMode.CBC;
			aes.Padding		= PaddingMode.PKCS7;
			
			// The Key setter accepts only 16, 24 or 32 bytes, so strKey must UTF-8-encode to one
			// of these lengths; for example 32 ASCII characters gives a 32-byte key.
			aes.Key			= Encoding.UTF8.GetBytes( strKey );
			
			aes.IV			= new byte[16];
			
			ICryptoTransform			encryptor	= aes.CreateEncryptor(aes.Key, aes.IV);
			
			byte[] xBuff	= null;
			
			// Disposing the CryptoStream writes the final padded block, so ms.ToArray must run
			// after the inner using closes; MemoryStream.ToArray still works after the stream is
			// closed.
			using (MemoryStream ms = new MemoryStream())
			{
				using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
				{
					byte[] xXml					= Encoding.UTF8.GetBytes(strInput);
					cs.Write(xXml, 0, xXml.Length);						
				}
				
				xBuff						= ms.ToArray();
			}
			
			string Output					= Convert.ToBase64String( xBuff );
			
			return Output;
		}
		
		//---------------------------------------------------------------------------------------------
		public static string	AES_decrypt( string strInput
										   , string strKey
										   , byte[] arrIV )
		{
			// Mirrors the settings of AES_encrypt; the input is Base64 and the output is decoded
			// as UTF-8, the reverse of the encrypt side.
			RijndaelManaged	aes		= new RijndaelManaged();
			
			aes.KeySize		= 256;
			aes.BlockSize	= 128;				
			aes.Mode		= CipherMode.CBC;
			aes.Padding		= PaddingMode.PKCS7;				
			
			aes.Key			= Encoding.UTF8.GetBytes( strKey );
			
			appLog.Log(aes.Key);
			appLog.Log(aes.Key.Length);
			
			// arrIV must equal the IV the data was encrypted with, or CBC garbles the first block.
			if( null != arrIV )
			{
				aes.IV			= arrIV;
			}
			else
			{
				aes.IV			= new byte[16];
			}
			
			
			ICryptoTransform decryptor				= aes.CreateDecryptor();				
			
			byte[] xBuff	= null;				
			
			using (MemoryStream ms = new MemoryStream())
			{
				using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
				{
					byte[] xXml					= Convert.FromBase64String( strInput );
					cs.Write(xXml, 0, xXml.Length);						
				}
				
				xBuff						= ms.ToArray();
			}				
			
			// The padding is checked when the CryptoStream is disposed, so a wrong key or IV
			// throws before this line.
			string Output	= Encoding.UTF8.GetString( xBuff );
			
			return Output;
		}

		//---------------------------------------------------------------------------------------------
		public static string	AESEncrypt( string Input, appConfig.AESEntity entity )
		{			
			// Null or empty input returns null instead of throwing.
			if (string.IsNullOrEmpty(Input))
			{
				return null;
			}
			
			try
			{
				System.Security.Cryptography.RijndaelManaged	aes		= new RijndaelManaged();
				
				aes.KeySize		= 256;
				aes.BlockSize	= 128;				
				aes.Mode		= CipherMode.CBC;
				aes.Padding		= PaddingMode.PKCS7;
				
				// Key and IV come from the entity, typically from GenerateKey, so both sides only
				// need to agree on the generator string.
				aes.Key			= entity.Key;
				aes.IV			= entity.IV;
				
				ICryptoTransform encryptor				= aes.CreateEncryptor(aes.Key, aes.IV);
				
				byte[] xBuff	= null;
				
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
					{
						byte[] xXml					= Encoding.UTF8.GetBytes(Input);
						cs.Write(xXml, 0, xXml.Length);						
					}
					
					xBuff						= ms.ToArray();
				}
				
				string Output	= Encoding.UTF8.GetString( xBuff );

				return Output;
			}
			catch ( CryptographicException ex )
			{
				throw ex;
			}
		}
		
		//---------------------------------------------------------------------------------------------
		public static string	AESDecrypt( string Input, appConfig.AESEntity entity )
		{			
			// Null or empty input returns null; anything else must be valid Base64.
			if (string.IsNullOrEmpty(Input))
			{
				return null;
			}
			
			try
			{
				System.Security.Cryptography.RijndaelManaged	aes		= new RijndaelManaged();
				
				aes.KeySize		= 256;
				aes.BlockSize	= 128;				
				aes.Mode		= CipherMode.CBC;
				aes.Padding		= PaddingMode.PKCS7;				
				
				aes.Key			= entity.Key;
				aes.IV			= entity.IV;
				
				ICryptoTransform decryptor				= aes.CreateDecryptor();				
				
				byte[] xBuff	= null;				
				
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
					{
						// FromBase64String throws FormatException here for text that is not
						// Base64.
						byte[] xXml					= Convert.FromBase64String( Input );
						cs.Write(xXml, 0, xXml.Length);						
					}
					
					xBuff						= ms.ToArray();
				}				
				
				string Output	= Encoding.UTF8.GetString( xBuff);
				
				return Output;
			}
			catch ( CryptographicException ex )
			{
				throw ex;
			}
		}



		//-----------------------------------------------------------------------
		/// <summary>
		/// Gets the entity (key and iv).
		/// </summary>
		/// <param name="key">The generator key.</param>
		/// <returns></returns>
		public static appConfig.AESEntity GenerateKey(string key)
		{
			// SHA-384 yields 48 bytes, which are split into a 32-byte key and a 16-byte IV.
			// Non-ASCII characters in key become '?' under ASCII encoding, so such generator
			// strings can give the same entity.
			byte[] _key = new byte[256 / 8];
			byte[] _iv = new byte[128 / 8];
			byte[] buffer = ASCIIEncoding.ASCII.GetBytes(key);
			SHA384Managed sha = new SHA384Managed();
			sha.ComputeHash(buffer);
			byte[] hash = sha.Hash;
			// Hash bytes 0 to 31 become the key.
			for (int i = 0; i < (256 / 8); i++)
			{
				_key[i] = hash[i];
			}
			// The loop runs i from 32 to 47, which fills _iv[0] to _iv[15] from the last 16 hash
			// bytes.
			for (int i = (256 / 8); i < (128 + 256) / 8; i++)
			{
				_iv[i - (256 / 8)] = hash[i];
			}

			return new appConfig.AESEntity() { Key = _key, IV = _iv };
		}


		/// <summary>
		/// Password-based Rijndael with default 128-bit blocks; DecryptString must get the same
		/// Password to reverse it.
		/// </summary>
		public static string EncryptString(string InputText
											, string Password
											, byte[] arrIV = null)
		{
			RijndaelManaged RijndaelCipher 		= new RijndaelManaged();

			if( null != arrIV )
			{
				RijndaelCipher.IV = arrIV;
			}

			// The plaintext is UTF-16 (Encoding.Unicode), and DecryptString decodes with the same
			// encoding.
			byte[] PlainText	= System.Text.Encoding.Unicode.GetBytes(InputText);

			// The salt is the ASCII text of the password length; for example the 6-character
			// "abcdef" gives salt "6". Passwords of equal length therefore share a salt.
			byte[] Salt 		= Encoding.ASCII.GetBytes(Password.Length.ToString());
			PasswordDeriveBytes SecretKey	= new PasswordDeriveBytes(Password, Salt);

			// The first 32 derived bytes are the key and the next 16 the IV; this order must match
			// DecryptString's two GetBytes calls.
			ICryptoTransform Encryptor		= RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

			MemoryStream 	memoryStream	= new MemoryStream();
			CryptoStream 	cryptoStream	= new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

			cryptoStream.Write(PlainText, 0, PlainText.Length);
			// FlushFinalBlock writes the padded last block before the buffer is read; without it
			// the output would be cut short.
			cryptoStream.FlushFinalBlock();

			byte[] CipherBytes	= memoryStream.ToArray();

			memoryStream.Close();
			cryptoStream.Close();

			string	strEncrypted	= Convert.ToBase64String(CipherBytes);

			return strEncrypted;
		}
		public static string DecryptString(string InputText, string Password
											, byte[] arrIV = null )
		{
			RijndaelManaged RijndaelCipher = new RijndaelManaged();

			if( null != arrIV )
			{
				RijndaelCipher.IV = arrIV;
			}
			

			byte[] EncryptedData 	= Convert.FromBase64String(InputText);
			byte[] Salt 			= Encoding.ASCII.GetBytes(Password.Length.ToString());

			PasswordDeriveBytes SecretKey	= new PasswordDeriveBytes(Password, Salt);
			ICryptoTransform Decryptor		= RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

			MemoryStream 	memoryStream	= new MemoryStream(EncryptedData);
			CryptoStream 	cryptoStream	= new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

			// Padding only adds bytes, so the ciphertext length is an upper bound on the plaintext
			// length.
			byte[] PlainText				= new byte[EncryptedData.Length];
			int DecryptedCount 				= cryptoStream.Read(PlainText, 0, PlainText.Length);

			memoryStream.Close();
			cryptoStream.Close();

			// Only DecryptedCount bytes are decoded, which trims the unused tail of the buffer.
			string strDecrypted = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);

			return strDecrypted;
		}
		public static string SHA384Hash(string Data)
		{
			SHA384 sha384		= new SHA384Managed();
			// The input is read as ASCII bytes, so characters outside ASCII hash as '?'.
			byte[] hashBytes 	= sha384.ComputeHash(Encoding.ASCII.GetBytes(Data));

			appLog.Log(hashBytes.Length);
			
			StringBuilder		sb	= new StringBuilder();

			foreach (byte c in hashBytes)
			{
				// Each byte becomes two lowercase hex digits, giving a 96-character string for the
				// 48-byte hash.
				sb.AppendFormat("{0:x2}", c);
			}

			return sb.ToString();
		}
	}


	///////////////////////////////////////////////////////////
	public enum E_AspectRatio
	{
		/// <summary>
		/// Values are cast by integer into appConfigScreen.E_AspectRatio, so this numbering must
		/// stay in step with that enum.
		/// </summary>
		AR_16_9 = 0,
		AR_16_10 = 1,
		AR_5_4 = 2,
		AR_4_3 = 3,
		AR_3_2 = 4,
	}
	/// <summary>
	/// Returns the same virtual screen as GetVirtualScreen and GetAppliedScreen.
	/// </summary>
	public static Vector2 GetScreen() 
	{
		return utilSingleTon<appConfigScreen>.Instance.GetVirtualScreen();
	}

	// 가상해상도
	public static Vector2 GetVirtualScreen()
	{ 	return utilSingleTon<appConfigScreen>.Instance.GetVirtualScreen();	}
	public static float GetAspectRatio( E_AspectRatio eAspectRatio )
	{ 	
		// The conversion goes through int, so it relies on matching numbering, not matching names.
		int	aspectRatio = (int)eAspectRatio;
		return utilSingleTon<appConfigScreen>.Instance.GetAspectRatio( (appConfigScreen.E_AspectRatio)aspectRatio );
	}
	public static float GetAspectRatio()
	{ 	return utilSingleTon<appConfigScreen>.Instance.GetAspectRatio();	}
	public static float GetAppliedAspectRatio()
	{ 	return utilSingleTon<appConfigScreen>.Instance.GetAppliedAspectRatio();	}
	public static Vector2 GetAppliedScreen()
	{ 	return utilSingleTon<appConfigScreen>.Instance.GetVirtualScreen();	} // 해당 클래스는 가상해상도 없애는 방향이라 가상해상도 리턴
	///////////////////////////////////////////////////////////

	//---------------------------------------------------------------------------------------------
	public static void SetDeviceInitialize()
	{
		// Only Android records a device ID; on other platforms GetDeviceID keeps returning the
		// empty initial value.
		if (Application.platform == RuntimePlatform.Android)
		{
			SetDeviceID();
		}
	}


	//---------------------------------------------------------------------------------------------
	public static void SetDeviceID()
	{
		m_strDeviceID = SystemInfo.deviceUniqueIdentifier;
	}


	//---------------------------------------------------------------------------------------------
	public static string GetDeviceID()
	{
		return m_strDeviceID;
	}

	//---------------------------------------------------------------------------------------------
	public static string GetDeviceTokenID()
	{
		// The token is empty off Android or when m_bWithoutGCM is set.
		if (Application.platform == RuntimePlatform.Android)
		{
			if( util.GetDataMgr().m_bWithoutGCM )
			{
				return String.Empty;
			}
			else
			{
				return AndroidManagerTALDAVEX.GetAndroidDeviceID();
			}
		}

		return String.Empty;
	}
	
	//---------------------------------------------------------------------------------------------
	public static string GetDeviceNation()
	{
		string		strNation				= String.Empty;
		
		// A known IP nation takes precedence; an alpha-3 code missing from the table still yields
		// "GB" through the conversion.
		if( m_strNation_IP.Length > 0 )
		{
			return GetStringIsoLanguageCodeAlpha3ToAlpha2( m_strNation_IP );
		}

		if (Application.platform == RuntimePlatform.Android)
		{		
			strNation = AndroidManagerTALDAVEX.GetStringCountry();
		}
		
		// Without an IP nation or an Android country, the default "GB" is used.
		if( 0 >= strNation.Length )
		{
			strNation = m_strISO3166Alpha2_DEFAULT;
		}
		
		return strNation;
	}

	//---------------------------------------------------------------------------------------------
	public static string GetNationFromIP()
	{
		// An empty m_strNation_IP turns into "GB" through the conversion before the table scan.
		string	strNation_IP	= GetStringIsoLanguageCodeAlpha3ToAlpha2( m_strNation_IP );

		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );
		List< IBaseData >	listDataNation	= linkNation.GetLinked();

		foreach( hdNation dataNtn in listDataNation )
		{
			if( dataNtn.m_strInitial.ToUpper() == strNation_IP.ToUpper() )
			{
				return dataNtn.m_strInitial2;
			}
		}

		// Falls back to the device nation when no row matches.
		return GetDeviceNation();		
	}

	public static bool GetIsNationIP_China()
	{
		// GetNationISOAlpha2 returns upper case or "GB", so this exact comparison with "CN" is
		// case-consistent.
		return ( GetNationISOAlpha2() == "CN" ) ? true : false;
	}

	public static string	GetNationISOAlpha2()
	{
		string	strNationFromIP	= GetNationFromIP();

		appLog.Log("GetNationFromIP() : " + strNationFromIP);
		appLog.Log("GetStringISOLanguageCodeAlpha2ToAlpha3() : " + GetStringISOLanguageCodeAlpha2ToAlpha3( strNationFromIP ));
		dataLinkBase	linkNation	= util.GetBaseData().GetTableData( TTYPE.eData_Nation );

		// A missing nation table gives "GB" instead of failing at GetLinked.
		if( linkNation == null )
		{
			return m_strISO3166Alpha2_DEFAULT;
		}

		List< IBaseData >	listDataNation	= linkNation.GetLinked();
		
		foreach( hdNation dataNtn in listDataNation )
		{
			// The match is case-insensitive and the result is upper-cased, for example "cn"
			// becomes "CN".
			if( dataNtn.m_strInitial2.ToUpper() == strNationFromIP.ToUpper() )
			{
				return strNationFromIP.ToUpper();
			}
		}

		return m_strISO3166Alpha2_DEFAULT;
	}
	//---------------------------------------------------------------------------------------------
	public static string GetDeviceNationISOAlpha1()
	{
		// Returns the alpha-3 code of GetNationFromIP's result, or "GBR" when no row matches.
		return GetStringISOLanguageCodeAlpha2ToAlpha3( GetNationFromIP() );
	}
	
	//---------------------------------------------------------------------------------------------
	public static string GetDeviceLanguage()
	{
		string		strLang				= String.Empty;
		
		if (Application.platform == RuntimePlatform.Android)
		{		
			// The device language is read only on Android; elsewhere it falls back to "en".
			strLang = AndroidManagerTALDAVEX.GetStringLanguage();
		}
		
		if( 0 >= strLang.Length )
		{
			strLang = m_strISO639_1_DEFAULT;
		}
		return strLang;
	}

	//---------------------------------------------------------------------------------------------
	public static bool GetDeviceIsConnect()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Off Android the network is assumed to be connected.
			return AndroidManagerTALDAVEX.cbGetIsConnected();
		}
			
		return true;
	}
	
	//---------------------------------------------------------------------------------------------
	public static long GetDeviceAvailableInternalMemorySize()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return AndroidManagerTALDAVEX.cbGetAvailableInternalMemorySize();
		}
		
		// -1 means the size is unknown because the platform is not Android.
		return -1;
	}

	//---------------------------------------------------------------------------------------------
	public static long GetDeviceAvailableExternalMemorySize()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return AndroidManagerTALDAVEX.cbGetAvailableExternalMemorySize();
		}
		
		return -1;
	}
	
	//---------------------------------------------------------------------------------------------
	public static TTYPE	GetLaguageTType()
	{
		// An unset option (0) switches to index 1 and returns the device default, so every later
		// call returns eData_String + 1.
		if( 0 == util.GetDataMgr().m_stOption.iOption_Language )
		{
			appLog.Log( "GetLaguageTType() : " + GetTTypeDefaultLanguage());
			
			util.GetDataMgr().m_stOption.iOption_Language = 1;
			
			return GetTTypeDefaultLanguage();
		}
		appLog.Log( "GetLaguageTType() : " + (TTYPE)((int)TTYPE.eData_String + util.GetDataMgr().m_stOption.iOption_Language) );
		// An explicit index is a direct offset, for example index 3 gives eData_String + 3.
		return (TTYPE)((int)TTYPE.eData_String + util.GetDataMgr().m_stOption.iOption_Language);
	}
	//---------------------------------------------------------------------------------------------
	public static eOSType GetDeviceOSType()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Only Android is recognised; every other platform reports eOSType_Invalid.
			return eOSType.eOSType_Android;
		}
		else
		{
			return eOSType.eOSType_Invalid;
		}
	}
	
	//---------------------------------------------------------------------------------------------
	public static eMarket GetMarketType()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Market type follows the same rule, with Google Play for Android and eMarket_Invalid
			// elsewhere.
			return eMarket.eMarket_GooglePlay;
		}
		else
		{
			return eMarket.eMarket_Invalid;
		}
	}

	//---------------------------------------------------------------------------------------------
	public enum E_ConfigType
	{
		/// <summary>
		/// The values are explicit and only some of them have dictionary entries. None and types
		/// such as Option_Sound_All (21) get no entry from MakeConfig, so passing them to the
		/// accessors finds no key.
		/// </summary>
		None = -1,
		ContractAgree = 0,
		LoginMode = 1,
		LoginID_Dev = 2,
		LoginPW_Dev = 3,
		LoginID_SNS = 4,
		LoginPW_SNS = 5,
		FameSendLastTime = 6,
		Receipt = 7,
		JoinedOpenCard_01 = 8,
		JoinedOpenCard_02 = 9,
		JoinedOpenCard_03 = 10,
		Option_Push_Team_All = 11,
		Option_Push_Team_MatchStart = 12,
		Option_Push_Team_ClubNews = 13,
		Option_Push_FriendlyMatch_All = 14,
		Option_Push_FriendlyMatch_Friend = 15,
		Option_Push_FriendlyMatch_NotFriend = 16,
		Option_Push_Trade_All = 17,
		Option_Push_Trade_Scout = 18,
		Option_Push_Trade_TransferMarket = 19,
		Option_Push_Trade_FAMarket = 20,
		Option_Sound_All = 21,
		Option_Sound_BGM = 22,
		Option_Sound_Effect = 23,
		Option_Sound_Match = 24,
		Option_WebpageView = 25,
		Option_ToolTip = 26,
		Option_Language = 27,
		Option_SNS = 28,
		Option_SNS_ID = 29,
		Tutorial = 30,
		TutorialIndex = 31,
		Helper = 32,
		FriendCount = 33,
		TransferMarketFilter = 34,
		WorldNationsCup_SelectPlayerFilter = 35,
		Option_Sound_BGM_Gauge = 36,
		Option_Sound_Effect_Gauge = 37,
		Option_Sound_Match_Gauge = 38,
		DebugMode = 39,
		DoNotShowFriendInviteEventPopup = 40,
		WorldNationsCup_SelectPlayerTutorial = 41,
		GPGLogin = 42,
		GPGQuestReward = 43,
		SendGPGQuestSuccess = 44,
		DoNotShowAdvertisementPopup = 45,
		MainMenuType = 46,
		Option_MegaPhone = 47,
		WorldTourLastMatchResult = 48,
		WriteReview = 49,
	}
}
