/// <summary>
/// The Android core plug-in; only the language it was told is kept.
/// </summary>
public class AndroidCoreManager
{
	static AndroidCoreManager m_pInstance = null;

	public string m_strLanguage = string.Empty;

	public static AndroidCoreManager getInstance()
	{
		if (null == m_pInstance)
		{
			m_pInstance = new AndroidCoreManager();
		}
		return m_pInstance;
	}

	public void setLanguage(string strISOAlpha2LanguageCode)
	{
		m_strLanguage = strISOAlpha2LanguageCode;
	}
}
