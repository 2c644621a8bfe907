/*
 * Routes all application logging through a swappable sink. appLog holds a pseudoLog, whose virtual
 * methods do nothing, or a debugLog, which forwards each call to UnityEngine.Debug, depending on
 * debug mode. The choice is made once in the static constructor from the DebugMode config value
 * and can be changed at runtime with SetDebug. fileLog is a separate static path: it appends a
 * timestamped, typed line to a per-user file under persistentDataPath/Log. It then reads the
 * file's first line back and hands it to the splash screen's SendPacketLog coroutine.
 */
using System;
using UnityEngine;
using appMgr;


/// <summary>
/// Base sink with empty bodies, used as the non-debug logger, so every appLog call is silently
/// dropped when debug mode is off.
/// </summary>
public class pseudoLog
{
    public virtual void Log(object a) {}
    public virtual void Log(object a, UnityEngine.Object context) {}

    public virtual void LogWarning(object a) {}
    public virtual void LogWarning(object a, UnityEngine.Object context) {}

    public virtual void LogError(object a) {}
    public virtual void LogError(object a, UnityEngine.Object context) {}
}


/// <summary>
/// Debug-mode sink: each override passes the message, and the context object where given, straight
/// to the matching UnityEngine.Debug method.
/// </summary>
public class debugLog : pseudoLog
{
    public override void Log(object message)
    {
        Debug.Log(message);
    }

    public override void Log(object message, UnityEngine.Object context)
    {
        Debug.Log(message, context);
    }


    public override void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }

    public override void LogWarning(object message, UnityEngine.Object context)
    {
        Debug.LogWarning(message, context);
    }


    public override void LogError(object message)
    {
        Debug.LogError(message);
    }

    public override void LogError(object message, UnityEngine.Object context)
    {
        Debug.LogError(message, context);
    }
}



/// <summary>
/// Per-user identity attached to a file log: the unique number from the platform user info, the
/// login serial and the device id. All are held as strings, so they appear as text when serialized
/// to JSON.
/// </summary>
class S_FileLogBase
{
    public string strUserUniqueNum;		// 유니크 넘버
    public string strSerialUser;		// 유저 시리얼
    public string strDeviceKey;			// 디바이스 키
}

class S_FileLogInfo : S_FileLogBase
{
    public string strLogData;			// 메시지
}

/// <summary>
/// The static Log, LogWarning and LogError entry points only tag the message with an E_FileLogType
/// and funnel into SetFileLog. The inherited instance methods are separate and stay no-ops.
/// </summary>
public class fileLog : pseudoLog
{
    public static string m_con_strSecretFileLog = "FILE_LOG_SECRET_PLACEHOLDER";

    //2014. 08. 25 로그 메시지 종류 지정
    public enum E_FileLogType
    {
        Normal = 0,
        Warning,
        Error
    }

    public static void Log(string msg)
    {
        Log(E_FileLogType.Normal, msg);
    }

    public static void LogWarning(string msg)
    {
        Log(E_FileLogType.Warning, msg);
    }

    public static void LogError(string msg)
    {
        Log(E_FileLogType.Error, msg);
    }

    #region Log

    private static void Log(E_FileLogType eType, string msg)
    {
        SetFileLog(eType, msg);
    }

    #endregion

    /// <summary>
    /// Needs both UserInfoByFenvirio and m_pLoginData on appDataMgr; if either is null it logs and
    /// returns null without touching the disk. It returns null after a write and send, and
    /// string.Empty only when the file lookup finds nothing, so the return value never carries the
    /// log text.
    /// </summary>
    private static string SetFileLog(E_FileLogType eType, string msg)
    {
        if (null == appDataMgr.Instance.UserInfoByFenvirio)
		{
            appLog.Log("null == appMgr.appDataMgr.Instance.UserInfoByFenvirio");
            return null;
		}

        if (null == appDataMgr.Instance.m_pLoginData)
        {
            appLog.Log("null == appMgr.appDataMgr.Instance.m_pLoginData");
            return null;
        }

        // The Log directory is created on first use. The file inside it is named after the user's
        // unique number, so each user has one growing file.
        string strPath = System.IO.Path.Combine(Application.persistentDataPath, "Log");
        appLog.LogWarning(strPath);

        System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(strPath);
        if (false == dir.Exists)
        {
            appLog.LogWarning("null == dir.Exists");
            dir.Create();
        }

        System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create();
        byte[] arrSecret = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(m_con_strSecretFileLog));

        // 파일로그 기본정보
        S_FileLogBase baseInfo = new S_FileLogBase();
        baseInfo.strUserUniqueNum = appDataMgr.Instance.UserInfoByFenvirio.no.ToString();
		baseInfo.strDeviceKey = appConfig.GetDeviceID();
		baseInfo.strSerialUser = appDataMgr.Instance.m_pLoginData.m_serialUser.ToString();

