/*
 * Builds and shows the scrollable list of bench candidates for the formation screen. It lists
 * players of kind ePlayerKind_1 who have no assigned location, are not in the auto list, are not
 * in switch status and are still under contract. Start calls SetBasicItem first, which wires the
 * ReusableItemList to this setter, and then MakeList, which fills listPlayerInfo. SetReusableItem
 * is the MonoReusableItemSetter override registered with that list, and it either binds a pooled
 * card to a player or shows an empty slot. Each pooled row keeps its slot background in
 * ObjectData.objPool[0] and its player card in objPool[1], and UpdateUI swaps a player in both
 * places after an exchange.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormationPlayers : MonoReusableItemSetter
{
	public float fScrollSpeed = 600f;		// 아이템 스크롤 속도 ( 가속기를 사용예정이라 높여주었다. )
    public UIGrid m_gd;                     // 벽의 전체 사이즈
    public UIPanel m_pnlScroll;             // 리스트뷰 표시 부분 -> 그리드 조정 용도
    public UIDraggablePanel m_dbpScroll;    //  모든 uiWidget 조정
    /// <summary>
    /// Recycled row container; SetBasicItem registers this object as its item setter and gives it
    /// m_dbpScroll as its draggable panel.
    /// </summary>
    public ReusableItemList m_pReusableItemList;


    /// <summary>
    /// Players eligible for the bench list, rebuilt by MakeList and indexed by SetReusableItem;
    /// UpdateUI replaces entries in place, so the count never changes there.
    /// </summary>
    public List<contentsBase.T_stPlayerInfo> listPlayerInfo = new List<contentsBase.T_stPlayerInfo>();

	private float fScrollOriPosY;
	private float fScrollClipOriPosY;

	public GameObject gobPickItem;
	public GameObject gobSlotBG;
	public GameObject gobBasic;
	private GameObject gobSlot;
	private GameObject gobCard;

	void Start () {
        SetBasicItem();
        MakeList();
	}

    public void MakeList()
    {
        // Both tables come from the shared data house at key 0; if the player table or the lineup
        // UI is missing, the list is left empty after Clear.
        appCommon.appDataPlayer dtPlayer = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
        appCommon.appDataMain dtMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

        listPlayerInfo.Clear();

        // The World Nations Cup flag selects which screen owns the auto-placed list: TacticsUI
        // normally, SquadUI in that mode.
        GameObject gobTactics;
        if (false == appMgr.appUIMgr.Instance.m_flagWorldNationsCup)
        {
            gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics);
        }
        else
        {
            gobTactics = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp);
        }

        if (null != gobTactics && null != dtPlayer)
        {
            foreach (contentsBase.T_stPlayerInfo data in dtPlayer.DicPlayerInfo.Values)
            {
                // Only ePlayerKind_1 players qualify; any other kind is skipped.
                if (data.m_ePlayerKind != contentsBase.ePlayerKind.ePlayerKind_1)
                    continue;

                // Only players whose location is LOC_NONE, that is placed nowhere in the
                // formation, can appear here.
                if (contentsBase.eLocationPlayer.LOC_NONE == data.m_stPlayerInfoBasic.m_eLocationPlayer)
                {
                    if (false == appMgr.appUIMgr.Instance.m_flagWorldNationsCup)
                    {
                        if(true == gobTactics.GetComponent<TacticsUI>().listAutoList.Contains(data))
                            continue;
                    }
                    else
                    {
                        if (true == gobTactics.GetComponent<SquadUI>().listAutoList.Contains(data))
                            continue;
                    }

                    // A player is added only if not in switch status and the contract end season
                    // is at least the current serial season: with season 12, a contract ending in
                    // 12 qualifies and one ending in 11 does not. The Contains check keeps
                    // duplicates out.
                    if( data.m_eStatusPlayer != contentsBase.eStatusPlayer.eStatusPlayer_Switch
                        && data.m_nContractEndSeason >= dtMain.GetSerialSeason()
                        && false == listPlayerInfo.Contains(data))              // 교체 문구 반영
                        listPlayerInfo.Add(data);
                }
            }
        }
    }

    /// <summary>
    /// Prepares the template card and the reusable list; the pick item is looked up only when the
    /// inspector left it unassigned.
    /// </summary>
    public void SetBasicItem()
    {
        if (null == gobPickItem)
        {   
            if (false == appMgr.appUIMgr.Instance.m_flagWorldNationsCup)
                gobPickItem =  appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics).GetComponent<TacticsUI>().comTeamLineUpFormationMain.GetFormationPickItem();
            else
                gobPickItem = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().comTeamLineUpFormationMain.GetFormationPickItem();
        }

        if( null == gobBasic )
        {
            // The card prefab is loaded and instantiated under this object only when no template
            // was assigned.
            GameObject btPlayerSmall = (GameObject)Resources.Load("prefabs/obj_PlayerInfoSmall");
            gobBasic = NGUITools.AddChild(this.gameObject, btPlayerSmall);
        }
        
        if (null != gobBasic.GetComponent<UIPanel>())   // 새로 추가되는 패널이 활성화된 패널이면 기존 패널에 문제가 발생하여 추가된 패널을 제거한다.
            DestroyImmediate(gobBasic.GetComponent<UIPanel>(), true);


        // The template stays hidden; SetReusableItem activates it only for the moment it is
        // copied.
        gobBasic.SetActive ( false );

        // Clearing first drops rows from an earlier setup before the list is rewired.
        m_pReusableItemList.Clear();


        m_pReusableItemList.m_draggablePanel = m_dbpScroll;
        m_pReusableItemList.m_MonoReusableItemSetter = this;
        m_pReusableItemList.m_Grid_InitialPosition = new Vector3(0, 0, 0);
        m_pReusableItemList.m_Grid_Scroll = UIGrid.Arrangement.Vertical;
        m_pReusableItemList.SetStartItemIndex(0);

        // Disables the UIGrid component so its own update-driven layout does not act on the rows.
        m_gd.enabled = false;
    }

    /// <summary>
    /// Applies an exchange between two players to the visible cards and to listPlayerInfo;
    /// whichever player is not in the list is the one coming in. With serial 10 listed and 20 not,
    /// the card showing 10 is rebound to 20 and the entry for 10 becomes 20.
    /// </summary>
    public void UpdateUI(long n64PlayerSerial, long Targetn64PlayerSerial)
    {
        appCommon.appDataPlayer dtPlayer = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
        contentsBase.T_stPlayerInfo Targetdt = dtPlayer.DicPlayerInfo[Targetn64PlayerSerial];
        contentsBase.T_stPlayerInfo dt = dtPlayer.DicPlayerInfo[n64PlayerSerial];

        // Set per card inside the loop: with no child rows it stays false, and if neither player
        // is listed the second check runs last, so it ends false.
        bool bOption = false;
        for (int i = 0; i < m_pReusableItemList.transform.childCount; i++)
        {
            GameObject gobParent = m_pReusableItemList.transform.GetChild(i).gameObject;

            if (null != gobParent)
            {
                // objPool[1] holds the card created in SetReusableItem; rows never bound to a
                // player have null there and are skipped.
                GameObject gobChild = gobParent.GetComponent<ObjectData>().objPool[1];
                if (null != gobChild)
                {

                    PlayerInfoSmall scpCard = gobChild.GetComponent<PlayerInfoSmall>();

                    if (false == listPlayerInfo.Contains(Targetdt))     // 리스트에 없을 경우
                    {
                        bOption = true;
                        if (dt.m_stPlayerInfoBasic.m_serialPlayer == scpCard.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                            scpCard.SetData(Targetdt, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                    }

                    // Mirror case: when dt is not listed, the card currently showing Targetdt is
                    // rebound to dt.
                    if (false == listPlayerInfo.Contains(dt))           // 교체될 캐릭터가
                    {
                        bOption = false;
                        if (Targetdt.m_stPlayerInfoBasic.m_serialPlayer == scpCard.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                            scpCard.SetData(dt, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);            
                    }

                }
            }
        }

        // Replaces only the first matching entry, so length and order are kept; if the player to
        // replace is absent the list is unchanged.
        for (int i = 0; i < listPlayerInfo.Count; i++)
        {
            if (bOption)     // dt 캐릭이 리스트에 없다.
            {
                if (listPlayerInfo[i] == dt)
                {
                    listPlayerInfo[i] = Targetdt;
                    break;
                }
            }
            else
            {
                if (listPlayerInfo[i] == Targetdt)
                {
                    listPlayerInfo[i] = dt;
                    break;
                }
            }
            
        }
    }




	/// <summary>
	/// Binds row iIndex: indices below listPlayerInfo.Count get a player card, higher ones become
	/// empty slots, and some of those empty indices return false instead of true.
	/// </summary>
	public override bool SetReusableItem ( GameObject gobItem, int iIndex )
	{
		appLog.Log("SetReusableItem : " + iIndex);

		if(null == gobItem.GetComponent<ObjectData>().objPool[0]) // 겹쳐 보이지 않게 일단 껏다
		{
			// The template is activated only while copied, so the new slot starts active while the
			// template stays hidden.
			gobSlotBG.SetActive ( true );
			gobSlot = NGUITools.AddChild ( gobItem, gobSlotBG );
			gobSlotBG.SetActive ( false );
		}
				
		gobSlot.transform.localPosition = new Vector3(0, 0, 5);			// 슬롯이 제일 뒤에 위치하도록 강제적으로 위치 변경
		gobItem.GetComponent<ObjectData>().objPool[0] = gobSlot;

		appLog.Log(" listPlayerInfo.Count : " + listPlayerInfo.Count);
		if( listPlayerInfo.Count > iIndex )
		{
			{
				// Zero-padded row names, e.g. index 7 gives Player_00007.
				gobItem.name = "Player_" + iIndex.ToString ( "00000" );

				// A row keeps its card between uses; the card is created only the first time that
				// row holds a player.
				if(null == gobItem.GetComponent<ObjectData>().objPool[1])
				{
					gobBasic.SetActive ( true );
					gobCard = NGUITools.AddChild ( gobItem, gobBasic );
					gobBasic.SetActive ( false );

					gobItem.GetComponent<ObjectData>().objPool[1] = gobCard;
				}

				// Reactivated on every bind because an earlier empty-slot bind may have hidden it.
				gobItem.GetComponent<ObjectData>().objPool[1].SetActive ( true );

				PlayerInfoSmall scp = gobItem.GetComponent<ObjectData>().objPool[1].GetComponent<PlayerInfoSmall>();
				scp.SetData ( listPlayerInfo[ iIndex ], PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation );		// 리스트에서 갯수만큼만 생성해서, 셋팅 데이터만 바꿔주면서 표출하도록 변경한다.
				// Handler components are added once per card; later binds only refresh
				// PickGameObject, since the card object is reused.
				if( null == scp.GetComponent<ItemEventFormationTwoSide>() )							// 2면 팽팽인 TRUE( 바닥에도 있고, 슬롯에도 있을수 있다. )
				{
					scp.gameObject.AddComponent<ItemEventFormationTwoSide>().PickGameObject = gobPickItem;		// 화면을 당겨지는 부분에 설정하는 것을 방지하기 위해 1개만 둔다.
					scp.gameObject.AddComponent<UIDragPanelContents>();
				}
				else
				{
					scp.GetComponent<ItemEventFormationTwoSide>().PickGameObject = gobPickItem;
				}
			}
		}
		else
		{
			gobBasic.SetActive ( false );
			// Empty slots are laid out from the clip range width (z) of the draggable panel's
			// UIPanel.
			UIPanel uiPanel = m_pReusableItemList.m_draggablePanel.GetComponent<UIPanel>();
			Vector4 UIclipRange = uiPanel.clipRange;		// 다회차 접속으로 인해 +값들에 대한 변수 재지정 필요
		    // Columns that fit the clip width: a width of 485 gives 485 / 97 = 5. The width must
		    // be at least 97, or the modulo below divides by zero.
		    int MaximumX = (int)(UIclipRange.z / 97f);
			int DivisionAX = iIndex % MaximumX;				// 나눠 떨어질 경우

			// With no players, only index MaximumX * 4 is rejected, e.g. 20 when MaximumX is 5.
			if (null == listPlayerInfo || 1 > listPlayerInfo.Count)		// 0번째 인덱스의 카드도 숨김 필요
			{
				if (iIndex == MaximumX * 4)		// 리스트가 없는 슬롯만 끔
					return false;
			}
			else if (MaximumX  <  listPlayerInfo.Count)		// 이미지가 뿌려져야 할 개수를 넘어섰으면
			{
				// With more players than columns: under 8 players index MaximumX * 4 is rejected;
				// from 8 on, every index divisible by MaximumX is rejected, e.g. 10, 15 and 20
				// when MaximumX is 5 and there are 9 players.
				if (8 > listPlayerInfo.Count)
				{
					if (iIndex == MaximumX * 4)	// 이후 슬롯 개수가 4줄이므로 라인 끝에 4번쨰가 다 끈다.
						return false;
				}
				else if (0 == DivisionAX)		// 이후에는 7줄마다 하나씩 끔
					return false;
			}
			else if (iIndex == MaximumX * 4)
				return false;

			gobItem.name = "Player_" + iIndex.ToString ( "00000" );

			// An empty slot keeps its pooled card but hides it.
			if(null != gobItem.GetComponent<ObjectData>().objPool[1])
			{
				gobItem.GetComponent<ObjectData>().objPool[1].SetActive (false);
			}
		}
		
		return true;
	}

    void ClickTop()
    {
        m_pReusableItemList.Clear();
    }
}
