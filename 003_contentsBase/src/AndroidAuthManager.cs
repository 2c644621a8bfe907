// Stand-in for the Android sign-in layer (member / guest / Facebook / Google accounts, the SNS
// friend lists, invitations and posts). Nobody is ever signed in through it: there is no account,
// no SNS id and no friend, sign-in requests sign nobody in, and SNS requests post and invite
// nothing. Only its logout goes on to the game's own logout, which is what the sign-in layer hands
// back to the game when it has signed the player out.
using appCommon;
using appMgr;

public class AndroidAuthManager
{
	static AndroidAuthManager m_pInstance = null;

	public static AndroidAuthManager getInstance()
	{
		if (null == m_pInstance)
			m_pInstance = new AndroidAuthManager();
		return m_pInstance;
	}

	/// <summary>
	/// 로그인 종류 (E_LoginTypeByFenvirio) : nobody is signed in.
	/// </summary>
	public int checkUserType()
	{
		return (int)E_LoginTypeByFenvirio.None;
	}

	/// <summary>
	/// Google+ id of the signed-in player: none.
	/// </summary>
	public string GetMyGooglePlusID()
	{
		return string.Empty;
	}

	public void loginMemberByUnity()
	{
		appLog.Log("AndroidAuthManager - 회원 로그인을 사용할 수 없습니다.");
	}

	public void loginFacebookByUnity()
	{
		appLog.Log("AndroidAuthManager - 페이스북 로그인을 사용할 수 없습니다.");
	}

	/// <summary>
	/// Nobody is signed in here, so the game's own logout follows at once.
	/// </summary>
	public void logoutByUnity()
	{
		utilCommon.utilSingleTon<theAppMain>.Instance.OnRequestLogout();
	}

	public void showMyinfoByUnity()
	{
		appLog.Log("AndroidAuthManager - 계정 정보가 없습니다.");
	}

	public void showMyinfoFacebookByUnity()
	{
		appLog.Log("AndroidAuthManager - 페이스북 계정이 없습니다.");
	}

	public void showConvertJoinByUnity()
	{
		appLog.Log("AndroidAuthManager - 계정 전환을 사용할 수 없습니다.");
	}

	public void requestFriendListByUnity()
	{
		appLog.Log("AndroidAuthManager - 페이스북 친구가 없습니다.");
	}

	public void requestGoogleFriendListByUnity()
	{
		appLog.Log("AndroidAuthManager - 구글 친구가 없습니다.");
	}

	public void requestFriendInviteByUnity(string strFacebookID, string strTitle, string strDescription)
	{
		appLog.Log("AndroidAuthManager - 초대를 보낼 수 없습니다.");
	}

	public void requestFacebookPostByUnity(string strBundleJson)
	{
		appLog.Log("AndroidAuthManager - 페이스북에 올릴 수 없습니다.");
	}

	public void requestGooglePostByUnity()
	{
		appLog.Log("AndroidAuthManager - 구글에 올릴 수 없습니다.");
	}
}
