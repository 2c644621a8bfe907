// Stand-in for the Facebook service object of the scene. Nobody is ever signed in to Facebook
// here, so there is no session to renew: logging out and in again leaves the player signed out.
using UnityEngine;

public class FacebookManager : MonoBehaviour
{
	private bool m_bLogin = false;

	/// <summary>
	/// Logs out and signs in again (an expired session): nothing is signed in afterwards.
	/// </summary>
	public void LogoutAfterLogin()
	{
		m_bLogin = false;
		appLog.Log("FacebookManager - 페이스북에 로그인할 수 없습니다. (" + m_bLogin + ")");
	}
}
