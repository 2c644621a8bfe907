/*
 * Plays the scout result screen: a chain of timed UI animations showing how many players one
 * scouting run found in the focused region and how much information it gained. SetList reads the
 * region from shared scout data, fills the target counters, writes the new totals back into the
 * region and starts the chain. Update advances per-frame stages by FindState. NGUI tweens pass
 * control on by calling the method named in callWhenFinished, so those strings must match the
 * method names. A disabled BoxCollider on NewObject marks a skipped run, and SkipResult jumps to
 * the end state. GoToScout and GoCoachSkill send lobby requests.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 스카우트 Find 결과 UI.
/// </summary>
public class ScoutUIFindPlayerResult : MonoBehaviour
{
	/// <summary>
	/// Holds one set of counters for the result display. SetList fills one copy with this run's
	/// targets and another with the starting values the animations begin from.
	/// </summary>
	public class ScoutFindData
	{
		public int nFindPlayerCount;				// 한 Page당 표시할 Player 수
		public int nTotalFindPlayerCount;			// 총 찾은 선수의 수
		/// <summary>
		/// Found-player total before this run, read from the region before SetList adds the new
		/// finds.
		/// </summary>
		public int nPrevTotalFindPlayerCount;
		public int nFindPlayerPoolCount;			// 찾아진 선수의 Pool 수

		public int nInfoValue;						// 정보량 이전 정보량 - 현재 정보량
		public int nTotalInfoValue;					// 정보량 현재 정보량
		public int nMaxInfoValue;					// 정보량의 Max 값
		public int nPrevInfoValue;					// 이전 정보량

		public ScoutFindData()
		{
		}

		/// <summary>
		/// Resets every counter to 0. DirectionInit calls it on all three copies before SetList
		/// fills them again.
		/// </summary>
		public void Clear()
		{
			nFindPlayerCount			= 0;
			nTotalFindPlayerCount		= 0;
			nPrevTotalFindPlayerCount	= 0;
			nFindPlayerPoolCount		= 0;
			nInfoValue					= 0;
			nTotalInfoValue				= 0;
			nMaxInfoValue				= 0;
			nPrevInfoValue				= 0;
		}
	}

	/// <summary>
	/// Stage of the reveal sequence. Update only acts on Find, LeftDownUpdate, RightUpdate and
	/// None; the Set and End values mark stages that tween callbacks drive.
	/// </summary>
	public enum eScoutFindAniState : int
	{
		None,
		Find,
		LeftDownSet,
		LeftDownUpdate,
		LeftDownEnd,
		RightSet,
		RightUpdate,
		RightEnd,
		Fail,
	}

	/// <summary>
	/// Number of slot backs Start creates, the find count at which SetList forces the skill
	/// highlight on, and the value SkipResult writes into nCurrentFindCount.
	/// </summary>
	private const int FIND_PLAYER_MAX = 6;

	public TopNotice comTopNoice;

	public UILabel					SearchText;				// Search 텍스트(....표기 바리에이션)
	public TweenPosition			AirplanePosTween;		// 왼쪽 설명 창 비행기 Move 시작
	/// <summary>
	/// Its BoxCollider's enabled flag doubles as the "not skipped" flag. DirectionInit enables it,
	/// SkipResult and Right_End disable it, and the stage callbacks and update methods go idle when
	/// it is off.
	/// </summary>
	public GameObject				NewObject;				// Mouse 시작 갈기기 이벤트
	public GameObject				BasicObject;
	public GameObject				GroupObject;
	public GameObject				BackGroupObject;
	public GameObject				NoPlayerObject;
	public GameObject				MiniCardSlotbackObject;
	public UILabel					LocationScoutLabel;
	public UISprite					LocationScoutSprite;	// 세계지도 지역점
	public GameObject				MapPointPanel;
	public GameObject				MapPointGroup;
	public UILabel					MapPointCount;
	public UISprite					MapPointICon;
	/// <summary>
	/// Map marker sprites. SetList and DisplayFindUpdate move any non-null entry back to local
	/// zero.
	/// </summary>
	public GameObject[]				MapPointspr = new GameObject[3];
	public UILabel					DetailFindPlayers;
	public UILabel					DetailFindBonusPlayers;
	public GameObject				BonusGroup;

	public UILabel					CurrentFindPlayers;		// 현재 페이지에 발생됬던 선수수
	public UILabel					TotalFindPlayers;		// 좌측에서 증가되는 찾아진 선수 수
	public UILabel					TotalFindPlayers_Per;	// 좌측에서 증가되는 찾아진 선수 수의 퍼센트
	public bool						bNoPlayerAni = true;	// 선수없을때 애니메이션 작동

	public UILabel					GetInfoValue;			// 현재 개별적으로 증가되는 투자한 정보량
	public UILabel					TotalInfoValue;			// 좌측에서 증가되는 투자한 정보량
	public UILabel					MaxInfoValue;			// 정보량의 Max값
	public UISprite					CurrentInfoGraph;		// 최신 정보량 그래프 게이지
	public UISprite					TotalInfoGraph;			// 전체 정보량 게이지

	public UILabel					OfferCount;				// 선수없을 때 의뢰 수

	public GameObject				FoundPlayersButton;		// 선수 찾기 버튼 오브젝트

	public UILabel					RealMoneyLabel;			// 다이아몬드 로컬 머니
	public UILabel					GameMoneyLabel;			// 골드 로컬 머니

	public UIImageButton			MoreFoundButton;		// 추가로 찾기
	public UILabel                  MoreFoundCostLabel;		// 추가로 찾기 비용
	public UILabel                  ScoutProgressLabel;		// 스카우트 진행 기간
	public UILabel                  lblRemainScoutTime;		// 스카우트 진행 시간
	public UILabel					lblTimeTitle_UseScout;	// 스카우트 진행 시간

	public UISprite					PlayerPrev;				// 프로그레스 바 이전 게이지
	public UISprite					PlayerCurrent;			// 프로그레스 바 현재 게이지

	public CreatePlayerInfoUI		DetailPlayerUI;			// 세부 선수
	public TweenPosition			WhiteCenter;			// 흰 선수

	public TweenScale				SkillTextScale;			// 스킬 효과 UI
	public TweenColor				SkillText1Color;
	public TweenColor				SkillText2Color;
	public UIPanel					SkillHilightClip;		// 스킬 효과 클립
	public TweenScale				SkillFrame;				// 스킬 발동에 의한 프레임

	public CreatePlayerInfoUI		NoPlayerUI;				// 선수 없음 선수
	public GameObject				NoPlayerCard;			// 선수 없음 선수 카드
	public UILabel					NoPlayerText;			// 선수 없음 텍스트
	public UILabel					DifferentText1;			// 보류하고 있는 선수는?
	public UILabel					DifferentText2;

	public UISprite					NoPlayerLight1;
	public UISprite					NoPlayerLight2;
	public UISprite					NoPlayerLight3;

	public TweenRotation			BigCardHighStarHighlight;

	public TweenScale				MorePlayer;				// 더 찾아진 선수
	public UIImageButton			ibtnHotPlayer;
	/// <summary>
	/// Whether the more-player panel is shown. OnClickHotPlayer flips it on every call and picks
	/// the tween direction from the new value.
	/// </summary>
	public bool						bMorePlayer;

	public UIPanel					MoreLight;				// 추천 선수 빛 애니메이션
	private bool					bMoreLight;
	/// <summary>
	/// Time within the MoreLight loop. Update runs it from 0 to 1.8 seconds and then restarts it at
	/// 0.
	/// </summary>
	private float					m_fMoreLightElapsedTime;

	public UILabel					lblNoPlayerText;

	public TweenAlpha				NoPlayerBack;

	/// <summary>
	/// These first-time flags are set true when a stage starts and cleared on the first frame its
	/// update method handles, so one-time work runs once per stage.
	/// </summary>
	private bool					bDisplayFindUpdateFirst;
	private bool					bDisplayLeftUpdateFirst;
	private bool					bDisplayRightUpdateFirst;
	/// <summary>
	/// While true, DisplayRightUpdate sweeps SkillHilightClip. Right_BigCardSkillHilightStart sets
	/// it, and it is cleared when the sweep completes.
	/// </summary>
	private bool					bDisplayRightSkillHilightFlag;
	/// <summary>
	/// Whether the last found player gets the skill highlight. SetList takes it from the scout data
	/// and then adjusts it by the find count.
	/// </summary>
	private bool					bSkillInvoke = true;						// 스킬 발동 여부

	/// <summary>
	/// Target values for this run. SetList fills them, and the animation and skip code read them.
	/// </summary>
	ScoutFindData					m_pTotalFindData		= new ScoutFindData();
	/// <summary>
	/// Starting values for the counters, equal to the totals before this run.
	/// </summary>
	ScoutFindData					m_pCurrentDisplayFindData = new ScoutFindData();
	/// <summary>
	/// Compared against m_pCurrentDisplayFindData in recvDetailFindPlayers to decide whether the
	/// counter labels replay their scale tween.
	/// </summary>
	ScoutFindData					m_pDisplayFindData		= new ScoutFindData();

	/// <summary>
	/// Player shown on the no-player card. SetList copies it from the scout data, and it may be
	/// null; every use checks for that.
	/// </summary>
	private appCommon.dataScoutFindPlayer			pNoPlayerDifferentPlayer;

	/// <summary>
	/// Current stage. Update dispatches on it each frame.
	/// </summary>
	private eScoutFindAniState		FindState;

	/// <summary>
	/// Seconds since the current stage began. Each stage start sets it back to 0.
	/// </summary>
	private float					m_fElapsedTime;
	/// <summary>
	/// Length of the LeftDownUpdate stage in seconds. Update calls LeftDown_End once m_fElapsedTime
	/// reaches it.
	/// </summary>
	private float					m_fElapsedTimelimit = 1f;

	/// <summary>
	/// Index of the found player whose big card is being shown. The right-side chain advances it
	/// one card at a time.
	/// </summary>
	private int						nCurrentFindCount;
	/// <summary>
	/// One code per radar icon slot. 0 hides the icon, 1 shows it white (or gold for a high grade),
	/// and 2 shows it purple for the skill find. SetList fills the array, then shuffles it.
	/// </summary>
	private int[]					m_nRadarPlayerOnOffArr = new int[8];

	public GameObject				gobHotPlayerDummy;
	public UIDirection				m_Radar;
	public GameObject				m_sprRadar;
	public UIPanel					m_RadarPlayerClip;
	public GameObject				m_RadarPlayerIcon;

	private Vector3					vMorePlayerOriPos = new Vector3(0, 0, 0);
	/// <summary>
	/// False once every player in the region's pool has been found. GoCoachSkill then shows a popup
	/// instead of sending a request.
	/// </summary>
	private bool					bOneMore = true;				// OneMore 할수 있는 상태인지

	// Use this for initialization
	void Start()
	{
		// Registers this object with the UI manager as the scout result UI.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.ScoutResult, this.gameObject, true, true);

		// Fills the first tip's placeholder with the "initialBettingCount" config value.
		string	txt = string.Format(utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_Scout_tip_1"), utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount"));
		comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, txt);
		// 초기에 카운팅 될수 있는 스카우트 수는 <color=yellow>{0}개</color>입니다
		comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_2");
		// 의뢰 수는 <color=yellow>6시간마다</color> <color=yellow>1개</color>씩 추가됩니다
		comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_3");
		// 스카우트 의뢰는 <color=yellow>20개</color>까지 쌓을 수 있으며 창을 닫더라도 계속됩니다
		comTopNoice.StartTween();
		// Points the top bar's help at the scout result help page.
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_ScoutResult;

		// Stores this component in the scout data's findResultUI field when that data exists.
		appCommon.appDataScout pScoutData = (appCommon.appDataScout)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Scout, 0);
		appLog.Log(pScoutData);
		if (pScoutData != null)
		{
			pScoutData.findResultUI = this;
		}
		// Starts idle. SetList moves the screen to Find through LeftUp_Start.
		FindState = eScoutFindAniState.None;

		// 비행기 트윈의 시작 위치를 현재 위치로 설정한다
		AirplanePosTween.from = AirplanePosTween.transform.localPosition;

		// Builds six card slot backs in a two-column grid under BackGroupObject, using the same
		// layout as the player mini cards. For example, j = 3 gives column 3 % 2 = 1 at x 107 and
		// row 3 / 2 = 1 at y -160 - 135 = -295.
		for (int j = 0; j < FIND_PLAYER_MAX; j++)
		{
			GameObject goItem = NGUITools.AddChild(BackGroupObject, MiniCardSlotbackObject);
			goItem.transform.localPosition = new Vector3(0 + j % 2 * 107f, -160f + j / 2 * -135f, -10);
			// Shrinks each copy to 30 percent of the template's scale.
			goItem.transform.localScale *= 0.3f;
			goItem.layer = MiniCardSlotbackObject.layer;
			goItem.name = string.Format("item_Back{0:D2}", j);
			goItem.SetActive(true);
		}
		vMorePlayerOriPos = MorePlayer.transform.localPosition;

		// The countdown, money and date labels are set up first. SetList then starts the reveal
		// chain, which later plays the airplane tween from the start position captured above.
		StartCoroutine(CountDownCloseTimer());
		SetInfo();
		SetList();
	}

	private void Update()
	{
		// Back key: acts only when the UI manager allows a back action. An open coach UI is closed
		// first; otherwise the scene changes back to the scout screen under the network loading
		// overlay.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject	pCoachUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
			if ( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() )
			{
				if(pCoachUI != null)
				{
					var	coach = pCoachUI.GetComponent<Coach>();
					if( coach != null )
						coach.CloseButtonClicked();
				}
				else
				{
					// 네트워크 대기 UI
					utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
					CLoadScene pLoadScene = CLoadScene.Allocator(appMgr.eUIType.Scout);
					pLoadScene.ChangeScene();
				}
			}
		}

		// Each animated state accumulates elapsed time. Stage methods reset m_fElapsedTime to 0
		// before switching state, so each stage counts from zero.
		if(FindState == eScoutFindAniState.Find)
		{
			m_fElapsedTime += Time.deltaTime;
			DisplayFindUpdate(m_fElapsedTime);
		}
		else if(FindState == eScoutFindAniState.LeftDownUpdate)
		{
			m_fElapsedTime += Time.deltaTime;
			DisplayLeftUpdate(m_fElapsedTime);
			// The LeftDownUpdate stage lasts m_fElapsedTimelimit seconds (1 by default), and then
			// the right-side reveal begins. DisplayLeftUpdate clamps its time at 1, so the
			// counters land exactly on target by then.
			if(m_fElapsedTime >= m_fElapsedTimelimit)
			{
				appLog.LogError("LeftUpdate");
				LeftDown_End();
			}
		}
		else if(FindState == eScoutFindAniState.RightUpdate)
		{
			m_fElapsedTime += Time.deltaTime;
			// RightUpdate has no time limit. DisplayRightUpdate only acts while the skill
			// highlight flag is set.
			DisplayRightUpdate(m_fElapsedTime);
		}
		else if(FindState == eScoutFindAniState.None)
		{
			// In the idle state, the recommended-player light loops: the clip grows over 0.8
			// seconds, holds until 1.8 seconds, then restarts.
			if(MoreLight.gameObject.activeSelf == false)
			{
				MoreLight.gameObject.SetActive(true);
			}

			m_fMoreLightElapsedTime += Time.deltaTime;

			// At 0.4 seconds the ratio is 0.5, giving a clip size of (200, 100). The full (400,
			// 200) is reached at 0.8 seconds.
			if(m_fMoreLightElapsedTime <= 0.8f)
			{
				Vector4 vRange = MoreLight.clipRange;
				vRange.x = Mathf.Lerp(0, 400, m_fMoreLightElapsedTime / 0.8f);
				vRange.y = Mathf.Lerp(0, 200, m_fMoreLightElapsedTime / 0.8f);
				MoreLight.clipRange = vRange;
			}
			else if(m_fMoreLightElapsedTime >= 1.8f)
			{
				m_fMoreLightElapsedTime = 0f;
			}
		}
	}


	/// <summary>
	/// 내금고스카우트 정보 셋팅
	/// </summary>
	private void SetInfo()
	{
		// Cost of one more find, taken from the cash-use table with zero extra arguments.
		float fCost = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_Scout_OneMore, 0, 0, 0, 0);
		MoreFoundCostLabel.text = fCost.ToString();	// 추가로 찾기

		appCommon.appDataTeamBasic	pTeamData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData;
		// Without team data, nothing past this point is set. Past it, both money labels animate
		// from their before values to their current ones, and the gold before value is then set to
		// current, so a later call starts from the new amount.
		if( null == pTeamData || null == pTeamData.m_stTeamBasic )
			return ;

		// 소유 머니(게임 머니) 설정
		GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(	utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lBeforeMoney,
																		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney,
																		true,
																		null, null, false );
		// 유료머니(다이아) 설정
		RealMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(	utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lBeforeCash, 
																		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentCash, 
																		true,
																		null, null, false );
		// 이전 데이터 값 변경
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lBeforeMoney = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney;

		// 업그레이드 수치 표시
		appCommon.appDataScout		pScoutData	= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		// The auction period comes from the scout data and is converted to local time through the
		// main data before formatting.
		appCommon.dataAuction		pAuction	= pScoutData.GetDataAuction();
		appCommon.appDataMain		appMain		= (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		contentsBase.T_MINIDATETIME	Begin_KR	= appMain.GetLocalMinidate(pAuction.m_dateAuctionBegin);
		contentsBase.T_MINIDATETIME	End_KR		= appMain.GetLocalMinidate(pAuction.m_dateAuctionEnd);

		// Both ends use a month/day hour:minute pattern with two-digit fields, joined by " ~ ".
		string	strDateB	= string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", Begin_KR.GetnMonth(), Begin_KR.GetnDay(), Begin_KR.GetnHour(), Begin_KR.GetnMinute());
		string	strDateE	= string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", End_KR.GetnMonth(), End_KR.GetnDay(), End_KR.GetnHour(), End_KR.GetnMinute());
		ScoutProgressLabel.text = string.Format("{0} ~ {1}", strDateB, strDateE);
	}

	/// <summary>
	/// 초기 셋팅.
	/// </summary>
	private void SetList()
	{
		// Resets the animated elements, flags, radar codes and all three data sets before the new
		// values are read.
		DirectionInit();

		int nNonFindCount = 0;

		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		// Returns early with no region data. The screen then stays in the reset state and no
		// animation starts, because LeftUp_Start is only reached at the end of this method.
		if (null == pScoutData || pScoutData.m_dicRegion.Count <= 0)
			return;

		appCommon.dataAuction pAuction = pScoutData.GetDataAuction();

		float fOneCount = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");
		// Shows the remaining requests over the configured starting count. With a config value of
		// 20 and m_byMaxBettingCount of 5, the label reads "15/20".
		OfferCount.text = string.Format("{0}/{1}", fOneCount - pAuction.m_byMaxBettingCount, (int)fOneCount);

		// 지역 점보
		appCommon.dataScoutRegion pRegion;
		// When the key is missing, pRegion stays null and the next check returns.
		pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out pRegion);

		appLog.Log("pScoutData.m_indexCurrentFocusRegion : " + pScoutData.m_indexCurrentFocusRegion);

		if (null == pRegion || null == pRegion.m_dicScoutFindPlayer)
			return;

		appLog.Log("option3 " + pRegion.m_dicScoutFindPlayer.Count);

		// 찾아진 선수가 있는 지역으로 한다.
		nCurrentFindCount = 0;

		// Information gained in this run is the current value minus the value the region held
		// before. For example, 60 now and 40 before gives 20.
		int		nGainedInfo	= pRegion.m_ScoutFindInfo.m_nCurrentInformation - pRegion.m_region.m_usCurrentInformation;
		m_pTotalFindData.nInfoValue = nGainedInfo;
		m_pTotalFindData.nTotalInfoValue = pRegion.m_ScoutFindInfo.m_nCurrentInformation;
		m_pTotalFindData.nPrevInfoValue = pRegion.m_region.m_usCurrentInformation;

		GetInfoValue.text = string.Format("+{0}", 0);								// 현재 인포량
		TotalInfoValue.text = string.Format("{0}", pRegion.m_region.m_usCurrentInformation);	// 현재 인포량

		// The region now stores the new value, so the next SetList on the same data measures its
		// gain from here.
		pRegion.m_region.m_usCurrentInformation = (ushort)pRegion.m_ScoutFindInfo.m_nCurrentInformation;

		// 처음에 선수 리스트를 Clear 해준다.
		for (int i = 0; i < GroupObject.transform.childCount; i++ )
		{
			Destroy(GroupObject.transform.GetChild(i).gameObject);
		}

		// Records the serial of each found player in the scout data's new-player list. Entries
		// without player data are skipped.
		foreach (appCommon.dataScoutFindPlayer dicplayer in pRegion.m_dicScoutFindPlayer.Values.ToList())
		{
			if (null == dicplayer.m_player)
			{
				continue;
			}
			// 신규 리스트에 보관
			pScoutData.m_NewScoutPlayerList.Add(dicplayer.m_player.m_serialScoutPlayer);
		}

		// 찾은 선수가 있는 경우
		if (nNonFindCount > 0)
		{
			// 가장 좋은 선수를 보여준다
			SetDetailPlayer(0);
		}
		else
		{
			// Keeps the scout data's candidate for the no-player card.
			pNoPlayerDifferentPlayer = pScoutData.pNoPlayerDifferentPlayer;
		}

		// 사리지는 UI 는 Off 시킨다.
		NoPlayerObject.SetActive(false);
		// Hidden here. Right_BigCardSetStart or SkipResult shows the big card later.
		DetailPlayerUI.gameObject.SetActive(false);

		CurrentFindPlayers.text = string.Format("+{0}", 0);							// "찾은 선수" 수
		// The total label starts from the previous count, and the animation later counts it up to
		// the new total.
		TotalFindPlayers.text = string.Format("{0}", pRegion.m_region.m_usFoundPlayerCount);	// "찾은 선수" 수

		// nFindPlayerCount is this run's finds. The total adds them to the region's count, which
		// is still the old value because the addition to m_usFoundPlayerCount comes later in this
		// method. For example, 30 found before and 4 now gives a total of 34 and a previous count
		// of 30.
		m_pTotalFindData.nFindPlayerCount				= pRegion.m_dicScoutFindPlayer.Count;
		m_pTotalFindData.nTotalFindPlayerCount			= pRegion.m_dicScoutFindPlayer.Count + pRegion.m_region.m_usFoundPlayerCount;
		m_pTotalFindData.nPrevTotalFindPlayerCount		= pRegion.m_region.m_usFoundPlayerCount;

		List<contentsBase.T_stScout_RegionGroupInfo>	lst = pScoutData.GetRegionGroupInfo();
		// Looks up the group info whose region index matches the focused region.
		contentsBase.T_stScout_RegionGroupInfo		stInfo = lst.Find((contentsBase.T_stScout_RegionGroupInfo AInfo) =>
		{
			if (AInfo.m_indexScoutRegion == pScoutData.m_indexCurrentFocusRegion)
				return true;

			return false;
		});

		appLog.Log("RegionInfo.m_usTotalPlayerCount : " + pRegion.m_region.m_usTotalPlayerCount			);
		// Pool size is the region's total player count. It is the denominator for every percentage
		// and progress bar.
		m_pTotalFindData.nFindPlayerPoolCount			= pRegion.m_region.m_usTotalPlayerCount;
		// Starting percentage from the previous total: 30 of 120 gives 25, shown as "(25%)". The
		// "0.##" format keeps at most two decimals, so 1 of 3 shows "(33.33%)".
		float	fPer	= ((float)m_pTotalFindData.nPrevTotalFindPlayerCount / m_pTotalFindData.nFindPlayerPoolCount) * 100f;
		appLog.LogError("fPer.ToString(: " + fPer.ToString("0.##") + "fPer : " + fPer);
		TotalFindPlayers_Per.text = string.Format("({0}%)", fPer.ToString("0.##"));
		PlayerPrev.fillAmount = (float)m_pTotalFindData.nPrevTotalFindPlayerCount / m_pTotalFindData.nFindPlayerPoolCount;
		// Both bars start at the previous ratio. DisplayLeftUpdate then grows PlayerCurrent while
		// PlayerPrev stays where it is.
		PlayerCurrent.fillAmount = PlayerPrev.fillAmount;

		// Maximum information comes from config and is also stored as an int in the target data
		// for the gauge math.
		float		fMaxValue = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("scoutFormula_maxInformation");
		MaxInfoValue.text = fMaxValue.ToString();	// 최대 인포량
		m_pTotalFindData.nMaxInfoValue = (int)fMaxValue;

		// Current info minus nGainedInfo is the previous info, so the gauge starts at the old value. For
		// example, current 60 and prev 40 with max 200 gives 0.2. DisplayLeftUpdate later grows it
		// toward 60 / 200.
		TotalInfoGraph.fillAmount		= fMaxValue > 0 ? (pRegion.m_ScoutFindInfo.m_nCurrentInformation - nGainedInfo) / fMaxValue : 0f;
		// Clamps the gauge so it never overfills when the value exceeds the configured maximum.
		if(TotalInfoGraph.fillAmount > 1f)
			TotalInfoGraph.fillAmount	= 1f;
		CurrentInfoGraph.fillAmount		= TotalInfoGraph.fillAmount;

		// The display data starts with zero new finds and zero new information, and with totals
		// equal to the previous values.
		m_pCurrentDisplayFindData.nFindPlayerCount				= 0;
		m_pCurrentDisplayFindData.nTotalFindPlayerCount			= m_pTotalFindData.nPrevTotalFindPlayerCount;
		m_pCurrentDisplayFindData.nFindPlayerPoolCount			= m_pTotalFindData.nFindPlayerPoolCount;
		m_pCurrentDisplayFindData.nPrevTotalFindPlayerCount		= m_pTotalFindData.nPrevTotalFindPlayerCount;

		m_pCurrentDisplayFindData.nInfoValue					= 0;
		m_pCurrentDisplayFindData.nTotalInfoValue				= m_pTotalFindData.nPrevInfoValue;
		m_pCurrentDisplayFindData.nMaxInfoValue					= m_pTotalFindData.nMaxInfoValue;
		m_pCurrentDisplayFindData.nPrevInfoValue				= m_pTotalFindData.nPrevInfoValue;

		// The region base data supplies the displayed name and the index used to place the marker
		// and pick the sprite.
		contentsBase.hdScoutRegion	phdRegion	= (contentsBase.hdScoutRegion)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Scout_Region, pScoutData.m_indexCurrentFocusRegion);
		LocationScoutLabel.text = phdRegion.m_strRegionName;

		// Moves the marker group to the region point and keeps its depth.
		Vector2 vLocationPoint = GetLocationPoint(phdRegion.GetIndex());
		MapPointGroup.transform.localPosition = new Vector3(vLocationPoint.x, vLocationPoint.y, MapPointGroup.transform.localPosition.z);
		LocationScoutSprite.spriteName = GetStringLocationSpriteName(phdRegion.GetIndex());
		LocationScoutSprite.MakePixelPerfect();

		// Adds this run's finds to the region after all the reads above, so the next run's
		// previous total includes them.
		pRegion.m_region.m_usFoundPlayerCount += (ushort)pRegion.m_dicScoutFindPlayer.Count;

		// Removes the radar icon set of any earlier run before loading the one for this region.
		for (int i = 0; i < m_RadarPlayerClip.transform.childCount; i++)
		{
			Destroy(m_RadarPlayerClip.transform.GetChild(i).gameObject);
		}

		// The radar icon prefab is chosen by the region's sprite name, so an index without a name
		// gives a path ending in "obj_".
		string strPath = string.Format("prefabs/03_Trade/ScoutResultPlayer/obj_{0}", GetStringLocationSpriteName(phdRegion.GetIndex()));
		GameObject goItem = (GameObject)(Resources.Load(strPath));
		GameObject goRadarIcon = NGUITools.AddChild(m_RadarPlayerClip.gameObject, goItem);
		m_RadarPlayerIcon = goRadarIcon;

		if (m_RadarPlayerIcon == null)
		{
			appLog.LogError("m_RadarPlayerIcon NULL!!!!!!");
		}

		// The skill highlight needs at least two finds. A reported success with 0 or 1 find is
		// cancelled, and with FIND_PLAYER_MAX or more finds the highlight is turned on even
		// without a reported success.
		bSkillInvoke = pScoutData.pFindSkillSuccess;
		if(bSkillInvoke)
		{
			if(m_pTotalFindData.nFindPlayerCount <= 1)
			{
				bSkillInvoke = false;
			}
		}
		else
		{
			if(m_pTotalFindData.nFindPlayerCount >= FIND_PLAYER_MAX)
			{
				bSkillInvoke = true;
			}
		}

		// Marks one slot per found player: the first is 2 when the skill applies and the rest are
		// 1. Slots past the find count stay 0 from DirectionInit. For example, 3 finds with the
		// skill give {2,1,1,0,0,0,0,0} before the shuffle.
		for(int i = 0; i < m_pTotalFindData.nFindPlayerCount; i++)
		{
			if(bSkillInvoke && i == 0)
			{
				m_nRadarPlayerOnOffArr[i] = 2;
			}
			else
			{
				m_nRadarPlayerOnOffArr[i] = 1;
			}
		}

		// Shuffles the codes so the found icons land at random radar positions.
		AssistUtil.Shuffle(ref m_nRadarPlayerOnOffArr);

		// nShuffleCount counts the icons shown so far and pairs each one with the player at the
		// same position in dictionary order.
		int nShuffleCount = 0;
		List<appCommon.dataScoutFindPlayer>	Players	= pRegion.m_dicScoutFindPlayer.Values.ToList();
		for(int i = 0; i < m_RadarPlayerIcon.transform.childCount; i ++)
		{
			m_RadarPlayerIcon.transform.GetChild(i).gameObject.SetActive(true);
			
			// Code 1 draws the icon white and code 2 purple. Code 0 hides it and skips both the
			// grade check and the count.
			if(m_nRadarPlayerOnOffArr[i] == 1)
			{
				m_RadarPlayerIcon.transform.GetChild(i).GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
			}
			else if(m_nRadarPlayerOnOffArr[i] == 2)
			{
				m_RadarPlayerIcon.transform.GetChild(i).GetComponent<UISprite>().color = new Color(0.98f, 0f, 1f);
			}
			else
			{
				m_RadarPlayerIcon.transform.GetChild(i).gameObject.SetActive(false);
				continue;
			}

			// A white icon turns gold when its player's grade, derived from average ability,
			// reaches the "UseScoutEffect" config threshold.
			if(Players.Count > nShuffleCount && m_nRadarPlayerOnOffArr[i] == 1)
			{
				contentsBase.T_stScout_PlayerAbil	playerabil	= Players[nShuffleCount].m_player;

				int nConvertGrade = contentsBase.PlayerFunction.GetPlayerGrade( appScout.ScoutUI.GetConvertPlayerInfo(playerabil).m_stPlayerInfoBasic.m_fAvgAbility );
				if( nConvertGrade >= (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("UseScoutEffect") )
				{
					m_RadarPlayerIcon.transform.GetChild(i).GetComponent<UISprite>().color = new Color(0.99f, 0.77f, 0f);
				}
			}

			nShuffleCount++;
		}

		// Moves the marker sprites back to their group origin before the airplane stage.
		for (int i = 0; i < MapPointspr.Length; i++)
		{
			if(MapPointspr[i] != null)
			{
				MapPointspr[i].transform.localPosition = Vector3.zero;
			}
		}

		// The found-players button is active when the region has any found player, including this
		// run's. The bonus group shows only when nNonFindCount exceeds 5.
		bool flagBonusBtn	= (pRegion.m_region.m_usFoundPlayerCount > 0 || nNonFindCount > 0) ? true : false;
		bool flagBonus		= nNonFindCount > 5;
		BonusGroup.SetActive(flagBonus);

		DetailFindPlayers.gameObject.SetActive(false);
		// 버튼 셋팅
		FoundPlayersButton.GetComponent<UIScoutBtnControl>().bEvent = flagBonusBtn ? true : false;
		// Each child of the button is drawn at half alpha when the button is inactive.
		for (int i = 0; i < FoundPlayersButton.transform.childCount; i++)
		{
			UIWidget		pWidget = FoundPlayersButton.transform.GetChild(i).GetComponent<UIWidget>();
			pWidget.alpha = flagBonusBtn ? 1f : 0.5f;
		}

		// One more find is possible until the total found equals the pool size.
		bOneMore = !(m_pTotalFindData.nFindPlayerPoolCount == m_pTotalFindData.nTotalFindPlayerCount);
		// Starts the reveal chain with the Find stage.
		LeftUp_Start();
	}

	// --

	private Vector2 GetLocationPoint(ushort indexRegion)
	{
		// Returns the point (-110, -134), where SetList places the map marker group.
		return new Vector2(-110f, -134f);
	}

	/// <summary>
	/// 스카우트 지역에 따른 스프라이트 이름.
	/// </summary>
	/// <param name="indexRegion"></param>
	/// <returns></returns>
	public static string GetStringLocationSpriteName(ushort indexRegion)
	{
		// Maps region indexes 1 to 15 to sprite names; any other index returns an empty string.
		// SetList also builds the radar prefab path from the result.
		switch (indexRegion)
		{
		case 1:
			return "eastasia01";
		case 2:
			return "middleeast02";
		case 3:
			return "southamerica01";
		case 4:
			return "northamrica01";
		case 5:
			return "oceania01";
		case 6:
			return "africa03";
		case 7:
			return "africa02";
		case 8:
			return "africa01";
		case 9:
			return "eurpe02";
		case 10:
			return "eurpe03";
		case 11:
			return "eurpe05";
		case 12:
			return "eurpe01";
		case 13:
			return "eurpe04";
		case 14:
			return "middleeast01";
		case 15:
			return "eastasia02";
		default:
			return string.Empty;
		}
	}

	private IEnumerator CountDownCloseTimer()
	{
		// Each tick recomputes the remaining time from server time, so the label does not depend
		// on frame timing.
		yield return new WaitForSeconds( 0.1f );

		appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (ReferenceEquals(pMainData, null))
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield break;
		}

		appCommon.appDataScout		pScoutData	= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		appCommon.dataAuction		pAuction	= pScoutData.GetDataAuction();
		// Seconds from the server's current time to the auction end. Zero or less means the
		// auction is closed.
		double	dbSecondElsp = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pAuction.m_dateAuctionEnd);

		if (dbSecondElsp <= 0) 
		{
			lblTimeTitle_UseScout.text	= "CLOSED";
			lblRemainScoutTime.text 	= "000:00:00";
		} 
		else 
		{
			lblTimeTitle_UseScout.text	= "OPEN";

			// Splits the seconds into label fields: 3725 gives 1 hour, 2 minutes and 5 seconds,
			// shown as "1:02:05". Hours are taken modulo 24.
			int nSecond = (int)(dbSecondElsp % 60);
			int nMinute = (int)(dbSecondElsp / 60 % 60);
			int nHour = (int)(dbSecondElsp / 3600 % 24);

			lblRemainScoutTime.text = string.Format("{0}:{1:D2}:{2:D2}", nHour, nMinute, nSecond);
			// Starts a new run of this coroutine for the next tick instead of looping. The ticks
			// stop once the auction is closed or the main data is missing.
			StartCoroutine(CountDownCloseTimer());
		}
	}

	private void SetDetailPlayer_All(int iNumber)
	{
		// Shows the skill frame only for the last found player when the skill applies. With 4
		// finds, only iNumber 3 qualifies.
		SkillFrame.gameObject.SetActive(iNumber + 1 == m_pTotalFindData.nFindPlayerCount && bSkillInvoke);
		SetDetailPlayer(iNumber);
	}

	/// <summary>
	/// 선수 세부 정보를 설정한다.
	/// </summary>
	/// <param name="iNumber"></param>
	private void SetDetailPlayer(int iNumber)
	{	
		appLog.Log(iNumber);
		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		if (null == pScoutData || pScoutData.m_dicRegion.Count <= 0)
			return;

		appCommon.dataScoutRegion pRegion;
		pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out pRegion);

		List<appCommon.dataScoutFindPlayer>	Players = pRegion.m_dicScoutFindPlayer.Values.ToList();
		// Fills the big card with the player at iNumber in dictionary order. An index past the
		// list leaves the card as it was.
		if (Players.Count > iNumber)
		{
			contentsBase.T_stScout_PlayerAbil	stPlayerAbil = Players[iNumber].m_player;
			DetailPlayerUI.SetData( appScout.ScoutUI.GetConvertPlayerInfo(stPlayerAbil), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
		}
	}

	/// <summary>
	/// 스카우트 스킬 사용하기.
	/// </summary>
	private void GoCoachSkill()
	{
		// OneMore 못함ㅋ
		if (!bOneMore)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "Scout", "$KeyString:UI_ScoutFeedBack_8", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm );
			return;
		}

		// Builds the usable-skill request for the scout loading group from the logged-in user and
		// team, and sends it to the lobby server under the loading overlay. m_bCoachPrefabAdd is
		// cleared first.
		contentsBase.CPT_SKILL_UB_RQ_USABLE stUsableRq = new contentsBase.CPT_SKILL_UB_RQ_USABLE();
		appCommon.appDataCoach pCoachData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pCoachData;
		pCoachData.m_bCoachPrefabAdd = false;
		stUsableRq.m_keyRoute			= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
		stUsableRq.m_serialTeam			= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		stUsableRq.m_eLoadingGroup		= contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Scout;
		// 네트워크 대기 UI
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(stUsableRq, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// 선수 하나 더 찾기 요청.
	/// </summary>
	public void GoToScout()
	{
		appCommon.appDataMain appMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;

		appCommon.dataAuction pAuction = pScoutData.GetDataAuction();
		pScoutData.m_indexCurrentFocusRegion = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion;
		
		contentsBase.CPT_SCOUT_UB_RQ_PLAYER_FIND stScountFind			= new contentsBase.CPT_SCOUT_UB_RQ_PLAYER_FIND();
		appCommon.appDataLogin pLogin = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		stScountFind.m_keyRoute							= pLogin.m_serialUser;
		stScountFind.m_serialTeam						= pLogin.m_serialTeam;
		stScountFind.m_indexScoutRegion					= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion;
		// Flags the request as a one-more find.
		stScountFind.m_isOneMore						= 1;		//  하나더 찾는다.

		// 캐쉬 사용량을 셋팅한다.
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_iUseCash = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_Scout_OneMore, 0, 0, 0, 0);
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bOneMore = true;

		GameObject	pCoachUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
		// Without the coach UI, no request is sent.
		if (null == pCoachUI) 
		{
			return;
		}

		CoachScouts	coachUI		= pCoachUI.GetComponent<Coach>().comScouts; 
		// Cleared first, so the flag stays false when no find-rate skill is selected.
		pScoutData.pFindSkillSuccess = false;

		if (null != coachUI.comSelectItem1)
		{
			// Each selected coach item adds its chosen skill under its own slot type: find rate,
			// cost or information.
			AddSkill2Packet(stScountFind, coachUI.comSelectItem1, coachUI.comSelectSlot1.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Scout_ExtendedFindRate);
			// The skill success is rolled here. Random.Range(0, 100) gives 0 to 99, so with fValue
			// 0.3 the rolls 0 to 29 succeed, a 30 percent chance. SetList reads this flag into
			// bSkillInvoke.
			pScoutData.pFindSkillSuccess = (Random.Range(0, 100)) < ((coachUI.comSelectSlot1.fValue) * 100) ? true : false;
		}

		if (null != coachUI.comSelectItem2)
		{
			AddSkill2Packet(stScountFind, coachUI.comSelectItem2, coachUI.comSelectSlot2.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Scout_Cost);
		}

		if (null != coachUI.comSelectItem3)
		{
			AddSkill2Packet(stScountFind, coachUI.comSelectItem3, coachUI.comSelectSlot3.IndexSkill, contentsBase.eSkillSlot.eSkillSlot_Scout_Information);
		}

		// 네트워크 대기 UI
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(stScountFind, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// 스카우트 결과 UI 를 다시 설정할때 사용합니다.
	/// </summary>
	public void GoToScoutResult()
	{
		// Refreshes the money and schedule labels, then rebuilds and restarts the reveal. SetList
		// resets all animation state first.
		SetInfo();
		SetList();
	}
	
	/// <summary>
	/// 스카우트 스킬중 사용례를 패킷에 넣는다.
	/// </summary>
	/// <param name="sendPacket"></param>
	/// <param name="item"></param>
	/// <param name="usSkill_Index"></param>
	/// <param name="skillSlotType"></param>
	private void AddSkill2Packet(contentsBase.CPT_SCOUT_UB_RQ_PLAYER_FIND sendPacket, CoachFriendsListItem item, ushort usSkill_Index, contentsBase.eSkillSlot skillSlotType)
	{
		appLog.Log("item : " + item);
		appLog.Log("item.name : " + item.name);
		appLog.Log("item.m_pData : " + item.m_pData);
		appLog.Log("item.m_pData.m_listSkill : " + item.m_pData.m_listSkill.Count);
		contentsBase.T_stSkill_Use skillUse = new contentsBase.T_stSkill_Use();
		// Adds at most one skill entry: the first skill in the item's list whose index matches
		// usSkill_Index, with the given slot type and that skill's serial. With no match, the
		// packet is left as it was.
		foreach (appCommon.CCoachSkillData sd in item.m_pData.m_listSkill)
		{
			if (usSkill_Index == sd.m_phdSkill.GetIndex()) 
			{
				contentsBase.T_stSkill_Use skillSelectUse = new contentsBase.T_stSkill_Use();
				skillSelectUse.m_eSlot = skillSlotType;
				skillSelectUse.m_serialSkill = sd.m_stSkillInfo.m_serialSkill; // SERIAL64

				sendPacket.m_vecSkill.Add(skillSelectUse);
				appLog.Log("skillUse.m_eSlot : " + skillUse.m_eSlot + " sd.m_stSkillInfo.m_serialSkill : " + sd.m_stSkillInfo.m_serialSkill);
				break;
			}
		}
	}

	/// <summary>
	/// 골드 충전 상점으로 간다.
	/// </summary>
	private void GetGoldCharge()
	{
		// 네트워크 대기 UI
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

		appCommon.appDataMain appMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		// Stores tab 5 in the main data for the shop to open on. If the owned-item list has not
		// been received yet it is requested first; otherwise the shop prefab is attached directly.
		appMain.m_nShopMoveSaveTab = 5;	// 골드 충전 쪽 으로 tap 이동.

		if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_bOwnedItemPacketReceive)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
		}
	}

	/// <summary>
	/// 상세 선수 찾기 패킷 받았을때
	/// </summary>
	void recvDetailFindPlayers()
	{
		// A skipped run ends here in the idle state.
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		appLog.LogError("recvDetailFindPlayers");
		// 다음 지역을 준비시킨다
		FindState = eScoutFindAniState.LeftDownSet;

		GetInfoValue.text = string.Format("+{0}", m_pDisplayFindData.nInfoValue);
		// The info label's scale tween replays only when the target differs from the starting
		// value.
		if (m_pCurrentDisplayFindData.nInfoValue != m_pDisplayFindData.nInfoValue)
		{
			GetInfoValue.GetComponent<TweenScale>().Reset();
			GetInfoValue.GetComponent<TweenScale>().enabled = true;
		}

		// Clears any earlier finish callback, so an unchanged count triggers none. When the count
		// differs, the tween calls recvLeftUpdate on this object as it finishes.
		CurrentFindPlayers.GetComponent<TweenScale>().eventReceiver = null;
		CurrentFindPlayers.GetComponent<TweenScale>().callWhenFinished = string.Empty;
		CurrentFindPlayers.text = string.Format("+{0}", m_pDisplayFindData.nFindPlayerCount);
		if (m_pCurrentDisplayFindData.nFindPlayerCount != m_pDisplayFindData.nFindPlayerCount)
		{
			CurrentFindPlayers.GetComponent<TweenScale>().Reset();
			CurrentFindPlayers.GetComponent<TweenScale>().enabled = true;
			CurrentFindPlayers.GetComponent<TweenScale>().eventReceiver = this.gameObject;
			CurrentFindPlayers.GetComponent<TweenScale>().callWhenFinished = "recvLeftUpdate";
		}
	}
	

	private void OneMoreAni()
	{
		// Plays NoPlayerLight3's fade and spin from the start. SkipResult and OnClickHotPlayer
		// repeat the same setup.
		NoPlayerLight3.gameObject.SetActive(true);
		NoPlayerLight3.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight3.GetComponent<TweenAlpha>().enabled = true;
		NoPlayerLight3.GetComponent<TweenRotation>().Reset();
		NoPlayerLight3.GetComponent<TweenRotation>().enabled = true;
	}

	/// <summary>
	/// 오른쪽 UI 애니메이션 완료
	/// </summary>
	private void Right_End()
	{
		appLog.Log("Right_End");
		// Ends the reveal: idle state, "Complete" text, and the collider disabled so any later
		// callbacks stop at their skip check.
		FindState = eScoutFindAniState.None;
		SearchText.text = "Complete";
		NewObject.GetComponent<BoxCollider>().enabled = false;
		OneMoreAni();
	}

	/// <summary>
	/// 오른쪽 UI 에서 선수카드가 등장하였을때
	/// </summary>
	private void Right_SmallCardSetEnd()
	{
		appLog.Log("Right_SmallCardSetEnd");

		// Moves on to the next player's big card while one remains. With 3 finds, indexes 0 and 1
		// advance, and index 2 opens the more-player panel and ends the reveal.
		if (m_pTotalFindData.nFindPlayerCount - 1 > nCurrentFindCount)
		{
			nCurrentFindCount++;
			Right_BigCardSetStart();
		}
		else
		{
			OnClickHotPlayer();
			Right_End();
		}
	}

	/// <summary>
	/// 오른쪽 UI 에서 작은선수 카드가 나올때
	/// </summary>
	private void Right_SmallCardSetStart()
	{
		appLog.Log("Right_SmallCardSetStart");
		WhiteCenter.gameObject.SetActive(false);

		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		if (null == pScoutData || pScoutData.m_dicRegion.Count <= 0)
			return;

		appCommon.dataScoutRegion pRegion;
		pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out pRegion);

		int j = 0;
		// Walks the players in dictionary order to the one at nCurrentFindCount and spawns its
		// mini card in that index's grid slot. The card's fade tween then calls
		// Right_SmallCardSetEnd.
		foreach (appCommon.dataScoutFindPlayer dicplayer in pRegion.m_dicScoutFindPlayer.Values.ToList())
		{
			appLog.LogError("count : " + j + ", m_pDisplayFindData.nFindPlayerCount : " + nCurrentFindCount );

			if (j < nCurrentFindCount)
			{
				j++;
				continue;
			}
			else if (j > nCurrentFindCount)
			{
				break;
			}

			if (null == dicplayer.m_player)
			{
				continue;
			}
			contentsBase.T_stScout_PlayerAbil stPlayerAbil = dicplayer.m_player;

			GameObject goItem = NGUITools.AddChild(GroupObject, BasicObject);
			goItem.transform.localPosition = new Vector3(0 + j % 2 * 107f, -160f + j / 2 * -135f, -10);
			goItem.transform.localScale *= 0.3f;
			goItem.layer = BasicObject.layer;
			goItem.GetComponent<SendMessage>().number = j;
			goItem.GetComponent<CreatePlayerInfoUI>().SetData( appScout.ScoutUI.GetConvertPlayerInfo(stPlayerAbil), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
			// The info component only fills the card's visuals and is removed afterwards, leaving
			// a static card.
			Destroy(goItem.GetComponent<CreatePlayerInfoUI>());
			goItem.name = string.Format("item_{0:D2}", j++);
			goItem.SetActive(true);
			goItem.GetComponent<TweenAlpha>().eventReceiver = this.gameObject;
			goItem.GetComponent<TweenAlpha>().callWhenFinished = "Right_SmallCardSetEnd";

			foreach (Transform trfChild in goItem.transform)
			{
				if (trfChild.name	== "obj_SkillFrame")
				{
					// The mini card's skill frame shows only on the last find when the skill
					// applies.
					trfChild.gameObject.SetActive(nCurrentFindCount == m_pTotalFindData.nFindPlayerCount - 1 && bSkillInvoke);
					break;
				}
			}
		}
	}

	/// <summary>
	/// 오른쪽 스카우트 선수 카드 SRRSS 등장연출 완료후의 연출 셋팅
	/// </summary>
	private void Right_BigCardHighStarHilightEnd()
	{
		appLog.Log("Right_BigCardHighStarHilightEnd");
		// Hides the highlight and continues with the mini card.
		BigCardHighStarHighlight.gameObject.SetActive(false);
		Right_SmallCardSetStart();
	}

	/// <summary>
	/// 오른쪽 스카우트 선수 (SSR) 등장
	/// </summary>
	private void Right_BigCardHighStarHilightStart()
	{
		appLog.Log("Right_BigCardHighStarHilightStart");
		WhiteCenter.gameObject.SetActive(false);

		// Plays the rotation highlight used for high-grade players. It calls
		// Right_BigCardHighStarHilightEnd when done.
		BigCardHighStarHighlight.gameObject.SetActive(true);
		BigCardHighStarHighlight.Reset();
		BigCardHighStarHighlight.enabled = true;
		BigCardHighStarHighlight.eventReceiver = this.gameObject;
		BigCardHighStarHighlight.callWhenFinished = "Right_BigCardHighStarHilightEnd";
	}

	/// <summary>
	/// 오른쪽 스카우트 마지막 선수 발동스킬 연출
	/// </summary>
	private void Right_BigCardSkillHilightEnd()
	{
		appLog.Log("Right_BigCardSkillHilightEnd");
		// After the skill sweep, a card whose average level reaches "UseScoutEffect" still gets
		// the high-grade highlight before its mini card.
		if(DetailPlayerUI.comSimpleInfo.comTotalAverage.GetLevel() >= (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("UseScoutEffect"))
		{
			Right_BigCardHighStarHilightStart();
		}
		else
		{
			Right_SmallCardSetStart();
		}
	}

	/// <summary>
	/// 오른쪽 스카우트 마지막 선수 발동스킬 연출
	/// </summary>
	private void Right_BigCardSkillHilightStart()
	{
		appLog.Log("Right_BigCardSkillHilightStart");
		WhiteCenter.gameObject.SetActive(false);

		// Hands the sweep to DisplayRightUpdate, which runs it over one second from this time
		// reset.
		bDisplayRightSkillHilightFlag = true;
		m_fElapsedTime = 0f;
	}

	private void Right_BigCardLightEnd()
	{
		appLog.Log("Right_BigCardLightEnd");

		// Chooses the next effect. The skill sweep plays for the last player when the skill
		// applies; otherwise the high-grade highlight plays when the level reaches the config
		// threshold; otherwise the chain goes straight to the mini card.
		if(nCurrentFindCount == m_pTotalFindData.nTotalFindPlayerCount - 1 && bSkillInvoke)
		{
			Right_BigCardSkillHilightStart();
		}
		else if(DetailPlayerUI.comSimpleInfo.comTotalAverage.GetLevel() >= (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("UseScoutEffect"))
		{
			Right_BigCardHighStarHilightStart();
		}
		else
		{
			Right_SmallCardSetStart();
		}
	}

	/// <summary>
	/// 오른쪽 스카우트 선수카드 반짝반짝
	/// </summary>
	private void Right_BigCardLightStart()
	{
		appLog.Log("Right_BigCardLightStart");
		// Shows the white flash with its move and fade tweens. The move tween calls
		// Right_BigCardLightEnd when finished.
		WhiteCenter.gameObject.SetActive(true);
		WhiteCenter.eventReceiver = this.gameObject;
		WhiteCenter.callWhenFinished = "Right_BigCardLightEnd";
		WhiteCenter.Reset();
		WhiteCenter.enabled = true;
		WhiteCenter.GetComponent<TweenAlpha>().Reset();
		WhiteCenter.GetComponent<TweenAlpha>().enabled = true;
	}

	/// <summary>
	/// 오른쪽 스카우트 선수카드 크기 튜닝 변경 완료
	/// </summary>
	private void Right_BigCardSetEnd()
	{
		appLog.Log("Right_BigCardSetEnd");
		// The big card's scale-in is done, so the flash follows.
		Right_BigCardLightStart();
	}

	/// <summary>
	/// 오른쪽 스카우트 선수카드의 크기 튜닝 변경
	/// </summary>
	private void Right_BigCardSetStart()
	{
		appLog.Log("Right_BigCardSetStart");
		appLog.Log("nCurrentFindCount : " + nCurrentFindCount);
		BackGroupObject.SetActive(true);
		DetailPlayerUI.gameObject.SetActive(true);
		// Shows the big card for the current index and scales it in. The scale tween calls
		// Right_BigCardSetEnd.
		SetDetailPlayer(nCurrentFindCount);

		DetailPlayerUI.comSimpleInfo.GetComponent<TweenScale>().eventReceiver = this.gameObject;
		DetailPlayerUI.comSimpleInfo.GetComponent<TweenScale>().callWhenFinished = "Right_BigCardSetEnd";
		DetailPlayerUI.comSimpleInfo.GetComponent<TweenScale>().Reset();
		DetailPlayerUI.comSimpleInfo.GetComponent<TweenScale>().enabled = true;



		// The skill frame plays only on the last find when the skill applies; otherwise it is
		// hidden.
		if(nCurrentFindCount == m_pTotalFindData.nFindPlayerCount - 1 && bSkillInvoke)
		{
			SkillFrame.gameObject.SetActive(true);
			SkillFrame.Reset();
			SkillFrame.enabled = true;
		}
		else
		{
			SkillFrame.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// 오른쪽의 디스플레이 시작
	/// </summary>
	private void Right_Start()
	{
		appLog.Log("Right_Start");
		appLog.Log("찾은게있는가? : " + !(m_pTotalFindData.nFindPlayerCount  == 0));
		FindState = eScoutFindAniState.RightUpdate;

		// With finds, the card chain starts at nCurrentFindCount, which SetList set to 0. With
		// none, the no-player text appears and the more-player panel opens at once.
		if (m_pTotalFindData.nFindPlayerCount != 0)
		{
			Right_BigCardSetStart();
		}
		else
		{
			lblNoPlayerText.gameObject.SetActive(true);
			OnClickHotPlayer();
		}
	}

	/// <summary>
	/// 왼쪽 아래쪽 결과값 처리시킨 완료 후
	/// </summary>
	private void LeftDown_End()
	{
		appLog.Log("LeftDown_End");
		// Called from Update after the gauge stage. Right_Start replaces RightSet with RightUpdate
		// straight away.
		FindState = eScoutFindAniState.RightSet;

		m_fElapsedTime = 0f;
		bDisplayRightUpdateFirst = true;
		Right_Start();
	}

	/// <summary>
	/// 왼쪽 아래쪽 결과값 설정 완료시
	/// </summary>
	private void LeftDown_TextSetEnd()
	{
		appLog.Log("LeftDown_TextSetEnd");
		// Once the "+n" label finishes, Update animates the gauges and totals for
		// m_fElapsedTimelimit seconds.
		FindState = eScoutFindAniState.LeftDownUpdate;

		m_fElapsedTime = 0f;
		bDisplayLeftUpdateFirst = true;
	}

	/// <summary>
	/// 왼쪽 아래쪽 결과값 설정 시작
	/// </summary>
	private void LeftDown_Start()
	{
		appLog.Log("LeftDown_Start");
		FindState = eScoutFindAniState.LeftDownSet;

		// Shows the gains on both "+" labels. Only the player label's tween carries the callback
		// to LeftDown_TextSetEnd, so the info tween's callback is cleared to avoid a second call.
		GetInfoValue.text				= string.Format("+{0}", m_pTotalFindData.nInfoValue);
		GetInfoValue.GetComponent<TweenScale>().Reset();
		GetInfoValue.GetComponent<TweenScale>().enabled			= true;
		GetInfoValue.GetComponent<TweenScale>().eventReceiver	= null;
		GetInfoValue.GetComponent<TweenScale>().callWhenFinished	= string.Empty;

		CurrentFindPlayers.text			= string.Format("+{0}", m_pTotalFindData.nFindPlayerCount);
		CurrentFindPlayers.GetComponent<TweenScale>().Reset();
		CurrentFindPlayers.GetComponent<TweenScale>().enabled	= true;
		CurrentFindPlayers.GetComponent<TweenScale>().eventReceiver = this.gameObject;
		CurrentFindPlayers.GetComponent<TweenScale>().callWhenFinished = "LeftDown_TextSetEnd";
	}

	/// <summary>
	/// 왼쪽에서의 프로그래스 바 증가가 끝난시점
	/// </summary>
	private void LeftUp_End()
	{
		appLog.Log("LeftUp_End");
		// The count display is done, so the gains stage follows.
		LeftDown_Start();
	}

	/// <summary>
	/// 왼쪽에서의 증가 시작
	/// </summary>
	private void LeftUp_Start()
	{
		appLog.Log("LeftUp_Start");
		// From now on Update calls DisplayFindUpdate each frame until a later stage changes the
		// state.
		FindState = eScoutFindAniState.Find;

		m_fElapsedTime = 0f;
		bDisplayFindUpdateFirst = true;
	}

	/// <summary>
	/// 왼쪽에서의 찾아진 선수 찾기 결과 디스플레이 끝
	/// </summary>
	private void LeftUp_PlayerFindCountEnd()
	{
		appLog.Log("LeftUp_PlayerFindCountEnd");

		// Shows the skill text with its scale and colour tweens. The scale tween's finish
		// continues to LeftUp_End.
		SkillTextScale.gameObject.SetActive(true);
		SkillTextScale.Reset();
		SkillTextScale.enabled = true;
		SkillTextScale.eventReceiver = this.gameObject;
		SkillTextScale.callWhenFinished = "LeftUp_End";

		SkillText1Color.Reset();
		SkillText1Color.enabled = true;

		SkillText2Color.Reset();
		SkillText2Color.enabled = true;
	}
	
	/// <summary>
	/// 왼쪽에서의 레이더 애니메이션이 끝나는 시점
	/// </summary>
	private void LeftUp_RadarEnd()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		appLog.LogError("PointCountEnd");
		DetailFindPlayers.gameObject.SetActive(true);
		int nShownCount = 0;
		// With the skill, the label first shows one fewer find, floored at 0, and the skill text
		// stage follows; for example, 4 finds shows 3. Without the skill, the full count shows and
		// the chain goes straight to LeftUp_End.
		if(bSkillInvoke)
		{
			nShownCount = m_pTotalFindData.nFindPlayerCount - 1;
			if(nShownCount < 0)
			{
				nShownCount = 0;
			}

			DetailFindPlayers.GetComponent<TweenScale>().callWhenFinished = "LeftUp_PlayerFindCountEnd";
		}
		else
		{
			DetailFindPlayers.GetComponent<TweenScale>().callWhenFinished = "LeftUp_End";
			nShownCount = m_pTotalFindData.nFindPlayerCount;
		}
		DetailFindPlayers.text = nShownCount.ToString();
		DetailFindPlayers.GetComponent<TweenScale>().Reset();
		DetailFindPlayers.GetComponent<TweenScale>().enabled = true;
	}

	/// <summary>
	/// 왼쪽에서의 비행기 모션 종료
	/// </summary>
	private void LeftUp_AirplaneMoveEnd()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		appLog.LogError("AirplaneMoveEnd");

		// Hides the airplane and starts the radar sweep. It turns on soft clipping on the icon
		// panel, resets the rotations and sets RadarRotate as the radar's per-update callback.
		AirplanePosTween.gameObject.SetActive(false);

		m_fElapsedTime = 0f;
		m_Radar.gameObject.SetActive(true);
		m_sprRadar.SetActive(true);
		m_sprRadar.GetComponent<TweenAlpha>().Reset();
		m_sprRadar.GetComponent<TweenAlpha>().enabled = true;

		m_RadarPlayerClip.clipping = UIDrawCall.Clipping.SoftClip;
		m_Radar.transform.localRotation = new Quaternion(0,0,0,0);
		m_RadarPlayerIcon.transform.localRotation = new Quaternion(0, 0, 0, 0);
		m_Radar.Speed = 0.5f;
		m_Radar.Reset();
		m_Radar.DirectionUpdate = this.RadarRotate;
	}

	/// <summary>
	/// [DisplayFindUpdate]
	/// </summary>
	/// <param name="ftime"></param>
	/// <returns></returns>
	private void DisplayFindUpdate(float ftime)
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		// The dots grow every 0.9 seconds. At 0.95 seconds, (int)3.17 = 3 and 3 / 3 = 1, giving
		// "Search.". After 3.6 seconds nCount exceeds 3 and the text keeps its last form.
		int nCount = (int)(ftime / 0.3f) / 3;
		if(nCount <= 3)
		{
			SearchText.text = "Search";
			for(int i = 0; i < nCount; i++)
			{
				SearchText.text += ".";
			}
		}

		// Clamped so the airplane launches once the stage reaches one second. The first-time flag
		// keeps it from launching again on later frames.
		if(ftime > 1f)
		{
			ftime = 1f;
		}

		if(ftime >= 1 && bDisplayFindUpdateFirst)
		{
			for (int i = 0; i < MapPointspr.Length; i++)
			{
				if(MapPointspr[i] != null)
				{
					MapPointspr[i].transform.localPosition = Vector3.zero;
				}
			}
			bDisplayFindUpdateFirst = false;

			AirplanePosTween.gameObject.SetActive(true);
			// The airplane targets the marker position in panel space, 20 units lower and at depth
			// 0. Its finish calls LeftUp_AirplaneMoveEnd.
			Vector3 vMove = MapPointPanel.transform.localPosition + MapPointGroup.transform.localPosition;
			vMove.y -=20;
			vMove.z = 0;
			AirplanePosTween.to = vMove;
			AirplanePosTween.Reset();
			AirplanePosTween.enabled = true;
			AirplanePosTween.eventReceiver = this.gameObject;
			AirplanePosTween.callWhenFinished = "LeftUp_AirplaneMoveEnd";

			AirplanePosTween.GetComponent<TweenScale>().Reset();
			AirplanePosTween.GetComponent<TweenScale>().enabled = true;
		}
	}
	
	/// <summary>
	/// [DisplayLeftUpdate]
	/// </summary>
	/// <param name="ftime"></param>
	/// <returns></returns>
	private void DisplayLeftUpdate(float ftime)
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		if(ftime > 1f)
		{
			ftime = 1f;
		}

		// Interpolates from the previous total to the new one. With a previous total of 10, 4
		// finds and a pool of 100, ftime 0.5 gives (10 + 2) / 100 = 0.12, a label of 12 and
		// "(12%)".
		PlayerCurrent.fillAmount = (m_pTotalFindData.nPrevTotalFindPlayerCount + (m_pTotalFindData.nFindPlayerCount * ftime)) / m_pTotalFindData.nFindPlayerPoolCount;
		if(PlayerCurrent.fillAmount > 1f)
		{
			PlayerCurrent.fillAmount = 1f;
		}

		// The info gauge grows the same way from nPrevInfoValue by nInfoValue over the stage,
		// capped at full.
		CurrentInfoGraph.fillAmount		= ((m_pTotalFindData.nPrevInfoValue + (m_pTotalFindData.nInfoValue * ftime)) / m_pTotalFindData.nMaxInfoValue);
		if(CurrentInfoGraph.fillAmount > 1f)
		{
			CurrentInfoGraph.fillAmount = 1f;
		}

		// The count is truncated, so it only reaches the new total at ftime 1.
		int nCurrentDisplayTotalFindCount	= (int)(m_pTotalFindData.nPrevTotalFindPlayerCount + (m_pTotalFindData.nFindPlayerCount * ftime));
		TotalFindPlayers.text				= string.Format("{0}", nCurrentDisplayTotalFindCount);

		float	fPer				= ((float)nCurrentDisplayTotalFindCount / m_pTotalFindData.nFindPlayerPoolCount) * 100f;
		TotalFindPlayers_Per.text	= string.Format("({0}%)", fPer.ToString("0.##"));

		int nCurrentDisplayInfoValue		= (int)(m_pTotalFindData.nPrevInfoValue + m_pTotalFindData.nInfoValue * ftime);
		TotalInfoValue.text					= string.Format("{0}", nCurrentDisplayInfoValue);

		if(bDisplayLeftUpdateFirst)
		{
			appLog.LogError("bDisplayLeftUpdateFirst");
			bDisplayLeftUpdateFirst = false;
		}
	}

	/// <summary>
	/// [DisplayRightUpdate]
	/// </summary>
	/// <param name="ftime"></param>
	/// <returns></returns>
	private void DisplayRightUpdate(float ftime)
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
			return;
		}

		if(ftime > 1f)
		{
			ftime = 1f;
		}

		if(bDisplayRightUpdateFirst)
		{
			bDisplayRightUpdateFirst = false;
		}

		// The sweep moves the clip's y offset from 0 to -600 over one second, then hands on to
		// Right_BigCardSkillHilightEnd.
		if(bDisplayRightSkillHilightFlag)
		{
			Vector4 vRange = SkillHilightClip.clipRange;
			vRange.y = -600 * ftime;
			SkillHilightClip.clipRange = vRange;
			
			if(ftime >= 1)
			{
				bDisplayRightSkillHilightFlag = false;
				Right_BigCardSkillHilightEnd();
			}
		}
	}

	/// <summary>
	/// 시작 셋팅
	/// </summary>
	private void DirectionInit()
	{
		appLog.Log("bMorePlayer" + bMorePlayer);
		// Sets up the more-player panel hidden: its tweens run from the dummy to the button, alpha
		// from 1 to 0 and scale from 1 to 0. The first swap in OnClickHotPlayer then plays them in
		// reverse and shows the panel.
		MorePlayer.GetComponent<TweenPosition>().from = gobHotPlayerDummy.transform.localPosition;
		MorePlayer.GetComponent<TweenPosition>().to = ibtnHotPlayer.transform.localPosition;
		MorePlayer.GetComponent<TweenAlpha>().to = 0f;
		MorePlayer.GetComponent<TweenAlpha>().from = 1f;

		NoPlayerBack.GetComponent<TweenAlpha>().to = 0f;
		NoPlayerBack.GetComponent<TweenAlpha>().from = 1f;

		MorePlayer.to = new Vector3(0, 0, 1f);
		MorePlayer.from = new Vector3(1, 1, 1);

		bMorePlayer = false;
		bNoPlayerAni = true;

		MorePlayer.GetComponent<ObjectData>().GetObject(0).SetActive(false);
		MorePlayer.GetComponent<ObjectData>().GetObject(1).SetActive(false);

		BackGroupObject.SetActive(false);

		for(int i = 0; i < m_nRadarPlayerOnOffArr.Length; i++)
		{
			m_nRadarPlayerOnOffArr[i] = 0;
		}

		// Re-enables the skip collider so a new run is not treated as skipped.
		NewObject.GetComponent<BoxCollider>().enabled							= true;

		MapPointCount.gameObject.SetActive(false);
		SkillTextScale.gameObject.SetActive(false);
		SkillFrame.gameObject.SetActive(false);

		m_pTotalFindData.Clear();
		m_pCurrentDisplayFindData.Clear();
		m_pDisplayFindData.Clear();

		WhiteCenter.gameObject.SetActive(false);
		bDisplayRightSkillHilightFlag = false;
		m_Radar.gameObject.SetActive(false);
		lblNoPlayerText.gameObject.SetActive(false);
		DetailPlayerUI.gameObject.SetActive(false);
		NoPlayerCard.SetActive(false);
		DifferentText1.gameObject.SetActive(false);
		DifferentText2.gameObject.SetActive(false);
		NoPlayerLight1.gameObject.SetActive(false);
		NoPlayerLight2.gameObject.SetActive(false);
		NoPlayerLight3.gameObject.SetActive(false);
		NoPlayerObject.SetActive(false);
		BigCardHighStarHighlight.gameObject.SetActive(false);

		bMoreLight = false;
		MoreLight.gameObject.SetActive(false);
	}

	/// <summary>
	/// 선수가 없을때 연출 시작
	/// </summary>
	private void NoPlayerAniStart()
	{
		// On a skipped run the state goes idle, but the no-player setup below still runs.
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerAniStart_st");

		NoPlayerObject.SetActive(true);
		NoPlayerText.gameObject.SetActive(true);
		NoPlayerText.GetComponent<TweenPosition>().Reset();
		NoPlayerText.GetComponent<TweenPosition>().enabled = true;

		// The candidate card is filled only when a candidate exists. The card, texts and lights
		// start hidden for the stages that follow.
		if( null != pNoPlayerDifferentPlayer )
		{
			NoPlayerUI.SetData( appScout.ScoutUI.GetConvertPlayerInfo(pNoPlayerDifferentPlayer.m_player), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
		}
		NoPlayerCard.SetActive(false);
		DifferentText1.gameObject.SetActive(false);
		DifferentText2.gameObject.SetActive(false);
		NoPlayerLight1.gameObject.SetActive(false);
		NoPlayerLight2.gameObject.SetActive(false);
		NoPlayerLight3.gameObject.SetActive(false);
	}

	/// <summary>
	/// 선수없을 떄 "능력이 개인과 다른..."가 나타나는 시점
	/// </summary>
	private void NoPlayerTextEnd()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerTextEnd");
		// Fades in both explanation texts from the start.
		DifferentText1.gameObject.SetActive(true);
		DifferentText2.gameObject.SetActive(true);
		DifferentText1.GetComponent<TweenAlpha>().Reset();
		DifferentText1.GetComponent<TweenAlpha>().enabled = true;
		DifferentText2.GetComponent<TweenAlpha>().Reset();
		DifferentText2.GetComponent<TweenAlpha>().enabled = true;
	}

	/// <summary>
	/// "능력이 개인과 다른..."문장이 나타난 뒤
	/// </summary>
	private void NoPlayerDifferentEnd()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerDifferentEnd");
		// Scales in the candidate card from the start.
		NoPlayerCard.SetActive(true);
		NoPlayerCard.GetComponent<TweenScale>().Reset();
		NoPlayerCard.GetComponent<TweenScale>().enabled = true;
	}
	
	/// <summary>
	/// 선수없을 카드가 등장 완료
	/// </summary>
	private void NoPlayerCardEnd()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerCardEnd");
		NoPlayerLight1.gameObject.SetActive(true);
		NoPlayerLight2.gameObject.SetActive(true);
		NoPlayerLight1.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight1.GetComponent<TweenAlpha>().enabled = true;
		NoPlayerLight2.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight2.GetComponent<TweenAlpha>().enabled = true;
		// Plays both light effects. NoPlayerLight2's fade finishing calls NoPlayerLightEnd_1_1,
		// which ends the reveal through Right_End.
		NoPlayerLight2.GetComponent<TweenAlpha>().callWhenFinished = "NoPlayerLightEnd_1_1";
		NoPlayerLight1.GetComponent<TweenRotation>().Reset();
		NoPlayerLight1.GetComponent<TweenRotation>().enabled = true;
		NoPlayerLight2.GetComponent<TweenRotation>().Reset();
		NoPlayerLight2.GetComponent<TweenRotation>().enabled = true;
	}

	/// <summary>
	/// 선수없을 때 빛 번쩍이는 이펙트 완료시
	/// </summary>
	private void NoPlayerLightEnd_1()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerLightEnd_1");
		// Replays the same light setup as NoPlayerCardEnd, including the callback on
		// NoPlayerLight2's fade.
		NoPlayerLight1.gameObject.SetActive(true);
		NoPlayerLight2.gameObject.SetActive(true);
		NoPlayerLight1.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight1.GetComponent<TweenAlpha>().enabled = true;
		NoPlayerLight2.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight2.GetComponent<TweenAlpha>().enabled = true;
		NoPlayerLight2.GetComponent<TweenAlpha>().callWhenFinished = "NoPlayerLightEnd_1_1";
		NoPlayerLight1.GetComponent<TweenRotation>().Reset();
		NoPlayerLight1.GetComponent<TweenRotation>().enabled = true;
		NoPlayerLight2.GetComponent<TweenRotation>().Reset();
		NoPlayerLight2.GetComponent<TweenRotation>().enabled = true;
	}

	/// <summary>
	/// 선수없을 때 빛 번쩍이는 이펙트 완료시
	/// </summary>
	private void NoPlayerLightEnd_1_1()
	{
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
			FindState = eScoutFindAniState.None;
		}

		appLog.Log("NoPlayerLightEnd_1_1");
		// The no-player lights are done, so the reveal ends.
		Right_End();
	}
	
	private void NoPlayerLightEnd_2()
	{
		// Only checks the skip flag and logs; unlike the other stages, it leaves FindState as it
		// is.
		if (NewObject.GetComponent<BoxCollider>().enabled == false)
		{
			appLog.LogError("스킵상태.");
		}

		appLog.Log("NoPlayerLightEnd_2");
	}

	/// <summary>
	/// 스킵하기
	/// </summary> 
	private void SkipResult()
	{
		appLog.LogError("SkipResult");
		// Disabling the collider makes every pending tween callback and update stage stop at its
		// skip check. The rest of this method then sets each element to the state the full
		// animation would end in.
		NewObject.GetComponent<BoxCollider>().enabled = false;
		FindState = eScoutFindAniState.None;
		SearchText.text = "Complete";

		nCurrentFindCount = FIND_PLAYER_MAX;
		AirplanePosTween.gameObject.SetActive(false);
		MapPointCount.gameObject.SetActive(false);
		MapPointICon.gameObject.SetActive(false);
		m_Radar.gameObject.SetActive(true);
		m_Radar.Clear();
		m_sprRadar.SetActive(false);
		m_RadarPlayerClip.clipping = UIDrawCall.Clipping.None;
		m_Radar.transform.localEulerAngles = new Vector3(0, 0, 0);
		m_RadarPlayerIcon.transform.localEulerAngles = new Vector3(0, 0, 0);
		DetailFindPlayers.gameObject.SetActive(true);

		// Uses the same shown-count rule as LeftUp_RadarEnd: one fewer find with the skill,
		// floored at 0.
		if(bSkillInvoke)
		{
			int nShownCount = m_pTotalFindData.nFindPlayerCount - 1;
			if(nShownCount < 0)
			{
				nShownCount = 0;
			}
			DetailFindPlayers.text = nShownCount.ToString();
			SkillTextScale.gameObject.SetActive(true);
		}
		else
		{
			DetailFindPlayers.text = m_pTotalFindData.nFindPlayerCount.ToString();
		}

		// 찾은 선수의 "진행" 수치		
		PlayerCurrent.fillAmount		= (float)m_pTotalFindData.nTotalFindPlayerCount / m_pTotalFindData.nFindPlayerPoolCount;
		if(PlayerCurrent.fillAmount > 1f)
			PlayerCurrent.fillAmount	= 1f;

		// 정보량 그래프
		CurrentInfoGraph.fillAmount		= (float)m_pTotalFindData.nTotalInfoValue / m_pTotalFindData.nMaxInfoValue;
		if(CurrentInfoGraph.fillAmount > 1f)
			CurrentInfoGraph.fillAmount	= 1f;

		// 모든 찾은 선수의 현재 수
		TotalFindPlayers.text			= string.Format("{0}", m_pTotalFindData.nTotalFindPlayerCount);
		CurrentFindPlayers.text			= string.Format("+{0}", m_pTotalFindData.nFindPlayerCount);
		float fPer						= ((float)m_pTotalFindData.nTotalFindPlayerCount / m_pTotalFindData.nFindPlayerPoolCount) * 100f;
		TotalFindPlayers_Per.text		= string.Format("({0}%)", fPer.ToString("0.##"));

		// 투자한 정보량
		TotalInfoValue.text				= string.Format("{0}", m_pTotalFindData.nTotalInfoValue);
		GetInfoValue.text				= string.Format("+{0}", m_pTotalFindData.nInfoValue);

		if (m_pTotalFindData.nFindPlayerCount != 0)
		{
			BackGroupObject.SetActive(true);
			DetailPlayerUI.gameObject.SetActive(true);

			// Shows the last found player on the big card.
			SetDetailPlayer(m_pTotalFindData.nFindPlayerCount - 1);
			SkillFrame.gameObject.SetActive(bSkillInvoke);

			appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
			if (null == pScoutData || pScoutData.m_dicRegion.Count <= 0)
				return;

			appCommon.dataScoutRegion pRegion;
			pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out pRegion);
			// 처음에 선수 리스트를 Clear 해준다.
			for (int i = 0; i < GroupObject.transform.childCount; i++ )
			{
				Destroy(GroupObject.transform.GetChild(i).gameObject);
			}

			int j = 0;
			// Builds all mini cards at once in the same grid as Right_SmallCardSetStart. Because j
			// is incremented while naming, the frame test j == count marks the last card.
			foreach (appCommon.dataScoutFindPlayer dicplayer in pRegion.m_dicScoutFindPlayer.Values.ToList())
			{
				if (null == dicplayer.m_player)
				{
					continue;
				}
				contentsBase.T_stScout_PlayerAbil stPlayerAbil = dicplayer.m_player;

				GameObject goItem					= NGUITools.AddChild(GroupObject, BasicObject);
				goItem.transform.localPosition		= new Vector3(0 + j % 2 * 107f, -160f + j / 2 * -135f, -10);
				goItem.transform.localScale			*= 0.3f;
				goItem.layer = BasicObject.layer;
				goItem.GetComponent<SendMessage>().number = j;
				goItem.GetComponent<CreatePlayerInfoUI>().SetData( appScout.ScoutUI.GetConvertPlayerInfo(stPlayerAbil), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
				Destroy(goItem.GetComponent<CreatePlayerInfoUI>());
				goItem.name							= string.Format("item_{0:D2}", j++);
				goItem.SetActive(true);
				
				foreach (Transform trfChild in goItem.transform)
				{
					if (trfChild.name == "obj_SkillFrame")
					{
						trfChild.gameObject.SetActive(m_pTotalFindData.nFindPlayerCount == j && bSkillInvoke);
						break;
					}
				}
			}
		}
		else
		{
			lblNoPlayerText.gameObject.SetActive(true);
		}
		// Leaves the more-player panel shown, with its tweens stopped and their from and to values
		// set for the hide direction. The next OnClickHotPlayer, which flips bMorePlayer to false,
		// swaps them and hides the panel.
		MorePlayer.GetComponent<ObjectData>().GetObject(0).SetActive(true);
		MorePlayer.GetComponent<ObjectData>().GetObject(1).SetActive(true);
		appLog.LogError("bMorePlayer : " + bMorePlayer);
		bMorePlayer		= true;
		// With bNoPlayerAni false, OnClickHotPlayer never starts the staged no-player chain after
		// a skip.
		bNoPlayerAni	= false;

		MorePlayer.GetComponent<TweenPosition>().Reset();
		MorePlayer.GetComponent<TweenPosition>().enabled	= false;
		MorePlayer.GetComponent<TweenPosition>().to			= gobHotPlayerDummy.transform.localPosition;
		MorePlayer.GetComponent<TweenPosition>().from		= ibtnHotPlayer.transform.localPosition;
		MorePlayer.transform.localPosition					= MorePlayer.GetComponent<TweenPosition>().to;

		MorePlayer.GetComponent<TweenAlpha>().Reset();
		MorePlayer.GetComponent<TweenAlpha>().enabled		= false;
		MorePlayer.GetComponent<TweenAlpha>().to			= 1f;
		MorePlayer.GetComponent<TweenAlpha>().from			= 0f;
		MorePlayer.GetComponent<TweenAlpha>().alpha			= 1f;

		NoPlayerBack.GetComponent<TweenAlpha>().Reset();
		NoPlayerBack.GetComponent<TweenAlpha>().enabled		= false;
		NoPlayerBack.GetComponent<TweenAlpha>().to			= 1f;
		NoPlayerBack.GetComponent<TweenAlpha>().from		= 0f;
		NoPlayerBack.GetComponent<TweenAlpha>().alpha		= 1f;

		// 스케일 더미 2번
		MorePlayer.Reset();
		MorePlayer.enabled									= false;
		MorePlayer.to										= new Vector3(1, 1, 1);
		MorePlayer.from										= new Vector3(0, 0, 1f);
		MorePlayer.transform.localScale						= MorePlayer.to;

		// Shows the no-player panel in its end state at once: text at its tween target, light
		// playing, and the card and texts visible.
		if( null != pNoPlayerDifferentPlayer )
		{
			NoPlayerUI.SetData( appScout.ScoutUI.GetConvertPlayerInfo(pNoPlayerDifferentPlayer.m_player), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
		}
		NoPlayerObject.SetActive(true);
		NoPlayerText.gameObject.SetActive(true);
		NoPlayerText.GetComponent<TweenPosition>().Reset();
		NoPlayerText.GetComponent<TweenPosition>().enabled = false;
		NoPlayerText.transform.localPosition = NoPlayerText.GetComponent<TweenPosition>().to;
		NoPlayerLight3.gameObject.SetActive(true);
		NoPlayerLight3.GetComponent<TweenAlpha>().Reset();
		NoPlayerLight3.GetComponent<TweenAlpha>().enabled = true;
		NoPlayerLight3.GetComponent<TweenRotation>().Reset();
		NoPlayerLight3.GetComponent<TweenRotation>().enabled = true;
		NoPlayerCard.SetActive(true);
		DifferentText1.gameObject.SetActive(true);
		DifferentText2.gameObject.SetActive(true);
	}

	/// <summary>
	/// 레이더 회전 애니메이션
	/// </summary>
	private void RadarRotate(float fTime)
	{
		// At Speed 0.5, fTime 0.25 gives fTurns = 0.5, so the sweep is at 180 degrees and the
		// icons are at 180 degrees the other way. The icon layer counter-rotates and so stays
		// still on screen while the radar turns.
		float fTurns = fTime / m_Radar.Speed;
		float fRadarAngle = 360 - 360 * fTurns;
		float fIconAngle = 360 * fTurns;
		m_Radar.transform.localEulerAngles = new Vector3(0, 0, fRadarAngle);
		m_RadarPlayerIcon.transform.localEulerAngles = new Vector3(0, 0, fIconAngle);

		// After 1.5 seconds the radar and icons snap back to 0 degrees and the count stage starts.
		// The sweep sprite and clipping are then turned off.
		if(fTime >= 1.5f)
		{
			m_Radar.transform.localEulerAngles = new Vector3(0, 0, 0);
			m_RadarPlayerIcon.transform.localEulerAngles = new Vector3(0, 0, 0);
			LeftUp_RadarEnd();
			m_Radar.Clear();
			m_sprRadar.SetActive(false);
			m_RadarPlayerClip.clipping = UIDrawCall.Clipping.None;
		}
	}

	/// <summary>
	/// 추천 선수 <<>> 추천 선수 없음
	/// </summary>
	private void OnClickHotPlayer()
	{
		MorePlayer.GetComponent<ObjectData>().GetObject(0).SetActive(true);
		MorePlayer.GetComponent<ObjectData>().GetObject(1).SetActive(true);

		// Each call flips the panel. The first show while bNoPlayerAni is set chains
		// NoPlayerAniStart on the scale tween's finish; any other call shows the no-player panel
		// in its end state.
		bMorePlayer = !bMorePlayer;
		appLog.Log("OnClickHotPlayer_bMorePlayer : " + bMorePlayer);

		if (true == bMorePlayer && bNoPlayerAni)
		{
			bNoPlayerAni = false;
			MorePlayer.callWhenFinished = "NoPlayerAniStart";
			NoPlayerObject.SetActive(false);
		}
		else
		{
			MorePlayer.callWhenFinished = string.Empty;
			if( null != pNoPlayerDifferentPlayer )
			{
				NoPlayerUI.SetData( appScout.ScoutUI.GetConvertPlayerInfo(pNoPlayerDifferentPlayer.m_player), false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
			}
			NoPlayerObject.SetActive(true);
			NoPlayerText.gameObject.SetActive(true);
			NoPlayerText.GetComponent<TweenPosition>().Reset();
			NoPlayerText.GetComponent<TweenPosition>().enabled = false;
			NoPlayerText.transform.localPosition = NoPlayerText.GetComponent<TweenPosition>().to;
			NoPlayerLight3.gameObject.SetActive(true);
			NoPlayerLight3.GetComponent<TweenAlpha>().Reset();
			NoPlayerLight3.GetComponent<TweenAlpha>().enabled = true;
			NoPlayerLight3.GetComponent<TweenRotation>().Reset();
			NoPlayerLight3.GetComponent<TweenRotation>().enabled = true;
			NoPlayerCard.SetActive(true);
			DifferentText1.gameObject.SetActive(true);
			DifferentText2.gameObject.SetActive(true);
		}

		// 스케일 더미
		Vector3	vLocalScale = new Vector3(0, 0, 0);
		// Swaps the scale tween's to and from values, so each call plays the reverse of the last.
		vLocalScale = MorePlayer.to;
		MorePlayer.to = MorePlayer.from;
		MorePlayer.from = vLocalScale;

		// 이동 더미
		if (bMorePlayer == true)
		{
			// Showing moves the panel from the button to the dummy; hiding moves it the other way.
			MorePlayer.GetComponent<TweenPosition>().to = gobHotPlayerDummy.transform.localPosition;
			MorePlayer.GetComponent<TweenPosition>().from = ibtnHotPlayer.transform.localPosition;
		}
		else
		{
			MorePlayer.GetComponent<TweenPosition>().from = gobHotPlayerDummy.transform.localPosition;
			MorePlayer.GetComponent<TweenPosition>().to = ibtnHotPlayer.transform.localPosition;
		}

		MorePlayer.GetComponent<TweenPosition>().Reset();
		MorePlayer.GetComponent<TweenPosition>().enabled = true;
		MorePlayer.Reset();
		MorePlayer.enabled = true;		
		
		// 추가로 찾은 선수 알파값
		float fTempAlpha = MorePlayer.GetComponent<TweenAlpha>().to;
		MorePlayer.GetComponent<TweenAlpha>().to = MorePlayer.GetComponent<TweenAlpha>().from;
		MorePlayer.GetComponent<TweenAlpha>().from = fTempAlpha;

		MorePlayer.GetComponent<TweenAlpha>().Reset();
		MorePlayer.GetComponent<TweenAlpha>().enabled = true;

		// 추가로 찾은 선수가 없습니다 알파값
		fTempAlpha = NoPlayerBack.GetComponent<TweenAlpha>().to;
		NoPlayerBack.GetComponent<TweenAlpha>().to = NoPlayerBack.GetComponent<TweenAlpha>().from;
		NoPlayerBack.GetComponent<TweenAlpha>().from = fTempAlpha;

		NoPlayerBack.GetComponent<TweenAlpha>().Reset();
		NoPlayerBack.GetComponent<TweenAlpha>().enabled = true;
		
		// Replays the button's colour tween from the start.
		ibtnHotPlayer.GetComponent<ObjectData>().GetObject(0).GetComponent<TweenColor>().Reset();
		ibtnHotPlayer.GetComponent<ObjectData>().GetObject(0).GetComponent<TweenColor>().enabled = true;
	}
}
