/*
 * Drives the league screen: on creation it registers itself with the shared UI manager as the
 * LeagueRanking UI and selects the regular tab, and each later tab change goes through
 * SetLeagueType, which shows the matching panel and bottom bar. For the regular, champions and FA
 * tabs it reads cached lists from the RenewalLeagueMgr singleton. When a tab's group data is
 * absent, it sends one game-spec-group request per listed game to the match schedule server. When
 * that data is present, it fills the tab's scroll list from the cache instead. The friend tab
 * either reuses cached standings or asks the lobby server for them. Escape first closes an open
 * team-info popup, then returns to the main lobby scene and unregisters this UI.
 */
using UnityEngine;

/// <summary>
/// 리뉴얼 내 경기 UI
/// </summary>
public class RenewalLeague : MonoBehaviour {

	/// <summary>
	/// Tab identifiers. SetLeagueType casts its int argument straight into this enum, so callers
	/// pass REGULAR 0, CHAMPIONS 1, FA 2 or FRIEND 3; for example, 2 selects the FA tab. NONE (-1)
	/// and LAST (4) match no case in SetLeagueType, which then only logs.
	/// </summary>
	public enum ELEAGUEMENUTYPE
	{
		NONE = -1,
		
		REGULAR,
		CHAMPIONS,
		FA,
		FRIEND,
		LAST
	}

	/// <summary>
	/// Stays NONE until Awake sets REGULAR. The setter only stores the value and does not switch
	/// any panels.
	/// </summary>
	private ELEAGUEMENUTYPE m_eLeagueType = ELEAGUEMENUTYPE.NONE;
	public ELEAGUEMENUTYPE LeagueType {
		get { return m_eLeagueType; }
		set { m_eLeagueType = value; }
	}

	/// <summary>
	/// Tab panels. Only m_pRegular is activated or deactivated by this class; the champions, FA and
	/// friend panels are only read from or called into.
	/// </summary>
	public RenewalRegularLeague m_pRegular;
	public RenewalChampionsLeague m_pChampions;
	public RenewalFALeague m_pFA;
	public RenewalFriendLeague m_pFriend;

	/// <summary>
	/// Bottom bars for three tabs. Every case of SetLeagueType sets all three before any early
	/// return, so afterwards exactly one is visible, or none for the friend tab.
	/// </summary>
	public GameObject m_goRegularBottom;
	public GameObject m_goChampionsBottom;
	public GameObject m_goFABottom;

	private void Awake() {
		
		// Makes this object the LeagueRanking UI in appUIMgr. RecvMessage and OnDestroy remove
		// this registration.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.LeagueRanking, gameObject, true, true);
		// Assigns the property directly instead of calling SetLeagueType, so no panels are toggled
		// and no requests are sent at this point.
		LeagueType = ELEAGUEMENUTYPE.REGULAR;
	}

	// Use this for initialization
	void Start () {
		// Sets the top-bar help for the default regular tab. SetLeagueType changes it for the
		// regular and champions tabs and leaves it as it is for FA and friend.
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_League_General;
	}

