using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using dataCommon;
using contentsBase;

/// <summary>
/// Stand-in for the Google Play Games service (sign-in, achievements, leaderboards, quests and
/// events). This client is never signed in to it: OnLogin does not sign in, and every call that
/// would reach the service returns without doing anything, so the lists of leaderboard entries,
/// achievements and quests stay as the (absent) service left them: empty. What the client works
/// out by itself still works: the mission a quest stands for (sponsor mission table), the event of
/// a mission, the quest notices queued for display, and the colour of a level.
/// </summary>
public class GooglePlayGameUtil : utilSingleTon<GooglePlayGameUtil>
{
	public enum eAS
	{
		eUNLOCKED = 0,
		eREVEALED,
		eHIDDEN,
	}

	public enum eLeaderbpardCollection
	{
		ePublic = 0,
		eSOCIAL,
	}

	public enum eLeaderbpardTimeSpan
	{
		eDaily = 0,
		eWeekly,
		eAll,
	}

	public enum GPGQuestState
	{
		Upcoming = 1,
		Open,
		Accepted,
		Completed,
		Expired,
		Failed,
	}

	/// <summary>
	/// Achievements for the number of coach skill level ups (keys of m_mpAchevementID).
	/// </summary>
	public enum eAchevementId
	{
		eAchevementId_5		= 1031,
		eAchevementId_10	= 1032,
		eAchevementId_15	= 1033,
		eAchevementId_20	= 1034,
		eAchevementId_25	= 1035,
		eAchevementId_30	= 1036,
	}

	/// <summary>
	/// The service's id of each of the game's achievement numbers. The service gives them out; as
	/// this stand-in has none, an achievement number stands for itself.
	/// </summary>
	public class AchievementIdMap : Dictionary<int, string>
	{
		public new string this[int nKey]
		{
			get
			{
				string strID;
				return TryGetValue(nKey, out strID) ? strID : nKey.ToString();
			}
			set { base[nKey] = value; }
		}
	}

	public AchievementIdMap						m_mpAchevementID			= new AchievementIdMap();

	// 리더보드
	public eLeaderbpardCollection				m_eLC						= eLeaderbpardCollection.eSOCIAL;
	public eLeaderbpardTimeSpan					m_eLTS						= eLeaderbpardTimeSpan.eAll;
	public List<GPGLeaderboard>					m_lstGPGLeaderboard			= new List<GPGLeaderboard>();
	public Dictionary<int, GPGLeaderboard>		m_mpGPGLeaderboardRank123	= new Dictionary<int, GPGLeaderboard>();
	public GPGLeaderboard						m_pMyGPGLeaderboard			= null;
	public int									m_nLastLeaderboardRank		= 0;

	// 업적
	public List<GPGAchievement>					m_lstGPGAchievement			= new List<GPGAchievement>();

	// 퀘스트
	public List<GPGQuest>						m_lstGPGQuest				= new List<GPGQuest>();
	public Dictionary<int, GPGQuestNotice>		m_mpGPGQuestNotice			= new Dictionary<int, GPGQuestNotice>();
	public int									m_nGPGQuestIdx				= 0;

	private bool								m_bLogin					= false;
	private bool								m_bConnecting				= false;

	#region Sign-in

	public bool IsLogin()
	{
		return m_bLogin;
	}

	public bool IsConnecting()
	{
		return m_bConnecting;
	}

	/// <summary>
	/// 로그인 : the service is not available here, so the player stays signed out.
	/// </summary>
	public void OnLogin()
	{
		appLog.Log("GooglePlayGameUtil - OnLogin : Google Play Games 를 사용할 수 없습니다.");
		m_bConnecting = false;
		m_bLogin = false;
	}

	public void OnLogout()
	{
		m_bConnecting = false;
		m_bLogin = false;

		m_lstGPGLeaderboard.Clear();
		m_mpGPGLeaderboardRank123.Clear();
		m_pMyGPGLeaderboard = null;
		m_nLastLeaderboardRank = 0;
		m_lstGPGAchievement.Clear();
		m_lstGPGQuest.Clear();
	}

