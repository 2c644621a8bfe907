/*
 * Runs the game's start-up patch as a chain of Unity coroutines, and also serves on-demand
 * downloads of optional player-card bundles and per-language HMD tables. Patch() goes in a fixed
 * order: apply fonts left by an earlier run, a review-only application version check, copying
 * newer shipped StreamingAssets bundles into persistentDataPath, font patching, HMD patching, a
 * server maintenance check, a full version check, and finally a diff of the web
 * 000_VersionCheck.xml against the local 002_ActualDown.xml and download of the difference. Each
 * step sets the static m_ePatchState, which resets the per-state progress that m_fProgress maps
 * onto one 0–1 bar. Popup buttons are wired by method name to small handlers here that only set
 * fields, and the waiting coroutines poll those fields.
 */
using contentsBase;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LitJson;
using appCommon;
using appMgr;
using utilCommon;

/// <summary>
/// Coroutines here start their sub-steps with StartCoroutine on this same component, so it must
/// stay enabled while a patch runs; several paths end with Destroy(this), which removes only this
/// component and not its GameObject.
/// </summary>
public class AssetBundlePatcher : MonoBehaviour
{
    
    /// <summary>
    /// Static, so it gates the verbose logs of every instance, including the temporary components
    /// LoadLanguageHMD adds for language downloads.
    /// </summary>
    public static bool m_bDetailLog = true;

    /// <summary>
    /// IOSReviewVersionCheck only keeps the state at ReviewVersionCheck, skips the
    /// ApplicationVersion_WebCheck state and never offers the optional upgrade; a forced upgrade is
    /// still shown in both modes.
    /// </summary>
    private enum E_AppVersionCheckType
    {
        Normal,
        IOSReviewVersionCheckOnly
    }

    /// <summary>
    /// Filter applied by CompareTwoXmlLoader_GetPatchList to each web entry. None is only an input
    /// to WebVersionCheck, which turns it into MandatoryOnly or MandatoryAnd_AskPopup before the
    /// comparison runs.
    /// </summary>
    private enum E_DownloadType
    {
        All,
        MandatoryAnd_AskPopup,
        MandatoryOnly,
        OptionalPlayerCardOnly,
        MandatoryFontOnly,
        None,
    }

    /// <summary>
    /// Only CheckOptionAnd_AskPopup changes anything in WebVersionCheck; Never and All both resolve
    /// a None download type to MandatoryOnly.
    /// </summary>
    private enum E_OptionalDownloadCheckType
    {
        Never,
        CheckOptionAnd_AskPopup,
        All,
    }

    /// <summary>
    /// NotAsked and WaitingForAnswer make OptionalDownloadPopup_WaitForAnswer show the popup; True
    /// and False are final, so later optional entries reuse the first answer.
    /// </summary>
    private enum E_Popup_Result
    {
        NotAsked,
        WaitingForAnswer,
        True,
        False,
    }

    /// <summary>
    /// OptionalDownload makes m_fProgress return the raw per-state progress and makes
    /// PatchFilesFromWWW split progress over Count files instead of Count + 1 slots.
    /// </summary>
    private enum E_PatchKind
    {
        PatchOnGameStart,
        OptionalDownload
    }

    /// <summary>
    /// The ordinals index m_arrfProgress and m_arrStrPatchState, and IsHMDPatchDone compares
    /// against them, so adding or reordering members means updating both tables and that check.
    /// </summary>
    public enum E_PatchState
    {
        Not_Started,

        ReviewVersionCheck,

        Resource_FileCheck,
        DefaultFont_FileCheck,
        DefaultFont_Download,

        HMD_FileCheck,
        HMD_WebCheck,
        HMD_Download,

        ServerCheck,

        ApplicationVersion_FileCheck,
        ApplicationVersion_WebCheck,
        Resource_WebCheck,
        Resrouce_Download,

        Finished,

        End,

        OptionalPlayerCard_Download,
    }

    /// <summary>
    /// Static, so the state is shared by all patcher components and survives Destroy; Reset puts it
    /// back to Not_Started.
    /// </summary>
    private static E_PatchState m_eInternalPatchState = E_PatchState.Not_Started;
    /// <summary>
    /// Per instance; only PatchOptionalPlayerCards sets OptionalDownload and nothing here sets it
    /// back, so reuse a fresh component for a start-up patch.
    /// </summary>
    private E_PatchKind m_ePatchKind = E_PatchKind.PatchOnGameStart;
    /// <summary>
    /// Name of the file currently being copied or downloaded, for display; null between files. It
    /// is not part of m_strPatchState.
    /// </summary>
    public string m_strPatchStateParameter;

