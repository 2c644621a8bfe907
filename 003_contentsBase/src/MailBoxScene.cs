/*
 * Drives the screen that switches between the mail list and the inventory list. On start, it
 * registers itself with the UI manager as the MailBox UI, shows the mail bottom bar, fills the
 * money labels from team data, and selects the first navigation item. NaviBtnClicked casts its
 * value to LISTTYPE and hands it to SetList, which toggles the bottom bars and loads either the
 * mail items or the filtered inventory. Escape closes a card animation or a shop purchase popup if
 * one is found; otherwise it loads the main lobby scene. OnDestroy removes the registration made
 * in Start.
 */
using System.Collections.Generic;
using UnityEngine;

using appCommon;
using netCommon;
using appMgr;
using contentsBase;
using utilCommon;

public class TestTemp
{
    public int m_nTest1;
    public int m_nTest2;
    public string m_sTest3;
}

public class MailBoxScene : MonoBehaviour
{
    // 우편 또는 인벤토리리스트 타입
	public enum LISTTYPE
	{
		/// <summary>
		/// NONE (-1) is the state before any list is chosen. Casting an int gives PRESENT for 0 and
		/// INVENTORY for 1.
		/// </summary>
		NONE		= -1,
		PRESENT,
		INVENTORY,
        /// <summary>
        /// SetList handles only PRESENT and INVENTORY, so NONE or LAST is stored but changes no
        /// view.
        /// </summary>
        LAST
	};

	public MailBox m_pMailBox;
	public Inventory m_pInventory;

	public GameObject m_goMailBoxBottom;
	public GameObject m_goInvenBottom;

	public GameObject m_gobGetAllBtn;		// "모두받기" 버튼
	public GameObject m_gobBackBtn;		    // "뒤로가기" 버튼

	public UILabel m_lblGameMoney;
	public UILabel m_lblChshMoney;
	
	public NavigationBase m_pNavigationBase = null;

	LISTTYPE eListType = LISTTYPE.NONE;
	public LISTTYPE ListType
	{
		get{ return eListType; }
		set{ eListType = value; }
	}

	// Use this for initialization
	void Start ()
	{
        // NetworkLoading Off, "서버와 통신 중입니다." 출력 삭제
        utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		
		// Marks MailBox as the current UI and registers this object under that type; OnDestroy
		// unregisters the same type.
		utilSingleTon<appUIMgr>.Instance.m_eCurUIType = eUIType.MailBox;
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.MailBox, this.gameObject, true, true);

		UITopStateIcon.UIHelpType = eUIHelpType.Help_Inventory_Present;
		
		// 선물함 보여주는 UI표시
		m_goMailBoxBottom.SetActive(true);
		m_goInvenBottom.SetActive(false);
		
		// 돈 재거셋
		SetMoneyText();
		
