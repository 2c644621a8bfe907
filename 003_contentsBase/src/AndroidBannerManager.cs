using UnityEngine;

/// <summary>
/// The Android banner and web-page service. This build carries no ad service: ids and the user key
/// are kept, and no banner or page is ever shown.
/// </summary>
public class AndroidBannerManager
{
	static AndroidBannerManager m_pInstance = null;

	public int m_iMarketID = 0;
	public int m_iPlatformID = 0;
	public string m_strUserKey = string.Empty;

	public static AndroidBannerManager getInstance()
	{
		if (null == m_pInstance)
		{
			m_pInstance = new AndroidBannerManager();
		}
		return m_pInstance;
	}

	public void setIds(int iMarketID, int iPlatformID)
	{
		m_iMarketID = iMarketID;
		m_iPlatformID = iPlatformID;
	}

	public void setUserKey(string strUserKey)
	{
		m_strUserKey = strUserKey;
	}

	public void showFullBannerByUnity(string strGameID)
	{
		Debug.Log("AndroidBannerManager.showFullBannerByUnity : no ad service, game " + strGameID);
	}

	public void removeAllBanners()
	{
	}

	public void goWebPageByUnity(string strUrl, string strParam)
	{
		Debug.Log("AndroidBannerManager.goWebPageByUnity : no web view, " + strUrl);
	}
}