    /// <summary>
    /// Every state change clears the override text and zeroes m_fInternalStateProgress, so callers
    /// must write progress after setting the state, never before.
    /// </summary>
    private static E_PatchState m_ePatchState
    {
        get
        {
            return m_eInternalPatchState;
        }
        set
        {
            m_strPatchStateInternal = string.Empty;
            m_eInternalPatchState = value;
            m_fInternalStateProgress = 0.0f;

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("Patch State : {0}", m_arrStrPatchState[(int)m_eInternalPatchState]));
            }
        }
    }

    // 주어진 진행시작 phase 에서의 다음 진행phase 에 도달하는 list percentage 
    private static readonly float[] m_arrfProgress = new float[]
    {
        0.0f,  // not started
        0.0f,  // review version check

        0.01f,  // resource file check
        0.02f,  // font file check
        0.05f,  // font download

        0.10f,  // hmd file check
        0.12f,  // hmd web load
        0.15f,  // hmd download

        0.20f,  // server check

        0.25f,    // app version check

        0.27f,    // application check
        0.30f,  // res web check
        0.40f,  // res download
        1.0f,  // finished
        1.0f,   // end   (never used)
        1.0f,   // optional download (never used)
    };


    /// <summary>
    /// Fraction 0..1 of the current state only; m_fProgress scales it into the state's slice of the
    /// overall bar.
    /// </summary>
    private static float m_fInternalStateProgress = 0.0f;
    /// <summary>
    /// When non-empty it replaces the table text in m_strPatchState; the state setter and each
    /// finished download clear it.
    /// </summary>
    private static string m_strPatchStateInternal = string.Empty;
    #region public members & functions
    /// <summary>
    /// Falls back to the table entry for the current state, e.g. HMD_Download gives "Downloading
    /// data files".
    /// </summary>
    public string m_strPatchState
    {
        get
        {
            return m_strPatchStateInternal == string.Empty ? m_arrStrPatchState[(int)m_ePatchState] : m_strPatchStateInternal;
        }
    }
    /// <summary>
    /// Start-up kind maps the per-state fraction between this state's table value and the next one.
    /// Example: Resrouce_Download (ordinal 12) starts at 0.40, the next entry (Finished) is 1.0, so
    /// an internal progress of 0.5 gives 0.40 + 0.60 × 0.5 = 0.70. Optional downloads return before
    /// the table lookup.
    /// </summary>
    public float m_fProgress
    {
        get
        {
            if (m_ePatchKind == E_PatchKind.OptionalDownload)
            {
                return m_fOptionalDownProgress;
            }

            float fPercentageStart = m_arrfProgress[(int)m_ePatchState];
            float fPercentageNext = m_arrfProgress[1 + (int)m_ePatchState];
            float fRet = fPercentageStart + (fPercentageNext - fPercentageStart) * m_fInternalStateProgress;

            return Mathf.Clamp(fRet, 0.0f, 1.0f);
        }
    }

    /// <summary>
    /// Raw per-state fraction; PatchOptionalPlayerCards zeroes it through the state setter and sets
    /// it to 1 when done, and PatchFilesFromWWW fills it per file in between.
    /// </summary>
    public float m_fOptionalDownProgress
    {
        get
        {
            return m_fInternalStateProgress;
        }
    }



    //테스트 코드
    void Update()
    {
        // Escape looks up the alert popup clone by its instance name and calls its close handler,
        // so the popup closes the same way its close button would.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject goAlertPopup = GameObject.Find("pfb_Popup_Alert(Clone)");
            if (goAlertPopup != null)
            {
                UIPopup_Alert a_pScript_UIPopupAlert = goAlertPopup.GetComponent<UIPopup_Alert>();

                if( a_pScript_UIPopupAlert != null )
                {
                    a_pScript_UIPopupAlert.OnCloseClick();
                }
            }
        }
    }

    /// <summary>
    /// True once the state ordinal passes HMD_Download (7), i.e. from ServerCheck on; it is also
    /// true for Finished, End and OptionalPlayerCard_Download, and false again after Reset.
    /// </summary>
    public static bool IsHMDPatchDone()
    {
        return 7 < (int)m_ePatchState;
    }
    #endregion // public member functions

    #region internal vars 

    /// <summary>
    /// Server-side folder name for bundle lists and bundles; GetURL_BundleFolder uses it for every
    /// platform.
    /// </summary>
    private const string STR_URL_PATCH_XML_DIR_NAME = "ANDROID"; // XML 은 그대로 폴더구조 사용
    private const string STR_HMD_DIR_NAME = "HMD";
    private const string STR_BUNDLE_DIR_NAME = "BUNDLE";
    private const string STR_REVIEW_ROOT_DIR_NAME = "REVIEW";
    /// <summary>
    /// Local copy of the last web version list. It is copied over 000_VersionCheck.xml only when a
    /// phase finishes its downloads or the user declines optional content, so a broken patch leaves
    /// the old list in place.
    /// </summary>
    private const string STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK = "900_VersionCheckTmp.xml";
    /// <summary>
    /// Its existence alone records that the user declined optional downloads; the content is never
    /// read.
    /// </summary>
    private const string STR_FILENAME_TMP_OPTIONAL_DOWNLOAD_NO = "910_DoNotDownloadOptional.opt";
    private const string STR_FILENAME_APPLICATION_VERSION = "000_ApplicationVersion.xml";

    // Reconnect 
    private const int m_con_iReconnectCountMax = 3;
    
    /// <summary>
    /// Shared by every optional entry in one comparison, so the user is asked at most once per
    /// component.
    /// </summary>
    private E_Popup_Result m_ePopupResult = E_Popup_Result.NotAsked;

    /// <summary>
    /// Filled by PatchOptionalPlayerCards_CheckOnly; callers poll it until it leaves Waiting.
    /// </summary>
    public E_OptionalPlayerCardCheckResult m_eOptionalDownloadCheckResult = E_OptionalPlayerCardCheckResult.NotStarted;

    /// <summary>
    /// Font resource name to Font, filled by SetFontInternal; a later bundle with the same resource
    /// name overwrites the earlier entry.
    /// </summary>
    public static Dictionary<string, Font> dicFont = new Dictionary<string, Font>();
    /// <summary>
    /// Parsed web (or retried) application version; coReconnectWeb writes it, and Patch reads a
    /// null here after the review check as a failed check and stops.
    /// </summary>
    private ApplicationVersionXMLLooader_WWW m_ApplicationVersionTemp = null;

    /// <summary>
    /// Set by the optional-upgrade popup handlers and polled by
    /// ApplicationVersionCheck_OptionalUpgrade; nothing here sets them back to false.
    /// </summary>
    private bool m_bApplicationVersionCheck_OptionalUpgrade_AnswerReceived = false;
    private bool m_bApplicationVersionCheck_OptionalUpgrade_MoveToAppstore = false;
    private bool m_bApplicationVersionCheck_ForceUpgrade_OK_Received = false;
    /// <summary>
    /// Static copy of the shipped application version, set only when no retry result replaced it;
    /// null when the shipped file could not be read.
    /// </summary>
    public static ApplicationVersionXMLLooader_WWW m_ApplicationVersion = null;


    /// <summary>
    /// Set after the shipped-version step whether or not it parsed.
    /// </summary>
    public static bool m_bApplicationVersionCheckDone = false;

    // 웹서버 체크하기 OK 버튼을 받았다.    
    private bool m_bServerCheck_OKReceived = false;

    // Reconnect
    public static int m_iReconnectCount = 0;
    #endregion

    #region static vars
    /// <summary>
    /// Set by LoadXMLForEditor and returned by GetBundleDir in the editor outside play mode; null
    /// until LoadXMLForEditor runs.
    /// </summary>
    private static string m_strBundleDir_ForEditor;   // SA 또는 Data 폴더 번들폴더

    private static string m_strHmdDir_ForEditor;      // SA 또는 Data 폴더의 HMD 폴더

    /// <summary>
    /// Display text indexed by E_PatchState ordinal; must keep one entry per enum member in the
    /// same order.
    /// </summary>
    private static readonly string[] m_arrStrPatchState = 
    {
        "Ready",

        "Starting",

        "Checking resources",

        "Checking default fonts",
        "Donwloading default fonts",

        "Checking internal data files",

        "Checking for updates",
        "Downloading data files",

        "Connecting to update server",

        "Checking application version",

        "Checking application updates",

        "Checking for updates",
        "Downloading resources",

        "Finished",

        "Error",

        "Downloading",

    };

    /// <summary>
    /// Counts HMD open exceptions in LoadLanguageHMD since the last successful load.
    /// </summary>
    private static int m_iFontLoadCount = 0;

    /// <summary>
    /// Once a font has been applied, PatchFont skips reloading fonts when nothing new was
    /// downloaded.
    /// </summary>
    private static bool m_bFontSettingDoneAtLeastOnce = false;
    /// <summary>
    /// LoadLanguageHMD returns early when asked for this same table again.
    /// </summary>
    private static contentsBase.TTYPE m_eLastLoadedHMDType = contentsBase.TTYPE.eData_Invalid;
    /// <summary>The language table loaded last (eData_String_English, ...).</summary>
    public static contentsBase.TTYPE LastLoadedHMDType { get { return m_eLastLoadedHMDType; } }

    #endregion // internal vars

    #region private functions

    /// <summary>
    /// Avoids a doubled slash when the base already ends with one: "a/" + "b" and "a" + "b" both
    /// give "a/b". A leading slash on url2 is kept.
    /// </summary>
    private static string CombineURL(string url1, string url2)
    {
        if(url1.EndsWith("/"))
        {
            return string.Format("{0}{1}", url1, url2);
        }

        return string.Format("{0}/{1}", url1, url2);
    }

    /// <summary>
    /// File names come from downloaded XML; this rejects names that resolve outside the folder,
    /// such as "../x" or rooted paths, which Path.Combine would otherwise honour. The trailing
    /// separator stops a sibling like "BUNDLE2" from matching "BUNDLE".
    /// </summary>
    private static bool IsPathInsideFolder(string strFolder, string strFullPath)
    {
        string strBase = Path.GetFullPath(strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string strTarget = Path.GetFullPath(strFullPath);
        return strTarget.StartsWith(strBase, StringComparison.Ordinal);
    }

    /// <summary>
    /// SA paths are the read-only StreamingAssets copy shipped with the build; Data paths sit under
    /// persistentDataPath, where patches are written.
    /// </summary>
    private static string GetLocalSA_BundleFolder()
    {
        return Path.Combine(Application.streamingAssetsPath, STR_BUNDLE_DIR_NAME);
    }
    private static string GetLocalSA_HMDFolder()
    {
        return Path.Combine(Application.streamingAssetsPath, STR_HMD_DIR_NAME);
    }
    private static string GetLocalSA_Root()
    {
        return Application.streamingAssetsPath;
    }

    private static string GetLocalData_Root()
    {
        return Application.persistentDataPath;
    }

    private static string GetLocalData_BundleFolder()
    {
        return Path.Combine(GetLocalData_Root(), STR_BUNDLE_DIR_NAME);
    }
    private static string GetLocalData_HMDFolder()
    {
        return Path.Combine(GetLocalData_Root(), STR_HMD_DIR_NAME);
    }


    /// <summary>
    /// Review builds read from a REVIEW subfolder. m_bIOSReviewVersion is set during the review
    /// version check, so URLs built before and after that check can differ.
    /// </summary>
    private static string GetURL_Root()
    {
        if (theAppMain.Instance.m_bIOSReviewVersion)
        {
            return CombineURL(theAppMain.Instance.m_prevConfig.m_strPatchVersionXml, STR_REVIEW_ROOT_DIR_NAME);
        }

        return theAppMain.Instance.m_prevConfig.m_strPatchVersionXml;
    }

    private static string GetURL_BundleFolder()
    {
        return CombineURL(GetURL_Root(), STR_URL_PATCH_XML_DIR_NAME);
    }
    private static string GetURL_HMDFolder()
    {
        return CombineURL(GetURL_Root(), STR_HMD_DIR_NAME);
    }

    // 웹서버 체크 urlServercheck
    public static string GetURL_ServerCheck()
    {
        return theAppMain.Instance.m_urlServercheck;
    }

    /// <summary>
    /// Prefixes a local path for loading with WWW, as SetFontInternal does for bundles in the Data
    /// folder.
    /// </summary>
    public static string ConvertToURI(string strFolder)
    {
        return string.Format("File:///{0}", strFolder);
    }



    /// <summary>
    /// Popup button target, found by method name.
    /// </summary>
    public void OptionalDownloadPopup_ReceiveAnwserYes()
    {
        m_ePopupResult = E_Popup_Result.True;
    }

    public void OptionalDownloadPopup_ReceiveAnswerNo()
    {
        m_ePopupResult = E_Popup_Result.False;
    }

    /// <summary>
    /// Does nothing once the user has answered. It waits for the language table so the key strings
    /// resolve, moves this object 300 forward on z while the popup is open, and polls the answer
    /// every 0.1 s; Yes sets True, while the other two buttons both set False.
    /// </summary>
    private IEnumerator OptionalDownloadPopup_WaitForAnswer()
    {
        if (m_ePopupResult == E_Popup_Result.NotAsked || m_ePopupResult == E_Popup_Result.WaitingForAnswer)
        {
            while (!theAppMain.Instance.m_bHMDLanguageLoaded)   // 헤더 언어 설정을 기다림
            {
                yield return null;
            }

            if (m_bDetailLog)
            {
                appLog.Log("[OptionalDownloadPopup_WaitForAnswer] Attaching Popup");
            }

            string strDesc = string.Format("{0}\n\n{1}\n\n{2}", "$KeyString:UI_OPTION_pop_1", "$KeyString:UI_OPTION_pop_2", "$KeyString:UI_OPTION_pop_3");

            appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, strDesc, gameObject, "OptionalDownloadPopup_ReceiveAnwserYes", gameObject, "OptionalDownloadPopup_ReceiveAnswerNo", gameObject, "OptionalDownloadPopup_ReceiveAnswerNo", "$KeyString:UI_TEXT_pop_147", "$KeyString:UI_TEXT_pop_148");
            // Keeps a copy of the position so the same offset can be undone after the answer.
            Vector3 vLocPos = gameObject.transform.localPosition;
            vLocPos.z += 300.0f;
            this.gameObject.transform.localPosition = vLocPos;


            m_ePopupResult = E_Popup_Result.WaitingForAnswer;

            while (m_ePopupResult == E_Popup_Result.WaitingForAnswer)
            {
                yield return new WaitForSeconds(0.1f);
            }

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[OptionalDownloadPopup_WaitForAnswer] Got an Answer : {0}", m_ePopupResult));
            }

            // Restores the saved position by undoing the 300 shift on the kept copy.
            vLocPos.z -= 300.0f;
            this.gameObject.transform.localPosition = vLocPos;
        }
    }



    /// <summary>
    /// Walks every web entry (loaderSrc) and appends to listToPatch those the local record
    /// (loaderDst, usually 002_ActualDown.xml) lacks or holds older, filtered by eDownloadType. It
    /// is a coroutine only because an optional entry may wait for the popup. A null loaderDst
    /// treats every entry as absent locally.
    /// </summary>
    private IEnumerator CompareTwoXmlLoader_GetPatchList(AssetBundleXMLLoader loaderDst, AssetBundleXMLLoader loaderSrc, List<AssetBundleXMLLoader.S_PatchFile> listToPatch, E_DownloadType eDownloadType)
    {
        Dictionary<string, AssetBundleXMLLoader.S_PatchFile>.Enumerator iter = loaderSrc.m_dicBundle.GetEnumerator();

        // Per-file logging stays off unless this local is switched on.
        bool bDetailListLog = false;
        while (iter.MoveNext())
        {
            AssetBundleXMLLoader.S_PatchFile sBundleSrc = iter.Current.Value;
            
            if (m_bDetailLog && bDetailListLog)
            {
                appLog.Log(string.Format("FILE : {0} / TYPE : {1} / DOWNLOAD_OPTION {2}", sBundleSrc.m_strFileName, sBundleSrc.m_eType, eDownloadType));
            }

            // Font-only mode ignores everything but mandatory fonts, present locally or not.
            if (eDownloadType == E_DownloadType.MandatoryFontOnly && sBundleSrc.m_eType != AssetBundleXMLLoader.E_AssetType.MandatoryFont)
            {
                continue;
            }

            bool bNeedDownload = true;

            if (loaderDst != null && loaderDst.m_dicBundle.ContainsKey(sBundleSrc.m_strFileName))
            {
                // 기본 번들리스트에 해당 파일이 존재함.


                if (eDownloadType == E_DownloadType.OptionalPlayerCardOnly)
                {
                    // In player-card mode, other bundles already on the device are left alone.
                    if (sBundleSrc.m_eType != AssetBundleXMLLoader.E_AssetType.OptionalPlayerCardBundle)
                    {
                        continue;
                    }
                }

                // 버젼도 높거나 같으면 받지 않는다.

                if (Convert.ToUInt64(loaderDst.m_dicBundle[sBundleSrc.m_strFileName].m_strVersion) >= Convert.ToUInt64(sBundleSrc.m_strVersion) && loaderDst.m_dicBundle[sBundleSrc.m_strFileName].m_strVersion.Length == sBundleSrc.m_strVersion.Length)
                {
                    if (m_bDetailLog && bDetailListLog)
                    {
                        appLog.Log(string.Format("FALSE FOR BOTH EXIST, VERSION SAME. file {0}", sBundleSrc.m_strFileName ));
                    }
                    bNeedDownload = false;
                }
                else if (sBundleSrc.m_eType == AssetBundleXMLLoader.E_AssetType.OptionalPlayerCardBundle && eDownloadType == E_DownloadType.MandatoryAnd_AskPopup)
                {
                    // A newer player-card bundle in ask mode waits for the user's answer, given
                    // once for all entries.
                    yield return StartCoroutine(OptionalDownloadPopup_WaitForAnswer());

                    bNeedDownload = (m_ePopupResult == E_Popup_Result.True);

                    if (m_ePopupResult == E_Popup_Result.False)
                    {
                        appLog.Log("m_ePopupResult == E_Popup_Result.False : ");

                        // this causes future updates not to offer image upgrade
                        File.Copy(Path.Combine(GetLocalData_BundleFolder(), STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK), Path.Combine(GetLocalData_BundleFolder(), "000_VersionCheck.xml"), true);

                    }
                }
            }
            else 
            {
                //로컬번들리스트에 그파일이 존재하지 않음.

                if (sBundleSrc.m_eType == AssetBundleXMLLoader.E_AssetType.OptionalPlayerCardBundle)
                {
                    // Missing player cards are fetched in All and player-card modes, asked about
                    // in ask mode, and skipped otherwise.
                    if (eDownloadType == E_DownloadType.All || eDownloadType == E_DownloadType.OptionalPlayerCardOnly)
                    {
                        if (m_bDetailLog && bDetailListLog)
                        {
                            appLog.Log(string.Format("TRUE FOR PLAYERCARD, ALL OR PLAYERCARD ONLY. file {0}", sBundleSrc.m_strFileName));
                        }
                        bNeedDownload = true;
                    }
                    else if (eDownloadType == E_DownloadType.MandatoryAnd_AskPopup)
                    {
                        yield return StartCoroutine(OptionalDownloadPopup_WaitForAnswer());
                        bNeedDownload = (m_ePopupResult == E_Popup_Result.True);
                    }
                    else
                    {
                        if (m_bDetailLog && bDetailListLog)
                        {
                            appLog.Log(string.Format("FALSE FOR PLAYERCARD,  file {0}", sBundleSrc.m_strFileName));
                        }
                        bNeedDownload = false;

                        // MandatoryOnly also makes the web list current locally, the same as a No
                        // answer.
                        if (eDownloadType == E_DownloadType.MandatoryOnly)
                        {
                            // this causes future updates not to offer image upgrade
                            File.Copy(Path.Combine(GetLocalData_BundleFolder(), STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK), Path.Combine(GetLocalData_BundleFolder(), "000_VersionCheck.xml"), true);

                        }
                    }
                }
                else
                {
                    // Language tables not yet on the device are only fetched in All mode;
                    // LoadLanguageHMD downloads them when a language is chosen.
                    if (sBundleSrc.m_eType == AssetBundleXMLLoader.E_AssetType.OptionalLanguagueHMD && eDownloadType != E_DownloadType.All)
                    {
                        bNeedDownload = false;
                    }
                }
            }

            if (bNeedDownload)
            {
                if (m_bDetailLog && bDetailListLog)
                {
                    appLog.Log(string.Format("DOWNLOAD. file {0}", sBundleSrc.m_strFileName));
                }

                listToPatch.Add(sBundleSrc);
            }
        }
    }
    
    // 로컬에서 ( SA, Data ) 의 XML 을 비교해가면서 데이터데이터 폴더에 로컬 복사
    private static bool IsFileCopyNeeded_Editor(string strDataFolder, string strSAFolder)
    {
        // Returns true when StreamingAssets has a bundle list and the Data folder has none or one
        // with a lower highest version; LoadXMLForEditor then reads from StreamingAssets. With no
        // list in StreamingAssets it only makes sure the Data folder exists and returns false.
        AssetBundleXMLLoader_Local loaderXML_SA = new AssetBundleXMLLoader_Local();

        if (!loaderXML_SA.LoadXMLFromDirectory(strSAFolder, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
        {
            // SA 쪽에 XML 이 없다!! ?!?!!?? 최초실행?!?!??!!

            if (!Directory.Exists(strDataFolder))
            {
                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("[FileCheck] 데이터 폴더 자체가 없음. 최초실행 path = {0}", strDataFolder));
                }

                Directory.CreateDirectory(strDataFolder);
            }

            return false;
        }

        AssetBundleXMLLoader_Local loaderXML_Data = null;

        if (!Directory.Exists(strDataFolder))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[FileCheck] 데이터 폴더 자체가 없음. 최초실행 path = {0}", strDataFolder));
            }

            Directory.CreateDirectory(strDataFolder);
        }
        else
        {
            loaderXML_Data = new AssetBundleXMLLoader_Local();
            if (!loaderXML_Data.LoadXMLFromDirectory(strDataFolder, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
            {
                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("[FileCheck] 데이터 폴더에 xml 없음. 최초실행인듯. path = {0}", strDataFolder));
                }

                // 최초 실행!! data 폴더에 xml 이 없다!! 
                loaderXML_Data = null;
            }
            else
            {
                // 버젼비교
                if (Convert.ToUInt64(loaderXML_Data.m_strHighestVersion) < Convert.ToUInt64(loaderXML_SA.m_strHighestVersion))
                {
                    if (m_bDetailLog)
                    {
                        appLog.Log(string.Format("[FileCheck] SA의 xml 버전이 더 높다!! 덮어쓴다. Data {0}, SA {1}", loaderXML_Data.m_strHighestVersion, loaderXML_SA.m_strHighestVersion));
                    }

                    // SA 로컬 파일이 더 최신 버젼이니 덮어쓰도록한다.
                    loaderXML_Data = null;
                }
            }
        }

        return loaderXML_Data == null;
    }

    // SA 로컬쪽 파일과 Data 로컬쪽 파일 시간(버젼) 비교해서 SA 에서 Data 로컬(Presistent) 복사
    private IEnumerator IsFileCopyNeeded(string strDataFolder, string strSAFolder, AssetBundleXMLLoader_WWW loaderXML_SA, List<bool> listRet)
    {
        // IOS 가 처음엔 폴더를 자동으로 생성시켜주지 않기 때문에, 폴더를 강제로 만들어줌
        if (!Directory.Exists(strDataFolder))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[FileCheck] 데이터 폴더 자체가 없음. 최초실행 path = {0}", strDataFolder));
            }

            Directory.CreateDirectory(strDataFolder);
        }

        // Creates the Data folder first, then reads the shipped 000_VersionCheck.xml through WWW
        // into loaderXML_SA for the caller. The answer comes back as one bool added to listRet,
        // because coroutines return no value; when the shipped list is missing or unreadable
        // listRet stays empty, which FileCheck treats as no copy needed.
        string strSAFilename = Path.Combine(strSAFolder, "000_VersionCheck.xml");
        appLog.Log(string.Format("sa xml file : {0}", strSAFilename));

        if (!File.Exists(strSAFilename))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[FileCheck] SA에 탑재된 XML 없음. path = {0}", strSAFilename));
            }

            yield break;
        }
        else
        {
            WWW www = new WWW(strSAFilename);
            yield return www;

            if (www.error == null)
            {
                //SA 의 XML 을 읽을수 없음
                if (!loaderXML_SA.LoadXMLFromWWW(www, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
                {
                    if (m_bDetailLog)
                    {
                        appLog.Log(string.Format("[FileCheck] SA에 탑재된 XML 로딩 에러. path = {0}", strSAFilename));
                    }

                    yield break;
                }
            }
            else
            {
                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("[FileCheck] SA에 탑재된 XML 없음. path = {0}", strSAFilename));
                }

                yield break;
            }
        }

        AssetBundleXMLLoader_Local loadlXml_Data = null;
        loadlXml_Data = new AssetBundleXMLLoader_Local();



        // No readable list in Data counts as a first run, so everything shipped is copied.
        if (!loadlXml_Data.LoadXMLFromDirectory(strDataFolder, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
        {
            // 최초 실행!! data 폴더에 xml 이 없다!!
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[FileCheck] 데이터 폴더에 xml 없음. 최초실행인듯. path = {0}", strDataFolder));
            }

            loadlXml_Data = null;
        }
        else
        {
            // 버젼비교
            if (Convert.ToUInt64(loadlXml_Data.m_strHighestVersion) < Convert.ToUInt64(loaderXML_SA.m_strHighestVersion))
            {
                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("[FileCheck] SA의 xml 버전이 더 높다!! 덮어쓴다. Data {0}, SA {1}", loadlXml_Data.m_strHighestVersion, loaderXML_SA.m_strHighestVersion));
                }
                //SA 로컬 파일이 더 최신 버젼이니 덮어쓰도록한다.
                loadlXml_Data = null;
            }
        }

        // True for a missing or older Data list; an equal or newer Data list keeps what earlier
        // patches downloaded.
        listRet.Add(loadlXml_Data == null);

        yield return null;
    }

    // 웹에서 로컬(Persistent) 파일 다운로드 
    private IEnumerator CopyFromWWWToFile(string strDstFolder, string strSrcURL, string strFileName)
    {
        // In every call here strSrcURL is a local StreamingAssets folder, so Path.Combine builds
        // the source. Errors are only logged; callers check File.Exists to see whether the copy
        // landed.
        string strSrcFullPath = Path.Combine(strSrcURL, strFileName);
        string strDstFullPath = Path.Combine(strDstFolder, strFileName);

        // Rejects names from the XML that would write outside the destination folder.
        if (!IsPathInsideFolder(strDstFolder, strDstFullPath))
        {
            appLog.LogError(string.Format("CopyFromWWWToFile: invalid file name {0}", strFileName));
            yield break;
        }

        WWW www = new WWW(strSrcFullPath);
        yield return www;

        if (www.error == null)
        {
            // Overwrites any existing file of that name.
            File.WriteAllBytes(strDstFullPath, www.bytes);

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("Copy from {0} to {1} : err {2}", strSrcFullPath, strDstFullPath, www.error));
            }
            www.Dispose();
        }
        else
        {
            if (m_bDetailLog)
            {
                appLog.LogError(string.Format("CopyFromWWWToFile: copy error: {0}", www.error));
            }
        }
    }

    // 로컬쪽 XML 상 SA 쪽 항목완벽 일치검사
    private IEnumerator FileCheck(string strDataFolder, string strSAFolder)
    {
        // Copies every bundle listed in the shipped list into the Data folder when
        // IsFileCopyNeeded says so, recording each copied file in 002_ActualDown.xml. The two XML
        // lists are copied last, so if the copy stops partway the Data list stays old or missing
        // and the next start copies again.
        AssetBundleXMLLoader_WWW loaderXML_SA = new AssetBundleXMLLoader_WWW();

        List<bool> listRet = new List<bool>();
        yield return StartCoroutine(IsFileCopyNeeded(strDataFolder, strSAFolder, loaderXML_SA, listRet));

        if ((0 < listRet.Count) && listRet[0])
        {
            if (m_bDetailLog)
            {
                appLog.Log("[FileCheck] Start to copy...");
            }

            // need to update
            Dictionary<string, AssetBundleXMLLoader.S_PatchFile>.Enumerator iter = loaderXML_SA.m_dicBundle.GetEnumerator();


            int iCopyCount = 0;

            AssetBundleXMLGenerator genXml = new AssetBundleXMLGenerator();

            genXml.LoadFromXML_ForExtraDownloader(strDataFolder, "002_ActualDown.xml");

            while (iter.MoveNext())
            {
                AssetBundleXMLLoader.S_PatchFile sFile = iter.Current.Value;

                string strFileName = sFile.m_strFileName;

                m_strPatchStateParameter = strFileName;
                // Fraction of files started, e.g. the third of 10 files sets 0.2; the yield lets
                // the UI show the name before the copy.
                m_fInternalStateProgress = (float)iCopyCount++ / loaderXML_SA.m_dicBundle.Count;
                yield return null;

                yield return StartCoroutine(CopyFromWWWToFile(strDataFolder, strSAFolder, strFileName));

                string strFullPath = Path.Combine(strDataFolder, strFileName);
                // Only files that actually reached the Data folder are recorded as present.
                if (File.Exists(strFullPath))
                {
                    genXml.RegisterTargetBundle(sFile);

                    if (m_bDetailLog)
                    {
                        appLog.Log(string.Format("copying {0} from {1} to {2}", strFileName, strSAFolder, strDataFolder ));
                    }
                }
            }

            // Written once after the loop, unlike PatchFilesFromWWW, which writes after each file.
            genXml.WriteToFile();

            yield return StartCoroutine(CopyFromWWWToFile(strDataFolder, strSAFolder, "000_VersionCheck.xml"));
            yield return StartCoroutine(CopyFromWWWToFile(strDataFolder, strSAFolder, "001_ResourceList.xml"));
        }
        else
        {
            // no need to update - 000_VersionCheck.xml 이나 001_ResourceList.xml 이 new version 이 아니거나 없음.
        }

        m_strPatchStateParameter = null;
        yield return null;
    }

    // Optional Down XML 과 Local 과 비교
    private IEnumerator OptionalDownloadCheck(string strLocalDir, AssetBundleXMLLoader_Local loaderXmlActualDown, AssetBundleXMLLoader_Local loaderXmlVersionCheck, List<AssetBundleXMLLoader.S_PatchFile> listToDownload)
    {
        // Compares the local 000_VersionCheck.xml (which may hold a newer web list copied after a
        // No) against 002_ActualDown.xml, with no network access. The loaders are filled here for
        // the caller; setting a parameter to null only changes the local reference, so a null
        // actual-down loader makes every listed entry count as absent.
        string strXmlFileFullPath = Path.Combine(strLocalDir, "000_VersionCheck.xml");
        if (!File.Exists(strXmlFileFullPath))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[OptionalDownloadCheck] 데이터폴더에 버전체크 xml 없음. path = {0}", strXmlFileFullPath));
            }

            // With no local version list nothing is compared, listToDownload stays empty and the
            // check reports no pictures.
            loaderXmlVersionCheck = null;
        }
        else 
        {
            if (!loaderXmlActualDown.LoadXMLFromDirectory(strLocalDir, AssetBundleXMLLoader.E_LoadType.Simple_BundleList, "002_ActualDown.xml"))
            {
                appLog.LogError(string.Format("[OptionalDownloadCheck] 로컬 XML OPtional Down Elimination 분석하다 실패 {0}", strXmlFileFullPath));

                loaderXmlActualDown = null;
            }


            // 번들 loader 를 초기화
            if (!loaderXmlVersionCheck.LoadXMLFromDirectory(strLocalDir, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
            {
                appLog.LogError(string.Format("[OptionalDownloadCheck] 로컬 XML을 분석하다 실패 {0}", strXmlFileFullPath));
                loaderXmlVersionCheck = null;
            }
        }

        if (loaderXmlVersionCheck != null)
        {
            // Player-card mode: newer or missing player cards are listed, and other bundles
            // already present are skipped.
            yield return StartCoroutine(CompareTwoXmlLoader_GetPatchList(loaderXmlActualDown, loaderXmlVersionCheck, listToDownload, E_DownloadType.OptionalPlayerCardOnly));
        }
        yield return null;
    }

    //local 번들 리스트는 바탕이고  web 번들은 다운로드받아져야할 항목들
    private IEnumerator WebVersionCheck(string strLocalDataDir, string urlPatchDir, E_OptionalDownloadCheckType eOptionCheckType, AssetBundleXMLLoader_Local loaderXmlActualDown, AssetBundleXMLLoader_WWW loaderXmlWWW, List<AssetBundleXMLLoader.S_PatchFile> listBundleToDownload, E_DownloadType eDownloadType = E_DownloadType.None)
    {
        // 번들 loader 를 초기화(web 부분)



        string strXmlFileFullPath = Path.Combine(strLocalDataDir, "000_VersionCheck.xml");
        // Fills loaderXmlWWW from the web 000_VersionCheck.xml and listBundleToDownload with what
        // must be fetched, comparing against the local 002_ActualDown.xml. eDownloadType is a
        // value parameter, so resolving None here does not change the caller's variable. Without a
        // local 000_VersionCheck.xml the actual-down record is ignored, so the run is treated as
        // fresh.
        if (!File.Exists(strXmlFileFullPath))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[WebVersionCheck] 데이터폴더에 로컬 XML 없음. path = {0}", strLocalDataDir));
            }

            loaderXmlActualDown = null;
        }
        
        if( loaderXmlActualDown != null && !loaderXmlActualDown.LoadXMLFromDirectory(strLocalDataDir, AssetBundleXMLLoader.E_LoadType.Simple_BundleList, "002_ActualDown.xml"))
        {
            appLog.Log("local xml missing");
            loaderXmlActualDown = null;
        }





        // 웹 XML 다운로드 (patch server)
        string urlPatchXml = CombineURL(urlPatchDir, "000_VersionCheck.xml");
        if (m_bDetailLog)
        {
            appLog.Log(string.Format("WEB XML DOWNLOAD START!! URL : {0}", urlPatchXml));
        }
        // Every call downloads the web list again, so PatchFont and PatchHMD each fetch their own
        // copy.
        WWW wwwXmlVersionCheck = new WWW(urlPatchXml);
        yield return wwwXmlVersionCheck;
        if (wwwXmlVersionCheck.error != null)
        {
            appLog.LogError(string.Format("웹 XML을 다운받다 실패하였다. 에러 = {0}", wwwXmlVersionCheck.error));
        }
        else
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("WEB XML DOWNLOAD FINISHED!! size : {0}", wwwXmlVersionCheck.size));
            }
            // Only a parse failure nulls loaderXmlWWW; a download error leaves it as passed in.
            if (!loaderXmlWWW.LoadXMLFromWWW(wwwXmlVersionCheck, AssetBundleXMLLoader.E_LoadType.Simple_BundleList))
            {
                appLog.LogError("웹 XML을 분석하다 실패하였다. 패치를 제대로 해야한다.");
                loaderXmlWWW = null;
            }
            else
            {
                // 웹에서 받은 XML 은 로컬에 상시복사본을 별도로 유지
                string strLocalXmlFilePath = Path.Combine(strLocalDataDir, STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK);

                appLog.Log(string.Format("WEB XML --> save to local {0}", strLocalXmlFilePath));

                // Saved under the temporary name; the phase copies it over 000_VersionCheck.xml
                // only after all its downloads succeed.
                File.WriteAllBytes(strLocalXmlFilePath, wwwXmlVersionCheck.bytes);
            }
        }
        wwwXmlVersionCheck.Dispose();



        //여기까지 했으면 바탕은 준비된 상태.  네트워크에서 XML을 받았는지 직전까지의 상태가 중요.
        if (loaderXmlActualDown == null && loaderXmlWWW == null)
        {
            appUIMgr.Instance.AttachPopupInfoUI(gameObject, "FATAL", "Internal Patch Error", "Could not initialize patcher system. Please re-install the game.");
            yield break;
        }


        // 다운로드 받기 전에, 처리 방법을 정한다. 
        if (loaderXmlWWW != null)
        {
            string strNoOptionFilePath = Path.Combine(strLocalDataDir, STR_FILENAME_TMP_OPTIONAL_DOWNLOAD_NO);
            
            // An explicit type from the caller is kept; None becomes MandatoryOnly, or ask mode
            // when asking is allowed and no decline marker exists.
            if (eDownloadType == E_DownloadType.None)
            {

                eDownloadType = E_DownloadType.MandatoryOnly;

                if (eOptionCheckType == E_OptionalDownloadCheckType.CheckOptionAnd_AskPopup)
                {
                    if (File.Exists(strNoOptionFilePath))
                    {
                        if (m_bDetailLog)
                        {
                            appLog.Log(string.Format("[WebVersionCheck] [No] option found at {0}", strNoOptionFilePath));
                        }

                        eDownloadType = E_DownloadType.MandatoryOnly;
                    }
                    else
                    {
                        eDownloadType = E_DownloadType.MandatoryAnd_AskPopup;
                    }
                }
            }

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[WebVersionCheck] Web/Local XML 비교 시작함.. 웹쪽 파일 갯수 {0}. 옵셔널 다운 체크옵션 {1}", loaderXmlWWW.m_dicBundle.Count, eDownloadType));
            }



            yield return StartCoroutine(CompareTwoXmlLoader_GetPatchList(loaderXmlActualDown, loaderXmlWWW, listBundleToDownload, eDownloadType));

            // A No answer is kept as a marker file, so later starts resolve to MandatoryOnly and
            // never ask again; a failure to write it is only logged.
            if (m_ePopupResult == E_Popup_Result.False)
            {
                try
                {
                    if (m_bDetailLog)
                    {
                        appLog.Log(string.Format("[WebVersionCheck] Saving [No] option : {0}", strNoOptionFilePath));
                    }

                    if (!File.Exists(strNoOptionFilePath))
                    {
                        File.WriteAllBytes(strNoOptionFilePath, new byte[] { 7 });
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(string.Format("[WebVersionCheck] [No] Option Save Failure!! {0}", e.ToString()));
                }
            }
        }

        yield return null;
    }


    #region Downloader
    // WWW 를 통해 XML 에 Patch 대상으로 분류된 파일들을 다운로드함
    private IEnumerator PatchFilesFromWWW(string strLocalDataFolder, string strURL_Dir, List<AssetBundleXMLLoader.S_PatchFile> listBundleToDownload, AssetBundleXMLGenerator genXml)
    {
        // Downloads each listed file, writes it, and records it in 002_ActualDown.xml right away,
        // so an interrupted patch keeps every finished file recorded and the next diff skips it.
        // Failed or rejected files stay in listBundleToDownload, and callers treat a non-empty
        // list as an incomplete patch.
        List<AssetBundleXMLLoader.S_PatchFile> listSuccess = new List<AssetBundleXMLLoader.S_PatchFile>();

        for (int i = 0; i < listBundleToDownload.Count; i++)
        {
            AssetBundleXMLLoader.S_PatchFile sBundle = listBundleToDownload[i];

            string strLocalFileFullPath = Path.Combine(strLocalDataFolder, sBundle.m_strFileName);
            // A rejected name stays in the list, so the caller sees the patch as incomplete.
            if (!IsPathInsideFolder(strLocalDataFolder, strLocalFileFullPath))
            {
                appLog.LogError(string.Format("Patching {0} failed : invalid file name", sBundle.m_strFileName));
                continue;
            }

            string urlPatchBundleFile = CombineURL(strURL_Dir, sBundle.m_strFileName);
            WWW wwwBundle = new WWW(urlPatchBundleFile);

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("start Downloading... {0} / {1}, URL {2}", i + 1, listBundleToDownload.Count, urlPatchBundleFile));
            }
            m_strPatchStateParameter = sBundle.m_strFileName;


            float fInternalProgressStart;
            float fInternalProgressNext;
            if (m_ePatchKind == E_PatchKind.OptionalDownload)
            {
                // Optional kind gives each file a 1/Count slice; start-up kind uses Count + 1
                // slices, leaving the last for the resource list. Example, 4 files at start-up:
                // file index 1 runs from 0.2 to 0.4, reaching 0.2 + 0.2 × 0.9 × progress while
                // downloading and 0.39 after the write.
                fInternalProgressStart = m_fInternalStateProgress = (float)i / listBundleToDownload.Count;
                fInternalProgressNext = (float)(i + 1) / listBundleToDownload.Count;
            }
            else
            {
                fInternalProgressStart = m_fInternalStateProgress = (float)i / (listBundleToDownload.Count + 1);
                fInternalProgressNext = (float)(i + 1) / (listBundleToDownload.Count + 1);
            }

            while (!wwwBundle.isDone)
            {
                m_fInternalStateProgress = fInternalProgressStart + (fInternalProgressNext - fInternalProgressStart) * wwwBundle.progress * 0.9f;

                // Leaves the wait early on an error; the file is logged and stays in the list.
                if (wwwBundle.error != null)
                {
                    break;
                }
                yield return null;
            }

            if (wwwBundle.error != null)
            {
                appLog.LogError(string.Format("Patching {0} from WWW failed : {1}", urlPatchBundleFile, wwwBundle.error));
                appLog.LogError(string.Format("Patching {0} from WWW failed : {1}", urlPatchBundleFile, wwwBundle.error));
                appLog.LogError(string.Format("Patching {0} from WWW failed : {1}", urlPatchBundleFile, wwwBundle.error));
            }
            else
            {
                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("finish Downloading... {0} / {1}, size {2}, copying to {3}", i + 1, listBundleToDownload.Count, wwwBundle.size, strLocalFileFullPath));
                }

                File.WriteAllBytes(strLocalFileFullPath, wwwBundle.bytes);

                wwwBundle.Dispose();

                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("finish file copying... {0} / {1}", i + 1, listBundleToDownload.Count));
                }

                listSuccess.Add(sBundle);

                // Raised to 95 % of the slice once the file is on disk, before the XML write.
                m_fInternalStateProgress = fInternalProgressStart + (fInternalProgressNext - fInternalProgressStart) * 0.95f;
                yield return null;
                #region 다운로드 성공 직후 XML 파일 저장

                genXml.RegisterTargetBundle(sBundle);
                // The record is rewritten after each file so a crash loses at most the file in
                // progress.
                genXml.WriteToFile();

                m_strPatchStateInternal = string.Empty;
                m_strPatchStateParameter = null;

                m_fInternalStateProgress = fInternalProgressNext;
                yield return null;
                // Frees the downloaded bytes before the next, possibly large, bundle.
                Resources.UnloadUnusedAssets();
                GC.Collect();
                yield return null;
                #endregion
            }
        }

        // Successes are removed after the loop so the index-based loop above is not disturbed.
        for (int i = 0; i < listSuccess.Count; i++)
        {
            listBundleToDownload.Remove(listSuccess[i]);
        }

        yield return null;
    }

    private IEnumerator PatchResourceListFromWWW(string strLocalDataFolder, string strURL_Dir, AssetBundleXMLLoader_WWW loaderXmlWWW)
    {
        // Fetches 001_ResourceList.xml into loaderXmlWWW and saves it locally when it parses. A
        // download error attaches a fatal popup and stops without saving; a parse error is only
        // logged, leaving the local file as it was.
        string urlPatchResourceListXml = CombineURL(strURL_Dir, "001_ResourceList.xml");
        if (m_bDetailLog)
        {
            appLog.Log(string.Format("start Downloading Resource List from {0}", urlPatchResourceListXml));
        }
        WWW wwwResourceListXml = new WWW(urlPatchResourceListXml);
        m_strPatchStateParameter = "001_ResourceList.xml";
        yield return wwwResourceListXml;
        if (wwwResourceListXml.error != null)
        {
            appLog.LogError(string.Format("Fail to download resource list xml from {0}", urlPatchResourceListXml));

            appUIMgr.Instance.AttachPopupInfoUI(gameObject, "FATAL", "Patch Error", "Failed to download resource list. Please try again later");
            yield break;
        }
        if (!loaderXmlWWW.LoadXml_ResourceList(wwwResourceListXml))
        {
            appLog.LogError(string.Format("Resource List XML 분석 실패!! 로컬로 전환", new object[0]));
        }
        else
        {
            string strLocalResourceListFullPath = Path.Combine(strLocalDataFolder, "001_ResourceList.xml");
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("finish Downloading Resource List .. size {0}, saving to local file {1}", wwwResourceListXml.size, strLocalResourceListFullPath));
            }
            File.WriteAllBytes(strLocalResourceListFullPath, wwwResourceListXml.bytes);
        }
        m_strPatchStateParameter = null;
        wwwResourceListXml.Dispose();
        Resources.UnloadUnusedAssets();
        GC.Collect();
        yield return null;
    }
    #endregion // Downloader

    /// <summary>
    /// Result of PatchOptionalPlayerCards_CheckOnly; Waiting is set while the check runs.
    /// </summary>
    public enum E_OptionalPlayerCardCheckResult
    {
        NotStarted,
        Waiting,

        ThereArePicturesToDownload,
        NoPicturesToDownload,

    }

    /// <summary>
    /// Reads only local files and changes neither the patch state nor progress, so it can run at
    /// any time to decide whether to offer the player-card download.
    /// </summary>
    public IEnumerator PatchOptionalPlayerCards_CheckOnly()
    {
        m_eOptionalDownloadCheckResult = E_OptionalPlayerCardCheckResult.Waiting;

        // 파일 경로 준비
        string strLocalDataFolder = GetLocalData_BundleFolder();
        string strURL_Dir = GetURL_BundleFolder();

        #region 로컬/네트워크 데이터간 비교

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_Local loaderXmlVersionCheck = new AssetBundleXMLLoader_Local();
        List<AssetBundleXMLLoader.S_PatchFile> listToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();

        yield return StartCoroutine(OptionalDownloadCheck(strLocalDataFolder, loaderXmlActualDown, loaderXmlVersionCheck, listToDownload));

        if (listToDownload.Count > 0)
        {
            m_eOptionalDownloadCheckResult = E_OptionalPlayerCardCheckResult.ThereArePicturesToDownload;
            yield break;
        }

        m_eOptionalDownloadCheckResult = E_OptionalPlayerCardCheckResult.NoPicturesToDownload;

        #endregion
    }

    // 수비형 선택의 선수 이미지 별도 다운로드
    public IEnumerator PatchOptionalPlayerCards()
    {
        // Switches this component to optional mode for good, so m_fProgress reports the raw
        // fraction from here on. The diff is the same local-only comparison as the check; files
        // come from the web bundle folder, and neither the resource list nor the version list is
        // touched afterwards.
        m_ePatchKind = E_PatchKind.OptionalDownload;
        m_ePatchState = E_PatchState.OptionalPlayerCard_Download;
        // The state setter already zeroed progress; this repeats it.
        m_fInternalStateProgress = 0;

        if (m_bDetailLog)
        {
            appLog.Log("AssetBundlePatcher: 선수카드 다운로드 시작");
        }
        // 파일 경로 준비
        string strLocalDataFolder = GetLocalData_BundleFolder();
        string strURL_Dir = GetURL_BundleFolder();

        #region 로컬/네트워크 데이터간 비교

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_Local loaderXmlVersionCheck = new AssetBundleXMLLoader_Local();
        List<AssetBundleXMLLoader.S_PatchFile> listToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();

        yield return StartCoroutine(OptionalDownloadCheck(strLocalDataFolder, loaderXmlActualDown, loaderXmlVersionCheck, listToDownload));

        if (listToDownload.Count > 0)
        {
            AssetBundleXMLGenerator genXml = new AssetBundleXMLGenerator();
            // Loaded so that each finished card is added to the existing record rather than
            // replacing it.
            genXml.LoadFromXML_ForExtraDownloader(strLocalDataFolder, "002_ActualDown.xml");            // apply 되야할 XML

            yield return StartCoroutine(PatchFilesFromWWW(strLocalDataFolder, strURL_Dir, listToDownload, genXml));
        }

        m_fInternalStateProgress = 1.0f;

        if (m_bDetailLog)
        {
            appLog.Log("AssetBundlePatcher: 선수카드 다운로드 완료");
        }

        #endregion

        yield return null;
    }

    private IEnumerator SetFontInternal(AssetBundleXMLLoader loaderXml)
    {
        // Loads each mandatory font bundle listed in loaderXml from the Data folder, stores its
        // named Font resources in dicFont, then points each configured UI font prefab at its Font.
        // Entries without a resource list, bundles that fail to open and fonts that fail to load
        // are logged and skipped.
        Dictionary<string, AssetBundleXMLLoader.S_PatchFile>.Enumerator iter = loaderXml.m_dicBundle.GetEnumerator();
        while (iter.MoveNext())
        {
            AssetBundleXMLLoader.S_PatchFile sBundle = iter.Current.Value;

            if (sBundle.m_eType != AssetBundleXMLLoader.E_AssetType.MandatoryFont)
            {
                continue;
            }
            else if (sBundle.m_strListResource == null)
            {
                appLog.LogError(string.Format("[LoadingFontBundle] Bundle {0} Resource List NULL!!", sBundle.m_strFileName));
                continue;
            }

            // 번들에 든 폰트 리소스 이름 리스팅
            string strBundlePath = ConvertToURI(Path.Combine(GetLocalData_BundleFolder(), sBundle.m_strFileName));

            if (m_bDetailLog)
            {
                appLog.Log(string.Format("[LoadingFontBundle] Trying to open {0}", strBundlePath));
            }
            WWW wwwFont = new WWW(strBundlePath);
            yield return wwwFont;

            if (wwwFont.error != null)
            {
                appLog.LogError(string.Format("[LoadingFontBundle] Fail to open {0} : error {1}", sBundle.m_strFileName, wwwFont.error));
                continue;
            }

            AssetBundle bundle = wwwFont.assetBundle;


            // The AssetBundle taken above stays usable until Unload; only the request object is
            // released here.
            wwwFont.Dispose();

            List<string> listResource = sBundle.m_strListResource;
            for (int i = 0; i < listResource.Count; i++)
            {
                string strResourceName = listResource[i];

                if (m_bDetailLog)
                {
                    appLog.Log(string.Format("[LoadingFontBundle] Loading font {0} from bundle {1}", strResourceName, sBundle.m_strFileName));
                }

                Font font = bundle.Load(strResourceName) as Font;
                if (null == font)
                {
                    appLog.LogError(string.Format("[LoadingFontBundle] Fail to load font {0} from bundle {1}", strResourceName, sBundle.m_strFileName));
                    continue;
                }

                dicFont[strResourceName] = font;
                yield return null;
            }

            // Unload(false) drops the bundle but keeps the Font objects just loaded, which dicFont
            // still references.
            bundle.Unload(false);
        }

        // The first UILabel under mgr_System's first grandchild is used as a template label. Both
        // the object and a label must exist once any font resolves, because the AddChild calls
        // below use them without checks.
        GameObject gobsystem = GameObject.Find("mgr_System");

        UILabel oriFont = null;
        if (null != gobsystem)
        {
          
            for (int nChildIndex = 0; nChildIndex < gobsystem.transform.GetChild(0).GetChild(0).GetChildCount(); nChildIndex++)
            {
                oriFont = gobsystem.transform.GetChild(0).GetChild(0).GetChild(nChildIndex).GetComponent<UILabel>();
                if (null != oriFont)
                    break;
            }
        }

        // RootUI 어딘가에 있는 UIFont 를 앞에서 지정한 폰트만큼 돌리면서 설정해줌
        for (int i = 0; i < appConfig.m_arrFontPrefabNames.Length; i++)
        {
            appConfig.S_FontPrefabPair sFontInfo = appConfig.m_arrFontPrefabNames[i];
            GameObject goFontPrefab = Resources.Load(string.Format("DynamicFont/{0}", sFontInfo.m_strPrefabName)) as GameObject;

            if (null == goFontPrefab)
            {
                appLog.LogError(string.Format("[SetFont] font prefab name {0} not found in resource folder!!!", sFontInfo.m_strPrefabName));
                continue;
            }

            UIFont uiFont = goFontPrefab.GetComponent<UIFont>();
            if (null == uiFont)
            {
                appLog.LogError(string.Format("[SetFont] font prefab name {0} does not contain UIFont!!! ", sFontInfo.m_strPrefabName));
                continue;
            }

            Font font;
            if (!dicFont.TryGetValue(sFontInfo.m_strFontName, out font))
            {
                appLog.LogError(string.Format("[SetFont] font name {0} not found in dictionary!!!", sFontInfo.m_strFontName));
                continue;
            }

            sFontInfo.m_gobPrefab = goFontPrefab;
            uiFont.dynamicFont = font;
            // The UIFont takes both the dynamic font and its material, so labels using the prefab
            // render with the downloaded glyphs.
            uiFont.material = font.material;

            // Set on the first applied font, even if later pairs fail.
            m_bFontSettingDoneAtLeastOnce = true;            

            // Adds an instance of the prefab and a copy of the template label, switched to layer 0
            // and to this font, under the same UI node; each applied pair adds two more children.
            NGUITools.AddChild(gobsystem.transform.GetChild(0).GetChild(0).gameObject, goFontPrefab);            
            UILabel copyFont = NGUITools.AddChild(gobsystem.transform.GetChild(0).GetChild(0).gameObject, oriFont.gameObject).GetComponent<UILabel>();
            copyFont.gameObject.SetActive(true);
            copyFont.gameObject.layer = 0;
            if (null != copyFont)
                copyFont.font = uiFont;
        }

        Resources.UnloadUnusedAssets();
        yield return null;
    }

    /// <summary>
    /// 폰트를 로드해보려 시도해보는 코루틴.. 
    /// 실패해도 오류메시지를 출력하지 않음.
    /// </summary>
    /// <returns></returns>
    public IEnumerator TryLoadFont()
    {
        // Runs before any network access so text shows in the patch UI; reads the full-information
        // 002_ActualDown.xml because SetFontInternal needs each bundle's resource list. A missing
        // or unreadable file just skips font setup.
        string strLocalDataFolder = GetLocalData_BundleFolder();
        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();

        if (loaderXmlActualDown.LoadXMLFromDirectory(strLocalDataFolder, AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information, "002_ActualDown.xml"))
        {
            if (m_bDetailLog)
            {
                appLog.Log(string.Format("TryLoadFont: Local font exist. try to set"));
            }

            yield return StartCoroutine(SetFontInternal(loaderXmlActualDown));
        }

        yield return null;
    }

    #endregion // private functions

    #region patch functions

    private IEnumerator PatchFont()
    {
        // Font-only pass: compares the web list against 002_ActualDown.xml for mandatory fonts
        // only, downloads them, refreshes the resource list and applies the fonts. With nothing to
        // download it loads fonts from local files, unless fonts were already applied in this
        // process.
        m_ePatchState = E_PatchState.DefaultFont_FileCheck;
        yield return null;

        // 파일 경로 준비
        string strLocalDataFolder = GetLocalData_BundleFolder();
        string strURL_Dir = GetURL_BundleFolder();

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_WWW loaderXmlWWW = new AssetBundleXMLLoader_WWW();
        List<AssetBundleXMLLoader.S_PatchFile> listToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();

        yield return StartCoroutine(WebVersionCheck(strLocalDataFolder, strURL_Dir, E_OptionalDownloadCheckType.All, loaderXmlActualDown, loaderXmlWWW, listToDownload, E_DownloadType.MandatoryFontOnly));

        AssetBundleXMLLoader loaderXml = null;
        if (listToDownload.Count > 0)
        {
            int iOrgListCount = listToDownload.Count;
            // The download state starts at zero progress, so the bar enters the font download
            // slice from its start.
            m_ePatchState = E_PatchState.DefaultFont_Download;

            AssetBundleXMLGenerator genXml = new AssetBundleXMLGenerator();
            genXml.LoadFromXML_ForExtraDownloader(strLocalDataFolder, "002_ActualDown.xml");


            yield return StartCoroutine(PatchFilesFromWWW(strLocalDataFolder, strURL_Dir, listToDownload, genXml));

            if (listToDownload.Count == 0)
            {
                // Moves to the last slice before the resource list, e.g. 3 fonts give 3/4 = 0.75.
                m_fInternalStateProgress = (float)iOrgListCount / (iOrgListCount + 1);
                yield return null;

                // 리소스 리스트 갱신
                yield return StartCoroutine(PatchResourceListFromWWW(strLocalDataFolder, strURL_Dir, loaderXmlWWW));


                string urlVersionCheck = CombineURL(strURL_Dir, "000_VersionCheck.xml");
                // Marks the web list current even though only fonts were fetched; the main
                // resource diff compares against 002_ActualDown.xml, not this file, so the
                // remaining bundles are still found later.
                File.Copy(Path.Combine(strLocalDataFolder, STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK), Path.Combine(strLocalDataFolder, "000_VersionCheck.xml"), true);
            }
            else
            {
                // On any failed file the fonts are not applied and this step ends; Patch moves on
                // to the HMD step regardless.
                appLog.LogError("[PatchFont] Fail To Download completely!! patch cancelled");
                yield break;
            }

            m_fInternalStateProgress = 1.0f;

            // Fonts are read through the web loader, which now also holds the resource list just
            // downloaded.
            loaderXml = loaderXmlWWW;


        }
        else
        {
            // Nothing to download and fonts already set (for example by TryLoadFont) means there
            // is nothing to do.
            if (m_bFontSettingDoneAtLeastOnce)
            {
                if (m_bDetailLog)
                {
                    appLog.Log("[PatchFont] font already loaded.");
                }
                yield break;
            }

            // to set font at prefabs
            if (m_bDetailLog)
            {
                appLog.Log("[PatchFont] font already patched. start to load");
            }

            AssetBundleXMLLoader_Local loaderXmlLocal = new AssetBundleXMLLoader_Local();
            // Falls back to the full local list; its load result is not checked before use.
            loaderXmlLocal.LoadXMLFromDirectory(strLocalDataFolder, AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information);

            loaderXml = loaderXmlLocal;
        }

        if (loaderXml != null)
        {
            yield return StartCoroutine(SetFontInternal(loaderXml));
        }
        yield return null;
    }


    private IEnumerator ApplicationVersionCheck(E_AppVersionCheckType eAppVersionCheckType)
    {
        // Reads the shipped 000_ApplicationVersion.xml, then the web one (retrying the same URL,
        // then a fixed fallback URL), and compares them: a required upgrade shows a blocking popup
        // that ends in the store and quits; an optional one is offered only in Normal mode;
        // review-only mode may switch to the review server list. The parsed web result is left in
        // m_ApplicationVersionTemp, and a null there after this coroutine signals failure.
        m_ApplicationVersionTemp = null;

        bool bReviewVersionCheckOnly = (eAppVersionCheckType == E_AppVersionCheckType.IOSReviewVersionCheckOnly);

        string strFileName = STR_FILENAME_APPLICATION_VERSION;
        string strSAFullPath = Path.Combine(GetLocalSA_Root(), strFileName);
        string strUrlFullPath = CombineURL(GetURL_Root(), strFileName);

        Debug.Log("strSAFullPath :" + strSAFullPath);
        Debug.Log("strUrlFullPath :" + strUrlFullPath);

        m_ePatchState = bReviewVersionCheckOnly ? E_PatchState.ReviewVersionCheck : E_PatchState.ApplicationVersion_FileCheck;
        yield return null;

        // load local SA
        if (m_bDetailLog)
        {
            appLog.Log(string.Format("[ApplicationVersionCheck] start opening local sa {0} ", strSAFullPath ));
        }
        WWW wwwSA = new WWW(strSAFullPath);
        yield return wwwSA;

        ApplicationVersionXMLLooader_WWW loaderXmlVersionSA = new ApplicationVersionXMLLooader_WWW();

        if (wwwSA.error != null)
        {
            appLog.LogError(string.Format("FATAL: Application SA Version Check  Failed - {0}", wwwSA.error));
            loaderXmlVersionSA = null;
        }
        else if (!loaderXmlVersionSA.LoadXMLFromWWW(wwwSA))
        {
            appLog.LogError(string.Format("FATAL: Application SA Version Check Failed - Xml parse error", new object[0]));
            loaderXmlVersionSA = null;
            // A parse failure retries the same path through coReconnectWeb; a parsed result lands
            // in m_ApplicationVersionTemp and stands in for the shipped version below.
            yield return StartCoroutine(coReconnectWeb(strSAFullPath));
        }
        else if(m_bDetailLog)
        {
            appLog.Log(string.Format("[ApplicationVersionCheck] local app version : {0}", loaderXmlVersionSA.ToString()));
        }
        wwwSA.Dispose();

        if (m_ApplicationVersionTemp == null)
        {
            m_ApplicationVersion = loaderXmlVersionSA;
        }
        else
        {
            loaderXmlVersionSA = m_ApplicationVersionTemp;
        }

        // Marked done and the retry counter reset even when the shipped file failed, so the web
        // part starts with a full set of attempts.
        m_bApplicationVersionCheckDone = true;
        m_iReconnectCount = 0;

        // load web xml version

        if (!bReviewVersionCheckOnly)
        {
            // In review-only mode the state stays at ReviewVersionCheck.
            m_ePatchState = E_PatchState.ApplicationVersion_WebCheck;
        }
        yield return null;

        // Cleared so that only the web result fills it from here on.
        m_ApplicationVersionTemp = null;
        WWW wwwWeb = new WWW(strUrlFullPath);
        if (m_bDetailLog)
        {
            appLog.Log(string.Format("[ApplicationVersionCheck] start downloading web {0} ", strUrlFullPath ));
        }
        yield return wwwWeb;

        if (wwwWeb.error != null)
        {
            appLog.Log(string.Format("[ApplicationVersionCheck] Application WEB Version Check Failed : NO Upgrade needed. - {0}", wwwWeb.error));

            // A download error first retries the same URL up to the retry limit, then the fixed
            // fallback URL, before giving up.
            yield return StartCoroutine(coReconnectWeb(strUrlFullPath));

            if (m_ApplicationVersionTemp == null)
            {
                yield return StartCoroutine(coReconnectWeb("http://patchcheck.example:8082/000_ApplicationVersion.xml"));

                if (m_ApplicationVersionTemp == null)
                {
                    // Total failure resets the state, shows the network popup and leaves
                    // m_ApplicationVersionTemp null; Patch checks that field only after the
                    // review-only call.
                    m_ePatchState = E_PatchState.Not_Started;
                    ShowNetwordFailPopup();
                    yield break;
                }
            }
        }


        ApplicationVersionXMLLooader_WWW loaderXmlVersionWWW = null;

        if (m_ApplicationVersionTemp != null)
        {
            loaderXmlVersionWWW = m_ApplicationVersionTemp;
        }
        else
        {
            loaderXmlVersionWWW = new ApplicationVersionXMLLooader_WWW();

            if (!loaderXmlVersionWWW.LoadXMLFromWWW(wwwWeb))
            {
                m_ApplicationVersionTemp = null;
                appLog.Log(string.Format("[ApplicationVersionCheck] Application WEB Version Check Failed - Xml parse error :  NO Upgrade needed", new object[0]));


                yield return StartCoroutine(coReconnectWeb(strUrlFullPath));


                if (m_ApplicationVersionTemp != null)
                {
                    loaderXmlVersionWWW = m_ApplicationVersionTemp;
                }
                else
                {
                    yield return StartCoroutine(coReconnectWeb("http://patchcheck.example:8082/000_ApplicationVersion.xml"));


                    if (m_ApplicationVersionTemp != null)
                    {
                        loaderXmlVersionWWW = m_ApplicationVersionTemp;
                    }
                    else
                    {
                        m_ePatchState = E_PatchState.Not_Started;
                        ShowNetwordFailPopup();
                        yield break;
                    }
                }
            }

            // Kept so the caller sees a successful check.
            m_ApplicationVersionTemp = loaderXmlVersionWWW;
        }

        if (m_bDetailLog)
        {
            appLog.Log(string.Format("[ApplicationVersionCheck] web app version : {0}", loaderXmlVersionWWW.ToString()));
        }

        if (loaderXmlVersionSA != null)
        {
            // Only the review-only pass may switch to review servers; afterwards GetURL_Root
            // points at the REVIEW folder.
            if (bReviewVersionCheckOnly && ApplicationVersionXMLLooader_WWW.IsIOSReviewVersion(loaderXmlVersionSA, loaderXmlVersionWWW))
            {
                Debug.Log(string.Format("[ApplicationVersionCheck] IOS REVIEW VERSION !!!! {0} > {1}", loaderXmlVersionSA.ToString(), loaderXmlVersionWWW.ToString()));

                theAppMain.Instance.m_bIOSReviewVersion = theAppMain.Instance.SetReviewServerList();
            }

            // Checked before the optional case; the forced path opens the store and quits, so it
            // never returns.
            if (ApplicationVersionXMLLooader_WWW.IsUpgradeNeeded(loaderXmlVersionSA, loaderXmlVersionWWW))
            {
                appLog.LogError(string.Format("[ApplicationVersionCheck] Upgrade Needed!! local version {0}, Web Version {1}", loaderXmlVersionSA == null ? "null" : loaderXmlVersionSA.ToString(), loaderXmlVersionWWW.ToString() ));
                yield return StartCoroutine( ApplicationVersionCheck_ForceUpgrade(loaderXmlVersionSA, loaderXmlVersionWWW));
                yield break;
            }
            else if (ApplicationVersionXMLLooader_WWW.IsUpgradePossible(loaderXmlVersionSA, loaderXmlVersionWWW) && !bReviewVersionCheckOnly)
            {
                appLog.LogError(string.Format("[ApplicationVersionCheck] Upgrade Possible!! local version {0}, Web Version {1}", loaderXmlVersionSA == null ? "null" : loaderXmlVersionSA.ToString(), loaderXmlVersionWWW.ToString() ));
                yield return StartCoroutine(ApplicationVersionCheck_OptionalUpgrade(loaderXmlVersionSA, loaderXmlVersionWWW));
                yield break;
            }
            appLog.Log("[ApplicationVersionCheck] : patch not needed");
        }
        else
        {
            // Without a shipped version nothing is compared and the patch continues.
            Debug.LogError("[ApplicationVersionCheck] Local application version XML missing!! 빌드를 다시 하시오. 이건 망했음");
        }
    }

    private IEnumerator CheckHMD()
    {
        // 파일경로준비
        string strLocalDataFolder = GetLocalData_HMDFolder();
        string strLocalSAFolder = GetLocalSA_HMDFolder();
        string strURL_Dir = GetURL_HMDFolder();

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_WWW loaderXmlWWW = new AssetBundleXMLLoader_WWW();

        List<AssetBundleXMLLoader.S_PatchFile> listBundleToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();

        yield return StartCoroutine(WebVersionCheck(strLocalDataFolder, strURL_Dir, E_OptionalDownloadCheckType.Never, loaderXmlActualDown, loaderXmlWWW, listBundleToDownload));

        // While a tutorial popup is open the check ends quietly and the component stays.
        if((null != UIRenewalTutorialMgr.Instance.m_pTutorialPopup))
        {
            yield break;
        }

        if (0 < listBundleToDownload.Count)
        {
            // Logs the version of the first pending file only.
            appLog.LogError("GoGoPatch : " + listBundleToDownload[0].m_strVersion);
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Pop_text_10", gameObject, "QuitApplication", gameObject, "QuitApplication", E_EffectSoundType.AlertAlarm, string.Empty);
        }
        else
        {
            appLog.LogError("NoNoPatch");
            Destroy(this);
        }
    }


    private void RestartApplication()
    {
        // Hands the restart to AssetBundleManager, removes this component, clears all UI and shows
        // the splash prefab again.
        appLog.LogError("RestartApplication()");

        AssetBundleManager.Instance.RestartPatch();
        Destroy(this);
        appUIMgr.Instance.DeleteUIAllFromRootUI();
        appUIMgr.Instance.AttachPrefab("Prefabs/00_SplashLoad/pfb_Splash", true, null, default(Vector3));
    }

    private void QuitApplication()
    {
        // Target of the CheckHMD popup buttons, found by method name.
        appLog.LogError("QuitApplication()");
        Destroy(this);        
        Application.Quit();
    }

    /// <summary>
    /// Fire-and-forget; the coroutine runs on this component.
    /// </summary>
    public void CheckHMDVersion() // per demand
    {
        StartCoroutine(CheckHMD());
    }

    private void ShowNetwordFailPopup()
    {
        // Builds the network-failure popup under the root UI at z −600 and routes its click to
        // OnApplicationExit on the system manager object. Requires the prefab to carry a
        // SendMessage and a TextureFromBundle child.
        GameObject goPrefab_NetworkFail = (GameObject)Resources.Load("prefabs/Popup/pfb_Popup_NetworkFail");
        GameObject goNetworkFail = NGUITools.AddChild(appUIMgr.Instance.m_goRootUI, goPrefab_NetworkFail);

        goNetworkFail.transform.localPosition = new Vector3(0.0f, 0.0f, -600.0f);

        goNetworkFail.SetActive(true);

        SendMessage ccSendmsg = goNetworkFail.GetComponentInChildren<SendMessage>();
        GameObject gobTarget = GameObject.Find(appConfig.GetSystemManagerName());
        ccSendmsg.gobEventTarget = gobTarget;
        ccSendmsg.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
        ccSendmsg.strMethodName = "OnApplicationExit";


        TextureFromBundle ccTexBundle = goNetworkFail.GetComponentInChildren<TextureFromBundle>();
        UITexture uiTexBg = ccTexBundle.m_uiTexture;
        uiTexBg.gameObject.SetActive(true);
        Texture2D texNetworkAlert = Resources.Load("Image/etc/PopAlert_Network", typeof(Texture2D)) as Texture2D;
        if (texNetworkAlert != null)
        {
            UITexture ccTarget = uiTexBg;

            Material matNew;
            // The background gets a new material, copied from its own when present, so assigning
            // the alert texture leaves any shared material unchanged.
            if (ccTarget.material == null)
            {
                matNew = new Material(Shader.Find("Unlit/Transparent Colored"));
            }
            else
            {
                matNew = new Material(ccTarget.material);
            }

            ccTarget.material = matNew;
            matNew.mainTexture = texNetworkAlert;
            uiTexBg.pivot = UIWidget.Pivot.Center;

            // Centre pivot at (480, −320), keeping the existing z.
            uiTexBg.transform.localPosition = new Vector3(480.0f, -320.0f, uiTexBg.transform.localPosition.z);
            uiTexBg.enabled = true;
        }
    }


    // Reconnect
    private IEnumerator coReconnectWeb(string strURL)
    {
        // Fetches strURL and parses it as an application version; success stores the loader in
        // m_ApplicationVersionTemp and resets the counter. Each failure increments the shared
        // static counter and retries at once, with no delay; at 3 failures it gives up, clears the
        // result and resets the counter. Example from 0: fail → 1, retry; fail → 2, retry; fail →
        // 3, stop, so three attempts.
        appLog.LogError("m_iReconnectCount : " + m_iReconnectCount);

        WWW wwwSA = new WWW(strURL);
        yield return wwwSA;

        bool bReconnect = false;

        if (wwwSA.error != null)
        {
            bReconnect = true;
        }
        else
        {
            ApplicationVersionXMLLooader_WWW loaderXmlVersion = new ApplicationVersionXMLLooader_WWW();
            if (!loaderXmlVersion.LoadXMLFromWWW(wwwSA))
            {
                bReconnect = true;
            }
            else
            {
                m_ApplicationVersionTemp = loaderXmlVersion;
            }
        }

        if (bReconnect)
        {
            m_iReconnectCount++;

            if (m_iReconnectCount >= m_con_iReconnectCountMax)
            {
                m_ApplicationVersionTemp = null;
                m_iReconnectCount = 0;
                yield break;
            }

            yield return StartCoroutine(coReconnectWeb(strURL));
        }
        else
        {
            m_iReconnectCount = 0;
        }
    }


    // 버젼확인창에서 App Store 로 이동함 (직접 설치)
    private void ApplicationVersionCheck_OptionalUpgrade_MoveToAppstore()
    {
        // Popup button target; both flags must be set so the waiting loop sees an answer and the
        // store choice.
        appLog.Log("ApplicationVersionCheck_OptionalUpgrade_MoveToAppstore");

        m_bApplicationVersionCheck_OptionalUpgrade_MoveToAppstore = true;
        m_bApplicationVersionCheck_OptionalUpgrade_AnswerReceived = true;
    }

    // 버젼확인창에서 버젼 그냥 진행함
    private void ApplicationVersionCheck_OptionalUpgrade_ProceedGame()
    {
        appLog.Log("ApplicationVersionCheck_OptionalUpgrade_ProceedGame");
        // Only the answer flag is set, so the caller returns and the patch continues.
        m_bApplicationVersionCheck_OptionalUpgrade_AnswerReceived = true;
    }

    // Force 버젼 Upgrade 에서 OK 받음
    private void ApplicationVersionCheck_ForceUpgrade_OK()
    {
        m_bApplicationVersionCheck_ForceUpgrade_OK_Received = true;
    }

    // Marketurl 을 열고 종료
    private IEnumerator ApplicationVersionCheck_OpenAppstoreAndExit(ApplicationVersionXMLLooader_WWW loaderXmlVersionWWW)
    {
        // Opens the market link from the web version file, then calls Application.Quit every
        // second and never completes, so anything after it in the caller never runs;
        // Application.Quit has no effect in the editor.
        string strURL_AppStore = loaderXmlVersionWWW.m_strMarketLink;

        appLog.Log(string.Format("[ApplicationVersionCheck_ForceUpgrade] Opening URL : {0}", strURL_AppStore));
        Application.OpenURL(strURL_AppStore);
        appLog.Log(string.Format("[ApplicationVersionCheck_ForceUpgrade] Opening URL Finished ", new object[0]));

        while (true)
        {
            appLog.Log("Calling Application.Quit();");
            Application.Quit();
            yield return new WaitForSeconds(1.0f);
        }
    }


    // 버전 확인에서 선택제로 버젼 업그레이드
    private IEnumerator ApplicationVersionCheck_OptionalUpgrade(ApplicationVersionXMLLooader_WWW loaderXmlVersionLocal, ApplicationVersionXMLLooader_WWW loaderXmlVersionWWW)
    {

        // Waits for the language table so the key strings in the text resolve, then shows old →
        // new versions. The 300 z offset is not undone on either answer.
        while (!theAppMain.Instance.m_bHMDLanguageLoaded)   // 헤더 언어 설정을 기다림
        {
            yield return null;
        }

        string strDesc = string.Format("{0} → {1}\n $KeyString:service_notice_pop_5 $KeyString:service_notice_pop_6", loaderXmlVersionLocal.ToString(), loaderXmlVersionWWW.ToString());
        Vector3 vLocPos = gameObject.transform.localPosition;
        vLocPos.z += 300.0f;
        this.gameObject.transform.localPosition = vLocPos;

        appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, strDesc, gameObject, "ApplicationVersionCheck_OptionalUpgrade_MoveToAppstore", gameObject, "ApplicationVersionCheck_OptionalUpgrade_ProceedGame", gameObject, "ApplicationVersionCheck_OptionalUpgrade_ProceedGame", "$KeyString:service_notice_button_8", "$KeyString:service_notice_button_7");

        while (!m_bApplicationVersionCheck_OptionalUpgrade_AnswerReceived)
        {
            yield return null;
        }

        if (m_bApplicationVersionCheck_OptionalUpgrade_MoveToAppstore)
        {
            yield return StartCoroutine(ApplicationVersionCheck_OpenAppstoreAndExit(loaderXmlVersionWWW));
        }
    }

    // Application Version 이 다른 경우 Force Upgrade
    private IEnumerator ApplicationVersionCheck_ForceUpgrade(ApplicationVersionXMLLooader_WWW loaderXmlVersionLocal, ApplicationVersionXMLLooader_WWW loaderXmlVersionWWW)
    {
        // Plain English text with no wait for the language table; both buttons map to the same
        // handler, so any answer leads to the store and exit.
        string strDesc = string.Format("{0} → {1}\n Please download new version", loaderXmlVersionLocal.ToString(), loaderXmlVersionWWW.ToString());
        string strTitle = " ";
        string strOK = "OK";
        Vector3 vLocPos = gameObject.transform.localPosition;
        vLocPos.z += 300.0f;
        this.gameObject.transform.localPosition = vLocPos;

        appUIMgr.Instance.AttachPopupUI(null, strTitle, strDesc, gameObject, "ApplicationVersionCheck_ForceUpgrade_OK", gameObject, "ApplicationVersionCheck_ForceUpgrade_OK", E_EffectSoundType.AlertAlarm, strOK);

        while (!m_bApplicationVersionCheck_ForceUpgrade_OK_Received)
        {
            yield return null;
        }

        yield return StartCoroutine(ApplicationVersionCheck_OpenAppstoreAndExit(loaderXmlVersionWWW));
    }


    private IEnumerator PatchHMD()
    {
        // 파일경로준비
        string strLocalDataFolder = GetLocalData_HMDFolder();
        string strLocalSAFolder = GetLocalSA_HMDFolder();
        string strURL_Dir = GetURL_HMDFolder();

        m_ePatchState = E_PatchState.HMD_FileCheck;
        yield return null;

        yield return StartCoroutine(FileCheck(strLocalDataFolder, strLocalSAFolder));

        m_ePatchState = E_PatchState.HMD_WebCheck;
        yield return null;

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_WWW loaderXmlWWW = new AssetBundleXMLLoader_WWW();
        List<AssetBundleXMLLoader.S_PatchFile> listBundleToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();

        yield return StartCoroutine(WebVersionCheck(strLocalDataFolder, strURL_Dir, E_OptionalDownloadCheckType.Never, loaderXmlActualDown, loaderXmlWWW, listBundleToDownload));
        if (m_bDetailLog)
        {
            appLog.Log(string.Format("HMD 다운로드 목록 갯수 {0}", listBundleToDownload.Count));
        }
        // Set even when nothing is downloaded, so the bar passes through the HMD slice.
        m_ePatchState = E_PatchState.HMD_Download;

        // 이 Downloader 의 구조는 완성된 XML 이 중간중간 저장되기 때문에, 더 받을 거리가 없는 시점에 최종 XML 파일을 복사해줘야한다
        if (0 < listBundleToDownload.Count)
        {
            int iOrgListCount = listBundleToDownload.Count;

            AssetBundleXMLGenerator genXml = new AssetBundleXMLGenerator();
            genXml.LoadFromXML_ForExtraDownloader(strLocalDataFolder, "002_ActualDown.xml");

            yield return StartCoroutine(PatchFilesFromWWW(strLocalDataFolder, strURL_Dir, listBundleToDownload, genXml));

            if (listBundleToDownload.Count == 0)
            {
                // The HMD folder has no resource list step, so progress jumps straight to 1.
                m_fInternalStateProgress = 1.0f;
                File.Copy(Path.Combine(strLocalDataFolder, STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK), Path.Combine(strLocalDataFolder, "000_VersionCheck.xml"), true);
            }
        }
        else
        {
            // no need for HMD patch
        }

        yield return null;
    }


    public IEnumerator Patch()
    {
        // try load font from previous patch
        yield return StartCoroutine(TryLoadFont());

        // The review-only check runs before any URL is built, because it may switch GetURL_Root to
        // the REVIEW folder.
        yield return StartCoroutine(ApplicationVersionCheck(E_AppVersionCheckType.IOSReviewVersionCheckOnly));

        // No version info could be fetched; the network popup is already shown, so the patch ends
        // here.
        if (m_ApplicationVersionTemp == null)
        {
            yield break;
        }


        // 파일 경로 준비
        string strLocalDataFolder = GetLocalData_BundleFolder();
        string strLocalSAFolder = GetLocalSA_BundleFolder();
        string strURL_Dir = GetURL_BundleFolder();

        m_ePatchState = E_PatchState.Resource_FileCheck;
        yield return null;


        #region 로컬 번들 복사





        // Shipped bundles are copied and recorded before the font diff, so fonts that ship with
        // the build do not download again.
        yield return StartCoroutine(FileCheck(strLocalDataFolder, strLocalSAFolder));


        #endregion

        #region font file check & apply
        yield return StartCoroutine(PatchFont());
        #endregion // font file check & apply

        #region HMD file check & apply
        yield return StartCoroutine(PatchHMD());
        #endregion // HMD file check & apply

        #region server check
        // Blocks forever and quits during maintenance; a network error here is only logged and the
        // patch goes on.
        yield return StartCoroutine(ServerCheck());
        #endregion // server check

        #region application version check
        // May force or offer an application upgrade; a required upgrade never returns.
        yield return StartCoroutine(ApplicationVersionCheck(E_AppVersionCheckType.Normal));
        #endregion // application version check

        m_ePatchState = E_PatchState.Resource_WebCheck;
        yield return null;

        #region 로컬/네트워크 데이터간 비교

        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        AssetBundleXMLLoader_WWW loaderXmlWWW = new AssetBundleXMLLoader_WWW();
        List<AssetBundleXMLLoader.S_PatchFile> listBundleToDownload = new List<AssetBundleXMLLoader.S_PatchFile>();
        E_DownloadType eDownloadType = E_DownloadType.None;

        // Ask mode: player cards may trigger the popup unless a decline marker exists.
        yield return StartCoroutine(WebVersionCheck(strLocalDataFolder, strURL_Dir, E_OptionalDownloadCheckType.CheckOptionAnd_AskPopup, loaderXmlActualDown, loaderXmlWWW, listBundleToDownload, eDownloadType));
        appLog.LogError("eDownloadType : " + eDownloadType);

        #endregion

        m_ePatchState = E_PatchState.Resrouce_Download;
        yield return null;

        if (0 < listBundleToDownload.Count)
        {
            int iOrgListCount = listBundleToDownload.Count;

            AssetBundleXMLGenerator genXml = new AssetBundleXMLGenerator();
            genXml.LoadFromXML_ForExtraDownloader(strLocalDataFolder, "002_ActualDown.xml");            // apply 되야할 XML

            yield return StartCoroutine(PatchFilesFromWWW(strLocalDataFolder, strURL_Dir, listBundleToDownload, genXml));

            if (listBundleToDownload.Count == 0)
            {
                // Leaves the last slice for the resource list, e.g. 9 files give 0.9 before it
                // downloads.
                m_fInternalStateProgress = (float)iOrgListCount / (iOrgListCount + 1);
                yield return null;
                yield return StartCoroutine(PatchResourceListFromWWW(strLocalDataFolder, strURL_Dir, loaderXmlWWW));
            }
        }
        else
        {
            // no need for resource patch
        }

        // resource 는 로딩시에 설정해주기 때문에, 이 시점에서는 적용을 안해놓은 상태

        if (!loaderXmlWWW.m_bResourceListLoadSuccess)
        {
            // resourcelist xml 을 못받은 심각한 케이스.
            appLog.Log("패치 확인 완료: 이미 최신 버전입니다.");
            // No new resource list was received (nothing to download, or a failure), so the local
            // full list becomes the active one and the local version list is left unchanged.
            AssetBundleXMLLoader_Local loaderXmlLocal = new AssetBundleXMLLoader_Local();
            loaderXmlLocal.LoadXMLFromDirectory(strLocalDataFolder, AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information);

            AssetBundleManager.Instance.m_LoaderXml = loaderXmlLocal;
        }
        else
        {
            appLog.Log("패치 완료 : 웹에서 패치받은 새 리소스 리스트를 사용합니다.");
            yield return null;

            // A new resource list arrived, so the web version list becomes the local one and the
            // web loader is handed to AssetBundleManager.
            File.Copy(Path.Combine(strLocalDataFolder, STR_FILENAME_TMP_WEB_DOWN_VERSIONCHECK), Path.Combine(strLocalDataFolder, "000_VersionCheck.xml"), true);
            AssetBundleManager.Instance.m_LoaderXml = loaderXmlWWW;
        }

        // Tells AssetBundleManager the bundle list is ready to use.
        AssetBundleManager.Instance.m_ePatchStatus = AssetBundleManager.E_PATCH_STATUS.Loaded;


        // The state is still Resrouce_Download, so 0.5 shows as 0.70 on the bar.
        m_fInternalStateProgress = 0.5f;


        if (theAppMain.Instance.m_bIOSReviewVersion)
        {
            appLog.Log("패쳐: IOS 리뷰 버전, HMD 로딩 후 처리. 로긴/세션/리플레이/친선 등 세팅할것이다.");

            // Review builds wait for the data tables before switching the server list again.
            while (!theAppMain.Instance.m_bHMDLoaded)
            {
                yield return null;
            }

            theAppMain.Instance.SetReviewServerList();
        }

        yield return null;

        m_fInternalStateProgress = 1.0f;

        yield return null;
        // Final state; m_fProgress reads 1.0 from here.
        m_ePatchState = E_PatchState.Finished;
        yield return null;
    }

    #endregion // patch functions

    #region serverCheck function

    /// <summary>
    /// Maintenance popup target; any answer leads to the quit loop in ServerCheck.
    /// </summary>
    public void ServerCheck_OK()
    {
        appLog.Log("ServerCheck_OK");
        m_bServerCheck_OKReceived = true;
    }

    public void ServerCheck_Hompage()
    {
        // Opens the home page, then lets ServerCheck go on to quit.
        Application.OpenURL(theAppMain.Instance.m_urlHomePage);
        m_bServerCheck_OKReceived = true;
    }
    // 웹서버에서 받아올 정보
    private struct S_ServerCheck
    {
        /// <summary>
        /// Field names must match the JSON keys, since JsonMapper maps by name; tiFlag 1 means
        /// normal service.
        /// </summary>
        public int idx;
        public int tiFlag;
        public string startTime;
        public string endTime;
        public string currentTime;
        public string strCountry;
    }

    // 배너 정보
    public struct S_BannerInfo
    {
        /// <summary>
        /// One banner object from the server-check reply; entries with idx 0 are skipped.
        /// </summary>
        public int idx;
        public string BannerTitle;
        public int RollingTime;
        public int BannerType;
        public int BannerRank;
        public int BannerItem;
        public string BannerUrl;
        public string BannerImage;
        public string StartDate;
        public string EndDate;
    }

    public static List<string> GetArrayStringJsonParsing(string strJSON_WWW)
    {
        // Splits the reply into brace-delimited chunks: each found chunk is cut out and the search
        // repeats. Example: "[{a},{b}]" gives "{a}", then "[,{b}]" gives "{b}". Nested objects
        // would be cut at the first "}", and at most 11 chunks are returned.
        List<string> listBannerJson = new List<string>();

        string strJson_Parsing = strJSON_WWW;
        string strJsonFirst = null;
        int iCount = 0;
        int iStart;
        int iEnd;

        while( null != (strJsonFirst = GetStringJsonParsing( out iStart, out iEnd,strJson_Parsing)) )
        {
            strJson_Parsing = strJson_Parsing.Remove(iStart, (iEnd - iStart) + 1);
            listBannerJson.Add(strJsonFirst);

            //무한루프 방지 ㅠㅠ
            if(10 < ++iCount)
            {
                break;
            }
        }

        return listBannerJson;
    }

    /// <summary>
    /// str 에서 가장 첫 { 부터 } 까지 반환 없으면 null
    /// </summary>
    /// <returns></returns>
    public static string GetStringJsonParsing(out int iStart, out int iEnd,string strJSON_WWW)
    {
        // Uses the first "{" and the first "}" in the string, so it assumes the first "}" comes
        // after the first "{".
        iStart = strJSON_WWW.IndexOf("{");
        iEnd = strJSON_WWW.IndexOf("}");

        if(-1 != iStart && -1 != iEnd)
        {
            return strJSON_WWW.Substring(iStart, (iEnd - iStart) + 1);
        }

        return null;
    }

    // 서버체크 
    public IEnumerator ServerCheck()
    {
        // Fetches the server-check JSON: the first object is the service status and the others are
        // banners, which are appended to appConfig.m_listBannerInfo. A network error or an empty
        // reply skips the check. A tiFlag other than 1 shows a maintenance popup in local time and
        // then quits; the coroutine never returns in that case.
        m_ePatchState = E_PatchState.ServerCheck;

        string strUrlServerCheck = GetURL_ServerCheck();
        WWW www = new WWW(strUrlServerCheck);

        if (m_bDetailLog)
        {
            appLog.Log(string.Format("Server Check at {0} waiting : {1}", Time.time, strUrlServerCheck));
        }
        yield return www;

        if (www.error != null)
        {
            appLog.LogError(string.Format("Server Check Error : URL {0} , Error {1}", strUrlServerCheck, www.error));
            yield break;
        }

        if (m_bDetailLog)
        {
            appLog.Log(string.Format("Server Check Received at {0}", Time.time));
        }
        yield return null;

        // JSON Parsing
        string strJsonWWW = www.text;

        List<string> listBannerInfoJson = GetArrayStringJsonParsing(strJsonWWW);

        string[] strArrJson = listBannerInfoJson.ToArray();

        if (strArrJson.Length <= 0)
        {
            yield break;
        }

        string strJsonServerCheck = strArrJson[0];

        // Start as empty strings, so the type and null checks below see a value even for missing
        // fields.
        JsonData jsTiFlag = String.Empty;
        JsonData jsStartTime = String.Empty;
        JsonData jsEndTime = String.Empty;
        JsonData jsCurTime = String.Empty;
        JsonData jsCountry = String.Empty;

        S_ServerCheck stServerCheck = JsonMapper.ToObject<S_ServerCheck>(strArrJson[0]);
        appLog.Log( string.Format( "stServerCheck - idx : {0}, tiFlag : {1}, startTime : {2}, endTime : {3}, currentTime : {4}, strCountry : {5}"
            ,stServerCheck.idx, stServerCheck.tiFlag, stServerCheck.startTime, stServerCheck.endTime, stServerCheck.currentTime, stServerCheck.strCountry));

        jsTiFlag = stServerCheck.tiFlag;        
        jsStartTime = stServerCheck.startTime;
        jsEndTime = stServerCheck.endTime;
        jsCurTime = stServerCheck.currentTime;
        jsCountry = stServerCheck.strCountry;
        // Country code from the server reply, kept for other code to read.
        appConfig.m_strNation_IP = jsCountry.ToString();
        appLog.Log("appConfig.m_strNation_IP : " + appConfig.m_strNation_IP);
        TimeSpan spanToLocal = new TimeSpan(0);

        if (jsCurTime != null)
        {
            DateTime timeCurrent = DateTime.Parse((string)jsCurTime);
            DateTime timeLocal = DateTime.Now;
            // Local minus server clock. Example: server 10:00, local 12:30 gives +2:30, so a
            // maintenance start of 01:00 server time is shown as 03:30.
            spanToLocal = (timeLocal - timeCurrent);
            appLog.Log(string.Format("ServerCheck: Server CurTime {0}, local {1}, timespan {2}", timeCurrent, timeLocal, spanToLocal));
        }

        if (m_bDetailLog)
        {
            appLog.Log(string.Format("Server Check - json parsed. at {0}", Time.time));
        }

        // 서버체크창은 여러개의 Json Data 를 보낸다
        // 이런식으로 처리
        // Json 1 = 서버 체크
        // Json2 ~ x 는 배너 데이터

        // 배너 파싱
        List<S_BannerInfo> listBannerInfo = new List<S_BannerInfo>();
        for (int i = 1; i < strArrJson.Length; i++)
        {
            S_BannerInfo stBannerInfo = JsonMapper.ToObject<S_BannerInfo>(strArrJson[i]);

            // An entry without idx (zero) is skipped before it is mapped a second time into
            // appConfig's own banner type.
            if (0 == stBannerInfo.idx)
            {
                continue;
            }

            listBannerInfo.Add(stBannerInfo);

            appConfig.S_BannersInfo stInBannerInfo = JsonMapper.ToObject<appConfig.S_BannersInfo>(strArrJson[i]);
            appConfig.m_listBannerInfo.Add(stInBannerInfo);
        }

        yield return null;

        // Only an integer flag is acted on; any other type is logged and the patch continues.
        if (jsTiFlag != null && jsTiFlag.GetJsonType() == JsonType.Int)
        {
            if ((int)jsTiFlag == 1)
            {
                appLog.Log("제이슨 티아이 플래그는 1이다 : 정상");
            }
            else
            {
                DateTime timeStart = (DateTime.Parse((string)jsStartTime) + spanToLocal);
                DateTime timeEnd = (DateTime.Parse((string)jsEndTime) + spanToLocal);
                string strTimeStart = string.Format("{0}/{1}/{2} {3:00}:{4:00}", timeStart.Month, timeStart.Day, timeStart.Year, timeStart.Hour, timeStart.Minute);
                string strTimeEnd = string.Format("{0}/{1}/{2} {3:00}:{4:00}", timeEnd.Month, timeEnd.Day, timeEnd.Year, timeEnd.Hour, timeEnd.Minute);
                appLog.LogError(string.Format("서버체크: 점검!!! 시작시간 : {0}, 종료시간 {1}, 시간차 {2}", jsStartTime, jsEndTime, spanToLocal));

                // Waits until the language table loads or fails; on failure the popup uses plain
                // English text instead of key strings.
                while (!theAppMain.Instance.m_bHMDLanguageLoaded && !theAppMain.Instance.m_bHMDLoadFailed)   // 헤더 언어 설정을 기다림. 언어 못받아오면 일단 커넥션에러 팝업을 띄워줌
                {
                    yield return null;
                }

                string strMsg;
                string strTitle;
                string strHomePage;
                string strExit;

                if (theAppMain.Instance.m_bHMDLoadFailed)
                {
                    strMsg = string.Format("{0}\n {1} - {2}", "The server is under maintenance", strTimeStart, strTimeEnd);
                    strTitle = " ";
                    strHomePage = "HomePage";
                    strExit = "Exit";
                }
                else
                {
                    strMsg = string.Format("{0}\n {1} - {2}", "$KeyString:UI_ERROR_pop_31", strTimeStart, strTimeEnd);
                    strTitle = string.Empty;
                    strHomePage = "$KeyString:UI_OPTION_menu_45";
                    strExit = "$KeyString:service_notice_pop_4";
                }

                Vector3 vLocPos = gameObject.transform.localPosition;
                // Moves this object 10000 forward on z before the popup; the shift is not undone,
                // since the app quits next.
                vLocPos.z += 10000.0f;
                this.gameObject.transform.localPosition = vLocPos;

                appUIMgr.Instance.AttachPopupAlertUI(null, strTitle, strMsg, gameObject, "ServerCheck_Hompage", gameObject, "ServerCheck_OK", gameObject, "ServerCheck_OK", strHomePage, strExit);
                while (!m_bServerCheck_OKReceived)
                {
                    yield return null;
                }

                // Quits and keeps retrying every second; nothing after this loop runs.
                while (true)
                {
                    appLog.Log("Calling Application.Quit();");
                    Application.Quit();
                    yield return new WaitForSeconds(1.0f);
                }
            }
        }
        else
        {
            appLog.LogError(string.Format("서버체크 Json에 TiFlag (점검여부) 필드가 없다. URL 웹브라우져에 쳐서 확인바람. {0}", GetURL_ServerCheck()));
        }

        yield return null;
    }
    #endregion // internal

    #region public functions for other contents

    //SA나 Data 폴더로 로컬 번들폴더를 자동 설정. Data 폴더에 내가 XML 을 만들어놨으면 그쪽으로, 아니면 SA 쪽ㅇ으로
    public static void LoadXMLForEditor()
    {
        // Editor-only: picks the StreamingAssets bundle folder when it holds a newer list than the
        // Data folder, otherwise the Data folder, and hands the full list loaded from there to
        // AssetBundleManager. GetBundleDir returns that folder outside play mode.
        if (!Application.isEditor)
        {
            appLog.LogError("LoadXMLForEditor: 에디터 아니면 사용할수 없음!");
            return;
        }

        if (IsFileCopyNeeded_Editor(GetLocalData_BundleFolder(), GetLocalSA_BundleFolder()))
        {
            m_strBundleDir_ForEditor = GetLocalSA_BundleFolder();
            appLog.Log(string.Format("Editor Bundle Path (SA) : {0}", m_strBundleDir_ForEditor));
        }
        else
        {
            m_strBundleDir_ForEditor = GetLocalData_BundleFolder();
            appLog.Log(string.Format("Editor Bundle Path (Data) : {0}", m_strBundleDir_ForEditor));
        }

        AssetBundleXMLLoader_Local loaderXml = new AssetBundleXMLLoader_Local();
        loaderXml.LoadXMLFromDirectory(m_strBundleDir_ForEditor, AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information);

        AssetBundleManager.Instance.m_LoaderXml = loaderXml;
    }

    // 단순 번들 Path 얻기. SA 쪽 번들에서 얻지는 않음!
    // isEditor, isPlaying 모두 체크한다
    public static string GetBundleDir()
    {
        // Outside play mode in the editor this is null until LoadXMLForEditor has run.
        if (Application.isEditor && !Application.isPlaying)
        {
            return m_strBundleDir_ForEditor;
        }

        return GetLocalData_BundleFolder();
    }

    public static string GetHmdDir()
    {
        // In play mode always the Data HMD folder; outside it, the Data folder only when it
        // already holds the base HMD file, otherwise StreamingAssets.
        if (Application.isPlaying)
        {
            return GetLocalData_HMDFolder();
        }
        else
        {
            if (File.Exists(Path.Combine(GetLocalData_HMDFolder(), STR_HMD_FILE_NAME)))
            {
                return GetLocalData_HMDFolder();
            }

            return GetLocalSA_HMDFolder();
        }
    }

    // 해당 hmd 의 파일명 리턴
    private static string GetLangueageHMDFileName(contentsBase.TTYPE eLangType)
    {
        // The file name is the enum member name plus ".hmd", so renaming a member changes the file
        // it looks for.
        return string.Format("{0}.hmd", eLangType.ToString());
    }

    private const string STR_HMD_FILE_NAME = "fchm_client.hmd";

    /// <summary>
    /// The folder follows GetHmdDir, so outside play mode this points at StreamingAssets until a
    /// Data copy exists.
    /// </summary>
    public static string GetBaseHMDFileFullPath()
    {
        return Path.Combine(GetHmdDir(), STR_HMD_FILE_NAME);
    }

    //기본 언어 HMD(sa or presistent) 유무
    public static bool  내피씨에_HMD가_있느냐()
    {
        // Outside play mode GetHmdDir already falls back to StreamingAssets when the Data copy is
        // missing, so this checks whichever copy GetHmdDir chose.
        return File.Exists(GetBaseHMDFileFullPath());
    }

    // 언어 바뀌면 HMD 도 교체
    // 지정하지 않으면 로컬에서 다운로드 파일폴더, XML 파일 (Local Only)
    public static bool LoadLanguageHMD(contentsBase.TTYPE eLangType, GameObject gobForCoroutine)
    {
        // Loads the language table for eLangType from the HMD folder and returns true when it is
        // active. In play mode the file must be both recorded in 002_ActualDown.xml and on disk;
        // otherwise a patcher component is added to gobForCoroutine to download it, and false is
        // returned. The later language switch happens at the end of DownloadLanguageHMD, not here.
        if (!theAppMain.Instance.m_bHMDLoaded)
        {
            appLog.LogError("HMD 로딩 이전에 SetLanguage 호출하지마!! theAppMain.Instance.m_bHMDLoaded false!!");
            return false;
        }

        // The same table as last time is treated as loaded without touching the disk.
        if (m_eLastLoadedHMDType == eLangType)
        {
            return true;
        }

        string strFileName = GetLangueageHMDFileName(eLangType);

        string strFullPath = Path.Combine(GetHmdDir(), strFileName);

        //DB전환 도중 강제종료할 경우 PersistentDataPath 에도 HMD 가 없고, presistent xml table 에는 hmd 가 있어서 false 가 리턴이 되는 현상 방지
        AssetBundleXMLLoader_Local loaderXmlActualDown = new AssetBundleXMLLoader_Local();
        
        bool bNeedHMDPatch = false;

        // Outside play mode only the file's presence matters.
        if (!Application.isPlaying)
        {
            if (!File.Exists(strFullPath))
            {
                bNeedHMDPatch = true;
            }
        }
        else if (!loaderXmlActualDown.LoadXMLFromDirectory(GetHmdDir(), AssetBundleXMLLoader.E_LoadType.Simple_BundleList, "002_ActualDown.xml"))
        {
            bNeedHMDPatch = true;
        }
        else if (!loaderXmlActualDown.m_dicBundle.ContainsKey(strFileName))
        {
            bNeedHMDPatch = true;
        }
        else if (!File.Exists(strFullPath))
        {
            bNeedHMDPatch = true;
        }


        if (bNeedHMDPatch)
        {
            appLog.Log(string.Format("LoadLanguageHMD : {0} not found", strFullPath));
            if (null != gobForCoroutine)
            {
                AssetBundlePatcher ccPatch = gobForCoroutine.AddComponent<AssetBundlePatcher>();
                ccPatch.StartCoroutine(ccPatch.DownloadLanguageHMD(eLangType));
            }
            else
            {
                appLog.LogError(string.Format("LoadLanguageHMD : no Gameobject for Coroutine!!! Can't download", new object[0]));
            }
            return false;
        }

        // The whole file is read into memory before it is opened.
        MemoryStream memory = new MemoryStream(File.ReadAllBytes(strFullPath));
        long n64Size = memory.Length;

        try
        {
            if (!contentsBase.theManagerBaseData.Instance.Method.Open(memory))
            {
                appLog.LogError(string.Format("LoadLanguageHMD : {0} HMD Load Failed!! (Open Error) path : {1}", eLangType, strFullPath));                
                return false;
            }

            // The type is recorded only after a successful open, so a failed load is tried again
            // on the next call.
            m_eLastLoadedHMDType = eLangType;
            theAppMain.Instance.m_bHMDLanguageLoaded = true;
            appLog.Log(string.Format("LoadLanguageHMD : {0} HMD Load Success!! path : {1}", eLangType, strFullPath));
        }
        catch (Exception e)
        {
            // An exception schedules a new download on the system manager object and counts the
            // failure; the counter is reset only by a later success.
            appLog.LogError(e);

            // 재로그인했을 때 폰트가 깨지는 문제 개선
            GameObject gobsystem = GameObject.Find(appConfig.GetSystemManagerName());
            if (null != gobsystem)
            {
                AssetBundlePatcher ccPatch = gobsystem.AddComponent<AssetBundlePatcher>();
                ccPatch.StartCoroutine(ccPatch.DownloadLanguageHMD(eLangType));
            }

            m_iFontLoadCount++;
                
            appLog.LogError("m_iFontLoadCount : " + m_iFontLoadCount);

            return false;
        }

        m_iFontLoadCount = 0;        

        return true;
    }

    private IEnumerator DownloadLanguageHMD(contentsBase.TTYPE eLangType)
    {
        // Downloads one language table into the Data HMD folder and records it in
        // 002_ActualDown.xml, using the version from the local HMD 000_VersionCheck.xml when it is
        // listed there. Otherwise it records version "0", so under the comparison rules any other
        // listed version later counts as newer. A download error only logs and leaves this
        // component in place.
        string url = CombineURL(GetURL_Root(), STR_HMD_DIR_NAME);
        string strHmdDirName = GetLocalData_HMDFolder();
        string strHmdFileName = GetLangueageHMDFileName(eLangType);
        url = CombineURL(url, strHmdFileName);
        WWW www = new WWW(url);

        appLog.Log(string.Format("Language HMD Download START!! {0}", url));
        yield return www;

        if (www.error != null)
        {
            appLog.LogError(string.Format("Download ERR!! {0}", www.error));
            yield break;
        }

        appLog.Log(string.Format("Language HMD Download FINISHED!! {0}", url));

        // In play mode GetHmdDir is the same Data HMD folder used for the XML below.
        string strLocalHmdDir = GetHmdDir();
        if( !Directory.Exists( strLocalHmdDir ))
        {
            Directory.CreateDirectory(strLocalHmdDir);
        }

        string strFilePath = Path.Combine(strLocalHmdDir, GetLangueageHMDFileName(eLangType));
        File.WriteAllBytes(strFilePath, www.bytes);
        www.Dispose();

        // update xml
        AssetBundleXMLLoader_Local loaderXmlVersionCheck = new AssetBundleXMLLoader_Local();
        AssetBundleXMLGenerator xmlGen = new AssetBundleXMLGenerator();
        xmlGen.LoadFromXML_ForExtraDownloader(strHmdDirName, "002_ActualDown.xml");

        AssetBundleXMLLoader.S_PatchFile sBundle;
        if (loaderXmlVersionCheck.LoadXMLFromDirectory(strHmdDirName, AssetBundleXMLLoader.E_LoadType.Simple_BundleList) && loaderXmlVersionCheck.m_dicBundle.TryGetValue(strHmdFileName, out sBundle))
        {
            appLog.Log(string.Format("Updating Optional Down Xml : {0} , version {1}", strHmdFileName, sBundle.m_strVersion));
            xmlGen.RegisterTargetBundle(sBundle);
            xmlGen.WriteToFile();
        }
        else
        {
            appLog.Log(string.Format("Updating Optional Down Xml (Creating new one) : {0}", strHmdFileName));
            xmlGen.RegisterTargetBundle(strHmdFileName, "0", AssetBundleXMLLoader.E_AssetType.OptionalLanguagueHMD);
            xmlGen.WriteToFile();
        }


        // 하다만 로컬 로딩 (다운로드 폴더에 hmd 가 추가될 수 있게 됨)

        appConfig.SetLanguage((int)eLangType - (int)contentsBase.TTYPE.eData_String, null);

        // Removes the temporary component added by LoadLanguageHMD.
        Destroy(this);
        yield return null;
    }

    public static void CheckDiskSpace()
    {
        try
        {
            // Logging only: lists each logical drive with its sizes and type; any exception is
            // caught and logged.
            string[] arrDrives = Directory.GetLogicalDrives();

            for (int i = 0; i < arrDrives.Length; i++)
            {
                appLog.Log(string.Format("[CheckDiskSpace] Drive [{0}] : {1}", i, arrDrives[i]));
            }

            for (int i = 0; i < arrDrives.Length; i++)
            {
                DriveInfo system = new DriveInfo(arrDrives[i]);

                DirectoryInfo systemRoot = system.RootDirectory;

                appLog.Log(string.Format("[CheckDiskSpace] Drive [{0}] : {1}, root {2},  totalSize {3}, totalFree {4}, availableFree {5}, type {6} "
                    , i, arrDrives[i], systemRoot.FullName, system.TotalSize, system.TotalFreeSpace, system.AvailableFreeSpace, system.DriveType));
            }
        }

        catch (Exception e)
        {
            appLog.LogError(string.Format("[CheckDiskSpace] Exception!! {0}", e.ToString()));
        }
    }
    #endregion // public functions for other contents

    // 다시 받기 전 초기화
    public static void Reset()
    {
        // Resets only the static patch state and the last language; the setter also logs and
        // zeroes progress. Font flags, dicFont and version results are kept.
        m_ePatchState = E_PatchState.Not_Started;
        m_eLastLoadedHMDType = contentsBase.TTYPE.eData_Invalid;
    }
}