	public void ShowSetting()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGShowSetting();
	}

	#endregion

	#region Achievement

	public void OnUnlockAchievement(string strAchievementID)
	{
		if (!IsLogin() || string.IsNullOrEmpty(strAchievementID))
			return;
		AndroidManagerTALDAVEX.pbGPGUnlockAchi(strAchievementID);
	}

	public void ShowAchievementsUI()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGShowAchi();
	}

	public void GetAchievements()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGGetAchi();
	}

	#endregion

	#region Leaderboard

	public void ShowLeaderboardUI()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGShowLeader();
	}

	/// <summary>
	/// 리더보드 첫 페이지 (받은 목록은 새로 채운다).
	/// </summary>
	public void GetLeaderboard()
	{
		m_lstGPGLeaderboard.Clear();
		m_mpGPGLeaderboardRank123.Clear();
		m_nLastLeaderboardRank = 0;

		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGGetLeader(m_eLC, m_eLTS);
	}

	public void GetLeaderboardMore(int nPageDirection)
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGGetLeaderMore(nPageDirection);
	}

	/// <summary>
	/// 내 순위 (받으면 리더보드 목록을 요청한다).
	/// </summary>
	public void GetLeaderboardMyInfo(eLeaderbpardCollection eLC, eLeaderbpardTimeSpan eLTS)
	{
		m_eLC = eLC;
		m_eLTS = eLTS;
		m_pMyGPGLeaderboard = null;

		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGGetLeaderboardMyInfo(eLC, eLTS);
	}

	/// <summary>
	/// 팀 명성 점수 등록.
	/// </summary>
	public void ReportScore(int nScore)
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGSetLeaderboardScore(nScore);
	}

	/// <summary>
	/// 레벨 색 (높을수록 진한 금색).
	/// </summary>
	public Color GetLevelColor(int nLevel)
	{
		if (nLevel >= 20) return new Color(1.0f, 0.75f, 0.0f);
		if (nLevel >= 15) return new Color(0.85f, 0.3f, 1.0f);
		if (nLevel >= 10) return new Color(0.2f, 0.6f, 1.0f);
		if (nLevel >= 5)  return new Color(0.3f, 0.85f, 0.3f);
		return Color.white;
	}

	#endregion

	#region Quest / Event

	public void ShowQuest()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGShowQuest();
	}

	public void GetQuest_custom()
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGLoadQuest_custom();
	}

	public void AcceptQuest(string strQuestID)
	{
		if (!IsLogin())
			return;
		AndroidManagerTALDAVEX.pbGPGAcceptQuest(strQuestID);
	}

	/// <summary>
	/// 보상을 받은 퀘스트는 목록에서 뺀다.
	/// </summary>
	public void DeleteQuestList(string strQuestID)
	{
		m_lstGPGQuest.RemoveAll(delegate (GPGQuest pQuest) { return null != pQuest && pQuest.questID == strQuestID; });
	}

	/// <summary>
	/// The sponsor mission a quest stands for (0 when no mission has that quest).
	/// </summary>
	public int GetQuestIdx(string strQuestID)
	{
		if (string.IsNullOrEmpty(strQuestID))
			return 0;

		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Sponsor_Mission);
		if (null == link)
			return 0;

		foreach (IBaseData data in link.GetLinked())
		{
			hdSponsorMission pMission = data as hdSponsorMission;
			if (null != pMission && pMission.m_szQuestID == strQuestID)
				return pMission.GetIndex();
		}
		return 0;
	}

	/// <summary>
	/// Counts nValue more for the event of sponsor mission nMissionIndex.
	/// </summary>
	public void SubmitEvent(int nMissionIndex, int nValue)
	{
		if (!IsLogin())
			return;

		hdSponsorMission pMission = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, (ushort)nMissionIndex) as hdSponsorMission;
		if (null == pMission || string.IsNullOrEmpty(pMission.m_szEventID))
			return;

		AndroidManagerTALDAVEX.pbGPGSubmitEvent(pMission.m_szEventID, nValue);
	}

	/// <summary>
	/// Queues the notice of a completed quest; the first one is shown at once, the others when the
	/// notice before them is done (GPGQuestNotice).
	/// </summary>
	public void AddGPGQuestNotice(GPGQuest pQuest)
	{
		if (null == pQuest)
			return;

		GameObject pfbNotice = Resources.Load("Prefabs/pfb_GPGQuestNotice") as GameObject;
		GameObject gobRoot = GameObject.Find("root_UI");
		if (null == pfbNotice || null == gobRoot)
		{
			appLog.LogWarning("GooglePlayGameUtil - 퀘스트 알림을 만들 수 없습니다.");
			return;
		}

		GPGQuestNotice comNotice = NGUITools.AddChild(gobRoot, pfbNotice).GetComponent<GPGQuestNotice>();
		if (null == comNotice)
			return;

		comNotice.Init(pQuest);

		++m_nGPGQuestIdx;
		m_mpGPGQuestNotice[m_nGPGQuestIdx] = comNotice;

		if (1 == m_nGPGQuestIdx)
			comNotice.ShowQuestNotice();
	}

	/// <summary>
	/// The notice queued before the one now on screen.
	/// </summary>
	public void ShowGPGQuestNotice()
	{
		GPGQuestNotice comNotice;
		if (m_mpGPGQuestNotice.TryGetValue(m_nGPGQuestIdx - 1, out comNotice) && null != comNotice)
			comNotice.ShowQuestNotice();
	}

	#endregion
}
