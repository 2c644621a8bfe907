/*
 * Shows one scheduled match in a popup: both sides, the stage and the local start time. The player
 * picks an outcome (home, draw or away) and one of three fixed stakes, and the bet is sent to the
 * lobby server. SetData fills the view from the WncMgr team and coach dictionaries, works out a
 * payout multiplier per outcome from the pooled funds, selects home and the first stake, and
 * starts OpenAni, which slides the panel in with TweenPosition. OnBettingOKClick stores the
 * pending bet and its list item on WncMgr before sending. Closing slides the panel out, and
 * CloseAniEnd then applies any pending bet to that list item before deactivating the popup.
 */
using UnityEngine;
using System.Collections;



public class WncSceduleBettingPopup : MonoBehaviour {
	//경기 일정 정보
	private WncSchedule m_Schedule = null;
	//퓽업

	public UIPanel m_pnlMain =null;

	/// <summary>
	/// Its local x scale is used as the horizontal distance the panel slides when opening and
	/// closing.
	/// </summary>
	public GameObject m_gobMainBack = null;

	/// <summary>
	/// Its BoxCollider is switched on only when the slide-in finishes and off as soon as closing
	/// starts.
	/// </summary>
	public GameObject m_gobBack = null;

	//해당 경기 시간
	public UILabel m_lblMatchTime = null;

	//국가 및 경기 스테지
	public UILabel m_lblStage = null;

	//홈
	public TextureFromBundle m_sprHomeNationFlag = null;

	/// <summary>
	/// FlagPosUpdate moves this flag to the left of the home team name; it shows the coach's nation
	/// when a coach record exists, else the team's own nation.
	/// </summary>
	public TextureFromBundle m_sprHomeTeamNationFlag = null;

	public TextureFromBundle m_sprHomeTeamEmblem = null;

	public UILabel m_lblHomeTeamName = null;

	public UILabel m_lblHomeNationName = null;

	//어웨이
	public TextureFromBundle m_sprAwayNationFlag = null;

	public TextureFromBundle m_sprAwayTeamNationFlag = null;

	public TextureFromBundle m_sprAwayTeamEmblem = null;

	public UILabel m_lblAwayTeamName = null;

	public UILabel m_lblAwayNationName = null;
	
	//  버튼
	public UIImageButton[] m_ibtnExpactation = new UIImageButton[3];
	 
	/// <summary>
	/// Index i here matches BettingMoney[i]; Start writes each amount into the button's first
	/// ObjectData label.
	/// </summary>
	public UIImageButton[] m_ibtnBetting = new UIImageButton[3];

	//배당금액
	public TextureFromBundle m_sprHomeBaseFalg = null;

	/// <summary>
	/// Shows the animated payout, multiplier times stake, driven by PividendsAni through its
	/// UIDirection.
	/// </summary>
	public UILabel m_lblPividends = null;

	//경기 정보 
	private contentsBase.T_stWorldcupSchedule m_ScheduleData = null;

	//홈 national 정보
	private contentsBase.T_stWorldcupTeam m_HomeTeamInfo = null;

	//홈 코치 정보
	private contentsBase.T_stWorldcupCoachTeam m_HomeCoachInfo = null;

	//어웨이 national 정보
	private contentsBase.T_stWorldcupTeam m_AwayTeamInfo = null;

	//어웨이 코치 정보
	private contentsBase.T_stWorldcupCoachTeam m_AwayCoachInfo = null;

	//기대치 배팅 인덱스
	private int m_nExpactation = 0;

	//배팅금액 인덱스
	private int m_nBetting = 0;

	//배팅 대상이 되었던 리스트 정보.
	private WncScheduleListItem m_pWncBettingTargetItem = null;

	//실 계산된 기대치
	private float[] m_fExpactionSumArr = new float[3];

	//최대 값 배팅금액
	private readonly long[] BettingMoney = new long[]{100000,500000,1000000}; 

