/*
 * Lays out the free-agent list as a reusable scrolling grid and keeps the sorted player groups
 * behind it. Awake scales the draggable panel's clip range and derives the column count and cell
 * width from the virtual screen width. SetData groups the trade data's FA players by position
 * category into m_dicPosPlayers on the first call, then DrawFAPlayerList sizes the drag collider
 * to the chosen group and clears the ReusableItemList. SetReusableItem binds a grid index to the
 * matching group entry. The list also holds the card the user last picked, which
 * OnShowFAPlayerInfo opens in a detail panel and SendPacketFormPopup turns into an offer request.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class FAMarketListUI : MonoReusableItemSetter {

	private const float m_con_iItemMaxWidth = 3.0f;
	private const float m_con_fItemSpaceWidth = 300.0f;
	/// <summary>
	/// Row height, used both as the grid cell height and per row in the drag collider height.
	/// </summary>
	private const float m_con_fItemSpaceHeight = 441.0f;
	private const float m_con_fItemStartPosX = 47.0f;
	/// <summary>
	/// Grid start Y and top edge of the drag collider.
	/// </summary>
	private const float m_con_fItemStartPosY = -132.0f;

	UIDefineInfo.PositionCate m_ePositionCate = UIDefineInfo.PositionCate.NONE;
	/// <summary>
	/// Category to players, rebuilt by MakePositionPlayers: ALL holds every player found in the
	/// license table, and each other category holds its subset, all in sorted order.
	/// </summary>
	Dictionary<UIDefineInfo.PositionCate, List<T_stFA_PlayerInfo>> m_dicPosPlayers = new Dictionary<UIDefineInfo.PositionCate, List<T_stFA_PlayerInfo>>();

	public FAMarketUI FAMarketUIScript;
	public GameObject BasicItem;
	public GameObject ListGroupObject;
	public UILabel ComboListLabel;
	public BoxCollider DragBoxCollider;

	public FAMarketListItem m_pSelectPlayer = null;						// SetData 에서 설정.
	public T_stFA_PlayerInfo m_pSelectPlayerInfo = null;				// SetData 에서 설정.
	/// <summary>
	/// Column count from Awake; DrawFAPlayerList divides the player count by it to get the row
	/// count.
	/// </summary>
	private int m_iExpectedHorizontalItemCount = 3;						// FAMarketListUI.Awake 에서 설정.
	/// <summary>
	/// First grid index; SetReusableItem subtracts it, so grid index 1 maps to list entry 0.
	/// </summary>
	private int m_iStartItemIndex = 1;

	public UIDefineInfo.PositionCate GetPositionCate()
	{
		return m_ePositionCate;
	}

	public void SetPositionCate(UIDefineInfo.PositionCate ePositionCate)
	{
		m_ePositionCate = ePositionCate;
	}

	/// <summary>
	/// Gets the ReusableItemList, adding it if missing; on that first add it wires the template
	/// item, the draggable panel on child 0, the list root and this setter. The nested m_ru reads
	/// find the component that was just added, so it is only added once.
	/// </summary>
	ReusableItemList m_ru
	{
		get
		{
			ReusableItemList aru = gameObject.GetComponent<ReusableItemList>();
			if (null == aru)
			{
				aru = gameObject.AddComponent<ReusableItemList>();
				m_ru.m_gobBasicItem = BasicItem;
				m_ru.m_draggablePanel = transform.GetChild(0).gameObject.GetComponent<UIDraggablePanel>();
				m_ru.m_gobListRoot = ListGroupObject;
				m_ru.m_MonoReusableItemSetter = this;
			}

			return aru;
		}
	}

	void Awake()
	{
		// USAGE : expansion adjust some mobile devices.
		Vector2 v_Screen = appConfig.GetVirtualScreen();
		Vector2 p_Screen = new Vector2(Screen.width, Screen.height);
		// Scale of the virtual screen against a 960x640 reference, for example 1136x640 gives
		// (1.18, 1).
		Vector2 expansion = new Vector2(v_Screen.x / 960, v_Screen.y / 640);

		AutoRelocator ar = m_ru.m_draggablePanel.gameObject.GetComponent<AutoRelocator>();
		if (null != ar)
			ar.enabled = false;

		UIPanel panel = m_ru.m_draggablePanel.gameObject.GetComponent<UIPanel>();
		if (null != panel)
		{
			Vector4 v4Clip = panel.clipRange;
			if (v4Clip.sqrMagnitude > float.Epsilon)
			{
				// For screens narrower than 3:2 the vertical scale is taken from the physical
				// aspect instead: 1024x768 gives 960/1024*768/640 = 1.125.
				if(p_Screen.x/p_Screen.y < 1.5f)
					expansion.y = (960.0f / p_Screen.x * p_Screen.y) / 640;

				appLog.Log(string.Format("p.Screen {0} v.Screen {1}, expansion {2} orgClipRange {3}", p_Screen, v_Screen, expansion, v4Clip));
				// 일단 Rect.center + Rect.size 로 사용되는 UIPanel.clipRange 을 UIWidget($Button) 을 양산하는 원형인 드래거블 패널에서 변화 시켜버리자!
				Rect rtClip = new Rect(v4Clip.x - v4Clip.z * 0.5f, v4Clip.y + v4Clip.w * expansion.y * 0.5f, v4Clip.z * expansion.x, -v4Clip.w * expansion.y);
				panel.clipRange = new Vector4(rtClip.xMin + rtClip.width * 0.5f, rtClip.yMin + rtClip.height * 0.5f, rtClip.width, Mathf.Abs(rtClip.height));
			}
		}

		float fDefaultSpacingX = 266.0f;												// 각 셀의 간격 (ReusaltItemList 의 설정 값과 같아야 함.).
		float fMarginLeft = 0.01f;														// 화면 Edge 와 패널 간격.
		int iMarginLeft = (int)(v_Screen.x * fMarginLeft);                              // FA 패널 화면 설정 좌 간격 값.
		int iUseSpacing = ((int)fDefaultSpacingX + iMarginLeft);						// 한 행의 아이템 갯수 산정을 위한 여백 포함 한 셀 간격 값.
		int iMarginLeftRight = iMarginLeft;												// 화면 좌우 여백으로 모든 화면의 0.01 퍼센트 를 합한 값.
		int iMaxVirtualWidth = (int)v_Screen.x - iMarginLeftRight;						// 좌우 여백을 미리 취하고 게산할 가능 한 FA 패널 가용 폭.
		int iExpextedHorizontalItemCount = iMaxVirtualWidth / iUseSpacing;				// 한 행의 아이템 갯수 산정.
		int iAdjustSpacingFactor = iExpextedHorizontalItemCount + 1;					// 계산 된 한 행의 아이템 갯수보다 아이템 하나가 더 배치 될 수 있도록 하기 위한 연산 인자.
		// Worked for a virtual width of 1136: left margin 11, trial spacing 277, usable width
		// 1125, columns 1125/277 = 4, spare width 1136-4*266 = 72, split over 5 gaps gives 14. The
		// final cell width is 280, and the grid starts at x 14.
		int iTotalMarginSpace = (int)v_Screen.x - (int)(iExpextedHorizontalItemCount * fDefaultSpacingX);	// 화면 여유폭 전체를 계산하여 다시 un-clipped UIPanel 을 배치시킴 (+130).
		int iExpectedMarginSpace = iTotalMarginSpace / iAdjustSpacingFactor;					// 새로이 계산된 여유폭 값.
		float fDefaultMarginLeftRight = iExpectedMarginSpace;							// 최종 여유폭으로 부터 얻어진 새로운 화면 여유폭 값.
		iUseSpacing = (int)fDefaultSpacingX + (int)fDefaultMarginLeftRight;				// 한 행의 아이템 갯수 산정을 위한 최종 여백 포함 한 셀 간격 값.

		m_ru.m_Grid_Scroll = UIGrid.Arrangement.Vertical;
		m_ru.m_Grid_CellSize = new Vector3(iUseSpacing, m_con_fItemSpaceHeight, 1.0f);
		m_ru.m_Grid_InitialPosition = new Vector3(fDefaultMarginLeftRight, m_con_fItemStartPosY, -1.0f);
		m_ru.SetStartItemIndex(m_iStartItemIndex);

		// Only the column count is kept; the cell size and start position live in the reusable
		// list.
		m_iExpectedHorizontalItemCount = iExpextedHorizontalItemCount;
		appLog.Log(string.Format("iCntItemHorizontal = {0} / {1} = {2}, LeftMargiin = {3}, Screen {4}", iMaxVirtualWidth, iUseSpacing, iExpextedHorizontalItemCount, fDefaultMarginLeftRight, v_Screen));
	}

	void Start()
	{
		// The template item stays hidden; only its clones are shown.
		BasicItem.SetActive(false);
	}

	/// <summary>
	/// Groups are built only while the category is still NONE, because MakePositionPlayers sets it
	/// to ALL. Later calls redraw the existing groups without reading new trade data, and if the
	/// trade vector is null the category stays NONE and DrawFAPlayerList finds no group.
	/// </summary>
	public void SetData()
	{
		appLog.Log("SetData");

		appDataTrade pTradeData = utilSingleTon<appDataMgr>.Instance.m_pTradeData;

		// 현재 선택 된 포지션, 카테고리 미 처리 항목 체크.
		if (m_ePositionCate == UIDefineInfo.PositionCate.NONE)
		{
			MakePositionPlayers(pTradeData.m_vecFAPlayerInfo);
		}

		DrawFAPlayerList(m_ePositionCate);
    }

	private void DestroyItems()
	{
		for (int i = 0; i < ListGroupObject.transform.childCount; i++)
		{
			Destroy(ListGroupObject.transform.GetChild(i).gameObject);
		}
	}

    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        iIndex -= m_iStartItemIndex;

        List<T_stFA_PlayerInfo> listFAPlayers;
        if (!m_dicPosPlayers.TryGetValue(m_ePositionCate, out listFAPlayers))
        {
            appLog.Log(string.Format("SetReusableItem {0}/{1} : FALSE -- NO FA LIST for Position {2}", iIndex, gobItem.name, m_ePositionCate));
            return false;
        }

        // An index past the end of the group returns false, so no card is filled for it.
        if(listFAPlayers.Count <= iIndex)
		{
			appLog.Log(string.Format("SetReusableItem {0}/{1} : FALSE -- Count {2} ", iIndex, gobItem.name, listFAPlayers.Count));
			return false;
		}

        // Names the item by list index, for example entry 7 becomes itm_PlayerCard_FA_07.
        gobItem.name = string.Format("itm_PlayerCard_FA_{0:D2}", iIndex);
        gobItem.GetComponent<FAMarketListItem>().SetData(listFAPlayers[iIndex]);
        // 각 인스턴스 별 아이템 설정.
        gobItem.GetComponent<FAMarketListItem>().FAMarketListUIScrpit = this;
        gobItem.SetActive(true);
        return true;
    }

	private void DrawFAPlayerList(UIDefineInfo.PositionCate ePosCate)
	{
		Vector2 vScreenSize = appConfig.GetVirtualScreen();

		appLog.Log("DrawFAPlayerList");

		// 분류 별 선수 목록 획득.
		List<T_stFA_PlayerInfo> listFAPlayers;
		// An unknown or empty category logs and returns before touching the collider or the list.
		if(!m_dicPosPlayers.TryGetValue(ePosCate, out listFAPlayers))
		{
			appLog.LogError(string.Format("DrawFAPlayerList : {0} type의 fa 리스트는 없음.", ePosCate));
			return;
		}

		int iItemsPerRow = m_iExpectedHorizontalItemCount;
		// Rows are the integer quotient plus one: 7 players at 3 per row give 3 rows (1323), and
		// exactly 6 players also give 3 rows.
		float fExpectedY = (1 + listFAPlayers.Count / iItemsPerRow) * m_con_fItemSpaceHeight;
		// The collider spans the full virtual width, with its top edge at the start Y and its
		// height extending downward by fExpectedY.
		DragBoxCollider.center = new Vector3(vScreenSize.x / 2.0f, m_con_fItemStartPosY - fExpectedY / 2.0f, 0.0f);
        DragBoxCollider.size = new Vector3(vScreenSize.x, fExpectedY, 0.1f);

		appLog.Log(string.Format("DrawFAPlayerList: listFAPlayers count {0}, m_iExpectedHorizontalItemCount {1},expectedY {2}", listFAPlayers.Count, m_iExpectedHorizontalItemCount, fExpectedY));
		m_ru.Clear();
	}

	private void OnSelectChange()
	{
		// Maps the combo label's key string to a category; any other text keeps the current
		// category and just redraws it.
		switch (ComboListLabel.text)
		{
		case "$KeyString:UI_training_menu_14": m_ePositionCate = UIDefineInfo.PositionCate.ST; break;
		case "$KeyString:UI_training_menu_15": m_ePositionCate = UIDefineInfo.PositionCate.MC; break;
		case "$KeyString:UI_training_menu_16": m_ePositionCate = UIDefineInfo.PositionCate.DC; break;
		case "$KeyString:UI_training_menu_17": m_ePositionCate = UIDefineInfo.PositionCate.GK; break;
		case "$KeyString:UI_training_menu_18": m_ePositionCate = UIDefineInfo.PositionCate.ALL; break;
		}

		DrawFAPlayerList(m_ePositionCate);
	}

	public void OnShowFAPlayerInfo()
	{
		// Loads the detail panel prefab and parents it under root_UI at z -300 so it sits in front
		// of the list.
		GameObject pfbPlayerInfo = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject gobPlayerInfo = NGUITools.AddChild(GameObject.Find("root_UI"), pfbPlayerInfo);
		gobPlayerInfo.transform.localPosition = new Vector3(0.0f, 0.0f, -300f);

		// Requires m_pSelectPlayerInfo to have been set by a card tap or offer press; the record
		// is built the same way as in FAMarketListItem, plus experience level and points.
		T_stPlayerInfo generalPlayerInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure(m_pSelectPlayerInfo.m_nProtoLicensePlayer);
		generalPlayerInfo.m_nPrice = m_pSelectPlayerInfo.m_nPrice;
        generalPlayerInfo.m_vecPlayerSkill = m_pSelectPlayerInfo.m_vecPlayerSkill;
        generalPlayerInfo.m_byExperienceLevel = (byte)m_pSelectPlayerInfo.m_experienceLevel;
        generalPlayerInfo.m_nExp = m_pSelectPlayerInfo.m_exp;		gobPlayerInfo.GetComponent<CreatePlayerInfoUI>().SetData(generalPlayerInfo, true, null, false, DetailInfo.eDetailInfoType.FA);
		gobPlayerInfo.SetActive(true);
	}

	/// <summary>
	/// Sort order is descending by own offer, then by price, then by average ability, where
	/// goalkeepers are averaged with the GK flag. For example, an offer of 500 against 0 returns -1
	/// and puts the first player ahead. Null records or records missing from the table return -1.
	/// </summary>
	int CompareFAList(T_stFA_PlayerInfo A, T_stFA_PlayerInfo B)
	{
		if (A == null || B == null) return -1;

		if (A.m_n64MyBettingMoney == B.m_n64MyBettingMoney)
		{
			if (A.m_nPrice == B.m_nPrice)
			{
				bool bGK = false;
				T_stPlayerInfo tInfoA = UIDefineInfo.GetLicensePlayerTableDataToStructure(A.m_nProtoLicensePlayer);
				if (tInfoA == null) return -1;
				if (UIDefineInfo.ConvertBestPosition(tInfoA.m_stPosition) == UIDefineInfo.PositionType.GK)
					bGK = true;
				float fAverageA = UIDefineInfo.GetAverageAbility(tInfoA.m_stAbility, bGK);

				T_stPlayerInfo tInfoB = UIDefineInfo.GetLicensePlayerTableDataToStructure(B.m_nProtoLicensePlayer);
				if (tInfoB == null) return -1;
				bGK = false;
				if (UIDefineInfo.ConvertBestPosition(tInfoB.m_stPosition) == UIDefineInfo.PositionType.GK)
					bGK = true;
				float fAverageB = UIDefineInfo.GetAverageAbility(tInfoB.m_stAbility, bGK);

				if (fAverageA == fAverageB) return 0;
				else if (fAverageA > fAverageB) return -1;
				else return 1;
			}
			else if (A.m_nPrice > B.m_nPrice)
				return -1;
			else
				return 1;
		}
		else if (A.m_n64MyBettingMoney > B.m_n64MyBettingMoney)
			return -1;
		else
			return 1;
	}

	public void MakePositionPlayers(utilCommon.packetVector vecFA_Players)
	{
		if (vecFA_Players == null)
			return;

		// Existing groups are dropped only once a vector is given; a null vector keeps them.
		m_dicPosPlayers.Clear();

		List<T_stFA_PlayerInfo> listFAPlayers = new List<T_stFA_PlayerInfo>();
		for (int i = 0; i < vecFA_Players.Length(); i++)
		{
			T_stFA_PlayerInfo stFA_PlayerInfo = (T_stFA_PlayerInfo)(vecFA_Players[i]);
			listFAPlayers.Add(stFA_PlayerInfo);
		}

		// Sorting once before distributing lets every category list inherit the same order.
		listFAPlayers.Sort(CompareFAList);

		for (int j = 0; j < listFAPlayers.Count; j++)
		{
			T_stFA_PlayerInfo pFAPlayerInfo = listFAPlayers[j];
			T_stPlayerInfo tInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure(pFAPlayerInfo.m_nProtoLicensePlayer);
			// Players without a license table entry go into no group, not even ALL.
			if (tInfo == null) continue;

			UIDefineInfo.PositionType ePosType = UIDefineInfo.ConvertBestPosition(tInfo.m_stPosition);

			// All 에 먼저 넣어준다.
			List<T_stFA_PlayerInfo> fslist;
			m_dicPosPlayers.TryGetValue(UIDefineInfo.PositionCate.ALL, out fslist);
			if (fslist == null)
			{
				fslist = new List<T_stFA_PlayerInfo>();
				m_dicPosPlayers.Add(UIDefineInfo.PositionCate.ALL, fslist);
			}
			fslist.Add(pFAPlayerInfo);

			// 포지션 카테고리 별로 넣어준다.
			UIDefineInfo.PositionCate ePosCate = UIDefineInfo.PositionCate.ALL;
			// ePosType에서 포지션 카테고리 변환
			ePosCate = UIDefineInfo.GetPositionCategory(ePosType);
			if (ePosCate == UIDefineInfo.PositionCate.ALL) return;

			m_dicPosPlayers.TryGetValue(ePosCate, out fslist);
			if (fslist == null)
			{
				fslist = new List<T_stFA_PlayerInfo>();
				m_dicPosPlayers.Add(ePosCate, fslist);
			}
			fslist.Add(pFAPlayerInfo);
		}

		// Marks the groups as built, so SetData will not rebuild them, and shows ALL by default.
		m_ePositionCate = UIDefineInfo.PositionCate.ALL;

		// Debug 등록 된 FA Player Info.
		List<T_stFA_PlayerInfo> listAllFAPlayers;
		m_dicPosPlayers.TryGetValue(UIDefineInfo.PositionCate.ALL, out listAllFAPlayers);
		if (listAllFAPlayers != null)
		{
			appLog.Log(string.Format("MakePositionPlayers: Done. listFAPlayers count {0}", listAllFAPlayers.Count));
		}
	}

	private void OnDestroy()
	{
		m_dicPosPlayers.Clear();
		m_dicPosPlayers = null;
	}

	/// <summary>
	/// Receives the offer popup's result as a long array whose second element is the offer amount.
	/// It needs a selected record and at least two values, and it rejects non-positive amounts. The
	/// packet names the player through the selected card's FA record.
	/// </summary>
	private void SendPacketFormPopup(object obj)
	{
		long[] input = (long[])obj;
		for (int i = 0; i < input.Length; i++)
		{
			appLog.Log(input[i]);
		}
		if (m_pSelectPlayerInfo == null || input.Length < 2) return;
		long n64MyBettingMoney = input[1];
		if (n64MyBettingMoney <= 0)
		{
			appLog.LogError("투자금 : " + n64MyBettingMoney);
			return;
		}
		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (pLoginData == null)
			return;
		appLog.LogError("투자금 : " + n64MyBettingMoney);
		CPT_FA_UB_RQ_OFFER pPacket = new CPT_FA_UB_RQ_OFFER();
		pPacket.m_keyRoute = pLoginData.m_serialUser;
		pPacket.m_serialFA = utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_stFAInfo.m_serialFA;
		pPacket.m_serialFAPlayer = m_pSelectPlayer.m_pFA_PlayerInfo.m_serialFAPlayer;
		pPacket.m_n64BettingMoney = n64MyBettingMoney;

		utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_lMoney = n64MyBettingMoney;
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, (ushort)0u);
	}
}