	// Update is called once per frame
	void Update () {
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// Looks up the other-team info popup by its instantiated clone name. If that name
			// differs, the lookup returns null and Escape leaves the screen instead of closing the
			// popup.
			GameObject oInfoObj = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
			
			// The back press is ignored entirely unless the UI manager allows it.
			if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() == true)
			{
				if(oInfoObj != null)
				{
					// An open popup absorbs the first Escape; only the next Escape leaves the
					// screen.
					Destroy(oInfoObj);
				}
				else
				{
					// Shows the network loading indicator, with a 5 second value, before the lobby
					// scene load starts, then unregisters this UI. OnDestroy also unregisters it.
					utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
					CLoadScene objLoad = CLoadScene.Allocator(appMgr.eUIType.MainRobby);
					objLoad.ChangeScene();
					RecvMessage();
				}
			}
		}
	}


	/// <summary>
	/// Sets the type of the match.
	/// 선택된 하단 탭 버튼에 따라 UI를 보여준다.
	/// </summary>
	/// <param name="nType">N type.</param>
	public void SetLeagueType(int nType)
	{
		// There is no range check: any int is stored, and values outside 0 to 3 fall through the
		// switch without changing anything.
		LeagueType = (ELEAGUEMENUTYPE)nType;
		
		appLog.Log("RenewalLeague::SetLeagueType()       eType : " + LeagueType);

		// Login data supplies the user and team serials for every outgoing request in the cases
		// below. It is fetched once, before the switch.
		appCommon.appDataLogin login = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		
		switch(LeagueType)
		{
		case ELEAGUEMENUTYPE.REGULAR:
			{
				m_goRegularBottom.SetActive(true);
				m_goChampionsBottom.SetActive(false);
				m_goFABottom.SetActive(false);

				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_League_General;
					
				utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR;
				
				// A null group list means regular-league details are not loaded yet. In that case
				// one request is sent for each game in the regular list.
				if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularGroup == null)
				{
					utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.REGULAR;

					// Returning here skips the activation of m_pRegular below, so without a
					// regular game list the panel keeps whatever active state it had.
					if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague == null)
						return;

					foreach(contentsBase.T_stGameInfoSmall aList in utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlRegularLeague)
					{
						appLog.Log("aList.m_indexCompetition : " + aList.m_indexCompetition);

						contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP sendPacket = new contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP();
						sendPacket.m_keyRoute				= login.m_serialUser;
						sendPacket.m_serialGame				= aList.m_serialGame;
						sendPacket.m_serialTeam				= login.m_serialTeam;
						
						appLog.Log("CPT_MATCH_UM_RQ_GAME_SPEC_GROUP 패킷 전송            sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + ", RenewalLeagueMgr.Instance.m_byRLMatchServerID : " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byRLMatchServerID);
						
						// Regular-league requests are routed to the match schedule server chosen
						// by m_byRLMatchServerID. The champions and FA tabs use their own server
						// ids.
						utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_MatchSchedule, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byRLMatchServerID);
					}
				}
			
				m_pRegular.gameObject.SetActive(true);

				// The background is shown only while the regular panel's bottom menu is on
				// RANKING.
				if(m_pRegular.BottoneType == RenewalRegularLeague.EBOTTONMENUTYPE.RANKING)
				{
					m_pRegular.m_goBGGara.SetActive(true);
				}
				else
				{
					m_pRegular.m_goBGGara.SetActive(false);
				}
			}
			break;
		case ELEAGUEMENUTYPE.CHAMPIONS:
			{
				m_pRegular.gameObject.SetActive(false);
				m_goRegularBottom.SetActive(false);
				m_goChampionsBottom.SetActive(true);
				m_goFABottom.SetActive(false);

				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_League_Champions;
					utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP;

				// Without group data, requests are sent. With group data, the cached 32-team
				// ranking for the player's own group is shown instead.
				if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampionsGroup == null)
				{
					utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.CHMAPIONS32;

					// Returning here also leaves the background and bottom-group toggles below
					// unapplied.
					if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampionsLeague == null)
					{
						appLog.Log("RenewalLeagueMgr.Instance.m_tlChampionsLeague.. Null");
						return;
					}
					
					foreach(contentsBase.T_stGameInfoSmall aList in utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampionsLeague)
					{
						appLog.Log("aList.m_indexCompetition : " + aList.m_indexCompetition);
						
						contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP sendPacket = new contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP();
						sendPacket.m_keyRoute				= login.m_serialUser;
						sendPacket.m_serialGame				= aList.m_serialGame;
						sendPacket.m_serialTeam				= login.m_serialTeam;

						appLog.Log("CPT_MATCH_UM_RQ_GAME_SPEC_GROUP 패킷 전송            sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + ", RenewalLeagueMgr.Instance.m_byCLMatchServerID : " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byCLMatchServerID);
						
						utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_MatchSchedule, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byCLMatchServerID);

						// Called once per request sent. For example, three champions games produce
						// three calls with 5.0f.
						UIDefineInfo.AddLoadingPage(5.0f);
					}
				}
				else
				{
					// Forces the 32-team view before picking the data; the background and
					// bottom-group checks below depend on this list type.
					m_pChampions.ListType = RenewalChampionsLeague.MATCHVIEWLISTTYPE.MATCH32;

					// Chooses the team and style lists that match the player's group, A to H. Any
					// other group value leaves the scroll unchanged.
					if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPA)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamA, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleA);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPB)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamB, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleB);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPC)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamC, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleC);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPD)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamD, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleD);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPE)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamE, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleE);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPF)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamF, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleF);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPG)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamG, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleG);
					}
					else if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPH)
					{
						m_pChampions.m_pMatch32.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankTeamH, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampRankLeagueStyleH);
					}
				}

				// The background is visible only when the rank list type is RANK and the view is
				// MATCH32. On the branch without group data, ListType keeps its earlier value.
				if(m_pChampions.rType == RenewalChampionsLeague.RANKLISTTYPE.RANK)
				{
					if(m_pChampions.ListType == RenewalChampionsLeague.MATCHVIEWLISTTYPE.MATCH32)
					{
						m_pChampions.m_goBGGara.SetActive(true);
					}
					else
					{
						m_pChampions.m_goBGGara.SetActive(false);
					}
				}
				else
				{
					m_pChampions.m_goBGGara.SetActive(false);
				}

				// Outside RANK, both the bottom group and the match are hidden. In RANK with the
				// 32-team view active, both are shown only when that view has at least one item;
				// with zero items their state is left as it was. When the 32-team view is
				// inactive, only the bottom group is hidden.
				if(m_pChampions.rType != RenewalChampionsLeague.RANKLISTTYPE.RANK)
				{
					m_pChampions.m_goBottomGroup.SetActive(false);
					m_pChampions.m_goMatch.SetActive(false);
				}
				else
				{
					if(m_pChampions.m_pMatch32.gameObject.activeSelf == true)
					{
						if(m_pChampions.m_pMatch32.GetItemCount() > 0)
						{
							m_pChampions.m_goBottomGroup.SetActive(true);
							m_pChampions.m_goMatch.SetActive(true);
						}
					}
					else
					{
						m_pChampions.m_goBottomGroup.SetActive(false);
					}
				}
			}
			break;
		case ELEAGUEMENUTYPE.FA:
			{
				m_pRegular.gameObject.SetActive(false);
				m_goRegularBottom.SetActive(false);
				m_goChampionsBottom.SetActive(false);
				m_goFABottom.SetActive(true);

				utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA;

				if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAGroup == null)
				{
					// FA data requests start from the 1024 list type.
					utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.FA1024;

					// Null and empty are treated alike here: the FA bottom lists are hidden,
					// nothing is requested, and the existing screen stays as it is.
					if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeague == null || utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeague.Count == 0)
					{
						// FA - 서버 데이터가 없을 경우 기존 화면그대로 
						
						if(m_pFA != null)
						{
							m_pFA.GetComponent<RenewalFALeague>().m_goBottomList.SetActive(false);
							m_pFA.GetComponent<RenewalFALeague>().m_goBottomRankList.SetActive(false);
						}

						return;
					}
					
					appLog.Log("RenewalLeagueMgr.Instance.m_tlFALeague is Not  Null. RenewalLeagueMgr.Instance.m_tlFALeague.Count " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeague.Count);
					
					// The bottom lists are shown before the requests go out, so they are already
					// visible while the responses are pending.
					if(m_pFA != null)
					{
						m_pFA.GetComponent<RenewalFALeague>().m_goBottomList.SetActive(true);
						m_pFA.GetComponent<RenewalFALeague>().m_goBottomRankList.SetActive(true);
					}
					
					foreach(contentsBase.T_stGameInfoSmall aList in utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeague)
					{
						appLog.Log("aList.m_indexCompetition : " + aList.m_indexCompetition);
						
						contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP sendPacket = new contentsBase.CPT_MATCH_UM_RQ_GAME_SPEC_GROUP();
						sendPacket.m_keyRoute				= login.m_serialUser;
						sendPacket.m_serialGame				= aList.m_serialGame;
						sendPacket.m_serialTeam				= login.m_serialTeam;

						appLog.Log("CPT_MATCH_UM_RQ_GAME_SPEC_GROUP 패킷 전송            sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + ", RenewalLeagueMgr.Instance.m_byFAMatchServerID : " + utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
						
						utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_MatchSchedule, utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_byFAMatchServerID);
					}
				}
				else
				{
					appLog.Log("aRenewalLeagueMgr.Instance.m_tlFALeague Not Null m_goFABottom.activeSelf : " + m_goFABottom.activeSelf);
					appLog.Log("m_pFA.GetComponent<RenewalFALeague>().m_goBottomList.activeSelf : " + m_pFA.GetComponent<RenewalFALeague>().m_goBottomList.activeSelf);
					appLog.Log("m_pFA.GetComponent<RenewalFALeague>().m_goBottomRankList.activeSelf : " + m_pFA.GetComponent<RenewalFALeague>().m_goBottomRankList.activeSelf);

					appLog.Log(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType);

					// m_eFALeagueType picks the round whose cached data fills the FA scroll, from
					// FA1024 down to FA4, with FAFINAL using m_tlFAData2. A null or empty list for
					// the chosen round leaves the scroll as it was, and a type not listed matches
					// no case.
					switch(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_eFALeagueType)
					{
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA1024:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData1024 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData1024.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData1024);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA512:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData512 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData512.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData512);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA256:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData256 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData256.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData256);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA128:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData128 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData128.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData128);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA64:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData64 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData64.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData64);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA32:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData32 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData32.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData32);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA16:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData16 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData16.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData16);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA8:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData8 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData8.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData8);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FA4:
						{
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData4 != null && utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData4.Count > 0)
								m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData4);
						}
						break;
					case RenewalLeagueMgr.LEAGUELISTTYPE.FAFINAL:
						{
							appLog.Log(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData2);
							if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData2 != null)
							{
								appLog.Log(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData2.Count);

								if(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData2.Count > 0)
									m_pFA.m_pReular.SetScroll(utilCommon.utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFAData2);
							}
						}
						break;
					}
				}
			}
			break;
		case ELEAGUEMENUTYPE.FRIEND:
			{
				m_pRegular.gameObject.SetActive(false);
				m_goRegularBottom.SetActive(false);
				m_goChampionsBottom.SetActive(false);
				m_goFABottom.SetActive(false);

				// Own team data is set before the standings check, so it runs even when infoMain
				// is missing and the method returns.
				m_pFriend.SetMyTeamData();

				appCommon.appDataMain infoMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
				if(infoMain == null){
					appLog.LogError("infoMain is null");
					return;
				}
				// Cached friend standings are reused only while their stored time is later than
				// the server's current time and the cached packet holds at least one
				// regular-league entry. Otherwise a fresh request goes to the lobby server.
				if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_Friend > infoMain.GetServerDatetime() 
					&& 0 < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend.m_vecRegularLeagueInfo.Length()){
					appCommon.appDataMatch appDataMatch = (appCommon.appDataMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
					if(appDataMatch == null){
						appLog.LogError("pDataMatch is null");
						return;
					}
					appDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGame_Friend);
					// After match data has been rebuilt from the cached packet, the Standing UI
					// fetched from appUIMgr is switched to view 0.
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Standing).GetComponent<Standing>().ViewChange(0);
				} else{
					contentsBase.CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO sendPacket = new contentsBase.CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO();
					sendPacket.m_keyRoute				= login.m_serialUser;
					sendPacket.m_serialTeam				= login.m_serialTeam;
					
					// Friend standings come from the lobby server with server id 0, unlike the
					// match-schedule requests above.
					utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
					
					appLog.Log("CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO      패킷 전송...        sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam);
				}
				
			}
			break;
		}
	}

	/// <summary>
	/// Removes the LeagueRanking registration made in Awake. It is called only from the Escape path
	/// in Update.
	/// </summary>
	private void RecvMessage()
	{
		appLog.Log("RenewalLeague::RecvMessage()");

		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.LeagueRanking);
	}

	/// <summary>
	/// Unboxes val to int and forwards it to SetLeagueType. A value that cannot be unboxed to int
	/// throws InvalidCastException.
	/// </summary>
	private void NaviBtnClicked(object val)
	{
		SetLeagueType((int)val);
	}

	void OnDestroy()
	{
		// Unregisters on destruction as well, so the registration is removed even when the screen
		// is left without pressing Escape.
		appLog.Log("InroUI - OnDestroy");

		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.LeagueRanking);
	}

	/// <summary>
	/// Tests the test.
	/// </summary>
	public void TestTest(){
		// Hides the regular panel and all three bottom bars, matching the visibility the friend
		// case sets, without loading any data.
		this.m_pRegular.gameObject.SetActive (false);
		this.m_goRegularBottom.SetActive (false);
		this.m_goChampionsBottom.SetActive (false);
		this.m_goFABottom.SetActive (false);
	}
}
