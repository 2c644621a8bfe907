using utilCommon;
using contentsBase;

/// <summary>
/// Text of the string table by its bare key ("UI_Pop_title_3" is "$KeyString:UI_Pop_title_3"
/// in the current language).
/// </summary>
public class KeyString
{
	const string m_con_strTag = "$KeyString:";

	static KeyString m_pInstance = null;

	public static KeyString GetInstance()
	{
		if (null == m_pInstance)
			m_pInstance = new KeyString();
		return m_pInstance;
	}

	public static string GetText(string strKey)
	{
		return GetInstance().GetString(strKey);
	}

	public string GetString(string strKey)
	{
		if (string.IsNullOrEmpty(strKey))
			return string.Empty;

		string strFullKey = strKey.StartsWith(m_con_strTag) ? strKey : m_con_strTag + strKey;
		dataCommon.dataMethod pMethod = utilSingleTon<theManagerBaseData>.Instance.Method;
		if (null == pMethod)
			return strFullKey;
		return pMethod.ToLocal(strFullKey);
	}
}
