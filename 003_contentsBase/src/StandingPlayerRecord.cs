/*
 * Fills the player-record ranking panel for one category, either from league standings data
 * through a StandingLeague or from world ranking data through a WncRanking. On every call after
 * the first, each SetData overload springs the scroll panel back to its start and clears the grid.
 * It then sets the header icon and titles and clones a template row for each ranked player. The
 * rank-1 row is selected as it is added, which fills the left-hand detail area and creates a
 * player card on first use. Title keys join a competition word, chosen by which caller set the
 * panel, with a per-category suffix.
 */
using UnityEngine;
using contentsBase;
using System.Collections.Generic;
using appMgr;

public class StandingPlayerRecord : MonoBehaviour
{
	public UISprite comTopIcon;
	public UILabel comLv;
	public UILabel comValueTitle;
	public GameObject gobLeft;
	public GameObject gobNoData;
	public UILabel comRank;
	public UISprite comCardIcon;
	public UILabel comValue;
	public UILabel comTitle;
	public TextureFromBundle comEmblem;
	public TextureFromBundle comNation;
	public UILabel comTeamName;
	public GameObject gobPlayerCardParent;
	public CreatePlayerInfoUI comCreatePlayerInfoUI;
	public StandingPlayerRecordItem comSelectItem;
	public GameObject gobGrid;
	public UIPanel comPanel;
	public GameObject gobBasicItem;

	private StandingLeague comStandingLeague;
	private WncRanking comWncRanking;

	/// <summary>
	/// Panel's starting local Y, captured in Awake, so later refreshes can spring the list back to
	/// the top.
	/// </summary>
	private float m_fPanel_StartPosY;
	/// <summary>
	/// False until the first SetData; the first fill skips the scroll reset and grid clearing.
	/// </summary>
	private bool Isinit;

	void Awake()
	{
		m_fPanel_StartPosY = comPanel.transform.localPosition.y;
	}