	//UI On/Off 연출을 위한 위치.
	private Vector3 vOutPos = Vector3.zero;
	/// <summary>
	/// vInPos is where the panel sits when shown; vOutPos is the same point moved right by
	/// m_gobMainBack's x scale.
	/// </summary>
	private Vector3 vInPos = Vector3.zero;
	/// <summary>
	/// Set once, on the first OpenAni, so later opens reuse the positions captured the first time.
	/// </summary>
	private bool bIsPosSet = false;
	
	/// <summary>
	/// Stamps the stake amounts on the buttons; for example, 100000 formatted with "###,###" reads
	/// "$ 100,000". The loop stops at the shorter of the two arrays.
	/// </summary>
	private void Start() {
		
		for(int i = 0; i < BettingMoney.Length; i++)
		{
			if(m_ibtnBetting.Length <= i)
				break;
			m_ibtnBetting[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}",BettingMoney[i].ToString("###,###"));
		}
		
		// Until OpenAni has captured the positions, the panel is held on layer 0; OpenAni then
		// moves it to this popup's layer.
		if(!bIsPosSet)
			m_pnlMain.gameObject.layer = 0;
	}

	//열기 연출
	private IEnumerator OpenAni()
	{
		//포지션 연산
		yield return null;
		// The position capture runs only on the first open, after a one-frame wait.
		if(!bIsPosSet)
		{
			vOutPos = m_pnlMain.transform.localPosition;
			// Example: a panel at x = 0 with a back scale of 960 gives vOutPos.x = 960, so the
			// panel slides in from 960 to 0.
			vOutPos.x += m_gobMainBack.transform.localScale.x;
			vInPos = m_pnlMain.transform.localPosition;
			bIsPosSet = true;
			m_pnlMain.gameObject.layer = base.gameObject.layer;
		}
			
		// The flags are placed from the name text that SetData has just written.
		FlagPosUpdate();
		
		m_pnlMain.gameObject.layer = base.gameObject.layer;
		m_pnlMain.GetComponent<TweenPosition>().from = vOutPos;
		m_pnlMain.GetComponent<TweenPosition>().to = vInPos;
		m_pnlMain.GetComponent<TweenPosition>().eventReceiver = base.gameObject;
		m_pnlMain.GetComponent<TweenPosition>().callWhenFinished = "OpenAniEnd";
		// Reset and then enable restart the tween from 'from'; when it ends, it calls OpenAniEnd
		// on this object by name.
		m_pnlMain.GetComponent<TweenPosition>().Reset();
		m_pnlMain.GetComponent<TweenPosition>().enabled = true;
	}

	//이건 껐다 켜진다. 전국구라!
	private void OpenAniEnd()
	{
		// Lets the background take taps only once the panel has fully arrived.
		m_gobBack.GetComponent<BoxCollider>().enabled = true;
	}


	//닫기 연출
	private IEnumerator CloseAni()
	{
		//poz
		yield return null;

		// Runs the same tween in reverse with the stored positions, so it relies on OpenAni having
		// set them first.
		m_pnlMain.GetComponent<TweenPosition>().from = vInPos;
		m_pnlMain.GetComponent<TweenPosition>().to = vOutPos;
		m_pnlMain.GetComponent<TweenPosition>().eventReceiver = base.gameObject;
		m_pnlMain.GetComponent<TweenPosition>().callWhenFinished = "CloseAniEnd";
		m_pnlMain.GetComponent<TweenPosition>().Reset();
		m_pnlMain.GetComponent<TweenPosition>().enabled = true;
	}

	private void CloseAniEnd()
	{

		//기존에 있는 객체 내용과 비교하여 갱신.
		if(null != utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting ) 
		{
			// The pending bet is set by OnBettingOKClick. It is applied and cleared only when a
			// target list item exists; without one, it stays on WncMgr until the next SetData
			// clears it.
			if(null != m_pWncBettingTargetItem)
			{
				m_pWncBettingTargetItem.UpdateBettingInfo(utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting);

				utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting = null;
				utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBettingItem = null;
			}
		}
		
		// The popup stays inactive until it is enabled and SetData is called again.
		gameObject.SetActive(false);
	}

