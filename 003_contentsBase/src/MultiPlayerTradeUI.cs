/*
 * Runs a screen where the user picks two to five players and registers them for a multi-player
 * trade, optionally paying cash for a better grade. Start filters the manager's m_ablePlayers by
 * the selected kind into csMultiPlayerList. SetSelectCard and RemoveTradeCard edit the card row,
 * and each change should end in SetGradelbl, which refreshes prices, grade text and the OK button.
 * The grade line animation runs in a fixed chain: lblGradeAni, then GradeAni, then GradeLineMove
 * on each tick, then GradelblAni. OKButtonClick checks the chosen price against cash and confirms
 * through a popup that calls OkClick_SendPack, which sends the registration packet.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using appCommon;
using netCommon;
using appMgr;
using contentsBase;


public class MultiPlayerTradeUI : MonoBehaviour
{
	/// <summary>
	/// ModifyKind and GradeSortClicked map A to ePlayerKind_1 players and B to ePlayerKind_2
	/// players; RecvPlayerKind sets the value from an int.
	/// </summary>
	public enum SELECTKIND
	{
		A,
		B
	}	// SELECTKIND

	/// <summary>
	/// Starts at A, so Start first lists only ePlayerKind_1 players.
	/// </summary>
	private SELECTKIND m_eSelectKind = SELECTKIND.A;

	public TopNotice	comTopNoice;
	public GameObject	gobGrid;
	public GameObject	gobBasicItem;
	public GameObject	gobGridCard;
	public GameObject	gobBasicCard;
	public GameObject	gobTRNoCard;
	public GameObject	gobTRSelectCard;
	public GameObject	gobGradeAni;
	public UILabel  lbl_Grade;
	public GameObject gobGradePriceBtn;
	/// <summary>
	/// Chooses the grade text and colour. Low and High follow the clicked price button, None means
	/// EqualGrade() with five cards, and Default covers everything else.
	/// </summary>
	public enum E_GradePriceType
	{
		Default,
		None,
		Low,
		High,
	}

	private E_GradePriceType m_eGradePriceType;

	public UILabel  lbl_LowBtn;
	public UILabel  lbl_HighBtn;

	public UILabel  lbl_PlayerCount;
	public UILabel	lbl_GameMoney;
	public UILabel	lbl_RealMoney;

	public GameObject gobOKButton;

	public MultiPlayerList	csMultiPlayerList;
	public GameObject gobSortButton;

	/// <summary>
	/// Clip ranges captured in GradeAni; GradeLineMove interpolates from them.
	/// </summary>
	private Vector4	oriPosB = new Vector4();
	private Vector4	oriPosT = new Vector4();
	/// <summary>
	/// Set when a card is added; the next lblGradeAni plays GradeAni once if it runs with two or
	/// more cards, and then always clears this flag.
	/// </summary>
	public bool		isCardAni;
	/// <summary>
	/// Lets OKButtonState restart the OK tweens only when the count first reaches two cards, not
	/// again at three, four or five.
	/// </summary>
	private bool	isOnOKBtn = false;

	public UIDirection	m_GradeAni;

	GameObject	gobB;
	GameObject	gobT;

	private UIPanel m_pnlB;
	private UIPanel m_pnlT;

	/// <summary>
	/// Holds the manager's m_ablePlayers reference assigned in ModifyKind; GradeSortClicked does
	/// nothing while it is empty.
	/// </summary>
	private List<T_stPlayerInfo>	listBeKindPlayer = new List<T_stPlayerInfo>();

	/// <summary>
	/// 0 means no cash, 1 the low price and 2 the high price; OKButtonClick uses it to pick the
	/// price, and it is sent as m_nCashUseType.
	/// </summary>
	private int		iUseCash = 0;
	private long	biLowPrice = 0;
	private long	biHighPrice = 0;
	/// <summary>
	/// Set just before the packet is sent; while true, OKButtonClick skips the confirm popup.
	/// </summary>
	public bool		isCheckPacket = false;


	#region Member Function
	void Start()
	{
		// The OK collider starts disabled until OKButtonState sees two cards. The count label
		// shows all of m_ablePlayers, not only the filtered kind.
		appUIMgr.Instance.RegisterUI(eUIType.MultiPlayerTrade, this.gameObject);
		UITopStateIcon.UIHelpType = eUIHelpType.Help_MultiPlayerTrade;
		comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_Multiplayer_tip_7");
		comTopNoice.StartTween();
		gobOKButton.GetComponent<BoxCollider>().enabled = false;
		SetMoney();
		ModifyKind();
		lbl_PlayerCount.text = MultiPlayerTradeMgr.Instance.m_ablePlayers.Count.ToString();
	}	//  Start

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))	
		{
			GameObject gobPrefabMain = GameObject.Find( "pfb_MultiPlayerTrade(Clone)" );
			// Leaves only when the back-button check passes and the screen's prefab clone is found
			// by name; the destination rule matches OnClickBackButton.
			if (appUIMgr.Instance.OnCheckBackBtn() && null != gobPrefabMain )
			{
				appNetMgr.Instance.OnShowNetworkLoading(true);
				CLoadScene scene = CLoadScene.Allocator((appUIMgr.Instance.m_iMainRobbyType == 0) ? eUIType.Robby : eUIType.BaseMain);
				scene.ChangeScene();
			}
		}
	}   //  Update
	#endregion Member Function

	void SetMoney()
	{
		// Reads the team row stored under key 0; if it is missing, both money labels keep their
		// prefab text.
		appDataTeamBasic hdTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if ( hdTeamBasic == null )	
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		lbl_GameMoney.text = hdTeamBasic.m_stTeamBasic.m_n64Fund.ToString();//센트
		lbl_GameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, true );
		lbl_RealMoney.text = hdTeamBasic.m_stTeamBasic.m_n64Cash.ToString();//지니
		lbl_RealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, true );
	}

	void OnDestroy()
	{
		appUIMgr.Instance.UnregisterUI(eUIType.MultiPlayerTrade);
		Destroy( gameObject );
	}

	/// <summary>
	/// Matches cards by m_serialPlayer rather than by object. It resets the icon of the list item
	/// that produced the card, destroys the card, and drops the player from the trade list.
	/// SetPosition then repacks the row, and SetGradelbl recomputes the prices and OK state.
	/// </summary>
	public void RemoveTradeCard(T_stPlayerInfo pPlayerInfo)
	{
		// 카드 pop
		MultiPlayerTradeCardList csSelectItem = gobGridCard.GetComponent<MultiPlayerTradeCardList>();

		for( int i = 0; i < csSelectItem.gob.Count; ++i)
		{
			MultiSelectCardItem	csItem = csSelectItem.gob[i].GetComponent<MultiSelectCardItem>();
			if( null != csItem && csItem.m_PlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer )
			{
				appLog.Log( "RemoveCard [" + i + "] : " + pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
				if (null != csItem.gobBottomItem)
				{
					csItem.gobBottomItem.GetComponent<MultiPlayerListItem>().SetIconState(false);
				}
				Destroy( csSelectItem.gob[i].gameObject );
				csSelectItem.gob.Remove(csSelectItem.gob[i]);

				if (MultiPlayerTradeMgr.Instance.m_listTradeList.Contains(pPlayerInfo))
				{
					MultiPlayerTradeMgr.Instance.m_listTradeList.Remove(pPlayerInfo);
				}
			}
		}
		csSelectItem.SetPosition();
		SetGradelbl();
	}	//  ReMove

	//선택 카드 입력 (ok)
	public void SetSelectCard(GameObject gobBottom)
	{
		// The cap counts every transform child of the grid, so a full row of five ignores further
		// picks.
		if ( 5 <= gobGridCard.transform.childCount )
			return;

		// A previous add's scale tween may still be pending, so existing cards are pinned at their
		// end scale (from = to) and the tween is stopped so it does not replay.
		if( isCardAni )
		{
			foreach ( GameObject gob in gobGridCard.GetComponent<MultiPlayerTradeCardList>().gob)//스케일 처리
			{
				gob.GetComponent<TweenScale>().from = gob.GetComponent<TweenScale>().to;
				gob.GetComponent<TweenScale>().enabled = false;
			}			
		}

		// The template stays inactive and is switched on only while it is cloned, so the clone
		// comes out active.
		if( !gobBasicCard.activeSelf )
			gobBasicCard.SetActive(true);
		GameObject gobItem = NGUITools.AddChild(gobGridCard, gobBasicCard);
		gobItem.name = string.Format("Item_{0:00}", gobGridCard.transform.childCount.ToString());
		gobBasicCard.SetActive(false);

		MultiSelectCardItem		csSelectItem = gobItem.GetComponent<MultiSelectCardItem>();
		if( null != csSelectItem )
		{
			csSelectItem.gobCardLine.AddComponent<UIDirection>();

			//선택 카드 위치 잡기
			int iIndex = gobGridCard.transform.childCount - 1;
			MultiPlayerTradeCardList		csSelectedItemList = gobGridCard.GetComponent<MultiPlayerTradeCardList>();
			csSelectedItemList.gob.Add(gobItem);
			csSelectItem.m_pPlayCard.SetData( gobBottom.GetComponent<MultiPlayerListItem>().m_PlayerInfo, false );
			csSelectItem.m_PlayerInfo = gobBottom.GetComponent<MultiPlayerListItem>().m_PlayerInfo;
			// The card keeps its source list item so RemoveTradeCard can reset that item's icon.
			csSelectItem.gobBottomItem = gobBottom;
			isCardAni = true;


			switch(iIndex)
			{
			case 0:
				gobItem.transform.localPosition = new Vector3( 3.5f, 0f, 0f );				
				csSelectItem.vecOriPosition = gobItem.transform.localPosition;
				break;
			case 1:
				gobItem.transform.localPosition = new Vector3( 80.5f, 0f, -20f );			
				csSelectItem.vecOriPosition = gobItem.transform.localPosition;
				break;
			case 2:
				gobItem.transform.localPosition = new Vector3( 159.5f, 0f, -40f );		
				csSelectItem.vecOriPosition = gobItem.transform.localPosition;
				break;
			case 3:
				gobItem.transform.localPosition = new Vector3( 237f, 0f, -60f );		
				csSelectItem.vecOriPosition = gobItem.transform.localPosition;
				break;
			case 4: 
				gobItem.transform.localPosition = new Vector3( 306f, 0f, -80f );			
				csSelectItem.vecOriPosition = gobItem.transform.localPosition;
				break;
			// An index above 4 leaves the clone where AddChild placed it, with no vecOriPosition.
			default:
				break;
			}
		}
		else 
			appLog.LogError("null == csSelectItme");
	}	//  SetSelectCard

	//OK버튼 활성화
	void OKButtonState()
	{
		MultiPlayerTradeCardList csSelectItem = gobGridCard.GetComponent<MultiPlayerTradeCardList>();

		// With fewer than two cards, OK is disabled and its label greyed, and both price buttons
		// stop taking clicks.
		if ( 2 > csSelectItem.gob.Count )
		{
			// PriceBtn
			gobOKButton.GetComponent<BoxCollider>().enabled = false;
			UILabel	lblOK = gobOKButton.GetComponentInChildren<UILabel>();
			lblOK.color = new Color32(139, 139, 139, 255);

			gobGradePriceBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<BoxCollider>().enabled = false;
			gobGradePriceBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<BoxCollider>().enabled = false;

			isOnOKBtn = false;
		}
		if( 1 < csSelectItem.gob.Count && false == isOnOKBtn )
		{
			gobOKButton.GetComponent<BoxCollider>().enabled = true;
			gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenScale>().Reset();
			gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenColor>().Reset();
			gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenScale>().enabled = true;
			gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenColor>().enabled = true;
			
			gobGradePriceBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<BoxCollider>().enabled = true;
			gobGradePriceBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<BoxCollider>().enabled = true;
			isOnOKBtn = true;
		}
	}

	public void lblGradeAni()
	{
		// 라인, PriceBtn
		if (1 < gobGridCard.transform.childCount)
		{
			switch (m_eGradePriceType)
			{
			case E_GradePriceType.Default:
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_4";
				lbl_Grade.color = new Color32(115, 115, 115, 255);
				break;
			case E_GradePriceType.None:
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_9";
				lbl_Grade.color = new Color32(0, 162, 255, 255);
				break;
			case E_GradePriceType.Low:			// 낮음Low
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_5";
				lbl_Grade.color = new Color32(5, 196, 0, 255);
				break;
			case E_GradePriceType.High:			// 높음
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_6";
				lbl_Grade.color = new Color32(255, 0, 0, 255);
				break;
			}

			if (isCardAni)
			{
				GradeAni();
			}
		}
		isCardAni = false;
	}	//  lblGradeAni

	void GradeAni()
	{
		// Objects 0 and 1 of the ObjectData are the two line panels; each starts with a 60×5 clip
		// at x = ±102.
		gobB = gobGradeAni.GetComponent<ObjectData>().GetObject(0);
		gobT = gobGradeAni.GetComponent<ObjectData>().GetObject(1);

		m_pnlB = gobB.GetComponent<UIPanel>();
		m_pnlT = gobT.GetComponent<UIPanel>();

		m_GradeAni.gameObject.SetActive(true);
		m_pnlB.clipRange = new Vector4(102, 0, 60, 5);
		m_pnlT.clipRange = new Vector4(-102, 0, 60, 5);

		oriPosB = m_pnlB.clipRange;
		oriPosT = m_pnlT.clipRange;

		m_GradeAni.Speed = 1.5f;
		m_GradeAni.Reset();
		// Each m_GradeAni tick now calls GradeLineMove with its progress value.
		m_GradeAni.DirectionUpdate = GradeLineMove;
	}	//  GradeAni

	/// <summary>
	/// Clamps progress to 1 and slides B's clip x from 102 to -102 and T's from -102 to 102. At
	/// 0.25, B's x = Lerp(102, -102, 0.25) = 51 and T's is -51.
	/// </summary>
	void GradeLineMove(float fTime )
	{
		if ( 1 <= fTime )
		{
			fTime = 1;
		}
		m_pnlB.clipRange = new Vector4( Mathf.Lerp(oriPosB.x, -102, fTime), oriPosB.y, oriPosB.z, oriPosB.w);
		m_pnlT.clipRange = new Vector4( Mathf.Lerp(oriPosT.x, 102, fTime), oriPosT.y, oriPosT.z, oriPosT.w);

		// The exact comparison holds because the clamp above sets fTime to exactly 1. This step
		// snaps both clips to their ends, clears the direction and starts the label colour tween.
		if( 1 == fTime )
		{
			m_pnlB.clipRange = new Vector4( -102, oriPosB.y, oriPosB.z, oriPosB.w );
			m_pnlT.clipRange = new Vector4( 102, oriPosT.y, oriPosT.z, oriPosT.w );

			m_GradeAni.Speed = 1.5f;
			m_GradeAni.Clear();

			//등급 lbl 칼라 적용
			GradelblAni();
		}
	}

	// 등급 lbl 칼라 적용
	void GradelblAni()
	{
		// Restarts the label's TweenColor from the current type's colour; its end colour is
		// whatever the tween already has set.
		lbl_Grade.gameObject.GetComponent<TweenColor>().Reset();
		switch (m_eGradePriceType)
		{
		case E_GradePriceType.Default:
			lbl_Grade.color = new Color32(115, 115, 115, 255);
			lbl_Grade.gameObject.GetComponent<TweenColor>().from = new Color32(115, 115, 115, 255);
			break;
		case E_GradePriceType.None:
			lbl_Grade.color = new Color32(0, 162, 255, 255);				
			lbl_Grade.gameObject.GetComponent<TweenColor>().from = new Color32(0, 162, 255, 255);
			break;
		case E_GradePriceType.Low:			// 낮음Low
			lbl_Grade.color = new Color32(5, 196, 0, 255);					
			lbl_Grade.gameObject.GetComponent<TweenColor>().from = new Color32(5, 196, 0, 255);
			break;
		case E_GradePriceType.High:			// 높음
			lbl_Grade.color = new Color32(255, 0, 0, 255);				
			lbl_Grade.gameObject.GetComponent<TweenColor>().from = new Color32(255, 0, 0, 255);
			break;
		}
		lbl_Grade.gameObject.GetComponent<TweenColor>().enabled = true;
	}	//  GradelblAni

	/// <summary>
	/// With two or more cards, it shows the selected-card panel and refreshes prices. The Low
	/// button wins if both buttons report a click. It sets the line sprite colours, label, type and
	/// iUseCash, and isAniStart forces the line animation. With fewer cards, it resets the price
	/// buttons and shows the empty panel. OKButtonState runs in every case.
	/// </summary>
	public void SetGradelbl(bool isAniStart = false)
	{
		MultiPlayerTradeCardList csSelectItem = gobGridCard.GetComponent<MultiPlayerTradeCardList>();

		//PriceBtn
		if ( 1 < csSelectItem.gob.Count )
		{
			// 업그레이드 표시
			gobTRNoCard.SetActive(false);
			gobTRSelectCard.SetActive(true);
			SetGradePriceBtn();

			GameObject gobLowButton = gobGradePriceBtn.GetComponent<ObjectData>().GetObject(0);
			GameObject gobHighButton = gobGradePriceBtn.GetComponent<ObjectData>().GetObject(1);

			if (gobLowButton.GetComponent<MultiPTGradeButton>().IsButtonClick)
			{
				gobGradeAni.GetComponent<ObjectData>().GetObject(0).GetComponentInChildren<UISprite>().color = new Color32(5, 196, 0, 255);
				gobGradeAni.GetComponent<ObjectData>().GetObject(1).GetComponentInChildren<UISprite>().color = new Color32(5, 196, 0, 255);
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_5";
				lbl_Grade.color = new Color32(5, 196, 0, 255);
				m_eGradePriceType = E_GradePriceType.Low;
				iUseCash = 1;
			}
			else if ( gobHighButton.GetComponent<MultiPTGradeButton>().IsButtonClick)
			{
				gobGradeAni.GetComponent<ObjectData>().GetObject(0).GetComponentInChildren<UISprite>().color = new Color32(255, 0, 0, 255);
				gobGradeAni.GetComponent<ObjectData>().GetObject(1).GetComponentInChildren<UISprite>().color = new Color32(255, 0, 0, 255);
				lbl_Grade.text = "$KeyString:UI_Multiplayer_select_6";
				lbl_Grade.color = new Color32(255, 0, 0, 255);
				m_eGradePriceType = E_GradePriceType.High;
				iUseCash = 2;
			}
			else // Default 상태
			{

				// None is chosen only when all five slots are filled and the manager's
				// EqualGrade() returns true; in either default case no cash is used.
				if (MultiPlayerTradeMgr.Instance.EqualGrade() && csSelectItem.gob.Count == 5)
				{
					gobGradeAni.GetComponent<ObjectData>().GetObject(0).GetComponentInChildren<UISprite>().color = new Color32(0, 162, 255, 255);
					gobGradeAni.GetComponent<ObjectData>().GetObject(1).GetComponentInChildren<UISprite>().color = new Color32(0, 162, 255, 255);
					lbl_Grade.text = "$KeyString:UI_Multiplayer_select_9"; 
					lbl_Grade.color = new Color32(0, 162, 255, 255);
					m_eGradePriceType = E_GradePriceType.None;
				}
				else
				{
					gobGradeAni.GetComponent<ObjectData>().GetObject(0).GetComponentInChildren<UISprite>().color = new Color32(115, 115, 115, 255);
					gobGradeAni.GetComponent<ObjectData>().GetObject(1).GetComponentInChildren<UISprite>().color = new Color32(115, 115, 115, 255);
					lbl_Grade.text = "$KeyString:UI_Multiplayer_select_4";
					lbl_Grade.color = new Color32(115, 115, 115, 255);
					m_eGradePriceType = E_GradePriceType.Default;
				}

				iUseCash = 0;
			}

			if (isAniStart)
			{
				// Forcing isCardAni lets the animation play even when no card was just added.
				if( !isCardAni )
					isCardAni = true;
				lblGradeAni();
			}
		}
		else
		{
			iUseCash = 0;
			SetGradeBtn();

			gobTRNoCard.SetActive(true);
			gobTRSelectCard.SetActive(false);
		}
		OKButtonState();
	}	//  SetGradelbl

	public void SetGradePriceBtn()
	{
		//업그레이드
		MultiPlayerTradeMgr.Instance.HighGrade();
		// The multiplier is the manager's m_iPlayersHighGrade + 1 after HighGrade() runs. For
		// example, a highest grade of 3 with a low cash value of 10 gives 4 × 10 = 40.
		int iGradePrice = MultiPlayerTradeMgr.Instance.m_iPlayersHighGrade + 1;
		
		hdCashUse hdLowCash = null;
		hdCashUse hdHighCash = null;
		
		dataCommon.dataLinkBase data = theManagerBaseData.Instance.GetTableData(TTYPE.eData_CashUse);
		// Among MultiPlayerTrade rows, m_fParam_1 of 1 selects the low row and 2 the high row; a
		// later matching row replaces an earlier one.
		foreach (hdCashUse row in data.GetLinked())
		{
			if( row.m_eCashUseType == eCashUseType.eCashUseType_MultiPlayerTrade )
			{
				if(1 == row.m_fParam_1 )
				{
					hdLowCash = row;
				}
				else if(2 == row.m_fParam_1 )
				{
					hdHighCash = row;
				}
			}
		}

		if ( null != hdLowCash )
		{
			lbl_LowBtn.text = (iGradePrice * hdLowCash.m_fCashValue).ToString();
			// This stored price, not the label, is what OKButtonClick compares with the team's
			// cash.
			biLowPrice = iGradePrice * (int)hdLowCash.m_fCashValue;
		}
		else 
		{
			appLog.LogError("hdLowCash is Null");
		}

		if ( null != hdHighCash )
		{
			lbl_HighBtn.text = (iGradePrice * hdHighCash.m_fCashValue).ToString();
			biHighPrice = iGradePrice * (int)hdHighCash.m_fCashValue;
		}
		else 
		{
			appLog.LogError("hdHighCash is Null");
		}
	}	//  SetGradePriceBtn

	private void SetGradeBtn()
	{
		iUseCash = 0;
		lbl_LowBtn.text = "-";
		lbl_HighBtn.text = "-";

		// It walks the ObjectData objects by the button parent's child count and clears each
		// button's clicked state, so the next SetGradelbl falls back to the default grade.
		for (int i = 0; i < gobGradePriceBtn.transform.childCount; ++i)
		{
			GameObject btn = gobGradePriceBtn.GetComponent<ObjectData>().GetObject(i).gameObject;
			if( null != btn )
			{
				btn.GetComponent<MultiPTGradeButton>().SetNoClick();
			}
		}
	}	//  SetGradeBtn

	private void GradeSortClicked(object val)
	{
		// The sort button's arrow picks the ascending or descending grade sort, which is stored on
		// the manager. The sorted list is filtered by kind the same way as in ModifyKind and
		// replaces the displayed list.
		bool bAscOrderCheck = gobSortButton.GetComponent<ScoutListTopBtn>().IsArrowIconUpDown;
		if (0 < listBeKindPlayer.Count)
		{
			if (bAscOrderCheck)
			{
				MultiPlayerTradeMgr.Instance.ePlayerTradeSortType = MultiPlayerTradeMgr.eTradeSortType.ePlayerSortType_Grade_up;
			}
			else
			{
				MultiPlayerTradeMgr.Instance.ePlayerTradeSortType = MultiPlayerTradeMgr.eTradeSortType.ePlayerSortType_Grade_down;
			}

			List<T_stPlayerInfo> szSortType = MultiPlayerTradeMgr.Instance.SortGradeList(MultiPlayerTradeMgr.Instance.ePlayerTradeSortType);

			List<T_stPlayerInfo> listKindSort = new List<T_stPlayerInfo>();

			for( int i = 0; i < szSortType.Count; ++i )
			{
				if (m_eSelectKind == SELECTKIND.A)
				{
					if (szSortType[i].m_ePlayerKind == ePlayerKind.ePlayerKind_1)
					{
						listKindSort.Add(szSortType[i]);
					}
				}
				else if (m_eSelectKind == SELECTKIND.B)
				{
					if (szSortType[i].m_ePlayerKind == ePlayerKind.ePlayerKind_2)
					{
						listKindSort.Add(szSortType[i]);
					}
				}
				else
				{
					appLog.LogError("예외타입 : " + m_eSelectKind);
				}
			}
			// 정렬리스트 생성
			csMultiPlayerList.MakeList(listKindSort);
		}
	}

	void OKButtonClick()
	{
		appDataTeamBasic hdTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if ( hdTeamBasic == null )	
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		long CheckCash = 0;
		// An unexpected iUseCash is logged and reset to 0, and the check then uses a price of 0.
		switch (iUseCash)
		{
		case 0:
			CheckCash = 0;
			break;
		case 1:
			CheckCash = biLowPrice;
			break;
		case 2:
			CheckCash = biHighPrice;
			break;
		default:
			appLog.LogError("iUseCash 잘못된 값이 들어 옵니다." + iUseCash);
			iUseCash = 0;
			break;
		}

		// For example, iUseCash 2, a high price of 60 and 50 cash show the no-cash alert, with the
		// NoCashPopup callback on the sysMgr object, and stop.
		if ( CheckCash > hdTeamBasic.m_stTeamBasic.m_n64Cash )
		{
			appUIMgr.Instance.AttachPopupAlertUI( null, string.Empty, "$KeyString:UI_TEXT_pop_87", appDataMgr.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4" );
			return;
		}

		// 선수 거래하시겠습니까?

		if( false == isCheckPacket )
		{
			// The popup receives this object and the method name OkClick_SendPack to call when
			// confirmed.
			appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format("{0}\n{1}", "$KeyString:UI_Multiplayer_pop_2", "$KeyString:UI_Multiplayer_pop_3"), this.gameObject, "OkClick_SendPack", null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);// 패킷 보내기
		}
	}
	/// <summary>
	/// Needs the login row, whose m_serialUser becomes the route key. It sets isCheckPacket before
	/// sending. Serials follow the order of the manager's m_listTradeList, and the packet goes to
	/// the lobby server behind the loading indicator.
	/// </summary>
	void OkClick_SendPack()
	{
		appDataLogin hdLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
		
		if ( hdLogin == null )		
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
			return;
		}
		isCheckPacket = true;
		CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST	pRegist = new CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST();
		pRegist.m_keyRoute = hdLogin.m_serialUser;

		for ( int i = 0; i < MultiPlayerTradeMgr.Instance.m_listTradeList.Count; i++ )
		{
			pRegist.m_vecSerialPlayer.Add(MultiPlayerTradeMgr.Instance.m_listTradeList[i].m_stPlayerInfoBasic.m_serialPlayer);
		}
		pRegist.m_nCashUseType = iUseCash;

		for (int i = 0; i < pRegist.m_vecSerialPlayer.Length(); i++ )
		{
			long Serial = (long)pRegist.m_vecSerialPlayer[i];

			appLog.Log("m_vecSerialPlayer[" +i + "] : " + Serial.ToString());
		}

		appNetMgr.Instance.OnShowNetworkLoading(true);
		theAppMain.Instance.m_client.Send2Server(pRegist, SERVER_TYPE.SERVER_Lobby);
		appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST 패킷 보냄    m_keyRoute : " + hdLogin.m_serialUser + "  ,  iUseCash : " + iUseCash + ", m_vecSerialPlayer : " + pRegist.m_vecSerialPlayer.Length() + ", time : " + Time.time );
	}

	void RecvPlayerKind(object val)
	{
		appLog.Log("value : " + (int)val);

		// val must be a boxed int; the filter then changes and ModifyKind rebuilds the list.
		m_eSelectKind = (SELECTKIND)((int)val);

		ModifyKind();
	}

	public void ModifyKind()
	{
		appLog.Log("ModifyKind : " + m_eSelectKind);
		// This takes the manager's list by reference, not a copy, so GradeSortClicked sees later
		// changes the manager makes to it.
		listBeKindPlayer = MultiPlayerTradeMgr.Instance.m_ablePlayers;

		if ( null != listBeKindPlayer )
		{
			List<T_stPlayerInfo> listKindSort = new List<T_stPlayerInfo>();

			if ( 0 < listBeKindPlayer.Count )
			{
				for( int i = 0; i < listBeKindPlayer.Count; ++i )
				{
					if (m_eSelectKind == SELECTKIND.A)
					{
						if (listBeKindPlayer[i].m_ePlayerKind == ePlayerKind.ePlayerKind_1)
						{
							listKindSort.Add(listBeKindPlayer[i]);
						}
					}
					else if (m_eSelectKind == SELECTKIND.B)
					{
						if (listBeKindPlayer[i].m_ePlayerKind == ePlayerKind.ePlayerKind_2)
						{
							listKindSort.Add(listBeKindPlayer[i]);
						}
					}
					else
					{
						appLog.LogError("예외타입 : " + m_eSelectKind);
					}
				}
			}
			// 정렬리스트 생성
			csMultiPlayerList.MakeList(listKindSort);
		}
	}


	void GetGoldCharge()
	{
		appNetMgr.Instance.OnShowNetworkLoading(true);

		appDataMain hdMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		// Stores 5 as the shop tab to open. If owned items have not been received yet, their list
		// is requested; otherwise the item shop prefab opens directly.
		hdMain.m_nShopMoveSaveTab = 5;
		if (!appUIMgr.Instance.m_bOwnedItemPacketReceive)
		{
			appUIMgr.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			appUIMgr.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
		}
	}

	void OnClickBackButton()
	{
		// Goes to the same scene as the Escape key, but through ChangeScene_T's loading page
		// instead of CLoadScene.
		ChangeScene_T cg = this.transform.gameObject.AddComponent<ChangeScene_T>();

		eUIType nType = (appUIMgr.Instance.m_iMainRobbyType == 0) ? eUIType.Robby : eUIType.BaseMain;

		cg.ChangeSceneWithLoadingPage(nType);
	}
}
