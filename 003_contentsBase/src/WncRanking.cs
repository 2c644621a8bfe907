/*
 * Runs the World Nations Cup ranking popup, which switches between three panels: nation ranking,
 * player ranking and prize money. Start registers the popup with the UI manager, shows the flag or
 * emblem, and opens the nation panel. BaseTypeClicked shows one panel and hides the others. The
 * player and reward panels are built from prefabs the first time they are needed. The player panel
 * asks the lobby server for ranks in the current category. Escape or the back button loads the
 * WorldNationsCup scene and destroys this object, and OnDestroy then unregisters it.
 */
using System;
using UnityEngine;

using utilCommon;
using appCommon;
using appMgr;
using contentsBase;
using netCommon;

public class WncRanking : MonoBehaviour
{
	// Inspector
	public WncNationRanking NationRanking;
	public StandingReward PrizeMoneyRanking;
	public StandingPlayerRecord playerRanking;
	public TextureFromBundle TfbMyNationFlag;
	public TextureFromBundle m_tfbMyNation;
	public TextureFromBundle m_tfbMyEmblem;

	public GameObject gobMain;
	public GameObject gobNationRank;
	public GameObject gobNationRankGroup;
	public GameObject gobPlayerRank;
	public UIListMenu SelectRank;

	// eGameType
	private eGameType m_eStadingGameType = eGameType.eGameType_WorldCup;
	/// <summary>
	/// Current player-rank category. It is sent in the rank request and used as the key into
	/// WncMgr's reset-time list. It starts at ManOfMatch, the category for list index 0, matching
	/// the ChangeMainLabel(0) applied when the player panel is first created.
	/// </summary>
	private eCategoryPlayerRank m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;

	// Methods
	public eGameType GeteGameType()
	{
		return m_eStadingGameType;
	}

	public eCategoryPlayerRank GetCategoryPlayerRankType()
	{
		return m_eCategoryPlayerRank;
	}

	void Start()
	{
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_WorldNationsCup;

		// UI 등록
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.WncRanking, gameObject, true, true );

		//깃발 설정
		SetNationFlagOrEmblem();

		SelectRank.ChangeMainLabel( 0 ); // 이미 지난 달의 월드컵이므로, 최초 표시는 NATION RANK다.
		// Index 0 must agree with the ChangeMainLabel(0) above, so that the tab label and the
		// visible panel match.
		BaseTypeClicked(0);