		#region Test_CODE
        // Serializes the base info to JSON, encodes it as UTF-8 Base64 and decodes it back,
        // logging each of the three strings.
        string strComp = LitJson.JsonMapper.ToJson(baseInfo);
		appLog.Log (strComp);

		strComp = System.Convert.ToBase64String (System.Text.Encoding.UTF8.GetBytes(strComp));
		appLog.Log (strComp);

		strComp = System.Text.Encoding.UTF8.GetString (System.Convert.FromBase64String (strComp));
		appLog.Log (strComp);
		#endregion

        // 파일명
        string filePath = System.IO.Path.Combine(strPath, baseInfo.strUserUniqueNum);
        // Append mode: existing lines are kept and the new entry goes to the end.
        System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, true);
        // The timestamp is year/month/day, then two-digit hour, minute and second and unpadded
        // milliseconds. For example, 9 h 5 min 3 s 7 ms becomes 09:05:03:7.
        string strKey = string.Format("{0}/{1}/{2} {3:D2}:{4:D2}:{5:D2}:{6}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
        string strType = string.Empty;

        switch (eType)
        {
            case E_FileLogType.Normal: strType = "NORMAL"; break;
            case E_FileLogType.Warning: strType = "WARNING"; break;
            case E_FileLogType.Error: strType = "ERROR"; break;
        }

        // Line layout is the timestamp, a space, NORMAL, WARNING or ERROR, a tab, then the
        // message.
        sw.WriteLine(string.Format("{0} {1}\t{2}", strKey, strType, msg));
        sw.Close();
        sw.Dispose();

        System.IO.FileInfo[] info = dir.GetFiles(filePath);
        if (0 >= info.Length)
        {
            appLog.Log("info.Length <= 0");
            return string.Empty;
        }
        appLog.Log("info.Length : " + info.Length);

        appLog.Log("info[0].Length : " + info[0].Length);
        appLog.Log("info[0].Name : " + info[0].Name);

        // Reads just the first line. Because writes append, this is the oldest entry in the file,
        // not necessarily the one just written.
        System.IO.StreamReader sr = new System.IO.StreamReader(info[0].FullName, false);
        string strJson = sr.ReadLine();
        sr.Close();
        sr.Dispose();

        appLog.Log("strJson : " + strJson);

        // Hands that line to the SendPacketLog coroutine on the SplashLoad component of the object
        // named pfb_Splash, so that object has to exist in the scene when a file log is written.
        GameObject go = GameObject.Find("pfb_Splash");
        go.GetComponent<SplashLoad>().StartCoroutine("SendPacketLog", strJson);

        return null;
    }

}

public class appLog
{
    public static pseudoLog m_log = null;
    public static fileLog m_file = null;

    private static bool IsDebugBuild = false;

    /// <summary>
    /// Runs once, before appLog is first used. IsDebugBuild is still false at this point, so the
    /// DebugMode config value decides the mode, and SetDebug then runs Initialize a second time
    /// with that result.
    /// </summary>
    static appLog()
    {
        Initialize();

        bool IsDebugLog = IsDebugBuild ? true : appConfig.GetConfigBoolean(appConfig.E_ConfigType.DebugMode);
        SetDebug(IsDebugLog);
    }

    /// <summary>
    /// Can be called at any time to switch sinks; every later appLog call goes to the new one.
    /// </summary>
    public static void SetDebug(bool bDebug)
    {
        IsDebugBuild = bDebug;
        Initialize();
    }

    public static void Initialize()
    {
        m_log = null;

        if (IsDebugBuild)
        {
            m_log = new debugLog();
            
            Debug.LogWarning("debugLog init Succes");
        }
        else
        {
            m_log = new pseudoLog();

            Debug.LogWarning("pseudoLog init Succes");
        }
    }

	/// <summary>
	/// Reports the current mode, which also decides whether appLog output reaches the Unity
	/// console.
	/// </summary>
	public static bool IsDebugLog()
	{
		return IsDebugBuild;
	}
    #region Log
    /// <summary>
    /// All wrappers call m_log directly; the static constructor sets it before any of them can run.
    /// </summary>
    public static void Log(object msg)
    {
        m_log.Log(msg);
    }

    public static void Log(object msg, UnityEngine.Object context)
    {
        m_log.Log(msg, context);
    }
    #endregion


    #region LogWarning
    public static void LogWarning(object msg)
    {
        m_log.LogWarning(msg);
    }

    public static void LogWarning(object msg, UnityEngine.Object context)
    {
        m_log.LogWarning(msg, context);
    }
    #endregion


    #region LogError
    public static void LogError(object msg)
    {
        m_log.LogError(msg);
    }

    public static void LogError(object msg, UnityEngine.Object context)
    {
        m_log.LogError(msg, context);
    }
    #endregion
}
