/*
 * Bottom-menu controller for the regular league screen that switches among the ranking,
 * player-record and prize-money panels. Awake and the OnSelectListType callback set BottoneType,
 * and SetListType then toggles the panels and related objects to match. Choosing player records
 * calls SetPlayerRecords. That method drops the cached player info in RenewalLeagueMgr and sends
 * the lobby server a player-rank request for the first regular league game.
 */
using utilCommon;
using netCommon;
using appCommon;
using contentsBase;

public class RenewalRegularLeague : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// NONE and LAST fall outside the handled cases, and SetListType only logs them.
	/// </summary>
	public enum EBOTTONMENUTYPE
	{
		NONE = -1,
		RANKING,
		PLAYERRECORDS,
		PRIZEMONEY, 
		LAST
	};

	public RenewalRegularRank m_pReular;
	public RenewalRegularPlayer m_pPlayer;
	public RenewalRegularMoney m_pMoney;

	public UnityEngine.GameObject	m_goBottomList;
	public UnityEngine.GameObject	m_goBottomRankList;
	public UnityEngine.GameObject m_goBGGara;

	private EBOTTONMENUTYPE m_eBottonType = EBOTTONMENUTYPE.NONE;
	public EBOTTONMENUTYPE BottoneType
	{
		get
		{
			return m_eBottonType;
		}
		set
		{
			m_eBottonType = value;
		}
	}
	/// <summary>
	/// The screen starts on the ranking panel, so one panel is shown as soon as the object wakes.
	/// </summary>
	private void Awake() 
	{
		BottoneType = EBOTTONMENUTYPE.RANKING;
		SetListType();
	}

	/// <summary>
	/// val is unboxed, so it must hold an EBOTTONMENUTYPE value.
	/// </summary>
	void OnSelectListType(object val)
	{
		BottoneType = (EBOTTONMENUTYPE)val;
		SetListType();
	}

	/// <summary>
	/// Changes the player record category and refills the player scroll from the data it already
	/// holds. No new request is sent here.
	/// </summary>
	void OnSelectRankingListType(object val)
	{
		m_pPlayer.BottoneType = (RenewalRegularPlayer.PLAYERRECORDMENUTYPE)val;
		m_pPlayer.SetScroll();
	}

	void SetListType()
	{
		switch(BottoneType)
		{
		case EBOTTONMENUTYPE.RANKING:
			// The bottom list is shown only when RenewalLeagueMgr holds at least one regular
			// league entry.
			if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague == null || utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague.Count == 0)
			{
				m_goBottomList.SetActive(false);
			}
			else
			{
				m_goBottomList.SetActive(true);
			}			
			m_goBottomRankList.SetActive(false);
			m_pReular.gameObject.SetActive(true);
			m_pPlayer.gameObject.SetActive(false);
			m_pMoney.gameObject.SetActive(false);
			m_goBGGara.SetActive(true);

			break;
		case EBOTTONMENUTYPE.PLAYERRECORDS:
			// Runs before the panels switch, and it may send a request and add a loading page.
			SetPlayerRecords();
			m_goBottomRankList.SetActive(true);
			m_pReular.gameObject.SetActive(false);
			m_pPlayer.gameObject.SetActive(true);
			m_pMoney.gameObject.SetActive(false);
			m_goBGGara.SetActive(false);

			break;
		case EBOTTONMENUTYPE.PRIZEMONEY:
			m_goBottomRankList.SetActive(false);
			m_pReular.gameObject.SetActive(false);
			m_pPlayer.gameObject.SetActive(false);
			m_pMoney.gameObject.SetActive(true);
			m_pMoney.SetScroll();
			m_goBGGara.SetActive(false);
				// This return comes after every object has been set, so the result is the same as
				// the break whether or not league data exists.
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague == null || utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague.Count == 0)
				{
					return;
				}

			break;
		// Reached for NONE or LAST.
		default:
			appLog.Log(" - BottoneType Type Error -  ");
			break;
		}
	}

	public void SetPlayerRecords()
	{//CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME
		// The cached list is cleared and set to null, so the block below always runs and builds a
		// fresh request.
		if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo != null)
		{
			utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo.Clear();
			utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo = null;
		}
		
		if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeaguePlayerInfo == null)
		{

			// Set before the checks below, so it stays REGULAR even when no request goes out.
			utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR;

			appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			
			CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME m_ubPacket = new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME();
			m_ubPacket.m_keyRoute = pLoginData.m_serialUser;

			// Any category not listed here leaves the packet's default category.
			switch(m_pPlayer.BottoneType)
			{
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.ASSIST:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Assist;
				break;
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOAL:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Goal;
				break;
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOODDEFENSE:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
				break;
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.INTERCEPT:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
				break;
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.MOM:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
				break;
			case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.NONE:
				m_ubPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
				break;
			}
			// Without at least one regular league entry there is no game serial, so nothing is
			// sent and no loading page is added.
			if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague == null)
			{
				return;
			}
			if(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague.Count == 0)
			{
				return;
			}
			// Only the first entry's game serial is used. With three entries, for example, the
			// request concerns entry 0.
			m_ubPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague[0].m_serialGame;
			appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME ����......                m_pPlayer.BottoneType : " + m_pPlayer.BottoneType);
			appLog.Log("m_keyRoute : " + m_ubPacket.m_keyRoute + "  m_serialGame : " + m_ubPacket.m_serialGame);
			theAppMain.Instance.m_client.Send2Server(m_ubPacket, SERVER_TYPE.SERVER_Lobby, 0);
			// The loading page is added only after the send call.
			UIDefineInfo.AddLoadingPage();
		}
		else
		{
			utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR;
			// 데이터가 있으니 다시 세팅 한다.
			m_pPlayer.SetScroll();
		}
	}

}