		NationRanking.SelectLevel.ChangeMainLabel(8);
	}

	void Update()
	{
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// OnCheckBackBtn is evaluated first. If it passes but the other team's info popup
			// exists, Escape does nothing here.
			GameObject gobTeamInfo = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
			if( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() ){
				if(gobTeamInfo != null)
				{
					return;
				}
				appLog.Log("BackButtonClicked");

				// 싱글턴 호출
				utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

				// 씬 불러오기 (Lobby - 월드컵 메인화면)
				CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.WorldNationsCup);
				cLoadScene.ChangeScene();

				// 팝업 숨기기
				Destroy(this.gameObject);
			}
		}
	}

	void NationRankTypeClicked(object val)
	{
		// Convert.ToUInt16 throws for negative, too large or non-numeric values.
		UInt16 usType = System.Convert.ToUInt16(val);
		NationRanking.NationRankSet(usType);

		appLog.Log("RankTypeClicked : " + usType.ToString());
	}

	void PlayerRankTypeClicked(object val)
	{
		Int32 iIndex = System.Convert.ToInt32(val);

		if(null == playerRanking)
		{
			return;
		}

		// A request happens only when the category changes, so picking the current tab again only
		// logs. An index outside 0..4 maps to Invalid, which becomes the current category and is
		// sent as-is.
		if (m_eCategoryPlayerRank != TransCategoryPlayerRank(iIndex))
		{
			PlayerRecordChange(iIndex);
			SetData_PlayerRanking();
		}

		appLog.Log("PlayerRankTypeClicked : " + iIndex.ToString());
	}

	void BaseTypeClicked(object val)
	{
		Int32 iValue = System.Convert.ToInt32(val);

		switch(iValue)
		{
			case 0:
			{
				NationRanking.gameObject.SetActive(true);
				if(null != playerRanking)
				{
					playerRanking.gameObject.SetActive(false);
				}
				if (null != PrizeMoneyRanking)
				{
					PrizeMoneyRanking.gameObject.SetActive(false);
				}

				gobNationRank.SetActive(true);
				// The group is shown only when the nation panel's index is 5. For other values it
				// is left in whatever state it already had, not hidden.
				if (NationRanking.m_ushIndex == 5)
				{
					gobNationRankGroup.SetActive(true);
				}
				gobPlayerRank.SetActive(false);
			}
			break;
		
			case 1:
			{
				// Cases 1 and 2 leave the panel visibility to the SetData methods. Any other value
				// only logs.
				SetData_PlayerRanking();

				gobNationRankGroup.SetActive(false);
			}
			break;

			case 2:
			{
				SetData_Reward();

				gobNationRankGroup.SetActive(false);
			}
			break;

			default:
			break;
		}
		appLog.Log("BaseTypeClicked : " + iValue.ToString());
	}

	void SetData_Reward()
	{
		if (null != NationRanking)
		{
			NationRanking.gameObject.SetActive(false);
		}
		if (null != playerRanking)
		{
			playerRanking.gameObject.SetActive(false);
		}
		if (null != PrizeMoneyRanking)
		{
			PrizeMoneyRanking.gameObject.SetActive(true);
		}
		gobNationRank.SetActive(false);
		gobPlayerRank.SetActive(false);

		// Creation comes after the visibility toggles. A new reward panel is parented to gobMain
		// and filled with WorldCup data only once. An existing panel is only reactivated, not
		// refreshed.
		if (null == PrizeMoneyRanking)
		{
			GameObject gobPrize = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingReward", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
			GameObject objChild = NGUITools.AddChild (gobMain, gobPrize);
			PrizeMoneyRanking = objChild.GetComponent<StandingReward>();
			PrizeMoneyRanking.SetData(eGameType.eGameType_WorldCup);
		}
	}

	public void SetData_PlayerRanking()
	{
		if (null != NationRanking)
		{
			NationRanking.gameObject.SetActive(false);
		}
		if (null != playerRanking)
		{
			playerRanking.gameObject.SetActive(true);
		}
		if (null != PrizeMoneyRanking)
		{
			PrizeMoneyRanking.gameObject.SetActive(false);
		}
		gobNationRank.SetActive(false);
		gobPlayerRank.SetActive(true);

		// 요청 여부를 판단.
		if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames != 0)
		{
			// This is reached only when WncMgr has a nonzero game serial. The current local time
			// is converted to the minidate format. A request is sent if no reset time is cached
			// for the category, or if the cached time is earlier than now. For example, a reset
			// time an hour ago triggers a request, while a future reset time keeps the current
			// data.
			T_MINIDATETIME resetTime;
			DateTime match_EndTime = DateTime.Now;
			T_MINIDATETIME match_Minidate;
			T_MINIDATETIME.Datetime2Minidate(ref match_EndTime, out match_Minidate);

			bool bRequest = true;
			if (utilCommon.utilSingleTon<WncMgr>.Instance.m_PlayerRecordResetTimeList.TryGetValue(m_eCategoryPlayerRank, out resetTime))
			{
				bRequest = resetTime < match_Minidate;
			}

			if (bRequest)
			{
				appCommon.appDataLogin kdataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
					(int)eTableData.eTable_Login, 0);
				// Without login data, an error is logged and neither the loading page nor the
				// packet is sent.
				if (null == kdataLogin)
				{
					appLog.LogError("로그인서버 정보 얻어오기 실패");
				}
				else
				{
					UIDefineInfo.AddLoadingPage(UIDefineInfo.LoadingMaxTime);

					CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME sendPacket = new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME();
					sendPacket.m_keyRoute = kdataLogin.m_serialUser;
					sendPacket.m_serialGame = utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames;
					sendPacket.m_eCategoryPlayerRank = m_eCategoryPlayerRank;

					appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME 패킷 보냄  m_serialUser : " + kdataLogin.m_serialUser + " m_serialGame : " + sendPacket.m_serialGame  + " m_eCategoryPlayerRank : " + sendPacket.m_eCategoryPlayerRank);

					utilSingleTon< theAppMain >.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
				}
			}
		}

		// The prefab is created after the request has gone out. It sits under this object rather
		// than gobMain, at z -60. The player tab list is reset to index 0, but
		// m_eCategoryPlayerRank is not reset.
		if (null == playerRanking)
		{
			GameObject gobPlayer = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StandingPlayerRecord", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );
			GameObject objChild = NGUITools.AddChild (this.gameObject, gobPlayer);
			objChild.transform.localPosition = new Vector3(0, 0, -60);

			playerRanking = objChild.GetComponent<StandingPlayerRecord>();
			UIListMenu listMenuIndex = gobPlayerRank.GetComponentInChildren<UIListMenu>();
			if (null != listMenuIndex)
				listMenuIndex.ChangeMainLabel(0);
		}

		// The panel gets this component, which exposes the game type and the category through the
		// public getters.
		playerRanking.SetData(this);
	}

	private void PlayerRecordChange(int nIndex)
	{
		appLog.Log("PlayerRecordChange : " + nIndex);

		m_eCategoryPlayerRank = TransCategoryPlayerRank(nIndex); 
	}

	/// <summary>
	/// Maps tab indexes 0..4 to ManOfMatch, Goal, Assist, Intercept and GoodDefense. Every other
	/// index gives Invalid.
	/// </summary>
	private eCategoryPlayerRank TransCategoryPlayerRank(int nIndex)
	{
		if(nIndex == 0)
		{
			return eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
		}
		else if(nIndex == 1)
		{
			return eCategoryPlayerRank.eCategoryPlayerRank_Goal;
		}
		else if(nIndex == 2)
		{
			return eCategoryPlayerRank.eCategoryPlayerRank_Assist;
		}
		else if(nIndex == 3)
		{
			return eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
		}
		else if(nIndex == 4)
		{
			return eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
		}

		return eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
	}


	void BackButtonClicked()
	{
		// Runs the same steps as the Escape path, but without the OnCheckBackBtn check or the
		// team-info popup check.
		appLog.Log("BackButtonClicked");

		// 싱글턴 호출
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

		// 씬 불러오기 (Lobby - 월드컵 메인화면)
		CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.WorldNationsCup);
		cLoadScene.ChangeScene();

		// 팝업 숨기기
		Destroy(this.gameObject);
	}

	// Provide
	void OnDestroy()
	{
		// This pairs with RegisterUI in Start. It runs on every destruction, including the back
		// paths that destroy this object.
		appLog.Log("WncSchedule - DestroyUI");
		// UI 삭제
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.WncRanking);
	}

	private void SetNationFlagOrEmblem()
	{
		// A coach sees the nation flag chosen by WncMgr's nation value. Anyone else sees the team
		// emblem from the TeamBasic table.
		if(utilSingleTon<WncMgr>.Instance.m_flagIamCoach == true)
		{
			m_tfbMyNation.gameObject.SetActive(true);
			m_tfbMyEmblem.gameObject.SetActive(false);

			appDataTeamBasic ktdataTeamBasic = (appDataTeamBasic)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			// In the coach branch, TeamBasic is only checked for existence, so a missing row
			// leaves the flag texture and scale unset.
			if( ktdataTeamBasic != null ) 
			{
				m_tfbMyNation.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<WncMgr>.Instance.m_wMyWncNation));
				// The flag is scaled to 54x38. The emblem below is scaled to 53x53.
				m_tfbMyNation.gameObject.transform.localScale = new Vector3(54,38,1);
			}
		}
		else
		{
			m_tfbMyNation.gameObject.SetActive(false);
			m_tfbMyEmblem.gameObject.SetActive(true);

			appDataTeamBasic ktdataTeamBasic = (appDataTeamBasic)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			if( ktdataTeamBasic != null ) 
			{
				m_tfbMyEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(ktdataTeamBasic.m_stTeamBasic.m_indexEmblem));
				m_tfbMyEmblem.gameObject.transform.localScale = new Vector3(53,53,1);
			}
		}
	}
}