	public void SetData(StandingLeague com)
	{
		// On a refresh, spring the panel back to its start Y at strength 13 and remove the old
		// rows before new ones are added.
		if(Isinit)
		{
			Vector3 vStartVector = new Vector3(comPanel.transform.localPosition.x, m_fPanel_StartPosY, comPanel.transform.localPosition.z);
			SpringPanel.Begin(comPanel.gameObject, vStartVector, 13f);

			UIDefineInfo.ClearChild(gobGrid);
		}
		else
		{
			Isinit = true;
		}

		// Stored before the title helpers run, because they read this component's game type.
		comStandingLeague = com;

		// 상단
		comTopIcon.spriteName = GetIconSpriteName(com.GetCategoryPlayerRankType());
		comValueTitle.text = GetValueTitleString(com.GetCategoryPlayerRankType());

		// 계급 가져오기.
		appCommon.appDataMatch pDataMatch = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		if(null == pDataMatch)
		{
			appLog.LogError("pDataMatch is null");
			return;
		}

		// FA Cup always shows a dash. Other types walk standing info, then the selected stage,
		// then the selected join group, to reach the division; for example, division 3 gives
		// "Lv.3". If the game type has no standing info at all, comLv keeps its previous text.
		if(com.GeteGameType() != eGameType.eGameType_FACup)
		{
			appCommon.CStandingInfo pStandingInfo = null;
			if(pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)com.GeteGameType(), out pStandingInfo))
			{
				appCommon.CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup = null;
				if(pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup))
				{
					appCommon.CStandingGameRank pGameRank = null;
					if(pStandingGameSpecNjoinGroup.m_dicStandingGameRank.TryGetValue(pStandingInfo.m_usSelectJoinGroupIndx, out pGameRank))
					{
						comLv.text = string.Format("Lv.{0}", pGameRank.m_usDivision);
					}
					else
					{
						appLog.LogError("m_dicStandingGameRank에서 CStandingGameRank의 값을 찾을 수 없습니다. key : " + pStandingInfo.m_usSelectJoinGroupIndx);
						comLv.text = "-";
					}
				}
				else
				{
					appLog.LogError("m_dicStandingGameSpecNjoinGroup에서 CStandingGameSpecNjoinGroup의 값을 찾을 수 없습니다. key : " + pStandingInfo.m_usSelectStageIndx);
					comLv.text = "-";
				}
			}
		}
		else
		{
			comLv.text = "-";
		}

		// 중앙
		comCardIcon.spriteName = GetIconSpriteName(com.GetCategoryPlayerRankType());
		comTitle.text = GetTitleString(com.GetCategoryPlayerRankType());

		appCommon.appDataRecord pDataRecord = (appCommon.appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0);
		if(null == pDataRecord)
		{
			appLog.LogError("appDataRecord 정보가 없습니다.");
			return;
		}

		// If the game type or the category has no record, the grid stays empty and gobNoData and
		// gobLeft keep their last state.
		appCommon.CStandingPlayerRecord pStandingPlayerRecord = null;
		if(pDataRecord.m_dicStandingPlayerRecord.TryGetValue((ushort)com.GeteGameType(), out pStandingPlayerRecord))
		{
			appCommon.CPlayerRecordByCategory pPlayerRecordByCategory = null;
			if(pStandingPlayerRecord.m_dicPlayerRecordByCategory.TryGetValue(com.GetCategoryPlayerRankType(), out pPlayerRecordByCategory))
			{
				// Each row is cloned from gobBasicItem and activated. Its name gets the rank
				// padded to four digits, so rank 7 adds "0007" to the cloned name.
				foreach(KeyValuePair<long, T_stStatistics_PlayerRanksInGame> pData in pPlayerRecordByCategory.m_dicPlayerRanksInGame)
				{
					GameObject obj = NGUITools.AddChild(gobGrid, gobBasicItem);
					obj.SetActive(true);
					obj.name = string.Format("{0}{1}", obj.name, pData.Value.m_nRankInCatergory.ToString("0000"));

					StandingPlayerRecordItem pItem = obj.GetComponent<StandingPlayerRecordItem>();
					pItem.SetData(pData.Value, com.GeteGameType());

					// The rank-1 row is selected while rows are still being added, so the detail
					// area shows that player. Without a rank-1 entry, no row is selected in this
					// call.
					if(pData.Value.m_nRankInCatergory == 1)
					{
						PlayerRecordItemClicked(obj);
					}
				}

				// An empty ranking shows the no-data view in place of the detail area.
				if(pPlayerRecordByCategory.m_dicPlayerRanksInGame.Count == 0)
				{
					gobNoData.SetActive(true);
					gobLeft.SetActive(false);
				}
				else
				{
					gobNoData.SetActive(false);
					gobLeft.SetActive(true);
				}

				// The template is hidden only after all clones are made. repositionNow makes the
				// NGUI grid lay out its children on its next update.
				gobBasicItem.SetActive(false);
				gobGrid.GetComponent<UIGrid>().repositionNow = true;
			}
		}
	}

	/// <summary>
	/// Same flow as the league overload, with two differences: the level is always a dash, and
	/// records come from WncMgr's world data instead of the record table. Setting comWncRanking
	/// makes the title helpers use "World" as the competition word.
	/// </summary>
	public void SetData(WncRanking com)
	{
		if(Isinit)
		{
			Vector3 vStartVector = new Vector3(comPanel.transform.localPosition.x, m_fPanel_StartPosY, comPanel.transform.localPosition.z);
			SpringPanel.Begin(comPanel.gameObject, vStartVector, 13f);

			UIDefineInfo.ClearChild(gobGrid);
		}
		else
		{
			Isinit = true;
		}

		comWncRanking = com;

		// 상단
		comTopIcon.spriteName = GetIconSpriteName(comWncRanking.GetCategoryPlayerRankType());
		comValueTitle.text = GetValueTitleString(comWncRanking.GetCategoryPlayerRankType());

		// 계급 가져오기.
		comLv.text = "-";

		// 중앙
		comCardIcon.spriteName = GetIconSpriteName(com.GetCategoryPlayerRankType());
		comTitle.text = GetTitleString(com.GetCategoryPlayerRankType());

		appCommon.CPlayerRecordByCategory pPlayerRecordByCategory = null;

		if(WncMgr.Instance.m_StandingPlayerRecord.m_dicPlayerRecordByCategory.TryGetValue(com.GetCategoryPlayerRankType(), out pPlayerRecordByCategory))
		{
			foreach(KeyValuePair<long, T_stStatistics_PlayerRanksInGame> pData in pPlayerRecordByCategory.m_dicPlayerRanksInGame)
			{
				GameObject obj = NGUITools.AddChild(gobGrid, gobBasicItem);
				obj.SetActive(true);
				obj.name = string.Format("{0}{1}", obj.name, pData.Value.m_nRankInCatergory.ToString("0000"));

				StandingPlayerRecordItem pItem = obj.GetComponent<StandingPlayerRecordItem>();
				pItem.SetData(pData.Value, com.GeteGameType());

				if(pData.Value.m_nRankInCatergory == 1)
				{
					PlayerRecordItemClicked(obj);
				}
			}

			if(pPlayerRecordByCategory.m_dicPlayerRanksInGame.Count == 0)
			{
				gobNoData.SetActive(true);
				gobLeft.SetActive(false);
			}
			else
			{
				gobNoData.SetActive(false);
				gobLeft.SetActive(true);
			}

			gobBasicItem.SetActive(false);
			gobGrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}
	/// <summary>
	/// Fills the left-hand detail area from one ranked entry: rank, ranked value, team emblem,
	/// nation, team name and a player card.
	/// </summary>
	void SetData_Left(T_stStatistics_PlayerRanksInGame pPlayerInfo)
	{
		// 1. 순위		
		comRank.text = pPlayerInfo.m_nRankInCatergory.ToString();

		// 2. 능력치
		comValue.text = pPlayerInfo.m_fRankValue.ToString();

		// 3. 팀의 엠블럼.	
		comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pPlayerInfo.m_indexTeamEmblem));

		// 4. 국적
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pPlayerInfo.m_nProtoNation));

		comTeamName.text = pPlayerInfo.m_strTeamName;

		// 5. 선수 정보 생성
		if(null == comCreatePlayerInfoUI)
		{
			GameObject pObj = (GameObject)appResMgr.Instance.GetResource("obj_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

			GameObject objItem = NGUITools.AddChild(gobPlayerCardParent, pObj);
			objItem.GetComponent<BoxCollider>().enabled = false;
			objItem.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
			comCreatePlayerInfoUI = objItem.GetComponent<CreatePlayerInfoUI>();
		}

		comCreatePlayerInfoUI.SetData(pPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
	}

	/// <summary>
	/// eCategoryPlayerRank를 넣어주면 맞는 아이콘의 스프라이트네임을 반환합니다.
	/// </summary>
	/// <param name="type">Type.</param>
	string GetIconSpriteName(contentsBase.eCategoryPlayerRank type)
	{
		// An unknown category logs an error and yields an empty sprite name.
		switch(type)
		{
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal:
			return "League_icon_goal";

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist:
			return "League_icon_Assist";

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept:
			return "League_icon_Intercept";

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:
			return "League_icon_Saves";

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:
			return "League_icon_MOM";

		default:
			appLog.LogError("eCategoryPlayerRank 값 비정상 : " + type);
			break;
		}

		return string.Empty;
	}

	/// <summary>
	/// eCategoryPlayerRank를 넣어주면 맞는 제목의 키스트링 키값을 반환합니다.
	/// </summary>
	/// <returns>The title string.</returns>
	/// <param name="type">Type.</param>
	string GetTitleString(contentsBase.eCategoryPlayerRank type)
	{
		string strlist = string.Empty;
		// The competition word is "World" once a WncRanking has been set; otherwise it follows the
		// league's game type. Other game types leave it empty. Example: Goal in the regular league
		// gives "$KeyString:standing_regular_playerrecord_5".
		if(comWncRanking != null)
		{
			strlist = "World";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_RegularLeague)
		{
			strlist = "regular";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_Champs)
		{
			strlist = "champions";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_FACup)
		{
			strlist = "fa";
		}
		// An unknown category logs an error and returns an empty key.
		switch(type )
		{
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal:
			return string.Format("$KeyString:standing_{0}_playerrecord_5", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist:
			return string.Format("$KeyString:standing_{0}_playerrecord_6", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept:
			return string.Format("$KeyString:standing_{0}_playerrecord_7", strlist);

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:
			return string.Format("$KeyString:standing_{0}_playerrecord_8", strlist);

		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:
			return string.Format("$KeyString:standing_{0}_playerrecord_4", strlist);
			
		default:
			appLog.LogError("eCategoryPlayerRank 값 비정상 : " + type);
			break;
		}
		
		return string.Empty;
	}
	/// <summary>
	/// Gets the value title string.
	/// </summary>
	/// <returns>The value title string.</returns>
	/// <param name="type">Type.</param>
	string GetValueTitleString(contentsBase.eCategoryPlayerRank type)
	{
		// Builds the same key for each category and competition word as GetTitleString, so the
		// value title and the centre title show the same text.
		string strlist = string.Empty;
		if(comWncRanking != null)
		{
			strlist = "World";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_RegularLeague)
		{
			strlist = "regular";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_Champs)
		{
			strlist = "champions";
		}else if(comStandingLeague.GeteGameType() == eGameType.eGameType_FACup)
		{
			strlist = "fa";
		}
		switch(type )
		{
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal:
			return string.Format("$KeyString:standing_{0}_playerrecord_5", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist:
			return string.Format("$KeyString:standing_{0}_playerrecord_6", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept:
			return string.Format("$KeyString:standing_{0}_playerrecord_7", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:
			return string.Format("$KeyString:standing_{0}_playerrecord_8", strlist);
			
		case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:
			return string.Format("$KeyString:standing_{0}_playerrecord_4", strlist);
			
		default:
			appLog.LogError("eCategoryPlayerRank 값 비정상 : " + type);
			break;
		}
		
		return string.Empty;
	}

	/// <summary>
	/// The selection changes only when a different row is picked: the old highlight goes off, the
	/// new one comes on and the detail area is refilled. Picking the selected row again only logs.
	/// </summary>
	void PlayerRecordItemClicked(GameObject obj)
	{
		StandingPlayerRecordItem com = obj.GetComponent<StandingPlayerRecordItem>();
		appLog.Log("PlayerRecordItemClicked!! : " + com.m_pStatistics_PlayerRanksInGame.m_stPlayerInfoBasic.m_strPlayerName);

		if(comSelectItem != com)
		{
			if(null != comSelectItem)
			{
				comSelectItem.gobSelectBG.SetActive(false);
			}

			com.gobSelectBG.SetActive(true);

			SetData_Left(com.m_pStatistics_PlayerRanksInGame);

			comSelectItem = com;
		}
	}
}