		// 선물함이나 우편함 열때 전체 아이템 리스트 받는 패킷이 실행됐는지 판단 -> 플래그 세팅 초기화 
		utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive = false;
		// 우편이면
		{
            // Selects navigation item 0 in code, so GetItem() must return at least one item or
            // this line throws.
            m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[0]);
		}
    }
    // Update is called once per frame
    void Update()
    {
        /// 뒤로가기 버튼 기본 동작 처리 //
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // 캐릭터 카드 애니메이션 종료
            GameObject obj_CharAnim = GameObject.Find("obj_CardAnimation");

            // 캐쉬템 팩 구입 중인 경우
            GameObject cashShopItemPopUpAnim = GameObject.Find("pfb_ShopBuyItemBG(Clone)");

            // 중복 입력 방지, 연출 중이라면 무시
            if (true == appMgr.appUIMgr.Instance.OnCheckBackBtn())
            {
                // 캐릭터 애니메이션 종료
                if (null != obj_CharAnim)
                {
                    // Only one action runs per Escape press. The card animation takes priority,
                    // then the shop purchase popup, and the scene is left only when neither object
                    // is found.
                    obj_CharAnim.SetActive(false);
                }
                // 캐쉬템 구입 연출 중?
                else if (null != cashShopItemPopUpAnim)
                {
                    // 캐쉬템 팩 구입 연출 해제
                    GameObject.Destroy(cashShopItemPopUpAnim);
                }
                else
                {
                    // Shows the network loading indicator, with 5.0 as its time argument, before
                    // switching to the main lobby scene.
                    utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
                    CLoadScene LoadScene = CLoadScene.Allocator(eUIType.MainRobby);
                    LoadScene.ChangeScene();
                }
            }
        }
    }
    
	void SetMoneyText()
	{
		// Reads row 0 of the team basic table. With the format "###,##0", 1234567 becomes
		// "1,234,567" using the current culture's group separator, and 0 still prints "0".
		appDataTeamBasic pTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);	// 팀 재화?(인,게)
		if(pTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 데이터 없습니다");
			return;
		}
		
		m_lblGameMoney.text = pTeamBasic.m_stTeamBasic.m_n64Fund.ToString("###,##0");
		m_lblChshMoney.text = pTeamBasic.m_stTeamBasic.m_n64Cash.ToString("###,##0");
		// Both money labels must carry a UIMoneyEffect component, because the result is used
		// without a null check.
		UIMoneyEffect moneyEffect = m_lblGameMoney.GetComponent<UIMoneyEffect>();
		moneyEffect.SetMoneyEffect(pTeamBasic.m_stTeamBasic.m_n64Fund, false);
		moneyEffect = m_lblChshMoney.GetComponent<UIMoneyEffect>();
		moneyEffect.SetMoneyEffect(pTeamBasic.m_stTeamBasic.m_n64Cash, false);
	}

	/// <summary>
	/// Adds only positive amounts to the cached fund and cash in place, then passes the new total
	/// to the label's money effect. For example, a fund of 1000 with m_nMoney 500 stores 1500 and
	/// sends 1500. Zero or negative arguments leave that currency untouched.
	/// </summary>
	public void RefreshMoney(long m_nMoney = 0, long m_nCash = 0)
	{
		appDataTeamBasic pTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);	// 팀 재화?(인,게)
		if(pTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 데이터 없습니다");
			return;
		}

		UIMoneyEffect moneyEffect = null;
		if(m_nMoney > 0)
		{
			pTeamBasic.m_stTeamBasic.m_n64Fund += m_nMoney;
			moneyEffect = m_lblGameMoney.GetComponent<UIMoneyEffect>();
			moneyEffect.SetMoneyEffect(pTeamBasic.m_stTeamBasic.m_n64Fund, false);
		}
		if(m_nCash > 0)
		{
			pTeamBasic.m_stTeamBasic.m_n64Cash += m_nCash;
			moneyEffect = m_lblChshMoney.GetComponent<UIMoneyEffect>();
			moneyEffect.SetMoneyEffect(pTeamBasic.m_stTeamBasic.m_n64Cash, false);
		}
	}

    // Navigation Menu Button Clicked
    void NaviBtnClicked(object val)
    {
        appLog.Log("내비 클릭 : " + val);
        // val must be a boxed int, since unboxing any other type throws InvalidCastException
        // before the cast to LISTTYPE.
        SetList((LISTTYPE)(int)val);
    }

    // 우편이냐? 인벤이냐?
	public void SetList(LISTTYPE eType)
	{
        appLog.Log("MailBoxScene::SetList() : " + eType);
		// The type is stored before the switch, even for values the switch ignores.
		ListType = eType;
		
		switch(ListType)
		{
		case LISTTYPE.PRESENT:
			UITopStateIcon.UIHelpType = eUIHelpType.Help_Inventory_Present;
			
			m_goMailBoxBottom.SetActive(true);
			m_goInvenBottom.SetActive(false);

			// 메일패킷 셋
            m_pMailBox.SetMailListItems();

            break;

		case LISTTYPE.INVENTORY:
			OnViewInventory();
			break;
		}
	}

    // Navigation 일단 인벤토리 보라
    public void OnViewInventory()
    {
        // 인벤토리 이펙트용 플레그 변수 초기화
        utilSingleTon<appUIMgr>.Instance.m_flagViewInventory = false;

        UITopStateIcon.UIHelpType = eUIHelpType.Help_Inventory_Keep;

        m_goMailBoxBottom.SetActive(false);
        m_goInvenBottom.SetActive(true);

        // A new list is built on each view, so repeated tab switches do not accumulate entries.
        List<contentsBase.T_stItem> listItems = new List<contentsBase.T_stItem>();
        listItems.Clear();

        // 아이템 로드
        appDataInven pInvenData = (appDataInven)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
        // A missing inventory table only logs; the scroll is still set, with an empty list.
        if (pInvenData == null)
        {
            appLog.LogError("pInvenData 검출 실패");
        }

        if (pInvenData != null && pInvenData.dicItemData != null)
        {
            foreach (var item in pInvenData.dicItemData)
            {
                MyItemListInfo tItem = pInvenData.dicItemData[item.Key];

                // 보유 수량이 존재하는 경우에만 인벤토리에 출력 (0/0 표시 해결)
                if (0 < tItem.m_tItem.m_usAmounts)
                {
                    listItems.Add(item.Value.m_tItem);
                }
            }
        }

        // The positive-amount items pass through CheckLimitItemCount before reaching the scroll.
        m_pInventory.SetScroll(utilSingleTon<GlobalConsumItem>.Instance.CheckLimitItemCount(listItems));

        // When the inventory has a TweenPosition, its finish callback is routed to
        // InventoryTweenEnd on this object. That is the only path in this file that advances the
        // tutorial.
        if (null != (m_pInventory).GetComponent<TweenPosition>())
        {
            ((m_pInventory).GetComponent<TweenPosition>()).eventReceiver = this.gameObject;
            ((m_pInventory).GetComponent<TweenPosition>()).callWhenFinished = "InventoryTweenEnd";
        }
    }

    void InventoryTweenEnd()
    {
        // Steps the tutorial forward only when the player's sponsor is the tutorial sponsor and
        // the previous step was the inventory-tab prompt. Other inventory visits leave tutorial
        // state alone.
        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor)
                        && UIRenewalTutorialMgr.Tutorial_Step.Inventory_ClickInduce_InvetoryTap
                                    == utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep)
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
    /// <summary>
    /// Selects navigation item 1 the same way Start selects item 0, so the navigation needs at
    /// least two items.
    /// </summary>
    public void GoInventoryTab()
    {
        m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[1]);
    }


    void OnDestroy()
	{
		appLog.Log("InroUI - OnDestroy");
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.MailBox);
	}
}
