/*
 * Drives the screen where a target player card is chosen and other cards are fed into it as
 * materials. Start builds the candidate lists in the TutoringMgr singleton, shows team money and
 * reads the experience table; picking a bottom-list card puts it into one of up to five slots in
 * the top grid, and removing cards reverses that. Shared state lives in TutoringMgr:
 * m_listTutoringList, where entry 0 is the target and later entries are materials, plus
 * m_listCurList, m_TargetCardInfo and isTutoringPerpect. The OK button opens a confirm popup whose
 * callback sends the request. A chain of iTween onComplete callbacks then animates each material
 * card, and the last one to finish requests a fresh player list; AfterTutoring shows the result
 * popup and resets the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using contentsBase;

public class TutoringUI : MonoBehaviour 
{
	/// <summary>
	/// A filters the lists to ePlayerKind_1 players and B to ePlayerKind_2 players; RecvPlayerKind
	/// casts its int argument to this enum, so 0 and 1 are the only values the filters handle
	/// without logging an error.
	/// </summary>
	public enum SELECTKIND
	{
		A = 0,
		B,
	}
	/// <summary>
	/// Starts at A, the enum's zero value, until RecvPlayerKind changes it.
	/// </summary>
	private SELECTKIND m_eSelectKind;

	/// <summary>
	/// Chooses which of the two tab buttons is drawn as active; the click handlers pair BEST with
	/// MakeALLPlayersList and RESERVE with MakeMaterialPlayersList.
	/// </summary>
	public enum PLAYERTYPE
	{
		BEST = 0,
		RESERVE,
	}
	public PLAYERTYPE m_ePlayerType;

	public TopNotice comTopNoice;

	public GameObject gobNoTargetCard;
	public GameObject gobONTargetCard;
	public GameObject gobTargetCard;

	public GameObject gobTopGrid;
	public GameObject gobTopBasicItem;
	public GameObject gobNoTopList;

	public GameObject gobBottomGrid;
	public GameObject gobBottomBasicItem;
	public GameObject gobNoBottomList;
	public GameObject gobClickNoBottom;
	public UILabel lblplayerCount;

	public GameObject gobNoMoney;
	public GameObject gobOKMoney;

	public UILabel lbl_TutoringPrice;
	public UILabel lbl_GameMoney;
	public UILabel lbl_RealMoney;

	public GameObject gobOKButton;

	public TutoringBottomList csTutoringBottomList;
	/// <summary>
	/// Not kept between calls: RemoveMaterialCard and RemoveAllCard each fetch it again from
	/// gobTopGrid before use.
	/// </summary>
	private TutoringMaterialList gobMaterialList;
	public TutoringTargetCard csTutoringTargetCard;
	/// <summary>
	/// When true, Start skips the first list build and RecvPlayerKind always shows the material
	/// list; RemoveAllCard sets it back to false.
	/// </summary>
	public bool isApplyTargetCard;

	public GameObject gobBestPlayerBtn;
	public GameObject gobReservePlayerBtn;

	public TutoringPosition csPositionSelect;
	public GameObject gobNoClickBoxCollider;

	/// <summary>
	/// Points at TutoringMgr's own list object rather than at a copy, because assigning a List only
	/// copies the reference.
	/// </summary>
	private List<T_stPlayerInfo> listTargetKind = new List<T_stPlayerInfo>();
	private List<T_stPlayerInfo> listMaterialKind = new List<T_stPlayerInfo>();

	/// <summary>
	/// Order matters: both manager lists must exist before MakeALLPlayersList reads
	/// m_listBestPlayers, and SetMaxExperienceLevel must run before SetSelectCard reads
	/// iMaxExperienceLevel. The OK button's collider stays off until OKButtonState finds at least
	/// one card in the top grid.
	/// </summary>
	void Start()
	{
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI( appMgr.eUIType.Tutoring, this.gameObject, true, true );

		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Tutoring;
		gobOKButton.GetComponent<BoxCollider>().enabled = false;
		gobNoClickBoxCollider.SetActive(false);
		gobNoMoney.SetActive(true);
		gobOKMoney.SetActive(false);
		gobNoTopList.SetActive(false);
		gobClickNoBottom.SetActive(false);

		utilCommon.utilSingleTon<TutoringMgr>.Instance.MakeBestPlayersList();
		utilCommon.utilSingleTon<TutoringMgr>.Instance.MakeMaterialPlayersList();
		SetMoney();
		SetMaxExperienceLevel();

		// If isApplyTargetCard was set before Start ran, the best-player list is not built here.
		if (false == isApplyTargetCard)
		{
			MakeALLPlayersList();
		}

		// Runs last, after the lists and money are in place.
		csTutoringTargetCard.SetCardStateObj();
	}

	void Update()
	{
		// Escape only closes the screen when appUIMgr allows a back action and the tutoring prefab
		// exists.
		if (Input.GetKeyDown(KeyCode.Escape) == true)
		{
			if ( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() )
			{
				GameObject gobTutoringUI = GameObject.Find("pfb_Tutoring(Clone)");
				GameObject gobPopUI = GameObject.Find("pnl_DetailInfo(Clone)");
				// An open detail popup, such as the one AfterTutoring adds, swallows Escape, so
				// the screen is not left while that popup is showing.
				if( gobPopUI != null ) return;

				if( gobTutoringUI != null )
					OnClickBackButton();
			}
		}
	}

	void OnDestroy()
	{
		// Tells appUIMgr this screen is gone, so it is no longer tracked as the Tutoring UI.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI( appMgr.eUIType.Tutoring );
		DestroyObject(this.gameObject);
	}

	// 돈
	private void SetMoney()
	{
		// Team data is read from row 0 of the TeamBasic table; when it is missing the labels keep
		// their old text.
		appCommon.appDataTeamBasic _dataTeamBasic = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_TeamBasic, 0 ) as appCommon.appDataTeamBasic;
		if( _dataTeamBasic == null )
		{
			appLog.LogError( "appDataTeamBasic 정보가 없습니다" );
			return;
		}

		// Fund goes to the game-money label and cash to the real-money label, each written as a
		// plain number before the money effect is applied.
		lbl_GameMoney.text = _dataTeamBasic.m_stTeamBasic.m_n64Fund.ToString();
		lbl_GameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, true );
		lbl_RealMoney.text = _dataTeamBasic.m_stTeamBasic.m_n64Cash.ToString();
		lbl_RealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, true );
	}


	//- 상점 
	private void GetGoldCharge()
	{
		// The loading indicator is shown first. If the owned-item packet has not arrived yet, the
		// item list is requested; otherwise the shop prefab opens at once. Either way the saved
		// tab is GOLD.
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading( true );
		appCommon.appDataMain _DataMain = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_Main, 0 ) as appCommon.appDataMain;
		_DataMain.m_nShopMoveSaveTab = (int)UIDefineInfo.eItemShopTabType.GOLD;
		if( false == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_bOwnedItemPacketReceive )
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.SendPacketItemList();
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
		}
	}

	//- 보강에서 사용되는 선수 하나를 목록에서 제거 
	public void RemoveMaterialCard(T_stPlayerInfo m_PlayerInfo)
	{
		// Cards are matched by m_serialPlayer rather than by object, so a different T_stPlayerInfo
		// instance for the same player still matches.
		appLog.Log("RemoveMaterialCard : " + m_PlayerInfo);
		gobMaterialList = gobTopGrid.GetComponent<TutoringMaterialList>();

		for (int i = 0; i < gobMaterialList.gob.Count; i++)
		{
			TutoringSelectItem _csSelectItem = gobMaterialList.gob[i].GetComponent<TutoringSelectItem>();

			if (null != _csSelectItem)
			{
				if (_csSelectItem.m_PlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == m_PlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
				{
					appLog.Log("RemoveCard [" + i + "] : " + m_PlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

					// The linked bottom-list item has its icon reset and its card type set to
					// None, so it shows as unselected and can be picked again.
					if (null != _csSelectItem.gobBottomItem)
					{
						_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().SetIconState(false);
						_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().m_eCardType = TutoringBottomListItem.eCardType.None;
					}

					// The slot object is destroyed and also removed from the grid's gob list, so
					// later loops over gob no longer see it.
					Destroy(gobMaterialList.gob[i].gameObject);
					gobMaterialList.gob.Remove(gobMaterialList.gob[i]);

					// The manager list is searched for the passed object itself, so the entry is
					// removed only when the caller passes the same instance that was added.
					if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Contains(m_PlayerInfo) == true)
					{
						utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Remove(m_PlayerInfo);
					}

					// When a target is set and the removed card's license row has the same
					// original-player index as the target, isTutoringPerpect is set to true.
					if (utilCommon.utilSingleTon<TutoringMgr>.Instance.CheckInTargetCard() == true)
					{
						hdLicensePlayer _dataLicensePlayer = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, _csSelectItem.m_PlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

						if (null != _dataLicensePlayer)
						{
							if (_dataLicensePlayer.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
							{
								if (utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect == false)
								{
									utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect = true;
								}
							}
						}
					}
				}
			}
		}

		// Once the last material is gone, the empty-list placeholder and the no-money panel come
		// back, and isTutoringPerpect is cleared.
		if (gobMaterialList.gob.Count == 0)
		{
			gobNoTopList.SetActive(true);
			gobNoMoney.SetActive(true);
			gobOKMoney.SetActive(false);
			if (utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect == true)
			{
				utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect = false;
			}
		}

		// The remaining slots are laid out again before the price and the OK button are recomputed
		// from the new state.
		gobMaterialList.SetPosition();
		SetTutoringMoney();
		OKButtonState();
	}

	//- 보강에 적용된 선수 초기화
	public void RemoveAllCard()
	{
		// Clears the target and every material in four stages: it resets the target's bottom-list
		// item, rebuilds the candidate list, destroys the top-grid slots of every remaining
		// material, and finally empties m_listTutoringList.
		appLog.Log("RemoveAllCard");
		gobNoMoney.SetActive(true);
		gobOKMoney.SetActive(false);

		// Nothing is changed when there is no target-card component, apart from the money panels
		// switched above.
		if (null == csTutoringTargetCard)
		{
			appLog.LogError("null == csTutoringTargetCard");
			return;
		}

		isApplyTargetCard = false;

		TutoringSelectItem _csSelectItem = new TutoringSelectItem();
		// The target card object carries a TutoringSelectItem whose gobBottomItem links back to
		// the bottom-list entry it came from.
		_csSelectItem = csTutoringTargetCard.gobTargetCard.GetComponent<TutoringSelectItem>();
		T_stPlayerInfo pTargetPlayerInfo = csTutoringTargetCard.m_PlayerInfo;

		if (null != _csSelectItem.gobBottomItem)
		{
			_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().SetIconState(false);
			_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().m_eCardType = TutoringBottomListItem.eCardType.None;
		}
		else
		{
			appLog.Log("null == csSelectItem.gobBottomItem");
		}

		// The target is removed from m_listTutoringList first, so the loop below only has material
		// entries left to match against the grid.
		if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Contains(pTargetPlayerInfo) == true)
		{
			utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Remove(pTargetPlayerInfo);
		}

		// m_TargetCardInfo is cleared before the lists are rebuilt, because both list builders
		// skip any entry whose serial matches it; the former target therefore shows up again as a
		// candidate.
		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo = null;
		csTutoringTargetCard.gobTargetCard.SetActive(false);
		csTutoringTargetCard.m_PlayerInfo = null;
		csTutoringTargetCard.SetCardStateObj();

		// With kind A, the BEST tab is chosen when the manager has any best players and RESERVE is
		// chosen otherwise. Kind B always rebuilds the material list and leaves m_ePlayerType as
		// it is.
		if (m_eSelectKind == SELECTKIND.A)
		{
			if (0 < utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listBestPlayers.Count)
			{
				m_ePlayerType = PLAYERTYPE.BEST;
				MakeALLPlayersList();
			}
			else
			{
				m_ePlayerType = PLAYERTYPE.RESERVE;
				MakeMaterialPlayersList();
			}
		}
		else
		{
			MakeMaterialPlayersList();
		}

		gobMaterialList = gobTopGrid.GetComponent<TutoringMaterialList>();

		// For each remaining material, every grid slot with the same serial is reset on its bottom
		// item and destroyed.
		for (int j = 0; j < utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count; j++)
		{
			T_stPlayerInfo pPlayerInfo = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[j];

			for (int i = 0; i < gobMaterialList.gob.Count; i++)
			{
				_csSelectItem = gobMaterialList.gob[i].GetComponent<TutoringSelectItem>();

				if (null != _csSelectItem)
				{
					if (_csSelectItem.m_PlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
					{
						if (null != _csSelectItem.gobBottomItem)
						{
							_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().m_eCardType = TutoringBottomListItem.eCardType.None;
							_csSelectItem.gobBottomItem.GetComponent<TutoringBottomListItem>().SetIconState(false);
						}

						Destroy(gobMaterialList.gob[i].gameObject);
						gobMaterialList.gob.Remove(gobMaterialList.gob[i]);
					}
				}
			}
		}

		// The manager list is emptied only after the slots it described have been destroyed.
		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Clear();

		gobNoTopList.SetActive(false);

		gobMaterialList.SetPosition();

		SetTutoringMoney();

		OKButtonState();
	}

	// 유형 선택 
	private void RecvPlayerKind(object val)
	{
		// val must be a boxed int; unboxing any other boxed type throws InvalidCastException.
		appLog.Log("value : " + (int)val);

		m_eSelectKind = (SELECTKIND)(int)val;

		if (isApplyTargetCard == false)
		{
			// This branch runs only while no target is applied: 0 shows best players and any other
			// value shows the material list.
			if ((int)val == 0)
			{
				m_ePlayerType = PLAYERTYPE.BEST;
				MakeALLPlayersList();
			}
			else
			{
				m_ePlayerType = PLAYERTYPE.RESERVE;
				MakeMaterialPlayersList();
			}
		}
		else
		{
			// Once a target is applied, the material list is always shown, whatever kind was
			// chosen.
			m_ePlayerType = PLAYERTYPE.RESERVE;
			MakeMaterialPlayersList();
		}
	}

	/// <summary>
	/// Rebuilds m_listCurList from the manager's best-player list. It keeps only players of the
	/// selected kind and leaves out the current target card, then applies the position sort and
	/// updates the count label.
	/// </summary>
	private void MakeALLPlayersList()
	{
		appLog.Log("MakeALLPlayersList ModifyKind : " + m_eSelectKind);

		// Empties the list object currently held by m_listCurList; that field is given a new list
		// further down, so anything still holding the old reference sees it empty.
		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList.Clear();

		UISprite _sprBestPlayerBtn = gobBestPlayerBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<UISprite>();
		UISprite _sprReservePlayerBtn = gobReservePlayerBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<UISprite>();
		UILabel _lblBestPlayerBtn = gobBestPlayerBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>();
		UILabel _lblReservePlayerBtn = gobReservePlayerBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>();
		int _nPosType = 0;	// 0 ~ 4

		// _nPosType stays 0 while the sort type is None; otherwise it takes the enum's int value.
		if (csPositionSelect.ePlayerPositionSortType != TutoringPosition.ePositionSortType.ePositionSort_None)
		{
			_nPosType = (int)csPositionSelect.ePlayerPositionSortType;
		}

		// The active tab gets an opaque white label and sprite btn01; the inactive tab gets a grey
		// label with alpha 160 and sprite btn02.
		if (m_ePlayerType == PLAYERTYPE.RESERVE)
		{
			gobClickNoBottom.SetActive(false);

			_lblBestPlayerBtn.color = new Color32(140, 140, 140, 160);
			_lblReservePlayerBtn.color = new Color32(255, 255, 255, 255);
			_sprBestPlayerBtn.spriteName = "Tutoring_leftbox_btn02";
			_sprReservePlayerBtn.spriteName = "Tutoring_leftbox_btn01";
		}
		else
		{
			_lblBestPlayerBtn.color = new Color32(255, 255, 255, 255);
			_lblReservePlayerBtn.color = new Color32(140, 140, 140, 160);
			_sprBestPlayerBtn.spriteName = "Tutoring_leftbox_btn01";
			_sprReservePlayerBtn.spriteName = "Tutoring_leftbox_btn02";
		}

		listTargetKind = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listBestPlayers;

		// When m_listBestPlayers is null, the screen keeps its old count and position state, but
		// m_listCurList has still been cleared above.
		if (listTargetKind != null)
		{
			List<T_stPlayerInfo> spPlayerInfo = new List<T_stPlayerInfo>();

			if (listTargetKind.Count > 0)
			{
				for (int i = 0; i < listTargetKind.Count; ++i)
				{
					if (m_eSelectKind == SELECTKIND.A)
					{
						if (listTargetKind[i].m_ePlayerKind == ePlayerKind.ePlayerKind_1)
						{
							// For kind A, gobClickNoBottom is shown while a target exists and
							// hidden while none does; the kind B branch never changes it.
							if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null)
							{
								gobClickNoBottom.SetActive(true);
								// The target player itself is never offered as a candidate.
								if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == listTargetKind[i].m_stPlayerInfoBasic.m_serialPlayer)
								{
									continue;
								}
							}
							else
							{
								gobClickNoBottom.SetActive(false);
							}
							spPlayerInfo.Add(listTargetKind[i]);
						}
					}
					else if (m_eSelectKind == SELECTKIND.B)
					{
						if (listTargetKind[i].m_ePlayerKind == ePlayerKind.ePlayerKind_2)
						{
							if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null)
							{
								if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == listTargetKind[i].m_stPlayerInfoBasic.m_serialPlayer)
								{
									continue;
								}
							}
							spPlayerInfo.Add(listTargetKind[i]);
						}
					}
					else
					{
						appLog.LogError("예외타입 : " + m_eSelectKind);
					}
				}
			}

			// A new list replaces the manager's current list instead of being merged into it.
			utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList = spPlayerInfo;

			// Runs only after m_listCurList holds the filtered list.
			csPositionSelect.SetPosition(_nPosType);
			// The label shows the number of candidates left after filtering, for example 7 when 8
			// players match and one of them is the target.
			lblplayerCount.text = string.Format("{0}", spPlayerInfo.Count);
		}
	}

	// 대상 카드 - 2개의 버튼 처리 
	public void MakeMaterialPlayersList()
	{
		appLog.Log("MakeMaterialPlayersList ModifyKind : " + m_eSelectKind);

		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList.Clear();

		UISprite _sprBestPlayerBtn = gobBestPlayerBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<UISprite>();
		UISprite _sprReservePlayerBtn = gobReservePlayerBtn.GetComponent<ObjectData>().GetObject(0).GetComponent<UISprite>();
		UILabel _lblBestPlayerBtn = gobBestPlayerBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>();
		UILabel _lblReservePlayerBtn = gobReservePlayerBtn.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>();
		int _nPosType = 0;	// 0 ~ 4

		if (csPositionSelect.ePlayerPositionSortType != TutoringPosition.ePositionSortType.ePositionSort_None)
		{
			_nPosType = (int)csPositionSelect.ePlayerPositionSortType;
		}

		if (m_ePlayerType == PLAYERTYPE.RESERVE)
		{
			_sprBestPlayerBtn.spriteName = "Tutoring_leftbox_btn02";
			_sprReservePlayerBtn.spriteName = "Tutoring_leftbox_btn01";
			_lblBestPlayerBtn.color = new Color32(140, 140, 140, 160);
			_lblReservePlayerBtn.color = new Color32(255, 255, 255, 255);
			gobClickNoBottom.SetActive(false);
		}
		else
		{
			_lblBestPlayerBtn.color = new Color32(255, 255, 255, 255);
			_lblReservePlayerBtn.color = new Color32(140, 140, 140, 160);
			_sprBestPlayerBtn.spriteName = "Tutoring_leftbox_btn01";
			_sprReservePlayerBtn.spriteName = "Tutoring_leftbox_btn02";
		}

		// This is also a shared reference to the manager's list, not a copy.
		listMaterialKind = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_MaterialListPlayers;

		if (listMaterialKind != null)
		{
			List<T_stPlayerInfo> spPlayerInfo = new List<T_stPlayerInfo>();
			List<T_stPlayerInfo> spPlayerInfoPerfect = new List<T_stPlayerInfo>();
			List<T_stPlayerInfo> spPlayerInfoPerfectSort = new List<T_stPlayerInfo>();

			if (listMaterialKind.Count > 0)
			{
				for (int i = 0; i < listMaterialKind.Count; ++i)
				{
					if (m_eSelectKind == SELECTKIND.A)
					{
						if (listMaterialKind[i].m_ePlayerKind == ePlayerKind.ePlayerKind_1)
						{
							if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null)
							{
								if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == listMaterialKind[i].m_stPlayerInfoBasic.m_serialPlayer)
								{
									continue;
								}
							}

							// A player whose license row is missing falls into the normal group,
							// because the null check fails the match.
							hdLicensePlayer _dataLicensePlayer = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, listMaterialKind[i].m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

							if (null != _dataLicensePlayer &&
								_dataLicensePlayer.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
							{
								spPlayerInfoPerfect.Add(listMaterialKind[i]);
							}
							else
							{
								spPlayerInfo.Add(listMaterialKind[i]);
							}
						}
					}
					else if (m_eSelectKind == SELECTKIND.B)
					{
						if (listMaterialKind[i].m_ePlayerKind == ePlayerKind.ePlayerKind_2)
						{
							if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null)
							{
								if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == listMaterialKind[i].m_stPlayerInfoBasic.m_serialPlayer)
								{
									continue;
								}
							}

							hdLicensePlayer _dataLicensePlayer = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, listMaterialKind[i].m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

							if (null != _dataLicensePlayer &&
								_dataLicensePlayer.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
							{
								spPlayerInfoPerfect.Add(listMaterialKind[i]);
							}
							else
							{
								spPlayerInfo.Add(listMaterialKind[i]);
							}
						}
					}
					else
					{
						appLog.LogError("예외타입 : " + m_eSelectKind);
					}
				}
			}

			// A higher grade sorts first and equal grades compare as 0. List.Sort is not stable,
			// so players with the same grade may come out in any order; for example, grades 3, 5,
			// 4 become 5, 4, 3.
			spPlayerInfoPerfect.Sort(delegate (T_stPlayerInfo objA, T_stPlayerInfo objB)
			{
				if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
				{
					return -1;
				}
				else if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
				{
					return 1;
				}

				return 0;
			});

			spPlayerInfo.Sort(delegate (T_stPlayerInfo objA, T_stPlayerInfo objB)
			{
				if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
				{
					return -1;
				}
				else if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
				{
					return 1;
				}

				return 0;
			});

			// When matching players exist, spPlayerInfoPerfectSort becomes that same list object
			// and the others are appended to it; otherwise the others go into the empty list
			// created above. For example, matching [P1] and others [O1, O2] give [P1, O1, O2].
			if (0 < spPlayerInfoPerfect.Count)
			{
				spPlayerInfoPerfectSort = spPlayerInfoPerfect;
			}

			for (int i = 0; i < spPlayerInfo.Count; i++)
			{
				spPlayerInfoPerfectSort.Add(spPlayerInfo[i]);
			}

			utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList = spPlayerInfoPerfectSort;
			csPositionSelect.SetPosition(_nPosType);
			lblplayerCount.text = string.Format("{0}", spPlayerInfoPerfectSort.Count);
		}
	}

	/// <summary>
	/// Recomputes the cost label and the growth preview from m_listTutoringList, skipping entry 0,
	/// the target. Each material adds its grade's AbilExpand money, and its experience is price
	/// times m_nTakeExpPer percent. Only materials with the same original player as the target feed
	/// the added-experience gauge.
	/// </summary>
	public void SetTutoringMoney()
	{
		gobNoMoney.SetActive(false);
		gobOKMoney.SetActive(true);

		// m_listBeforeTutoring gets a fresh object on every recalculation.
		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listBeforeTutoring = new TutoringMgr.spPlayerSavePercent();

		long _m64Money = 0;
		float _nSubValue = 0;
		float _nAddValue = 0;
		int _nAddExp = 0;

		// At least the target plus one material is needed. With only the target, the stats show
		// its basic data; with an empty list, they are reset.
		if (1 < utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count)
		{
			_nAddExp = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count - 1;

			for (int i = 1; i < utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count; ++i)
			{
				T_stPlayerInfo _spPlayerInfo = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[i];
				int _nGrade = PlayerFunction.GetPlayerGrade(_spPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility);

				// The grade is cast to ushort to serve as the AbilExpand row key; a material whose
				// grade has no row adds neither money nor experience.
				hdAbilExpand hdAbilExpandData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)_nGrade) as hdAbilExpand;

				if (hdAbilExpandData != null)
				{
					_m64Money = _m64Money + hdAbilExpandData.m_nMoney;

					// For example, price 1000 with m_nTakeExpPer 50 gives 1000 × 0.5 = 500. The
					// percentage is multiplied in double and then cast to float.
					float fMaterialExp = _spPlayerInfo.m_nPrice * (float)((float)hdAbilExpandData.m_nTakeExpPer * 0.01);

					// 대상선수 성장 보여주기 
					csTutoringTargetCard.comTargetAbilityStats.SetPlayerExp(_spPlayerInfo.m_nPrice, _nGrade, utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[i].m_stPlayerInfoBasic.m_eBestPosition);

					hdLicensePlayer _dataLicensePlayerExp = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, _spPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

					if (null != _dataLicensePlayerExp)
					{
						if (_dataLicensePlayerExp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
						{
							_nAddValue += fMaterialExp;
						}
					}

					_nSubValue += fMaterialExp;
				}
			}

			if (_nSubValue < 0)
			{
				_nSubValue = 0;
			}

			if (_nAddValue < 0)
			{
				_nAddValue = 0;
			}

			// The gauge is only updated when at least one matching material contributed
			// experience.
			if (_nAddValue > 0)
			{
				csTutoringTargetCard.comTargetAbilityStats.SetAddExperienceGauge(_nAddValue);
			}

			// The "###,##0" format groups thousands and keeps at least one digit: 1234567 becomes
			// 1,234,567 and 0 becomes 0, with separators taken from the current culture.
			lbl_TutoringPrice.text = string.Format("{0}", _m64Money.ToString("###,##0"));
			lbl_TutoringPrice.color = new Color32(255, 255, 255, 255);
		}
		else
		{
			gobNoMoney.SetActive(true);
			gobOKMoney.SetActive(false);

			if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count != 0)
			{
				csTutoringTargetCard.comTargetAbilityStats.SetBasicData(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo);
			}
			else
			{
				csTutoringTargetCard.comTargetAbilityStats.InitData();
			}
		}
	}

	/// <summary>
	/// Both are filled by SetMaxExperienceLevel, which Start calls before any card can be selected.
	/// </summary>
	private int iMaxExperienceLevel;
	private int iMaxExp;

	//- 능력치 최대 경험치 구하기
	public void SetMaxExperienceLevel()
	{
		// iMaxExperienceLevel is set to the number of rows in the experience table, and iMaxExp to
		// the experience value of the row whose index is count - 1.
		iMaxExperienceLevel = 0;
		dataCommon.dataLinkBase _dataPlayerExp = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerExp);
		List<dataCommon.IBaseData> listPlayerExp = _dataPlayerExp.GetLinked();

		foreach (dataCommon.IBaseData o in listPlayerExp)
		{
			iMaxExperienceLevel++;
		}

		// The match is by each row's GetIndex value, not by list position. Ten rows indexed 0 to 9
		// give level 10 and the value of row 9; if no row's index equals count − 1, iMaxExp keeps
		// its previous value.
		foreach (dataCommon.IBaseData o in listPlayerExp)
		{
			hdPlayerExp _dataPlayerInfoExp = o as hdPlayerExp;

			if (o.GetIndex() == (iMaxExperienceLevel - 1))
			{
				iMaxExp = _dataPlayerInfoExp.m_nExpValue;
			}
		}
	}

	/// <summary>
	/// Lets the OK button's tweens restart only when the button goes from disabled to enabled, not
	/// on every refresh.
	/// </summary>
	private bool isOnOKBtn;
	// 보강박스에 선수 선택 
	public void SetSelectCard(GameObject gobBottom)
	{
		// Cards are added only while the top grid has fewer than five child transforms; otherwise
		// the call does nothing, not even OKButtonState.
		if (5 > gobTopGrid.transform.childCount)
		{
			if (!gobTopGrid.activeSelf)
			{
				// The template is activated before cloning so the clone starts active, and it is
				// switched off again right after.
				gobTopBasicItem.SetActive(true);
			}

			GameObject item = NGUITools.AddChild(gobTopGrid, gobTopBasicItem);
			// The name uses the child count after the new child is added, so the third card added
			// to an empty grid is named from 3.
			item.name = string.Format("Item_{0:00}", gobTopGrid.transform.childCount.ToString());
			gobTopBasicItem.SetActive(false);

			TutoringSelectItem _csSelectItem = item.GetComponent<TutoringSelectItem>();
			if (null != _csSelectItem)
			{
				gobNoTopList.SetActive(false);
				item.SetActive(true);
				// nCardCount is the new card's zero-based slot, 0 for the first card; it selects
				// the position below.
				int nCardCount = gobTopGrid.transform.childCount - 1;
				gobTopGrid.GetComponent<TutoringMaterialList>().gob.Add(item);
				// The slot shows the bottom item's player data and keeps a link to that bottom
				// object, so the removal paths can reset its icon later.
				_csSelectItem.m_pPlayCard.SetData(gobBottom.GetComponent<TutoringBottomListItem>().m_PlayerInfo, false);
				_csSelectItem.m_PlayerInfo = gobBottom.GetComponent<TutoringBottomListItem>().m_PlayerInfo;
				_csSelectItem.gobBottomItem = gobBottom;

				// The same-player badge is only set while a target exists; without one, the clone
				// keeps whatever state the template gave it.
				if (utilCommon.utilSingleTon<TutoringMgr>.Instance.CheckInTargetCard() == true)
				{
					hdLicensePlayer _dataLicensePlayer = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, _csSelectItem.m_PlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

					if (null != _dataLicensePlayer &&
						_dataLicensePlayer.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
					{
						_csSelectItem.gobSamePlayer.SetActive(true);
					}
					else
					{
						_csSelectItem.gobSamePlayer.SetActive(false);
					}
				}

				// The MAX mark is only checked for players at or beyond the last level in the
				// experience table; iMaxExperienceLevel is 0 when the table is empty, which skips
				// the check.
				if (0 != iMaxExperienceLevel && iMaxExperienceLevel - 1 <= _csSelectItem.m_PlayerInfo.m_byExperienceLevel)
				{
					// 최대 능력치 도달 
					if (utilCommon.utilSingleTon<TutoringMgr>.Instance.CheckFullAbilityExpand(_csSelectItem.m_PlayerInfo) == true)
					{
						_csSelectItem.gobMax.SetActive(true);
					}
					else
					{
						_csSelectItem.gobMax.SetActive(false);
					}
				}
				else
				{
					_csSelectItem.gobMax.SetActive(false);
				}

				// Slots 0 to 4 each get a fixed local position, with x growing left to right and z
				// lowered by 20 per slot. The position is also stored in vecOriPosition; any other
				// count leaves the cloned position unchanged.
				switch (nCardCount)
				{
				case 0:
					{
						item.transform.localPosition = new Vector3(23, -16, 0);
						_csSelectItem.vecOriPosition = item.transform.localPosition;
					}
					break;
				case 1:
					{
						item.transform.localPosition = new Vector3(116, -16, -20);
						_csSelectItem.vecOriPosition = item.transform.localPosition;
					}
					break;
				case 2:
					{
						item.transform.localPosition = new Vector3(210, -16, -40);
						_csSelectItem.vecOriPosition = item.transform.localPosition;
					}
					break;
				case 3:
					{
						item.transform.localPosition = new Vector3(302, -16, -60);
						_csSelectItem.vecOriPosition = item.transform.localPosition;
					}
					break;
				case 4:
					{
						item.transform.localPosition = new Vector3(396, -16, -80);
						_csSelectItem.vecOriPosition = item.transform.localPosition;
					}
					break;
				default:
					break;
				}
			}
			else
			{
				appLog.LogError("null == csSelectItme");
			}

			OKButtonState();
		}
	}

	// 버튼 OK 버튼 
	private void OKButtonState()
	{		
		// With no cards, the collider is turned off and the label greyed. On the first refresh
		// that finds a card, the collider is turned on and the scale and colour tweens restart
		// once.
		TutoringMaterialList materialList = gobTopGrid.GetComponent<TutoringMaterialList>();

		if (1 > materialList.gob.Count)
		{
			gobOKButton.GetComponent<BoxCollider>().enabled = false;
			UILabel _lblOKButtonText = gobOKButton.GetComponentInChildren<UILabel>();
			_lblOKButtonText.color = new Color32(139, 139, 139, 255);
			isOnOKBtn = false;
		}

		if (0 < materialList.gob.Count)
		{
			if (false == isOnOKBtn)
			{
				gobOKButton.GetComponent<BoxCollider>().enabled = true;
				gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenScale>().Reset();
				gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenColor>().Reset();
				gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenScale>().enabled = true;
				gobOKButton.GetComponentInChildren<UILabel>().GetComponent<TweenColor>().enabled = true;
				isOnOKBtn = true;
			}
		}
	}

	/// <summary>
	/// Set when the request is sent and cleared in AfterTutoring; while it is set, ClickOKButton
	/// opens no further confirm popup.
	/// </summary>
	public bool isCheckPacket;

	// 보강하기 버튼 
	private void ClickOKButton()
	{
		// Nothing happens without team data, or when m_listTutoringList holds fewer than two
		// entries (the target plus at least one material).
		appCommon.appDataTeamBasic _dataTeamBasic = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0) as appCommon.appDataTeamBasic;
		if (_dataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		long _m64Money = 0;

		if (1 < utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count)
		{
			if (_m64Money > _dataTeamBasic.m_stTeamBasic.m_n64Fund)
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, string.Format("$KeyString:UI_TEXT_pop_88"), gameObject, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
				return;
			}

			// The request is not sent here. The method name "ClickOKButton_Send" and this
			// gameObject are handed to the popup, and the request is only sent when that callback
			// fires.
			if (isCheckPacket == false)
			{
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, string.Format("{0}", "$KeyString:UI_PlayerTutor_Main_11"), gameObject, "ClickOKButton_Send", null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
			}
		}
		else
		{
			return;
		}
	}

	/// <summary>
	/// Builds the request with entry 0 of m_listTutoringList as the target serial and entries 1 to
	/// 5 as Res1 to Res5, depending on the list length. For example, a count of 3 fills Res1 from
	/// entry 1 and Res2 from entry 2; counts outside 2 to 6 set no material serials.
	/// </summary>
	private void ClickOKButton_Send()
	{
		appCommon.appDataLogin dataLogin = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0) as appCommon.appDataLogin;
		if (dataLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
			return;
		}

		// Set before sending, so ClickOKButton opens no second confirm popup while this request is
		// outstanding.
		isCheckPacket = true;
		CPT_ABIL_EXPAND_UB_RQ_EXP sendPacket = new CPT_ABIL_EXPAND_UB_RQ_EXP();
		sendPacket.m_keyRoute = dataLogin.m_serialUser;
		// Indexing entry 0 throws when the list is empty, so this callback relies on ClickOKButton
		// having checked that at least two entries exist.
		sendPacket.m_serialPlayer = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[0].m_stPlayerInfoBasic.m_serialPlayer;
		appLog.Log("타겟 카드 : " + sendPacket.m_serialPlayer);

		switch (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count)
		{
		case 2:
			sendPacket.m_serialPlayerRes1 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[1].m_stPlayerInfoBasic.m_serialPlayer;
			break;
		case 3:
			sendPacket.m_serialPlayerRes1 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[1].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes2 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[2].m_stPlayerInfoBasic.m_serialPlayer;
			break;
		case 4:
			sendPacket.m_serialPlayerRes1 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[1].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes2 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[2].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes3 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[3].m_stPlayerInfoBasic.m_serialPlayer;
			break;
		case 5:
			sendPacket.m_serialPlayerRes1 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[1].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes2 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[2].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes3 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[3].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes4 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[4].m_stPlayerInfoBasic.m_serialPlayer;
			break;
		case 6:
			sendPacket.m_serialPlayerRes1 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[1].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes2 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[2].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes3 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[3].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes4 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[4].m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialPlayerRes5 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList[5].m_stPlayerInfoBasic.m_serialPlayer;
			break;
		default:
			break;
		}

		// 네트워크 로딩 막기
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log(string.Format("CPT_ABIL_EXPAND_UB_RQ_EXP 패킷 보냄.   m_keyRoute : {0},  타겟카드 m_serialPlayer : {1}", dataLogin.m_serialUser, sendPacket.m_serialPlayer));
	}


	//- 능력치 성장 뒤로가기
	private void OnClickBackButton()
	{
		#region server code
		// 보강 직전의 타겟 선수  능력치 정보 초기화
		utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp = new TutoringMgr.spPlayerExp();
		#endregion server code

		// 네트워크 로딩 막기
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

		#region server code
		// Returns to BaseTeam when appUIMgr's m_bBackToMainRobby flag is set, and to PlayerManager
		// otherwise.
		CLoadScene LoadScene = CLoadScene.Allocator(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_bBackToMainRobby == true ? appMgr.eUIType.BaseTeam : appMgr.eUIType.PlayerManager);
		#endregion server code
		LoadScene.ChangeScene();
	}

	/// <summary>
	/// Clears the send and OK-button flags, shows the updated target in a detail popup, refreshes
	/// the money, clears every card, and finally removes the input blocker. The early returns also
	/// remove the blocker, so the screen never stays locked.
	/// </summary>
	public void AfterTutoring()
	{
		isCheckPacket = false;
		isOnOKBtn = false;

		if (utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo == null)
		{
			gobNoClickBoxCollider.SetActive(false);
			return;
		}

		appCommon.appDataPlayer _appDicData = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0) as appCommon.appDataPlayer;
		appCommon.appDataTransferMarket _appTransferMarketData = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0) as appCommon.appDataTransferMarket;
		
		if (_appDicData == null)
		{
			gobNoClickBoxCollider.SetActive(false);
			return;
		}

		T_stPlayerInfo _Player = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo;
		T_stPlayerAbilityExpand _dicPlayerAbilityInfoExp = new T_stPlayerAbilityExpand();

		// Ability data is looked up first in the player table and then in the transfer-market
		// table; if neither has it, the default built above is kept.
		if ( _appDicData.DicPlayerAbilityInfo.TryGetValue(_Player.m_stPlayerInfoBasic.m_serialPlayer, out _dicPlayerAbilityInfoExp) == false)
		{
			if( _appTransferMarketData != null )
			{
				if( _appTransferMarketData.m_dicPlayerAbilityInfo.TryGetValue(_Player.m_stPlayerInfoBasic.m_serialPlayer, out _dicPlayerAbilityInfoExp) == true )
					_dicPlayerAbilityInfoExp = _appTransferMarketData.m_dicPlayerAbilityInfo[_Player.m_stPlayerInfoBasic.m_serialPlayer];
			}
		}

		// The detail popup prefab is loaded directly from local resources and added as a child of
		// this screen.
		GameObject gobDetailInfoResource = utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_DetailInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;
		GameObject _gobResult = NGUITools.AddChild(this.gameObject, gobDetailInfoResource);
		_gobResult.transform.localPosition = new Vector3(0f, 0f, -200f);
		DetailInfo _csPopUI = _gobResult.GetComponent<DetailInfo>();

		// The popup is told to destroy its own root object when it closes.
		_csPopUI.gobDestroyTarget = _gobResult;
		// _Player is read before RemoveAllCard runs, because RemoveAllCard sets m_TargetCardInfo
		// to null.
		_csPopUI.SetData(_Player, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		SetMoney();
		RemoveAllCard();
		gobNoClickBoxCollider.SetActive(false);
	}

	/// <summary>
	/// Counts material cards that have finished the animation chain; TutoringAniStart resets it to
	/// 0.
	/// </summary>
	private int iEndAni;

	/// <summary>
	/// Blocks input with gobNoClickBoxCollider and restarts the effect scale tween on every
	/// top-grid card. When a target exists and any material shares the target's original player, it
	/// sets isTutoringPerpect.
	/// </summary>
	public void TutoringAniStart()
	{
		gobNoClickBoxCollider.SetActive(true);
		iEndAni = 0;

		TutoringMaterialList materialList = gobTopGrid.GetComponent<TutoringMaterialList>();

		for (int i = 0; i < materialList.gob.Count; i++)
		{
			GameObject _gob = materialList.gob[i];
			// iTween.Init prepares each card object before tweens are run on it later in the
			// chain.
			iTween.Init(_gob);

			TutoringSelectItem csSelectItem = _gob.GetComponent<TutoringSelectItem>();
			csSelectItem.gobTutoringEffect.SetActive(true);
			csSelectItem.sprTutoringEffect.GetComponent<TweenScale>().Reset();
			csSelectItem.sprTutoringEffect.GetComponent<TweenScale>().enabled = true;

			if (utilCommon.utilSingleTon<TutoringMgr>.Instance.CheckInTargetCard() == true)
			{
				hdLicensePlayer _dataLicensePlayer = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, csSelectItem.m_PlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer) as hdLicensePlayer;

				if (null != _dataLicensePlayer)
				{
					if (_dataLicensePlayer.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
					{
						if (utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect == false)
						{
							utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Stops each card's scale tween, hides its card face and restarts its alpha tween.
	/// </summary>
	private void TutoringMaterialAlphaAni()
	{
		TutoringMaterialList materialList = gobTopGrid.GetComponent<TutoringMaterialList>();
		for (int i = 0; i < materialList.gob.Count; i++)
		{
			GameObject _gob = materialList.gob[i];
			TutoringSelectItem csSelectItem = _gob.GetComponent<TutoringSelectItem>();

			if (csSelectItem.sprTutoringEffect.GetComponent<TweenScale>().enabled == true)
			{
				csSelectItem.sprTutoringEffect.GetComponent<TweenScale>().enabled = false;
			}

			if (csSelectItem.gobCard.activeSelf == true)
			{
				csSelectItem.gobCard.SetActive(false);
			}
			csSelectItem.sprTutoringEffect.GetComponent<TweenAlpha>().Reset();
			csSelectItem.sprTutoringEffect.GetComponent<TweenAlpha>().enabled = true;
		}
	}

	/// <summary>
	/// Walks the cards from last to first, so the last card starts at once and each earlier one
	/// waits 0.1 s longer; with three cards, index 2 waits 0, index 1 waits 0.1 and index 0 waits
	/// 0.2.
	/// </summary>
	private void TutoringMaterialMoveAni()
	{
		TutoringMaterialList materialList = gobTopGrid.GetComponent<TutoringMaterialList>();
		int nCount = 0;
		for (int i = materialList.gob.Count - 1; i > -1; i--)
		{
			GameObject _gob = materialList.gob[i];
			TutoringSelectItem csSelectItem = _gob.GetComponent<TutoringSelectItem>();

			if (csSelectItem.sprTutoringEffect.GetComponent<TweenAlpha>().enabled == true)
			{
				csSelectItem.sprTutoringEffect.GetComponent<TweenAlpha>().enabled = false;
			}

			GameObject _gobMoveEffect = csSelectItem.sprTutoringEffect.gameObject;
			float fDelayTime = nCount * 0.1f;

			// After the 0.3 s rotation, iTween calls TutoringMaterialRotateAni by name on this
			// gameObject, passing the card object as its parameter.
			iTween.RotateBy(_gobMoveEffect, iTween.Hash("z", 1, "time", 0.3f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.none, "delay", fDelayTime, "onCompleteTarget", gameObject, "onComplete", "TutoringMaterialRotateAni", "oncompleteparams", _gob));
			nCount++;
		}
	}

	//- 각각의 카드를 상대지점으로 이동 
	private void TutoringMaterialRotateAni(GameObject gob)
	{
		// Second step of the chain: starts an endlessly looping spin of the effect and, in
		// parallel, scales it to 70 by 85 over 0.3 s; when the scale finishes, the card is passed
		// on to TutoringMaterialMoveToTartgetAni.
		TutoringSelectItem csSelectItem = gob.GetComponent<TutoringSelectItem>();
		GameObject _gobMoveEffect = csSelectItem.sprTutoringEffect.gameObject;
		// nCount is local and reset to 0 on each call, so fDelayTime is always 0 here and the per-card
		// stagger comes only from the delay set in TutoringMaterialMoveAni.
		int nCount = 0;

		float fDelayTime = nCount * 0.1f;

		iTween.RotateBy(_gobMoveEffect, iTween.Hash("z", 1, "time", 1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "delay", fDelayTime));
		iTween.ScaleTo(_gobMoveEffect, iTween.Hash("x", 70, "y", 85, "time", 0.3f, "easeType", iTween.EaseType.linear, "delay", fDelayTime, "onCompleteTarget", gameObject, "onComplete", "TutoringMaterialMoveToTartgetAni", "oncompleteparams", gob));

		nCount++;
	}

	/// <summary>
	/// Third step: restarts the move effect's alpha tween and moves the card to (-1.2, 0.5) over
	/// 0.3 s, then calls TutoringMaterialDeleteCardAni. Because no islocal flag is given, iTween
	/// treats these as world coordinates, and fDelayTime is always 0 here.
	/// </summary>
	private void TutoringMaterialMoveToTartgetAni(GameObject gob)
	{
		int nCount = 0;

		TutoringSelectItem csSelectItem = gob.GetComponent<TutoringSelectItem>();
		GameObject _gobMoveEffect = csSelectItem.sprTutoringMoveEffect.gameObject;

		float fDelayTime = nCount * 0.1f;

		_gobMoveEffect.GetComponent<TweenAlpha>().Reset();
		_gobMoveEffect.GetComponent<TweenAlpha>().enabled = true;
		iTween.MoveTo(gob, iTween.Hash("x", -1.2, "y", 0.5, "time", 0.3f, "easeType", iTween.EaseType.linear, "delay", fDelayTime, "onCompleteTarget", gameObject, "onComplete", "TutoringMaterialDeleteCardAni", "oncompleteparams", gob));
		nCount++;
	}

	/// <summary>
	/// Last step for each card: hides its effect and counts it. When the count passes
	/// m_listTutoringList.Count − 2, every material has finished; for example, a list of 4 (target
	/// plus 3 materials) gives a threshold of 2, so the third card to finish triggers the
	/// player-list request.
	/// </summary>
	private void TutoringMaterialDeleteCardAni(GameObject gob)
	{
		TutoringSelectItem csSelectItem = gob.GetComponent<TutoringSelectItem>();
		GameObject _gobMoveEffect = csSelectItem.sprTutoringEffect.gameObject;
		_gobMoveEffect.SetActive(false);

		// The threshold is taken from m_listTutoringList at this moment, so the list must still
		// hold the target and materials when the animation ends; RemoveAllCard empties it.
		int _TutorMaterialCount = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Count - 2;
		iEndAni++;

		if (_TutorMaterialCount < iEndAni)
		{
			appCommon.appDataPlayer _dataPlayer = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0) as appCommon.appDataPlayer;
			if (_dataPlayer == null)
			{
				appLog.LogError("선수 정보 얻어오기 실패");
				return;
			}

			// The player table is marked as a Tutoring list with the Basic line-up before the new
			// list is requested.
			_dataPlayer.m_ePlayerListType = UIDefineInfo.ePlayerListType.Tutoring;
			_dataPlayer.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

			appCommon.appDataLogin dataLogin = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0) as appCommon.appDataLogin;
			if (dataLogin == null)
			{
				appLog.LogError("appDataLogin 로그인서버 정보 얻어오기 실패");
				return;
			}

			appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 보냄");

			if (null != _dataPlayer)
			{
				// The player, ability and back-number dictionaries are all cleared before the
				// request goes out.
				_dataPlayer.DicPlayerInfo.Clear();
				_dataPlayer.DicPlayerAbilityInfo.Clear();
				_dataPlayer.m_dicPlayerInfoBacknumber.Clear();
				_dataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();
			}

			if (utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv == true)
			{
				utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv = false;
			}
			CPT_PLAYER_UB_RQ_LIST sendPacket = new CPT_PLAYER_UB_RQ_LIST();

			// 네트워크 로딩 막기
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

			sendPacket.m_keyRoute = dataLogin.m_serialUser;
			// The list request always uses tactic index 1.
			sendPacket.m_nTacticIdx = 1;
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		}
	}

	/// <summary>
	/// Ignored while kind B is selected; with kind A it switches to the BEST tab and rebuilds the
	/// best-player list.
	/// </summary>
	private void ClickBestPlayerBtn()
	{
		if (m_eSelectKind == SELECTKIND.B)
		{
			return;
		}
		m_ePlayerType = PLAYERTYPE.BEST;
		MakeALLPlayersList();
	}

	/// <summary>
	/// Works for either kind, switching to the RESERVE tab and rebuilding the material list.
	/// </summary>
	private void ClickReservePlayerBtn()
	{
		m_ePlayerType = PLAYERTYPE.RESERVE;
		MakeMaterialPlayersList();
	}
}
