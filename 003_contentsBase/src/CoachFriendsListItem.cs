/*
 * Drives one row of a selectable coach list, showing either an inventory item or a friend coach
 * with a row of skill icons. A caller fills the row through one of the two SetData overloads. The
 * item overload turns the item into a CCoachFriend of type Item, built from its effect, skill and
 * manager attribute records. The friend overload shows coach details for Effect entries and a
 * placeholder for Item entries, and falls back to SetNoDataUI when given null. OnClick later reads
 * m_pData, m_pItemData, m_IsClickable and gobEventTarget to decide whether to send strItemClicked
 * to the receiver, with the row's GameObject as the argument.
 */
using UnityEngine;
using System;
using contentsBase;
using appCommon;
using utilCommon;

public class CoachFriendsListItem : MonoBehaviour
{
	public UISprite comCheck;
	public UISprite comMainSelectBG;
	public UISprite comCover;

	public GameObject gobCoach;
	public GameObject gobItem;

	//Item
	public UILabel comItemName;
	public UILabel comItemValue;
	public TextureFromBundle comItemIcon;
	public UILabel comItemNoCount;

	//Coach
	public UISprite comCoachPic;
	public UITexture comCoachPic_sns;
	public UILabel comLv;
	public TextureFromBundle comNation;
	public TextureFromBundle comEmblem;
	public UILabel comCoachTeam;
	public UILabel comCoachName;
	public GameObject gobBasicSkillItem;

	public GameObject gobEventTarget;

	/// <summary>
	/// Stays null on the no-data path, so OnClick ignores such a row.
	/// </summary>
	public CCoachFriend m_pData;
	/// <summary>
	/// Kept so OnClick can redraw the empty layout with the same training type when no receiver is
	/// set.
	/// </summary>
	ePlayerTrainigType m_eTrainingType;


	/// <summary>
	/// SetData(CCoachFriend) shows coach details for Effect, placeholder item text for Item, and
	/// logs an error for any other value.
	/// </summary>
	public enum eCoachFriendsItemType
	{
		None,
		Friend,
		Item,
		Effect,
	}

	/// <summary>
	/// Set only by the item overload; OnClick uses it to forward recharge entries without checking
	/// skills.
	/// </summary>
	public MyItemListInfo m_pItemData;
	/// <summary>
	/// Method name invoked on gobEventTarget through SendMessage; a receiver without that method is
	/// ignored because of DontRequireReceiver.
	/// </summary>
	public string strItemClicked = "FriendsListItemClicked";
	/// <summary>
	/// Starts true and is cleared by a zero item count or by any unusable friend skill; the
	/// recharge branch sets it back to true.
	/// </summary>
	bool m_IsClickable = true;

	/// <summary>
	/// Recharge-group items get a fixed gold icon and check sprite 2. Every other item is resolved
	/// through its effect record, the effect's first linked skill and that skill's first manager
	/// attribute, and becomes one usable skill at the effect's level.
	/// </summary>
	public void SetData(MyItemListInfo pItemData, int nCount, GameObject gobRecv)
	{
		comItemValue.gameObject.SetActive(true);
		m_pItemData = pItemData;

		gobCoach.SetActive(false);
		gobItem.SetActive(true);

		gobEventTarget = gobRecv;

		if(pItemData.m_eLoadingGroup == eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
		{
			SetCheckIcon(2);

			comItemName.text = string.Empty;
			comItemValue.text = "$KeyString:UI_Coach_menu_26";
			string itemImage = string.Empty;
			itemImage = "Item_Gold_04";
			comItemIcon.SetTextureRuntime(itemImage);

			comItemNoCount.gameObject.SetActive(true);
			m_IsClickable = true;

			// This entry has an empty skill list, which is why OnClick returns for recharge items
			// before it reads m_listSkill[0].
			m_pData = new CCoachFriend();
			m_pData.m_eFriendsType = eCoachFriendsItemType.Item;
		}


		else
		{
			// Convert.ToUInt16 throws if m_nParam1 does not fit a ushort.
			hdEffect pEffectData = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Effect,
				System.Convert.ToUInt16(pItemData.m_hdItem.m_nParam1)) as hdEffect;
			hdSkill pSkillData = pEffectData.m_linkSkill.GetFirstData() as hdSkill;
			hdSkillManagerAttribute pData = pSkillData.m_linkManagerAttribute.GetFirstData() as hdSkillManagerAttribute;
			m_pData = new CCoachFriend();
			m_pData.m_eFriendsType = eCoachFriendsItemType.Item;
			// The same manager attribute index picks the check sprite in SetCheckIcon below.
			m_pData.m_indexManagerAttribute = pSkillData.m_linkManagerAttribute.GetFirstData().GetIndex();
			CCoachSkillData BasicSkill = new CCoachSkillData();
			BasicSkill.m_phdSkill = pEffectData.m_linkSkill.GetFirstData() as hdSkill;
			BasicSkill.m_stSkillInfo = new T_stSkill_Info();
			BasicSkill.m_stSkillInfo.m_byIsUsable = 1;
			BasicSkill.m_stSkillInfo.m_bySkillLevel = pEffectData.m_byEffectLevel;
			BasicSkill.m_stSkillInfo.m_indexSkill = BasicSkill.m_phdSkill.GetIndex();
			BasicSkill.m_indexItem = pItemData.m_tItem.m_indexItem;
			m_pData.m_listSkill.Add(BasicSkill);

			SetCheckIcon(m_pData.m_indexManagerAttribute);



			comItemName.text = pItemData.m_hdItem.m_strItemName;
			// With an amount of 3 the label reads "<localized text> : 3".
			comItemValue.text = UIDefineInfo.GetLocalString("$KeyString:UI_Coach_pop_31") + " : " + pItemData.m_tItem.m_usAmounts;

			if(null == comItemIcon)
			{
				appLog.LogError("null == comItemIcon    :  " + pItemData.m_hdItem.m_strIcon);
			}
			else
			{
				comItemIcon.SetTextureRuntime(pItemData.m_hdItem.m_strIcon);
			}

			// A zero amount shows the no-count marker and blocks clicks; a non-zero amount leaves
			// m_IsClickable as it was.
			if(pItemData.m_tItem.m_usAmounts == 0)
			{
				m_IsClickable = false;
				comItemNoCount.gameObject.SetActive(true);
			}
			else
			{
				comItemNoCount.gameObject.SetActive(false);
			}
		}
		// The custom format keeps "A_" literally and pads to four digits, so nCount 7 gives
		// "A_0007".
		gameObject.name = nCount.ToString("A_0000");
	}