	private void Update() {
	}

	/// <summary>
	/// 셋팅 정보.
	/// ScheduleData는 경기 정보
	/// BettingMatchinfo는 배팅 정보
	/// pWncBettingTargetItem은 UI상 갱신을 위해 배팅 대상이 되었던 리스트 정보.
	/// </summary>
	public void SetData(contentsBase.T_stWorldcupSchedule ScheduleData, contentsBase.T_stMatchBettingInfoMatchs BettingMatchinfo, WncScheduleListItem pWncBettingTargetItem)
	{
		//초기화
		utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting = null;
		// Clears any pending bet left from an earlier popup, so CloseAniEnd cannot apply a bet to
		// this match's item by mistake.
		utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBettingItem = null;

		//초기에는 ui가 panelDepth가 0으로 되어이씀.(구조가 이렇다.)
		//해서 여기서 OnOff를 조절 하지 말도록 하자!
		m_pnlMain.gameObject.layer = 0;
		
		// This return and the ones below come before StartCoroutine(OpenAni), so on missing data
		// the popup never slides in.
		if(ScheduleData == null)
		{
			appLog.Log("ScheduleData == null");
			return;
		}

		m_pWncBettingTargetItem = pWncBettingTargetItem;

		//경기 정보 
		m_ScheduleData = ScheduleData;

		//home 팀 정보 갖고 오기.
		if(!utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_ScheduleData.m_usSeedHome, out m_HomeTeamInfo))
		{
			// A missing home team aborts setup.
			appLog.Log("m_HomeTeamInfo 정보 없음.(부전승 일수도 있잖아. 하지만 배팅ui에서 그러면 쓰나? 리턴함.)");
			return;
		}
		//home 팀 국가 코치 정보 갖고 오기
		if(!utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_HomeTeamInfo.m_indexNation, out m_HomeCoachInfo))
		{
			// A missing coach is allowed; TryGetValue leaves m_HomeCoachInfo null, which selects
			// the nation-based display below.
			appLog.Log("m_HomeCoachInfo 정보 없음.(코치가 없을수도 있지뭐~)");
		}

		//away 팀 정보 갖고 오기.
		if(!utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_ScheduleData.m_usSeedAway, out m_AwayTeamInfo))
		{
			appLog.Log("m_AwayTeamInfo 정보 없음.(부전승 일수도 있잖아. 하지만 배팅ui에서 그러면 쓰나? 리턴함.)");
			return;
		}
		//away 팀 국가 코치 정보 갖고 오기
		if(!utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_AwayTeamInfo.m_indexNation, out m_AwayCoachInfo))
		{
			appLog.Log("m_AwayCoachInfo 정보 없음.(코치가 없을수도 있지뭐~)");
		}


		//local시간으로 변환하여 표시.
		utilDataHouse.utilDataWareHouse pDataHouse = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse;
		appCommon.appDataMain pMainData = (appCommon.appDataMain)pDataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		
		// The match start is converted to local time; the hour is unpadded and the minute has two
		// digits, for example 9:05.
		contentsBase.T_MINIDATETIME pNow = pMainData.GetLocalMinidate(m_ScheduleData.m_timeMatchStart);
		
		m_lblMatchTime.text = string.Format("{0}:{1}",pNow.nHour,pNow.nMinute.ToString("00"));
		
		//home
		if(m_HomeTeamInfo != null)
		{
			m_lblHomeNationName.text = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);
			m_lblHomeTeamName.text = m_HomeTeamInfo.m_strTeamName;
					
			m_sprHomeNationFlag.gameObject.SetActive(true);
			m_sprHomeNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);
					
			//home 코치가 없다? 국가 명을 그대로 사용하여 주면됨.
			if(m_HomeCoachInfo == null)
			{
				m_lblHomeTeamName.text = m_HomeTeamInfo.m_strTeamName;
						
				//경기장 엠브럼
				m_sprHomeTeamEmblem.gameObject.SetActive(false);
						
				//홈 국가 flag
				m_sprHomeTeamNationFlag.gameObject.SetActive(true);
				m_sprHomeTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);
			}
			else
			{
				m_lblHomeTeamName.text = m_HomeCoachInfo.m_strTeamNameCoach;
						
				//경기장 엠브럼
				m_sprHomeTeamEmblem.gameObject.SetActive(true);
				m_sprHomeTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_HomeCoachInfo.m_indexEmblemCoach);
						
				//홈 국가 flag
				m_sprHomeTeamNationFlag.gameObject.SetActive(true);
				m_sprHomeTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeCoachInfo.m_indexNationCoach);

			}

			//흠... ui 디자인 상 국가별 기본 깃발을 하나 넣어야함. 근데 별도 만들 필욘 없어보임.
			m_sprHomeBaseFalg.gameObject.SetActive(true);
			// Only the home side has this base flag; the away block below has no counterpart.
			m_sprHomeBaseFalg.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);
		}
		else
		{
			m_lblHomeNationName.text = "-";
			m_lblHomeTeamName.text = "-";
			m_sprHomeTeamNationFlag.gameObject.SetActive(false);
			m_sprHomeNationFlag.gameObject.SetActive(false);
			m_sprHomeTeamEmblem.gameObject.SetActive(false);
			m_sprHomeBaseFalg.gameObject.SetActive(false);
		}
		
		//away
		if(m_AwayTeamInfo != null)
		{
			m_lblAwayNationName.text = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);
			m_lblAwayTeamName.text = m_AwayTeamInfo.m_strTeamName;
					
			m_sprAwayNationFlag.gameObject.SetActive(true);
			m_sprAwayNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);
					
			//away 코치가 없다? 국가 명을 그대로 사용하여 주면됨.
			if(m_AwayCoachInfo == null)
			{
				m_lblAwayTeamName.text = m_AwayTeamInfo.m_strTeamName;
						
				//경기장 엠브럼
				m_sprAwayTeamEmblem.gameObject.SetActive(false);
						
				//away 국가 flag
				m_sprAwayTeamNationFlag.gameObject.SetActive(true);
				m_sprAwayTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);
			}
			else
			{
				m_lblAwayTeamName.text = m_AwayCoachInfo.m_strTeamNameCoach;
						
				//경기장 엠브럼
				m_sprAwayTeamEmblem.gameObject.SetActive(true);
				m_sprAwayTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_AwayCoachInfo.m_indexEmblemCoach);
						
				//away 국가 flag
				m_sprAwayTeamNationFlag.gameObject.SetActive(true);
				m_sprAwayTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayCoachInfo.m_indexNationCoach);
			}
			
		}
		else
		{
			m_lblAwayNationName.text = "-";
			m_lblAwayTeamName.text = "-";
			m_sprAwayNationFlag.gameObject.SetActive(false);
			m_sprAwayTeamNationFlag.gameObject.SetActive(false);
			m_sprAwayTeamEmblem.gameObject.SetActive(false);
		}
		
		//경기 스테이지
		string szStageText = string.Empty;
		// Maps the stage index to a key string. For 3 to 9 the suffix is 12 minus the index: index
		// 3 gives "$KeyString:UI_FA_menu_9" and index 9 gives "UI_FA_menu_3". Any other index logs
		// an error and leaves the label empty.
		switch(m_ScheduleData.m_usStageIdx)
		{
		//16강
  		case 1:
				szStageText = "$KeyString:UI_FA_menu_11";
				break;
		//3,4위
		case 2:
				szStageText = "$KeyString:UI_World_standing_1";
				break;
		//결승, 준결승, 8강
		case 3:
		case 4:
		case 5:
		case 6: 
		case 7: 
		case 8: 
		case 9:
				szStageText = string.Format("{0}{1}","$KeyString:UI_FA_menu_",(12 - m_ScheduleData.m_usStageIdx).ToString());
				break;
		default:
				appLog.LogError("인덱스가 맞지 않음.");
				szStageText = string.Empty;
				break;
		}
		m_lblStage.text = szStageText;

		// Each opening starts with home selected and the smallest stake.
		m_nExpactation = 0;
		m_nBetting = 0;

		//배팅 정보를 통해 고정 배당 비율등을 계산 해준다.
		if(BettingMatchinfo != null && BettingMatchinfo.m_n64SumFundWinHome + BettingMatchinfo.m_n64SumFundDraw + BettingMatchinfo.m_n64SumFundWinAway > 0)
		{
			// The pool total decides the multipliers; the condition above guarantees it is
			// positive, so the divisions cannot divide by zero.
			long n64SumMoney = BettingMatchinfo.m_n64SumFundWinHome + BettingMatchinfo.m_n64SumFundDraw + BettingMatchinfo.m_n64SumFundWinAway;

			// Each multiplier is 2 minus that outcome's share of the pool. Example: home 600, draw
			// 100 and away 300 of 1000 give 1.4, 1.9 and 1.7.
			m_fExpactionSumArr[0] = 1f + (1f - (BettingMatchinfo.m_n64SumFundWinHome / (float)n64SumMoney));
			m_fExpactionSumArr[1] = 1f + (1f - (BettingMatchinfo.m_n64SumFundDraw / (float)n64SumMoney));
			m_fExpactionSumArr[2] = 1f + (1f - (BettingMatchinfo.m_n64SumFundWinAway / (float)n64SumMoney));

			appLog.LogError("m_fExpactationProbabilityArr[0] : " + m_fExpactionSumArr[0] 
			               + ", m_fExpactationProbabilityArr[1] : " + m_fExpactionSumArr[1] 
			               + ", m_fExpactationProbabilityArr[2] : " + m_fExpactionSumArr[2]);
		}
		//정보가 아직 갱신이 안되었을 경우 배당과 동일하게 1/1 비율로 출력
		else
		{
			// With no betting info or an empty pool, every outcome pays 1.00.
			for(int i = 0;i < m_fExpactionSumArr.Length; ++i)
			{
				m_fExpactionSumArr[i] = 1f;
			}
		}

		// Button index 1 is the draw. It is usable only when the stage index is 6; otherwise it
		// shows "-" and its collider is off.
		for(int i = 0 ; i < m_ibtnExpactation.Length; i++)
		{
			//무승부 기대치 버튼은 조별리그에서만 사용한다.
			if(ScheduleData.m_usStageIdx != 6 && i == 1)
			{
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().text = "-";
				//collider도 비활성화 해주어야함.
				m_ibtnExpactation[i].GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				//홈/어웨이는 무조건 풀 활성화
				if(ScheduleData.m_usStageIdx == 6 && i == 1)
				{
					// This popup is reused, so a collider switched off for another stage is
					// switched back on here.
					m_ibtnExpactation[i].GetComponent<BoxCollider>().enabled = true;
				}
				// Shown with two decimals, for example 1.40.
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().text = string.Format("{0}",m_fExpactionSumArr[i].ToString("f2"));
			}
		}
		// Both calls refresh the highlights and restart the payout count for the defaults.
		OnExpactationClick(m_nExpactation);
		OnBettingClick(m_nBetting);

		StartCoroutine(OpenAni());
	}

	//기대치 선택.
	private void OnExpactationClick(int nNumber)
	{
		// The chosen index also picks the multiplier in PividendsAni and the winner sent in
		// OnBettingOKClick.
		appLog.Log("OnExpactationClick("+nNumber+")");
		m_nExpactation = nNumber;
		
		for(int i = 0; i < m_ibtnExpactation.Length; i++)
		{
			
			if(nNumber == i)
			{
				//normalsprite
				m_ibtnExpactation[i].normalSprite = "Btn_Worldcup_support02";
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color(1,1,1);
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().color = new Color(1,1,1);
				// The payout is recounted because the multiplier depends on the chosen outcome.
				UpdatePividends();
			}
			else
			{
				//normalsprite
				m_ibtnExpactation[i].normalSprite = "Btn_Worldcup_support01";
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color(0.5f,0.5f,0.5f);
				m_ibtnExpactation[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().color = new Color(0.5f,0.5f,0.5f);
			}
			
			// UpdateImage applies the new normalSprite; without it the old sprite stays on screen.
			m_ibtnExpactation[i].UpdateImage();
		}
	}

	//배팅금액 선택.
	private void OnBettingClick(int nNumber)
	{
		appLog.Log("OnBettingClick("+nNumber+")");
		// Indexes BettingMoney, both in the payout count and in the amount sent to the server.
		m_nBetting = nNumber;
		
		for(int i = 0; i < m_ibtnBetting.Length; i++)
		{
			
			if(nNumber == i)
			{
				//normalsprite
				m_ibtnBetting[i].normalSprite = "Btn_Worldcup_support02";
				m_ibtnBetting[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color(1,1,1);
				
				// The payout is recounted because it scales with the stake.
				UpdatePividends();	
			}
			else
			{
				//normalsprite
				m_ibtnBetting[i].normalSprite = "Btn_Worldcup_support01";
				m_ibtnBetting[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color(0.5f,0.5f,0.5f);
			}
			
			m_ibtnBetting[i].UpdateImage();
		}
	}

	//배당 금 처리.
	private void UpdatePividends()
	{
		appLog.Log("UpdatePividends()");

		//카운트 ani 초기화
		m_lblPividends.GetComponent<UIDirection>().Clear();
		// Clear stops any count in progress before PividendsAni is hooked in as the per-update
		// callback.
		m_lblPividends.GetComponent<UIDirection>().DirectionUpdate = PividendsAni;
	}

	private void PividendsAni()
	{

	}
	//배팅 완료.
	private void OnBettingOKClick()
	{

		// A local record of the bet; it is stored on WncMgr just before sending so the list item
		// can be updated when the popup closes.
		contentsBase.T_stMatchBettingInfo pRevStMatchBettingInfo = new contentsBase.T_stMatchBettingInfo();

		appLog.Log("OnBettingOKClick()");
		contentsBase.CPT_MATCH_UB_RQ_MATCH_BETTING pCPT_MATCH_UB_RQ_MATCH_BETTING = new contentsBase.CPT_MATCH_UB_RQ_MATCH_BETTING();
		// The request is routed by the user serial and carries the team serial.
		pCPT_MATCH_UB_RQ_MATCH_BETTING.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
		pCPT_MATCH_UB_RQ_MATCH_BETTING.m_serialTeam = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		
		string xmlMainData = "<root/>";
		System.Xml.XmlDocument xmlMainDoc = new System.Xml.XmlDocument();
		if(xmlMainDoc == null)
			return;
		
		System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(xmlMainData));
		// The XML starts as an empty <root/>, and one <bet> element is appended below.
		xmlMainDoc.Load(reader);

		long nSumMoney = 0;

		int nBettingCount = 0;
		appLog.Log("CPT_MATCH_UB_RQ_MATCH_BETTING : " + m_ScheduleData.m_keyMatch.GetMatchSerial());
			System.Xml.XmlElement xmlBetting = xmlMainDoc.CreateElement("bet");
			xmlBetting.SetAttribute("serialGame", m_ScheduleData.m_keyMatch.GetGameSerial().ToString());
			xmlBetting.SetAttribute("serialMatch", m_ScheduleData.m_keyMatch.GetMatchSerial().ToString());


			pRevStMatchBettingInfo.m_keyMatch = m_ScheduleData.m_keyMatch;
			// The winner sent is the home team serial for 0, "0" for a draw, and the away team
			// serial for 2.
			switch(m_nExpactation)
			{
			//홈
			case 0:
				xmlBetting.SetAttribute("serialTeamWin", m_HomeTeamInfo.m_serialTeam.ToString());
				pRevStMatchBettingInfo.m_serialTeamWin = m_HomeTeamInfo.m_serialTeam;
				break;
			case 1:
				//무승부는 0으로 서버에 보냄.
				xmlBetting.SetAttribute("serialTeamWin", "0");
				pRevStMatchBettingInfo.m_serialTeamWin = 0;
				break;
			case 2:
				xmlBetting.SetAttribute("serialTeamWin", m_AwayTeamInfo.m_serialTeam.ToString());
				pRevStMatchBettingInfo.m_serialTeamWin = m_AwayTeamInfo.m_serialTeam;
				break;
			default:
				break;
			}
			// modeWhere is the outcome index plus one: home 1, draw 2, away 3.
			xmlBetting.SetAttribute("modeWhere", (m_nExpactation + 1).ToString());
			xmlBetting.SetAttribute("bettingFund", BettingMoney[m_nBetting].ToString());
			// The stakes here are at most 1000000, so the int cast keeps the value.
			pRevStMatchBettingInfo.m_nBettingFund = (int)BettingMoney[m_nBetting];
			xmlMainDoc.DocumentElement.AppendChild(xmlBetting);

			utilDataHouse.utilDataWareHouse pDataHouse = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse;
			appCommon.appDataTeamBasic pTeamBasicData = (appCommon.appDataTeamBasic)pDataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
			// Without team basic data, nothing is stored or sent.
			if(pTeamBasicData == null)
			{
				appLog.Log("pTeamBasicData가 없음.");
				return;
			}


		appLog.Log("nSumMoney > pTeamBasicData.m_stTeamBasic.m_n64Fund : " + (nSumMoney > pTeamBasicData.m_stTeamBasic.m_n64Fund) + nSumMoney + ">" + pTeamBasicData.m_stTeamBasic.m_n64Fund);
		//판 소지금 부족 검사!
		if(BettingMoney[m_nBetting] > pTeamBasicData.m_stTeamBasic.m_n64Fund)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}
		
		
			//뎁스 상관 없이 현재 일정에 대하여 배팅 신청
			appLog.Log("xml : " + xmlMainDoc.InnerXml);
			// The payload looks like <root><bet serialGame=".." serialMatch=".."
			// serialTeamWin=".." modeWhere=".." bettingFund=".."/></root>.
			pCPT_MATCH_UB_RQ_MATCH_BETTING.m_xmlBetting = xmlMainDoc.InnerXml;

		appLog.Log("m_serialTeam : " + pCPT_MATCH_UB_RQ_MATCH_BETTING.m_serialTeam);

		//전송하고..본다.
		UIDefineInfo.AddLoadingPage(5f);
				
		// Stored before the send so CloseAniEnd can update the list item and then clear both
		// fields.
		utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting = pRevStMatchBettingInfo;

		utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBettingItem = m_pWncBettingTargetItem;

		// The bet goes to the lobby server; this method does not close the popup.
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pCPT_MATCH_UB_RQ_MATCH_BETTING, netCommon.SERVER_TYPE.SERVER_Lobby, 0);    
	}

	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick()");
		// Disabling the background collider first stops further taps while the panel slides out.
		m_gobBack.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine(CloseAni());
	}

	//국가 페이스 뷰 정보 보기.
	private void OnTeamInfoClick(int nNum)
	{
		// 0 is the home side and 1 the away side. If the player is the coach of that side's
		// nation, the game switches to the TeamLineUp scene. Otherwise it shows the team info for
		// that side's team serial.
		appLog.Log("OnTeamInfoClick(" + nNum + ")");
		switch(nNum)
		{
		case 0:
			if(m_HomeTeamInfo == null)
				return;
			//나 자신 코치 일 경우 팀 편성으로.
			if(utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_HomeTeamInfo.m_indexNation)
			{
				utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
				CLoadScene pScene = CLoadScene.Allocator(appMgr.eUIType.TeamLineUp);
				pScene.ChangeScene();
			}

			//국가로 들어가기.
			else
			{
				appCommon.appDataLogin pLoginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
				if(pLoginData == null)
				{
					appLog.Log("pLoginData이 없음.");
				}
				contentsBase.T_stWorldcupTeam pTeamInfo;
				// Both results of this lookup show the same team info.
				if(utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pTeamInfo))
				{
					//일단 조건이 맞을 시 팀보기는 간다.
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam, null, true);
				}
				//이도 저도 아닐 시 기본은 팀 보기.
				else
				{
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam, null, true);
				}
			}
			break;
		case 1:
			if(m_AwayTeamInfo == null)
				return;
			//나자신 일 경우 
			if(utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_AwayTeamInfo.m_indexNation)
			{
				utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
				CLoadScene pScene = CLoadScene.Allocator(appMgr.eUIType.TeamLineUp);
				pScene.ChangeScene();
				Debug.Log("RecvMessageAway - my");
			}
			else
			{
				appCommon.appDataLogin pLoginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
				if(pLoginData == null)
				{
					appLog.Log("pLoginData이 없음.");
				}
				contentsBase.T_stWorldcupTeam pTeamInfo;
				// As on the home side, both results of this lookup show the same team info.
				if(utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pTeamInfo))
				{
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam, null, true);
				}
				//이도 저도 아닐 시 기본은 팀 보기.
				else
				{
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam, null, true);
				}
			}
			break;
		default:
			appLog.Log("지정하지 않은 값이 왔다 이상하다.");
			break;
		}
	}

	//배팅금 카운트 연출
	public void PividendsAni(float fTime)
	{
		// Progress is clamped to 1, so the count never passes the final payout.
		if(fTime > 1.0f)
			fTime = 1.0f;
		// Example: a multiplier of 1.4 and a stake of 500,000 give a target of 700,000; at fTime
		// 0.5 the label reads "$ 350,000". At 0, "###,###" yields no digits, so only "$ " shows.
		float fDelta = Mathf.Lerp(0 , m_fExpactionSumArr[m_nExpactation] * BettingMoney[m_nBetting], fTime);
		m_lblPividends.text = string.Format("$ {0}", ((long)fDelta).ToString("###,###"));
		// Clearing at full progress stops further callbacks.
		if(fTime >= 1.0f)
		{
			//카운트 ani 초기화
			m_lblPividends.GetComponent<UIDirection>().Clear();
		}
	}

	//극딜 시 깃발 위치 재설정 시킨다.
	private void FlagPosUpdate()
	{
		//home
		Vector3 hvPos = m_sprHomeTeamNationFlag.transform.localPosition;
		// The name width is estimated at 7 units per character; for example, "Korea" gives 35.
		int nLen = Mathf.RoundToInt(m_lblHomeTeamName.text.Length * 7);
		appLog.Log("nLen : " + nLen);
		// The home flag goes to the left of the home name by width + 10, for example label x − 45
		// for "Korea".
		hvPos.x = m_lblHomeTeamName.transform.localPosition.x - (nLen + 10);
		m_sprHomeTeamNationFlag.transform.localPosition = hvPos;
		
		appLog.LogError("hvPos:" + hvPos);
		
		//away
		Vector3 avPos = m_sprAwayTeamNationFlag.transform.localPosition;
		nLen = Mathf.RoundToInt(m_lblAwayTeamName.text.Length * 7);
		appLog.Log("nLen : " + nLen);
		// The away flag goes to the right of the away name by width + 12.
		avPos.x = m_lblAwayTeamName.transform.localPosition.x + (nLen + 12);
		m_sprAwayTeamNationFlag.transform.localPosition = avPos;
		
		appLog.LogError("avPos:" + avPos);
	}
}
