using UnityEngine;

/// <summary>
/// The Android web view for news pages. This build has no web view, so no page opens.
/// </summary>
public class AndroidWebViewManager
{
	static AndroidWebViewManager m_pInstance = null;

	public static AndroidWebViewManager getInstance()
	{
		if (null == m_pInstance)
		{
			m_pInstance = new AndroidWebViewManager();
		}
		return m_pInstance;
	}

	public void goNewsNoticePageByUnity()
	{
		Debug.Log("AndroidWebViewManager.goNewsNoticePageByUnity : no web view");
	}

	public void goNewsEventPageByUnity()
	{
		Debug.Log("AndroidWebViewManager.goNewsEventPageByUnity : no web view");
	}
}
