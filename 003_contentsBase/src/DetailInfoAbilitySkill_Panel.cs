/*
 * Builds and drives the two skill slot panels in a player's ability-skill detail view. SetData
 * initializes once, destroys the previous panels, then fills slots 0 and 1 in order from the
 * parent DetailInfoAbilitySkill's skill list. An empty entry gets a learn panel and a filled entry
 * gets a has-skill panel; any slot still open gets a no-more-skill panel. Each panel is cloned
 * from the template for its E_PanelType, given a shared button block, and named with its slot
 * number, which the click handlers parse back. Update animates the arrow sprites that has-skill
 * panels collect, and the remaining handlers send lobby server requests, switch the parent's page
 * or open the shop.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using contentsBase;
using netCommon;
using appCommon;
using utilCommon;


using appMgr;



public class DetailInfoAbilitySkill_Panel : MonoBehaviour {
    /// <summary>
    /// Values are cast to int to index m_objTypesReference, so the declaration order must match the
    /// order of the template array.
    /// </summary>
    public enum E_PanelType
    {
        Type01_EmptySlotToLearn,
        Type02_NoMoreSkill,
        Type03_HasSkill,
    }

	/// <summary>
	/// One template per E_PanelType in declaration order; InitializedUI deactivates them, and they
	/// are only ever cloned.
	/// </summary>
	public GameObject[] m_objTypesReference = new GameObject[3];
	[HideInInspector]
	public GameObject[] m_objPanel = new GameObject[2];
	public GameObject m_objCommon;
	public GameObject m_objSkillDescription;
	private DetailInfoAbilitySkill m_scriptParent;
	/// <summary>
	/// Child names looked up with FindChild, so the prefab hierarchy must use exactly these names.
	/// </summary>
	private readonly string const_strCommon = "obj_Common";
	private readonly string const_strBtnTarget = "btn_Target";
	private readonly string const_strBtnTrainer = "btn_Trainer";
	private readonly string const_strWarning = "lbl_Warning";
	private readonly string const_strMaxlevel = "lbl_MaxLevelReached";
	/// <summary>
	/// The prefix plus the slot index forms each panel's name, and the click handlers cut this
	/// prefix off to recover the index.
	/// </summary>
	public readonly string const_strPanelPrefix = "obj_Panel_";

	private int const_iMaxSkillLevel;

	private readonly string const_strSprArrow = "spr_Arrow";
	/// <summary>
	/// Arrows from has-skill panels; Update does nothing while this is empty, and ResetUI clears it
	/// because its sprites are destroyed with their panels.
	/// </summary>
	private List<UISprite> m_listSprArrow = new List<UISprite>();
	private T_stPlayerInfo m_stPlayerInfo;
	private float m_fUpdateStartTime;
	/// <summary>
	/// Horizontal scale applied to the arrow limits and to the x position of right-side
	/// descriptions.
	/// </summary>
	private float m_fExpansionRate = 1;

	[HideInInspector]
	public E_PanelType[] m_ePanelType;

	private bool m_bInitialized;
	public GameObject m_pSelectPanel;

	void InitializedUI() {
		int i; // i must equals panel's array

		for(i = 0; i < m_objPanel.Length; i++) {
			m_objPanel[i] = null;
		}

		// Sized to match m_objPanel so each slot records the type it was built as.
		m_ePanelType = new E_PanelType[2];

		// Not only reset but also set deactive in first time
		for(i = 0; i < m_objTypesReference.Length; i++) {
			m_objTypesReference[i].SetActive(false);
		}
		m_objCommon.SetActive(false);
		m_objSkillDescription.SetActive(false);

		// Get Parent
		m_scriptParent = this.gameObject.transform.parent.GetComponent<DetailInfoAbilitySkill>();
		if(m_scriptParent == null) {
			appLog.LogError("스킬 패널 초기화 실패 ");
		}


		// Get Max Level, it depends on master data
		const_iMaxSkillLevel = (int) (theManagerBaseData.Instance.Method.GetConfigValue("playerMaxSkillLevel") + 0.5f);

		// Start also sets this field from the screen width, so the value in effect is whichever of
		// the two ran last.
		m_fExpansionRate = 1f;

		m_bInitialized = true;
	}

	void Start() {
		// For small resolution
		float fExpansionMinLimit = 308;
		float fExpansionMaxLimit = 960;
		// Maps screen width linearly, with 308 giving 0, 634 giving 0.5 and 960 giving 1; wider
		// screens give more than 1.
		m_fExpansionRate = (appConfig.GetAppliedScreen().x - fExpansionMinLimit) / (fExpansionMaxLimit - fExpansionMinLimit);
	}

	void ResetUI() {
		foreach(GameObject obj in m_objPanel) {
			if(obj != null) {
				// Destroy is deferred by Unity, so the slots are nulled below to stop later code
				// from reaching the old panels.
				UnityEngine.Object.DestroyObject(obj);
			}
		}
		// Reset
		for(int i = 0; i < m_objPanel.Length; i++) {
			m_objPanel[i] = null;
		}

		// Clear all list
		m_listSprArrow.Clear();
	}

	void Update() {
		if(m_listSprArrow.Count == 0) {
			return;
		}

		// Time since the current cycle began; SetData sets the start time, and each completed
		// cycle resets it.
		float fProgressTimeTotal = Time.time - m_fUpdateStartTime;
		float fMaxTimeSecond = 1f;
		float fLeftXLimit = 300 * m_fExpansionRate;
		float fRightXLimit = 320 * m_fExpansionRate;
		float fOneCycleProgress = fProgressTimeTotal / fMaxTimeSecond;
		// After a full second the cycle restarts; this frame is clamped to 1, which places the
		// arrows back at the left limit.
		if(fOneCycleProgress > 1) {
			m_fUpdateStartTime = Time.time;
			fOneCycleProgress = 1;
		}

		// Sequence 1
		float fNewX;
		// First half eases rightward with a cube: at 0.25 s the half-progress is 0.5, cubed to
		// 0.125, giving x = 300 + 20 * 0.125 = 302.5 at scale 1.
		if(fOneCycleProgress < 0.5f) {
			float fProgress01 = fOneCycleProgress / 0.5f; //0 ~ 1
			fProgress01 = fProgress01 * fProgress01 * fProgress01;
			fNewX = fLeftXLimit + (fRightXLimit - fLeftXLimit) * fProgress01;
		} else {
		// Sequence 2, reverse
			float fProgress01 = 1 - ((fOneCycleProgress - 0.5f) / 0.5f);
			// Second half runs q from 1 down to 0 and uses x = right - span * (1 - q³); at 0.75 s
			// q is 0.5, giving 320 - 20 * 0.875 = 302.5, so the arrow leaves the right edge fast
			// and settles slowly at 300.
			fProgress01 = fProgress01 * fProgress01 * fProgress01;
			fProgress01 = 1 - fProgress01;
			fNewX = fRightXLimit - (fRightXLimit - fLeftXLimit) * fProgress01;
		}

		// All arrows share one x, so they move in step.
		foreach(UISprite sprTyped in m_listSprArrow) {
			Vector3 vecTransformed = sprTyped.transform.localPosition;
			vecTransformed.x = fNewX;
			sprTyped.transform.localPosition = vecTransformed;
		}
	}

	/// <summary>
	/// The slot must already hold a panel, or the lookup on its target button fails.
	/// </summary>
	public void SetButtonTargetListEnabled(int iPanelIndex, bool isEnabled) {
		GetButtonTarget(m_objPanel[iPanelIndex]).GetComponent<UIImageButton>().isEnabled=isEnabled;
	}

	//// Common ui
	GameObject GetButtonTarget(GameObject gobTyped) {
		// The button sits under the obj_Common block that AddSkillPanel clones into each panel.
		return gobTyped.transform.FindChild(const_strCommon).FindChild(const_strBtnTarget).gameObject;
	}
	GameObject GetButtonTrainer(GameObject gobTyped) {
		return gobTyped.transform.FindChild(const_strCommon).FindChild(const_strBtnTrainer).gameObject;
	}

	/// <summary>
	/// Records the slot's type, clones the matching template and the common button block, then
	/// names and places the panel.
	/// </summary>
	GameObject AddSkillPanel(E_PanelType eType, int iPanelIndex) {
		appLog.LogWarning("AddSkillPanel : " + eType + " : " + iPanelIndex);
		// Remind its type
		m_ePanelType[iPanelIndex] = eType;

		// The index must be 0 or 1, matching both slot arrays; slot 0 is placed at y = -237 and
		// slot 1 at y = 0.
		GameObject gobInUsing = m_objPanel[iPanelIndex] = NGUITools.AddChild(this.gameObject, m_objTypesReference[(int)eType]);
		GameObject gobCommon = NGUITools.AddChild(gobInUsing, m_objCommon);
		// The click handlers parse the slot index back from this name, so it must keep the
		// prefix-plus-number form.
		gobInUsing.name = const_strPanelPrefix + iPanelIndex.ToString();
		gobCommon.name = const_strCommon;

		// Adjust position by panel index <- For change active status and etc;
		gobInUsing.transform.localPosition = new Vector3(gobInUsing.transform.localPosition.x, -237 + iPanelIndex * 237, gobInUsing.transform.localPosition.z);
		gobInUsing.SetActive(true);
		gobCommon.SetActive(true);
		return gobInUsing;
	}

	/// <summary>
	/// iIsLeft is 0 for the current-level card and 1 for the next-level card; it is added to the
	/// level and used to scale the x offset.
	/// </summary>
	GameObject AddSkillDescription(GameObject gobTyped, T_stPlayerSkill stSkill, int iIsLeft) {
		// Create data from player skill and ability skill
		hdPlayerSkillAbility skillDataMaster = (hdPlayerSkillAbility) theManagerBaseData.Instance.GetBaseData(TTYPE.eData_PlayerSkillAbility, stSkill.m_indexPlayerSkill);
		GameObject gobChild = NGUITools.AddChild(gobTyped, m_objSkillDescription);
		Transform trChild = gobChild.transform;
		SkillDescriptionItem script = gobChild.GetComponent<SkillDescriptionItem>();

		// With skill level 3, the left card shows "Lv.3" and sprite Icon_Skill_Text_3, while the
		// right card shows "Lv.4" and Icon_Skill_Text_4.
		script.m_lblLevel.text = "Lv." + (stSkill.m_bySkillLevel + iIsLeft).ToString();
		script.m_lblSkillName.text = skillDataMaster.m_strSkillName;
		if(iIsLeft == 0) {
			script.m_lblText.GetComponent<UILabel>().text = skillDataMaster.m_strDesc;
		} else {
			script.m_lblText.GetComponent<UILabel>().text = "$KeyString:PlayerSkill_Desc_19";
		}
		int iLevel = iIsLeft + stSkill.m_bySkillLevel;
		script.m_sprSkillLevel.spriteName = "Icon_Skill_Text_" + iLevel.ToString();
		script.m_sprSkillIcon.spriteName = skillDataMaster.m_strImg;

		// Adjust positions
		trChild.localPosition = new Vector3(345 * m_fExpansionRate * iIsLeft, trChild.localPosition.y, trChild.localPosition.z);
		// The left card stays at x = 0 while the right card moves to 345 times the scale; they are
		// named _1 and _2.
		gobChild.name = "obj_SkillDescription_" + (iIsLeft + 1);
		gobChild.SetActive(true);
		return gobChild;
	}

	void SetPanelType3_HasSkill(T_stPlayerSkill stSkill, int iPanelIndex) {
		// Only slots 0 and 1 exist, so any higher index is logged and skipped.
		if(iPanelIndex > 1) {
			appLog.LogError("스킬 보유 갯수 초과 : 현재 " + iPanelIndex + " 개째 무시함");
			return;
		}
		// Index 0 marks an empty slot, which SetData routes to the learn panel instead.
		if(stSkill.m_indexPlayerSkill == 0) {
			appLog.LogError("이리로 오면 안됨. 김철수님 호출");
			return;
		}
		GameObject gobInUsing = AddSkillPanel(DetailInfoAbilitySkill_Panel.E_PanelType.Type03_HasSkill, iPanelIndex);
		GameObject gobTarget = GetButtonTarget(gobInUsing);

		// Find spr arrow and add to list
		Transform trArrow = gobInUsing.transform.FindChild(const_strSprArrow);
		// A missing arrow is only logged; the panel is still built, just without animation.
		if(trArrow) {
			UISprite spr = trArrow.gameObject.GetComponent<UISprite>();
			m_listSprArrow.Add(spr);
		} else {
			appLog.LogError("화살표 sprArrow 찾지 못함");
		}

		// Below the configured maximum, the panel shows current and next level side by side, plus
		// the target button.
		if(stSkill.m_bySkillLevel < this.const_iMaxSkillLevel) {
			//// for skill level up
			// set text value and add, denote this is left side
			GameObject gobLeft = AddSkillDescription(gobInUsing, stSkill, 0);
			
			// right side
			GameObject gobRight = AddSkillDescription(gobInUsing, stSkill, 1);

			// Add common buttons
			// Normally, target already satisfied because of that checked for remove trainer in last action
			bool bDatamatch = m_scriptParent.m_scriptTargetList.CheckList(m_stPlayerInfo, stSkill, null, true);
			// The button is enabled only if CheckList, in check-only mode, finds another player
			// holding this skill at an equal or higher level.
			gobTarget.SetActive(true);
			gobTarget.GetComponent<UIImageButton>().isEnabled = bDatamatch;
			gobInUsing.transform.FindChild(const_strWarning).gameObject.SetActive(true);
			gobInUsing.transform.FindChild(const_strMaxlevel).gameObject.SetActive(false);
		} else {
			// Only one skill
			GameObject gobLeft = AddSkillDescription(gobInUsing, stSkill, 0);
			
			// Add common buttons
			gobTarget.SetActive(false);
			// At maximum level, only the current card is shown, the target button is hidden and
			// the max-level label replaces the warning.
			gobInUsing.transform.FindChild(const_strWarning).gameObject.SetActive(false);
			gobInUsing.transform.FindChild(const_strMaxlevel).gameObject.SetActive(true);
		}
		// The trainer button is hidden in every has-skill panel.
		GetButtonTrainer(gobInUsing).SetActive(false);
	}
	
	//// Type 2
	void SetPanelType2_NoMoreSkill(int iPanelIndex) {
		// Reuses the target button as a slot-learn button by relabelling it and redirecting its
		// click.
		GameObject gobInUsing = AddSkillPanel(DetailInfoAbilitySkill_Panel.E_PanelType.Type02_NoMoreSkill, iPanelIndex);

		GameObject gobTyped = GetButtonTarget(gobInUsing);
		gobTyped.SetActive(true);
		// Only the first child with a UILabel gets the new text.
		for(int i = 0; i < gobTyped.transform.childCount; i++) {
			UILabel lblTarget = gobTyped.transform.GetChild(i).GetComponent<UILabel>();
			if(null != lblTarget) {
				lblTarget .text = "$KeyString:UI_PlayerSkill_menu_13";
				break;
			}
		}
		// Clicks are routed by name to OnClickSlotLearn in place of the target-list handler.
		gobTyped.GetComponent<SendMessage>().strMethodName = "OnClickSlotLearn";
		GetButtonTrainer(gobInUsing).SetActive(false);
	}
	//// Type 1
	void SetPanelType1_EmptySlotToLearn(int iPanelIndex) {
		GameObject gobInUsing = AddSkillPanel(DetailInfoAbilitySkill_Panel.E_PanelType.Type01_EmptySlotToLearn, iPanelIndex);

		// Get target button and set true
		GameObject gobTyped = GetButtonTarget(gobInUsing);
		// Reads the slot entry from the stored player info, so SetData must store m_stPlayerInfo
		// before building panels.
		T_stPlayerSkill stSkill = (T_stPlayerSkill) m_stPlayerInfo.m_vecPlayerSkill[iPanelIndex];
		// Normally, target already satisfied because of that checked for remove trainer in last action
		bool bDatamatch = m_scriptParent.m_scriptTargetList.CheckList(m_stPlayerInfo, stSkill, null, true);

		gobTyped.SetActive(true);
		gobTyped.GetComponent<UIImageButton>().isEnabled = bDatamatch;

		appDataMain pDataMain = (appDataMain) theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		// The contract counts as ended once its end season is before the current serial season.
		bool bContractEnd = m_stPlayerInfo.m_nContractEndSeason < pDataMain.GetSerialSeason();
		// Assigned after the CheckList result, so the button's final state follows the contract
		// check; with the collider also off, an ended contract cannot be clicked.
		gobTyped.GetComponent<UIImageButton>().isEnabled = !bContractEnd;
		gobTyped.GetComponent<BoxCollider>().enabled = !bContractEnd;
		gobTyped.GetComponent<UIImageButton>().enabled = !bContractEnd;
	}

	/// <summary>
	/// Can be called repeatedly; each call rebuilds both slots from scratch.
	/// </summary>
	public void SetData(T_stPlayerInfo pPlayerData) {
		if(!m_bInitialized) {
			InitializedUI();
		}
		ResetUI();

		m_stPlayerInfo = pPlayerData;

		int iTasksAssigned = 0;
		int iMaxTask = 2;

		// Add panels which has player skill
		int iHasSkillCount = m_scriptParent.m_listPlayerSkill.Count;
		// With one entry in the parent list, slot 0 comes from it and slot 1 falls through to a
		// no-more-skill panel; entries past the second are ignored.
		for(; iTasksAssigned < iHasSkillCount && iTasksAssigned < iMaxTask; iTasksAssigned++) {
			T_stPlayerSkill stSkill = m_scriptParent.m_listPlayerSkill[iTasksAssigned];
			if(stSkill.m_indexPlayerSkill == 0) {
				// Empty slot
				this.SetPanelType1_EmptySlotToLearn(iTasksAssigned);
			} else {
				// Has Skill
				this.SetPanelType3_HasSkill(stSkill, iTasksAssigned);
			}
		}

		// Add panels which has no player skill
		for(; iTasksAssigned < iMaxTask; iTasksAssigned++) {
			// No skill
			this.SetPanelType2_NoMoreSkill(iTasksAssigned);
		}

		// Restarts the arrow cycle so newly added arrows begin at the left limit.
		m_fUpdateStartTime = Time.time;
	}

	public void OnClickTargetList(GameObject gob) {
		// because this object inside of panel
		int iPanelIndex = Convert.ToInt32(gob.transform.parent.parent.name.Substring(const_strPanelPrefix.Length));
		// The button's parent is obj_Common, and that object's parent is the panel, so the panel
		// name yields the slot index.
		m_scriptParent.OnClickedTargetList(iPanelIndex);
	}
	public void OnClickSlotLearn(GameObject gob) {
		int iPanelIndex = Convert.ToInt32(gob.transform.parent.parent.name.Substring(const_strPanelPrefix.Length));
		appLog.Log("OnClickSlotLearn from panel " + iPanelIndex + ", objName " + gob.transform.parent.parent .name);

		// Remembers the clicked button for later steps of the learn flow.
		m_pSelectPanel = gob;

		// Flags the pending item check and inventory view before requesting the item list from the
		// lobby server.
		utilSingleTon<appDataMgr>.Instance.m_bItemCheckPacket = true;
		CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new CPT_ITEM_UB_RQ_ITEM_LIST();

		utilSingleTon<appUIMgr>.Instance.m_flagViewInventory = true;

		sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		
		appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냄..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute);
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		// The loading indicator is shown before sending; nothing here hides it again.
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
	}
	/// <summary>
	/// Requests use of a slot-plus item for the parent's current player; the inventory must contain
	/// an item with index 1100, or a popup is shown and nothing is sent.
	/// </summary>
	void OnEventSlotLearn() {
		CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS sendPacket  = new CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS();
		sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

		T_stPlayerInfo pPlayerInfo 	= m_scriptParent.GetPlayerInfo();
		if(pPlayerInfo == null) {
			appLog.Log("OnClickSlotLearn : null == pPlayerInfo");
			return;
		}
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

		// The packet carries both the user serial as route key and the player serial as target.
		sendPacket.m_serialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		
		// Set item.
		sendPacket.m_vecItem = new packetVector("T_stItem_Use");

		// Set Item data
		T_stItem_Use stItem;
		{
			stItem = new T_stItem_Use();
			T_stItem pItem = null;
			// Takes the first matching inventory entry; only its index is copied into the request.
			foreach(T_stItem item in utilSingleTon<appDataMgr>.Instance.m_listInventoryItem) {

				if( item.m_indexItem == 1100)
				{
					pItem = item;
					break;
				}
			}
			if(pItem == null)
			{
				// 충분 하지 않다는 팝업
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "", "$KeyString:UI_Pop_Shop_4");
				return;
			}

			stItem.m_indexItem = pItem.m_indexItem;
			appLog.Log("send CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS "+stItem.m_indexItem);

			stItem.m_eSlot = eSkillSlot.eSkillSlot_Player_Skill_Slot_Plus;

			// Each request carries exactly one item entry.
			sendPacket.m_vecItem.Add(stItem);
		}

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby); //서버 선택 수정
	}
	/// <summary>
	/// Same flow as OnEventSlotLearn, but it asks to learn the given skill index and needs an
	/// inventory item with index 1101.
	/// </summary>
	void OnEventTrainer(ushort indexPlayerSkill) {
		CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN sendPacket = new CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN();
		sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

		T_stPlayerInfo pPlayerInfo 	= m_scriptParent.GetPlayerInfo();
		if(pPlayerInfo == null) {
			appLog.Log("OnClickSlotLearn : null == pPlayerInfo");
			return;
		}
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

		sendPacket.m_serialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

		// Set item.
		sendPacket.m_vecItem = new packetVector("T_stItem_Use");
		// The skill to learn travels beside the item vector in the same packet.
		sendPacket.m_indexPlayerSkill = indexPlayerSkill;

		// Set Item data
		T_stItem_Use stItem;
		{
			stItem = new T_stItem_Use();
			T_stItem pItem = null;
			foreach(T_stItem item in utilSingleTon<appDataMgr>.Instance.m_listInventoryItem) {
				if( item.m_indexItem == 1101)
				{
					pItem = item;
					break;
				}
			}
			if(pItem == null)
			{
				// 충분 하지 않다는 팝업
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "", "$KeyString:UI_Pop_Shop_4");
				return;
			}

			stItem.m_indexItem = pItem.m_indexItem;
			appLog.Log("send CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN "+stItem.m_indexItem);
			
			stItem.m_eSlot = eSkillSlot.eSkillSlot_Player_Skill_Learn;
			
			sendPacket.m_vecItem.Add(stItem);
		}

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby); //서버 선택 수정
	}
	/// <summary>
	/// Routes the player-skill event to the slot-learn request.
	/// </summary>
	void OnEventPlayerSkill() {
		OnEventSlotLearn();
	}

	/// <summary>
	/// Remembers the clicked button, then asks the parent to switch to its trainer item page.
	/// </summary>
	void OnShowSkillPage(GameObject gob) {
		m_pSelectPanel = gob;

		m_scriptParent.SetPage_TrainerItem();
	}

	void GoToShop() {
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);

		appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		
		// Presets the tab the shop opens on.
		pDataMain.m_nShopMoveSaveTab  = 3;  // 상점으로 이동하여 팀닥터 카테고리로 강제 고정시킨다.

		// If the owned-item list has not been received, it is requested first; otherwise the shop
		// prefab is attached directly.
		if(false == utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive) {
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, "");
		} else {
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null);
		}
	}
}
