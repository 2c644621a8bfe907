/*
 * Shows every skill of one category from the skill-ability table as a two-column grid of items,
 * reusing existing children. Skills the player already has are dimmed, and the chosen skill is
 * highlighted. SetData is the entry point: it looks up the parent DetailInfoAbilitySkill on first
 * use, which SetType needs for the player, then rebuilds the grid, the category menu and the
 * header text. Learning a skill takes three steps: OnClickTrainer asks the lobby server for the
 * item list, and OnEventPlayerSkill / OnEventTrainer send the learn request, which uses a matching
 * inventory item. DetailInfoAbilitySkill_TrainerItem renders a single grid cell and dims it by
 * alpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using utilCommon;
using netCommon;
using appMgr;
using appCommon;
using contentsBase;
using dataCommon;

public class DetailInfoAbilitySkill_Trainer : MonoBehaviour
{
	private const float m_con_fSkillTrainerPosX = 328.0f;
	private const float m_con_fSkillTrainerPosY = -205.0f;
	private const float m_con_fSkillTrainerSpaceX = 308.0f;
	private const float m_con_fSkillTrainerSpaceY = 118.0f;
	/// <summary>
	/// The grid has two columns; the row is the item index divided by this width and the column is
	/// the remainder.
	/// </summary>
	private const int m_con_iSkillTrainerWidth = 2;

	private DetailInfoAbilitySkill m_scriptParent;

    public GameObject GroupObject;
    public DetailInfoAbilitySkill_TrainerItem BasicItem;
    public GameObject[] ArrayMeneButton;
    public UILabel SkillTitleLabel;
    public UILabel SkillDescriptionLabel;
    public UISprite SelectedSprite;    

    public ePlayerSkillCategory m_eType;
    public hdPlayerSkillAbility SelectedItem;

	/// <summary>
	/// The first non-zero skill of the parent's player, set in SetType and used to dim that skill
	/// and to ignore clicks on it.
	/// </summary>
	private T_stPlayerSkill m_pHavePlayerSkill = null;
	private int iIndex;

    #region MonoBehaviour Methods

    void Awake()
    {
        BasicItem.gameObject.SetActive(false);
	}
    void Start()
    {
		StartCoroutine(coSkillLabel());
	}
	/// <summary>
	/// SetText runs only after one WaitForFixedUpdate, so the title label's size has been set
	/// before the description is placed beside it.
	/// </summary>
	private IEnumerator coSkillLabel()
	{
		yield return new WaitForFixedUpdate();
		SetText();
	}
	private void SetText()
	{
		ePlayerSkillCategory eType = m_eType;

		// The menu key index is the category value plus 17; a category whose value is 2 reads
		// UI_PlayerSkill_menu_19.
		int iSkillIDX = (int)eType + 16 + 1;
		string menuKey = string.Format("$KeyString:UI_PlayerSkill_menu_{0}", iSkillIDX);
		string titleTipKey = (eType == ePlayerSkillCategory.ePlayerSkillCategory_GK) ? "$KeyString:UI_PlayerSkill_tip_2" : "$KeyString:UI_PlayerSkill_tip_1";

		SkillTitleLabel.text = UIDefineInfo.GetStringLocalizing(menuKey);
		// The description label gets the key string itself, not its localized text.
		SkillDescriptionLabel.text = titleTipKey;
		
		// If the title's relative width is 200 at scale 1, fLabelWidth is 220. The description
		// then starts 220 to the right of the title and wraps at 470 across at most 3 lines.
		float fLabelWidth = SkillTitleLabel.relativeSize.x * SkillTitleLabel.transform.localScale.x + 20.0f;

		SkillDescriptionLabel.transform.localPosition = new Vector3(SkillTitleLabel.transform.localPosition.x + fLabelWidth, SkillDescriptionLabel.transform.localPosition.y, SkillDescriptionLabel.transform.localPosition.z);
		SkillDescriptionLabel.lineWidth = 690 - (int)fLabelWidth;
		SkillDescriptionLabel.maxLineCount = 3;
	}

	#endregion

	#region public Methods

	public void SetData( ePlayerSkillCategory eType )
    {
		// The parent is resolved only once and is assumed to be the direct transform parent.
		if (null == m_scriptParent)
		{
			m_scriptParent = gameObject.transform.parent.GetComponent<DetailInfoAbilitySkill>();
		}
		
		m_eType = eType;
		
		SetType( m_eType );
        SetMenu( m_eType );

		SetText();
    }

	#endregion

	#region private Methods

	private void SetType(ePlayerSkillCategory eType)
    {
        // Keeps only the table records of the requested category, in table order, and lays them
        // out by index.
        dataLinkBase pDataTable = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerSkillAbility);
        List<hdPlayerSkillAbility> pBasicDataList = new List<hdPlayerSkillAbility>();
        {
            List<dataCommon.IBaseData> playerDataList = pDataTable.GetLinked();

            foreach (hdPlayerSkillAbility pBasicData in playerDataList)
            {
                if (eType != pBasicData.m_ePlayerSkillCategory)
                    continue;

                pBasicDataList.Add(pBasicData);
            }
        }

        int iBasicListIndex = 0;
        int iBasicListCount = pBasicDataList.Count;

        int iChildCount = GroupObject.transform.childCount;

		SelectedSprite.gameObject.SetActive(false);		// 내가 보유중인 스킬
		// Stops at the first skill slot with a non-zero index.
		for (int i = 0; i < m_scriptParent.GetPlayerInfo().m_vecPlayerSkill.Length(); i++)
		{
			T_stPlayerSkill pPlayerSkill = (T_stPlayerSkill)m_scriptParent.GetPlayerInfo().m_vecPlayerSkill[i];
			
			if (pPlayerSkill.m_indexPlayerSkill != 0)
			{
				m_pHavePlayerSkill = (T_stPlayerSkill)m_scriptParent.GetPlayerInfo().m_vecPlayerSkill[i];
				break;
			}
		}

		for (; iBasicListIndex < iBasicListCount; iBasicListIndex++)
        {
            GameObject pObject = null;

            // Existing children are reused by index, and new copies of BasicItem are added only
            // when the list is longer than the group's child count.
            if (iBasicListIndex < iChildCount)
            {
                pObject = GroupObject.transform.GetChild(iBasicListIndex).gameObject;
            }
            else
            {
                pObject = NGUITools.AddChild(GroupObject, BasicItem.gameObject);
            }

            pObject.name = string.Format("obj_Item_{0:D2}", iBasicListIndex);

			pObject.GetComponent<DetailInfoAbilitySkill_TrainerItem>().SetData(pBasicDataList[iBasicListIndex]);

			if (m_pHavePlayerSkill != null)
			{
				pObject.GetComponent<DetailInfoAbilitySkill_TrainerItem>().SetActive(!(m_pHavePlayerSkill.m_indexPlayerSkill == pBasicDataList[iBasicListIndex].GetIndex()));
			}
            
            // An expansion of 0 is treated as 1. With expansion 1 and index 3, x = 328 + 308 × 1 =
            // 636 and y = -205 - 118 × 1 = -323.
            float fExpansionWidth = this.GetComponent<AutoRelocator>().m_fWidthExpansion;
            if (fExpansionWidth == 0)
                fExpansionWidth = 1f;

            float fXPos = m_con_fSkillTrainerPosX * fExpansionWidth + m_con_fSkillTrainerSpaceX * fExpansionWidth * (iBasicListIndex % m_con_iSkillTrainerWidth);
            float fYPos = m_con_fSkillTrainerPosY - m_con_fSkillTrainerSpaceY * (iBasicListIndex / m_con_iSkillTrainerWidth);
            
            pObject.transform.localPosition = new Vector3(fXPos, fYPos);
            pObject.SetActive(true);

			if (SelectedItem != null && (pObject.GetComponent<DetailInfoAbilitySkill_TrainerItem>().GetData().GetIndex() == SelectedItem.GetIndex()))
			{
				SelectedSprite.transform.localPosition = new Vector3(pObject.transform.localPosition.x + 102.0f + 4.0f, pObject.transform.localPosition.y + 20.0f, pObject.transform.localPosition.z);
				SelectedSprite.gameObject.SetActive(true);
			}
		}

		// Destroy in Unity takes effect at the end of the frame, so childCount does not shrink
		// during this loop, and the loop reaches every surplus child past the list.
		for (; iBasicListIndex < GroupObject.transform.childCount; iBasicListIndex++)
        {
            Destroy(GroupObject.transform.GetChild(iBasicListIndex).gameObject);
        }
    }

    /// <summary>
    /// Button i stands for category i + 1. A goalkeeper selection enables only the GK button; any
    /// other selection enables every button except GK. Disabled buttons get a half-alpha label and
    /// lose their collider.
    /// </summary>
    private void SetMenu(ePlayerSkillCategory selected)
    {
        bool bIsGoalkeeper = selected == ePlayerSkillCategory.ePlayerSkillCategory_GK ? true : false;

        for (int i = 0; i < ArrayMeneButton.Length; i++)
        {
            ePlayerSkillCategory type = (ePlayerSkillCategory)(i + 1);

            bool bLockedState = (bIsGoalkeeper
                                ? type == ePlayerSkillCategory.ePlayerSkillCategory_GK
                                : type != ePlayerSkillCategory.ePlayerSkillCategory_GK);

            for (int j = 0; j < ArrayMeneButton[i].transform.childCount; j++)
            {
                UILabel pMenuLabel = ArrayMeneButton[i].transform.GetChild(j).GetComponent<UILabel>();

                if(null != pMenuLabel)
                {
                    pMenuLabel.alpha = bLockedState ? 1.0f : 0.5f;
                    break;
                }
            }

            // Every sprite state gets the same name, so a button does not change look on hover or
            // press; only the selected category is blue.
            string strImageName = (type == selected) ? "List_Tit_Blue_1" : "List_Tit_default";
            UIImageButton pImageButton = ArrayMeneButton[i].GetComponent<UIImageButton>();

            pImageButton.target.spriteName = strImageName;
            pImageButton.normalSprite = strImageName;
            pImageButton.hoverSprite = strImageName;
            pImageButton.pressedSprite = strImageName;
            pImageButton.disabledSprite = strImageName;
            pImageButton.enabled = bLockedState;

            ArrayMeneButton[i].GetComponent<BoxCollider>().enabled = bLockedState;
        }
    }
    
    private void OnClickMenu(int iIdx)
    {
        SetData((ePlayerSkillCategory)iIdx);		
    }

    /// <summary>
    /// A click on the skill the player already has is ignored. Any other click shows the bottom
    /// menu's first trainer child, stores the selection and rebuilds the grid so that the highlight
    /// moves.
    /// </summary>
    private void OnClickSkill(GameObject gob)
    {
		appLog.LogWarning("OnClickSkill : " + gob.name);

		hdPlayerSkillAbility pData = gob.GetComponent<DetailInfoAbilitySkill_TrainerItem>().GetData();

		if (m_pHavePlayerSkill != null)		// 선수 슬롯쪽
		{
			if (m_pHavePlayerSkill.m_indexPlayerSkill == pData.GetIndex())
			{
				return;
			}
		}

		DetailInfo pDetailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
		if (null != pDetailInfo)
		{
			pDetailInfo.comBottomMenu.comSkillTrainerItem.transform.GetChild(0).gameObject.SetActive(true);
		}


		SelectedItem = pData;
        SetType( m_eType );
    }

    #endregion


    #region Event Methods
	/// <summary>
	/// Builds the learn request for the player's serial and skill index, with one item-use entry in
	/// the skill-learn slot. The item is the first inventory entry with item index 1101. If there
	/// is none, a popup appears and nothing is sent.
	/// </summary>
	public void OnEventTrainer(T_stPlayerInfo pPlayerInfo, ushort indexPlayerSkill)
	{
		CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN sendPacket = new CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN();
		sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		
		if (null == pPlayerInfo)
		{
			appLog.Log("OnClickSlotLearn : null == pPlayerInfo");
			return;
		}
		
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
		appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
		appLog.Log("indexPlayerSkill : " + indexPlayerSkill);
		

		sendPacket.m_serialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		sendPacket.m_vecItem = new packetVector("T_stItem_Use");
		sendPacket.m_indexPlayerSkill = indexPlayerSkill;

		T_stItem_Use use = new T_stItem_Use();

		T_stItem pChangeCardItem = null;

		List<T_stItem> listItem = utilSingleTon<appDataMgr>.Instance.m_listInventoryItem;
		foreach (T_stItem iv in listItem)
		{
			if (iv.m_indexItem == 1101)
			{
				pChangeCardItem = iv;
				break;
			}
		}
		
		if (null == pChangeCardItem)
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null
															, string.Empty
															, "$KeyString:UI_Pop_Shop_4"
															, null
															, string.Empty
															, null
															, string.Empty
															, E_EffectSoundType.AlertAlarm
															, string.Empty);

			return;
		}
		else
		{
			use.m_indexItem = pChangeCardItem.m_indexItem;
			
			appLog.Log("send CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN " + use.m_indexItem);
		}

		use.m_eSlot = eSkillSlot.eSkillSlot_Player_Skill_Learn;
		sendPacket.m_vecItem.Add( use );
		
		// The network loading indicator is shown before the send.
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
		
	}
	
	/// <summary>
	/// Does nothing until a skill has been selected. It sets m_bItemCheckPacket and then requests
	/// the inventory list from the lobby server.
	/// </summary>
	public void OnClickTrainer()
	{
		if (null == SelectedItem)
		{
			return;
		}
		
		utilSingleTon<appDataMgr>.Instance.m_bItemCheckPacket = true;
		
		CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new CPT_ITEM_UB_RQ_ITEM_LIST();
		sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		
		appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냄..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute);
		
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
		
	}
	
	
	/// <summary>
	/// Needs SelectedItem to be set, because it reads its index with no null check.
	/// </summary>
	private void OnEventPlayerSkill()
	{
		OnEventTrainer(m_scriptParent.GetPlayerInfo(), SelectedItem.GetIndex());
	}
	
	/// <summary>
	/// Stores shop tab 3 for the shop to open on. If owned items have not arrived yet, it only
	/// requests the item list and returns without opening the shop prefab.
	/// </summary>
	private void GoToShop()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		
		appDataMain pAppDataMain = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L) as appDataMain;
		
		pAppDataMain.m_nShopMoveSaveTab = 3;
		
		if(utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive == false)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList();
			return;
		}
		
		utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false);
	}
	#endregion
}


public class DetailInfoAbilitySkill_TrainerItem : MonoBehaviour
{
	public UILabel TitleLabel;
	public UILabel DescriptionLabel;
	public UISprite IconSprite;
    public UISprite LevelSprite;
    
    private hdPlayerSkillAbility m_pPlayerSkillAbility = null;

    #region Public Methods


    public hdPlayerSkillAbility GetData()
    {
        return m_pPlayerSkillAbility;
    }

    /// <summary>
    /// Stores the record that GetData returns and shows its name, description and icon.
    /// </summary>
    public void SetData(hdPlayerSkillAbility pPlayerSkillAbility)
    {
        m_pPlayerSkillAbility = pPlayerSkillAbility;

        TitleLabel.text = pPlayerSkillAbility.m_strSkillName;
        DescriptionLabel.text = pPlayerSkillAbility.m_strDesc;
        IconSprite.spriteName = pPlayerSkillAbility.m_strImg;
	}

	/// <summary>
	/// Changes only alpha: 1 for active and 0.5 for dimmed. It never toggles the GameObject. The
	/// loop reaches only direct children, so LevelSprite is added to the list explicitly.
	/// </summary>
	public void SetActive(bool bActive)
	{
		List<UIWidget> listWidget = new List<UIWidget>();

		for (int i = 0; i < gameObject.transform.childCount; i++)
		{
			UIWidget widget = gameObject.transform.GetChild(i).GetComponent<UIWidget>();

			if (null != widget)
			{
				listWidget.Add(widget);
			}
		}

		listWidget.Add(LevelSprite);

		foreach(UIWidget widget in listWidget)
		{
			widget.alpha = (bActive ? 1f : 0.5f);
		}
	}

    #endregion

	void Start()
	{
		StartCoroutine(coLevelImageMargin());
	}

	/// <summary>
	/// After one fixed update, moves LevelSprite's parent to 64 right of and 58 below the icon, and
	/// resets LevelSprite to that parent's origin.
	/// </summary>
	private IEnumerator coLevelImageMargin()
	{
		yield return new WaitForFixedUpdate();

		LevelSprite.transform.parent.localPosition = new Vector3(IconSprite.transform.localPosition.x + 64.0f, IconSprite.transform.localPosition.y - 58.0f, LevelSprite.transform.parent.localPosition.z);
		LevelSprite.transform.localPosition = Vector3.zero;
	}
}