	/// <summary>
	/// The optional parameters lay out the skill icons: their scale and, when fSkillItemHeightSpace
	/// is non-zero, a vertical column starting at (fSkillItemPositionX, fSkillItemPositionY).
	/// </summary>
	public void SetData(CCoachFriend pData, int nCount, GameObject gobRecv, ePlayerTrainigType eTrainingType = ePlayerTrainigType.ePlayerTraining_Invalid,
		                    float fSkillItemScale = 0.9f, float fSkillItemHeightSpace = 0, float fSkillItemPositionX = 0, float fSkillItemPositionY = 0)
	{
		m_eTrainingType = eTrainingType;

		//No Data
		if(null == pData)
		{
			// The null path leaves m_pData and gobEventTarget as they were.
			SetNoDataUI(nCount, eTrainingType, fSkillItemScale, fSkillItemHeightSpace, fSkillItemPositionX, fSkillItemPositionY);
			return;
		}

		//여기부터는 데이터가 있을때 호출
		gobCoach.SetActive(false);
		gobItem.SetActive(false);
		SetVisibleCoachUI(true);
		SetVisibleItemUI(true, eTrainingType);

		m_pData = pData;

		gobEventTarget = gobRecv;


		if(m_pData.m_eFriendsType == eCoachFriendsItemType.Effect)
		{
			gobCoach.SetActive(true);

			// The picture loads asynchronously through a coroutine, at 94 by 94, only for a
			// Facebook friend with a non-empty id.
			if(	pData.m_infoFriend.m_eSnsVender == eSnsVender.eSns_Facebook &&
				string.Empty != pData.m_infoFriend.m_strSNS_Unique					)
			{
				// sns image DownLoad
				if(pData.m_infoFriend.m_eSnsVender == eSnsVender.eSns_Facebook)
				{
					StartCoroutine(UIDefineInfo.DownLoadTexture(comCoachPic.gameObject,
																comCoachPic_sns,
																pData.m_infoFriend.m_strSNS_Unique,
																94,
																94));
				}
				else
				{
					StartCoroutine(utilSingleTon<appMgr.appUIMgr>.Instance.GetGooglePlusInfo(comCoachPic.gameObject,
																												comCoachPic_sns,
																												pData.m_infoFriend.m_strSNS_Unique,
																												utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo,
																												94,
																												94));
				}
			}

			comLv.text = string.Format("Lv.{0}", pData.m_infoFriend.m_byTeamLevel);
			comNation.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_infoFriend.m_indexNation));
			comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_infoFriend.m_indexEmblem));
			comCoachTeam.text = pData.m_infoFriend.m_strTeamName;
			// An empty manager name falls back to the team name, e.g. "Lions's MANAGER".
			if(pData.m_infoFriend.m_strManagerName == string.Empty)
			{
				comCoachName.text = string.Format("{0}{1}", pData.m_infoFriend.m_strTeamName, "'s MANAGER");
			}
			else
			{
				comCoachName.text = pData.m_infoFriend.m_strManagerName;
			}

			// Each skill gets a clone of the gobBasicSkillItem template. By default the clones
			// step 58 units along x from the template's position, so the third skill (i = 2) sits
			// at template x + 116.
			int i = 0;
			foreach(CCoachSkillData CoachSkill in m_pData.m_listSkill)
			{
				GameObject SkillItem = NGUITools.AddChild(gameObject, gobBasicSkillItem);

				hdSkillManagerAttribute pAttr = CoachSkill.m_phdSkill.m_linkManagerAttribute.GetFirstData() as hdSkillManagerAttribute;
				Color OutlineColor = UIDefineInfo.GetColorDataTable(pAttr.m_strOutlineColor);
				SkillItem.GetComponent<CoachSkillIcon>().SetData(OutlineColor, CoachSkill.m_phdSkill.m_strIcon, CoachSkill.m_stSkillInfo.m_bySkillLevel);
				SkillItem.transform.localScale = new Vector3(fSkillItemScale, fSkillItemScale, 1);

				Vector3 vSkillItemPos = gobBasicSkillItem.transform.localPosition;
				vSkillItemPos.x = vSkillItemPos.x + (58 * i);
				if(fSkillItemHeightSpace != 0)
					SkillItem.transform.localPosition = new Vector3(fSkillItemPositionX, fSkillItemPositionY + (fSkillItemHeightSpace * i));
				else
					SkillItem.transform.localPosition = vSkillItemPos;

				++i;
			}

			// The template is destroyed after cloning, so a row can lay out its Effect skills only
			// once.
			Destroy(gobBasicSkillItem);

			SetCheckIcon(pData.m_indexManagerAttribute);

			//Tryout 일때는 기본 스킬과, 나머지 스킬 버튼 체크를 별도로 한다.
			if(utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach).GetComponent<Coach>().CoachType == Coach.eCoachType.Tryout)
			{
				hdAdvertisement data = utilSingleTon<appMgr.appDataMgr>.Instance.m_pCoachData.m_pTryoutUI.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().AdvertiseInfo;

				int nCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerTrial_Create, data.GetIndex(),
					0f, 0f, 0f);
				int IsCash = UIDefineInfo.GetIsCashUse(eCashUseType.eCashUseType_PlayerTrial_Create, data.GetIndex(),
					0f, 0f, 0f);
				// A GetIsCashUse result of 0 selects the cash amount from GetCashUse; any other
				// value uses the ad record's m_nMoney.
				long Price = (IsCash == 0) ? nCash : data.m_nMoney;

				//그럴일은 없지만, 그런일이 발생시 그냥 기본스킬 사용불가
				if(Price <= 0 || utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bOneMore)
					pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable = 0;
			}

			// Takes the minimum m_byIsUsable across all skills, so {1, 0, 1} gives 0: the cover is
			// shown and clicks are blocked. An empty list keeps 1.
			byte byIsUsable = 1;
			for(int j = 0; j < pData.m_listSkill.Count; j++)
			{
				if(byIsUsable > pData.m_listSkill[j].m_stSkillInfo.m_byIsUsable)
				{
					byIsUsable = pData.m_listSkill[j].m_stSkillInfo.m_byIsUsable;
				}
			}

			if(byIsUsable == 1)
			{
				comCover.gameObject.SetActive(false);
			}
			else
			{
				comCover.gameObject.SetActive(true);
				m_IsClickable = false;
			}
			// For example, nCount 12 becomes "B_0012".
			gameObject.name = nCount.ToString("B_0000");
		}
		else if(m_pData.m_eFriendsType == eCoachFriendsItemType.Item)
		{
			// Item entries that come through this overload get fixed placeholder text and icon.
			gobItem.SetActive(true);
			comItemName.text = "ItemName";
			comItemValue.text = "Count";
			comItemIcon.SetTextureRuntime("Item_Coach_Doctor_Injury");

			gameObject.name = nCount.ToString("A_0000");
		}
		else
		{
			// For any other type both roots stay hidden.
			appLog.LogError("친구 데이터 라인 에러    eCoachFriendsItemType : " + m_pData.m_eFriendsType);
		}
	}

	/// <summary>
	/// Maps indices 1 to 4 to check sprites; any other value keeps the current sprite.
	/// </summary>
	void SetCheckIcon(ushort index)
	{
		if (index == 1)
		{
			comCheck.spriteName = "login_Check_icon";
		}
		else if (index == 2)
		{
			comCheck.spriteName = "Check_icon02";
		}
		else if (index == 3)
		{
			comCheck.spriteName = "Check_icon03";
		}
		else if (index == 4)
		{
			comCheck.spriteName = "Check_icon04";
		}
	}

	// 선수 훈련 UI 같이 사용함.
	void SetNoDataUI(int iSkillIndex, ePlayerTrainigType eTrainingType = ePlayerTrainigType.ePlayerTraining_Invalid,
		                 float fSkillItemScale = 0.9f, float fSkillItemHeightSpace = 0, float fSkillItemPositionX = 0, float fSkillItemPositionY = 0)
	{
		// An invalid training type means the coach list, which shows the coach root with a
		// placeholder picture. Any other type shows the training item root with its name and value
		// hidden.
		bool bCoach = ePlayerTrainigType.ePlayerTraining_Invalid == eTrainingType;

		gobCoach.SetActive(bCoach);
		gobItem.SetActive(!bCoach);

		if(bCoach)
			SetVisibleCoachUI(false);
		else
			SetVisibleItemUI(false, eTrainingType);

		// OnClick passes 0 to reset visibility only. SetData passes nCount here, and any non-zero
		// value is looked up as a skill table index.
		if(iSkillIndex == 0)
		{
			return;
		}

		gobBasicSkillItem.transform.localScale = new Vector3(fSkillItemScale, fSkillItemScale, 1);
		gobBasicSkillItem.transform.localPosition = new Vector3(fSkillItemPositionX, fSkillItemPositionY);
		// The template shows the looked-up skill at level 0, with the requested scale and
		// position.
		hdSkill pData = (hdSkill)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, (ushort)iSkillIndex);
		hdSkillManagerAttribute pAttr = pData.m_linkManagerAttribute.GetFirstData() as hdSkillManagerAttribute;
		Color OutlineColor = UIDefineInfo.GetColorDataTable(pAttr.m_strOutlineColor);
		gobBasicSkillItem.GetComponent<CoachSkillIcon>().SetData(OutlineColor, pData.m_strIcon, 0);
	}

	void SetVisibleCoachUI(bool bShow)
	{
		comLv.gameObject.SetActive(bShow);
		comCoachName.gameObject.SetActive(bShow);
		comEmblem.gameObject.SetActive(bShow);
		comNation.gameObject.SetActive(bShow);
		comCoachTeam.gameObject.SetActive(bShow);

		if(!bShow)
		{
			// Hiding also resets the picture to the default coach sprite.
			comCoachPic.spriteName = "Image_Coach";
		}

		// The frame children are looked up by name and skipped when absent.
		Transform trChild = gobCoach.transform.FindChild("spr_CoachNationFrame");
		if ( trChild )
			trChild.gameObject.SetActive(bShow);

		trChild = gobCoach.transform.FindChild("spr_CoachLvBG");
		if ( trChild )
			trChild.gameObject.SetActive(bShow);
	}

	void SetVisibleItemUI(bool bShow, ePlayerTrainigType eTrainingType)
	{
		comItemName.gameObject.SetActive(bShow);
		comItemValue.gameObject.SetActive(bShow);

		// Each call with a training type multiplies the icon scale by 1.2 again, so repeated calls
		// on one row compound the scale.
		if ( eTrainingType != ePlayerTrainigType.ePlayerTraining_Invalid )
			comItemIcon.transform.localScale *= 1.2f;
	}

	public void SetFrameOnOff(bool IsOn)
	{
		comMainSelectBG.gameObject.SetActive(IsOn);
	}

	public void SetCheckOnOff(bool IsOn)
	{
		comCheck.gameObject.SetActive(IsOn);
	}


	/// <summary>
	/// Checks run in order: data present, clickable, receiver present, then the recharge shortcut.
	/// Any other entry is forwarded only when its first skill is usable.
	/// </summary>
	void OnClick()
	{
		if(null == m_pData)
			return;
		if(false == m_IsClickable)
			return;


		appLog.Log("온클릭 : m_pData : " + m_pData + "  m_pItemData : " + m_pItemData);

		if(null == gobEventTarget)
		{
			// With no receiver, the row redraws its empty layout instead of sending a message.
			appLog.LogError(m_eTrainingType);
			SetNoDataUI(0, m_eTrainingType);
			return;
		}

		if(null != m_pItemData)
		{
			if(m_pItemData.m_eLoadingGroup == eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
			{
				gobEventTarget.SendMessage(strItemClicked, gameObject, SendMessageOptions.DontRequireReceiver);
				return;
			}
		}

		appLog.Log(m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable);
		if(m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable == 1)
		{
			gobEventTarget.SendMessage(strItemClicked, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}



}
