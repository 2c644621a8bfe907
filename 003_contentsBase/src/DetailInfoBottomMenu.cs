/*
 * Drives the bottom menu of a player detail screen. SetData receives the owning DetailInfo and,
 * based on its detail type, shows or hides buttons across the ability, base and record panels and
 * the money bar. It then opens a starting tab through ChangeBottomMenu, which keeps exactly one
 * tab panel active and sets the back button mode. The remaining methods handle button and popup
 * events: player comparison, which can first fetch the squad from the lobby server, plus trade,
 * recover, contract, free-agent and transfer offers, sharing, and going to the shop. Most of them
 * act through the stored DetailInfo, so SetData must run before any handler fires.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appMgr;
using utilCommon;
using appCommon;
using System.Text;
using LitJson;
using netCommon;
using dataCommon;

public class DetailInfoBottomMenu : MonoBehaviour {

	/// <summary>
	/// Tab identifiers for ChangeBottomMenu. Only Ability and OfferTransferMarket carry explicit
	/// values; the rest count up from them, so Base is 2, Record 3, SkillPlayerList 12,
	/// SkillTrainerItem 13 and AbilityDetail 14.
	/// </summary>
	public enum E_DetailInfoBottomMenuType{

		Ability = 1,
		Base,
		Record,
		OfferTransferMarket = 11,
		SkillPlayerList,
		SkillTrainerItem,
		AbilityDetail,
	}

	//---------------------------------------------------------------
	//	total
	//---------------------------------------------------------------
	public E_DetailInfoBottomMenuType m_eDetailInfoBottomMenuType = E_DetailInfoBottomMenuType
		.Ability;
	/// <summary>
	/// Each of these tab panels is toggled as a whole by ChangeBottomMenu. Their child buttons are
	/// shown or hidden per detail type in SetData.
	/// </summary>
	public DetailInfoBottomMenuItem comAbility;
	public DetailInfoBottomMenuItem comBase;
	public DetailInfoBottomMenuItem comRecord;
	public DetailInfoBottomMenuItem comOfferTransferMarket;
	public DetailInfoBottomMenuItem comSkillPlayerList;
	public DetailInfoBottomMenuItem comSkillTrainerItem;
	public DetailInfoBottomMenuItem comAbilityDetail;
	public DetailInfoAbilitySkill comAbilitySkill;
	public DetailInfoBottomMoney comMoney;
	public GameObject gobOfferAndInfo;
	public DetailInfoBackbutton m_comBackButton;

	/// <summary>
	/// Holds the open compare list while it is shown, and null otherwise.
	/// PlayerCompareButtonClicked uses it to decide between opening and closing.
	/// </summary>
	GameObject m_gobPlayerCompareList;
	/// <summary>
	/// Set by SetData and read by almost every handler below, including the AbilityDetail case of
	/// ChangeBottomMenu.
	/// </summary>
	DetailInfo m_comDetailInfo;
	E_DetailInfoBottomMenuType m_eLastAbilityBottomMenuType;

	/// <summary>
	/// Only one of these two lists is active after the Ability tab opens: the second one in World
	/// Nations Cup mode, the first one otherwise.
	/// </summary>
	public GameObject m_pBottomList;
	public GameObject m_pBottomListWnc;

	public bool isShowAbilityDetail = false;

	//---------------------------------------------------------------
	//	SetData
	//---------------------------------------------------------------
	public void SetData(DetailInfo comDetailInfo) {

		// Stored before any branch runs, so it is set even when the detail type matches none of
		// the cases below and nothing else is configured.
		m_comDetailInfo = comDetailInfo;

		if (comDetailInfo.m_eDetailInfoType
			== DetailInfo.eDetailInfoType.BasicMyTeamPlayer) {
			// Own-team player. The money, compare and strategy controls appear on the ability tab.
			comAbility.comAbility_Money.gameObject.SetActive(true);
			comAbility.comAbility_Money.UpdateUI();
			comAbility.gobAbility_Compare.gameObject.SetActive(true);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);


			// Trading is hidden while the current UI is Tactics.
			if (utilSingleTon<appUIMgr>.Instance.m_eCurUIType == eUIType.Tactics) {
				comBase.gobBase_Trade.gameObject.SetActive(false);
			} else {
				comBase.gobBase_Trade.gameObject.SetActive(true);
			}

			// In World Nations Cup mode, recover, contract and share are hidden. If the team
			// line-up UI exists with its navigation tab at 4, trade and the record league-type
			// selector are hidden too.
			if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup) {
				comBase.gobBase_Recover.gameObject.SetActive(false);
				comBase.gobBase_Contract.gameObject.SetActive(false);
				comBase.gobBase_Share.gameObject.SetActive(false);

				GameObject go = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
				if (go != null) {
					SquadUI comTeamLineUp = go.GetComponent<SquadUI>();
					if (comTeamLineUp.m_nSetNavigationTab == 4) {
						comBase.gobBase_Trade.gameObject.SetActive(false);
						comRecord.gobRecord_LeageType.SetActive(false);
					}
				}
			} else {
				comBase.gobBase_Recover.gameObject.SetActive(true);
				comBase.gobBase_Contract.gameObject.SetActive(true);
				comBase.gobBase_Share.gameObject.SetActive(true);
			}

			// No detail type shows FA offer and compare together. This branch hides both.
			comBase.gobBase_FAOffer.gameObject.SetActive(false);
			comBase.gobBase_Compare.gameObject.SetActive(false);

			// Opens the ability tab. If the skill panel is in target-list mode, ChangeBottomMenu
			// redirects this to SkillPlayerList.
			ChangeBottomMenu(E_DetailInfoBottomMenuType.Ability);
			comMoney.gameObject.SetActive(false);

			gobOfferAndInfo.SetActive(false);

		} else if (comDetailInfo.m_eDetailInfoType ==
			DetailInfo.eDetailInfoType.Traning) {

			// Training view. It matches the own-team setup outside World Nations Cup, except that
			// trade is always hidden.
			comAbility.comAbility_Money.gameObject.SetActive(true);
			comAbility.comAbility_Money.UpdateUI();
			comAbility.gobAbility_Compare.gameObject.SetActive(true);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);

			comBase.gobBase_Recover.gameObject.SetActive(true);
			comBase.gobBase_Contract.gameObject.SetActive(true);
			comBase.gobBase_Share.gameObject.SetActive(true);

			comBase.gobBase_FAOffer.gameObject.SetActive(false);
			comBase.gobBase_Compare.gameObject.SetActive(false);
			comBase.gobBase_Trade.gameObject.SetActive(false);

			ChangeBottomMenu(E_DetailInfoBottomMenuType.Ability);
			comMoney.gameObject.SetActive(false);

			gobOfferAndInfo.SetActive(false);

		} else if (comDetailInfo.m_eDetailInfoType == DetailInfo.eDetailInfoType.FA) {

			comAbility.comAbility_Money.gameObject.SetActive(false);
			comAbility.gobAbility_Compare.gameObject.SetActive(true);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);
			// Indexes are removed from highest to lowest so earlier positions do not shift. A list
			// [a,b,c,d] becomes [a], and the list needs at least four entries or RemoveAt throws.
			comAbility.comAbility_StrategyType.strList.RemoveAt(3);
			comAbility.comAbility_StrategyType.strList.RemoveAt(2);
			comAbility.comAbility_StrategyType.strList.RemoveAt(1);

			comBase.gobBase_Trade.gameObject.SetActive(false);
			comBase.gobBase_Recover.gameObject.SetActive(false);
			comBase.gobBase_Contract.gameObject.SetActive(false);
			// For a free agent, the base tab offers only the FA offer button, and the shared money
			// bar is shown.
			comBase.gobBase_FAOffer.gameObject.SetActive(true);
			comBase.gobBase_Compare.gameObject.SetActive(false);
			comBase.gobBase_Share.gameObject.SetActive(false);

			ChangeBottomMenu(E_DetailInfoBottomMenuType.Ability);
			comMoney.gameObject.SetActive(true);
			comMoney.UpdateUI();

			gobOfferAndInfo.SetActive(false);

		} else if ( comDetailInfo.m_eDetailInfoType ==
			DetailInfo.eDetailInfoType.TransferMarket) {

			comAbility.comAbility_Money.gameObject.SetActive(false);
			comAbility.gobAbility_Compare.gameObject.SetActive(false);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);
			// Removes indexes 3 then 2, so [a,b,c,d] keeps [a,b].
			comAbility.comAbility_StrategyType.strList.RemoveAt(3);
			comAbility.comAbility_StrategyType.strList.RemoveAt(2);

			comBase.gobBase_Trade.gameObject.SetActive(false);
			comBase.gobBase_Recover.gameObject.SetActive(false);
			comBase.gobBase_Contract.gameObject.SetActive(false);
			comBase.gobBase_FAOffer.gameObject.SetActive(false);
			comBase.gobBase_Compare.gameObject.SetActive(true);
			comBase.gobBase_Share.gameObject.SetActive(false);

			// Starts on the offer tab. ChangeBottomMenu does not store this type, so
			// m_eDetailInfoBottomMenuType keeps its previous value.
			ChangeBottomMenu(E_DetailInfoBottomMenuType.OfferTransferMarket);
			comMoney.gameObject.SetActive(true);
			comMoney.UpdateUI();
			// The offer/info switch is shown only for transfer-market and scout views.
			gobOfferAndInfo.SetActive(true);

		} else if ( comDetailInfo.m_eDetailInfoType ==
			DetailInfo.eDetailInfoType.Scout) {

			// Scout view. Same as transfer market, except the strategy list is trimmed to its
			// first entry, as in the FA case.
			comAbility.comAbility_Money.gameObject.SetActive(false);
			comAbility.gobAbility_Compare.gameObject.SetActive(false);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);
			comAbility.comAbility_StrategyType.strList.RemoveAt(3);
			comAbility.comAbility_StrategyType.strList.RemoveAt(2);
			comAbility.comAbility_StrategyType.strList.RemoveAt(1);

			comBase.gobBase_Trade.gameObject.SetActive(false);
			comBase.gobBase_Recover.gameObject.SetActive(false);
			comBase.gobBase_Contract.gameObject.SetActive(false);
			comBase.gobBase_FAOffer.gameObject.SetActive(false);
			comBase.gobBase_Compare.gameObject.SetActive(true);
			comBase.gobBase_Share.gameObject.SetActive(false);

			ChangeBottomMenu(E_DetailInfoBottomMenuType.OfferTransferMarket);
			comMoney.gameObject.SetActive(true);
			comMoney.UpdateUI();
			gobOfferAndInfo.SetActive(true);
		}
		else if (comDetailInfo.m_eDetailInfoType ==
			DetailInfo.eDetailInfoType.WNC_PlayerSelect ) {

			// Player selection in World Nations Cup: ability money and compare are shown, and
			// every base action button plus the record league selector is hidden.
			comAbility.comAbility_Money.gameObject.SetActive(true);
			comAbility.comAbility_Money.UpdateUI();
			comAbility.gobAbility_Compare.gameObject.SetActive(true);
			comAbility.comAbility_StrategyType.gameObject.SetActive(true);

			comBase.gobBase_Trade.gameObject.SetActive(false);
			comBase.gobBase_FAOffer.gameObject.SetActive(false);
			comBase.gobBase_Compare.gameObject.SetActive(false);

			// 이적 제시 삭제
			// 기록 선수비교 항목 삭제

			comBase.gobBase_Trade.gameObject.SetActive(false);
			comRecord.gobRecord_LeageType.SetActive(false);

			comBase.gobBase_Recover.gameObject.SetActive(false);
			comBase.gobBase_Contract.gameObject.SetActive(false);
			comBase.gobBase_Share.gameObject.SetActive(false);

			ChangeBottomMenu(E_DetailInfoBottomMenuType.Ability);
			comMoney.gameObject.SetActive(false);

			gobOfferAndInfo.SetActive(false);
		}
	}


	//---------------------------------------------------------------
	//	Money
	//---------------------------------------------------------------
	public void UpdateMoney_Common() {
		comMoney.UpdateUI();
	}


	/// <summary>
	/// Refreshes only the money display inside the ability tab. UpdateMoney_Common refreshes the
	/// bottom money bar instead.
	/// </summary>
	public void UpdateMoney_Ability() {
		comAbility.comAbility_Money.UpdateUI();
	}

	//---------------------------------------------------------------
	//	ChangeBottomMenu
	//---------------------------------------------------------------
	public void ChangeBottomMenu(E_DetailInfoBottomMenuType eType) {
		appLog.Log("ChangeBottomMenu : " + eType.ToString());

		// While the skill panel is in target-list mode, a request for the ability tab shows the
		// skill player list instead. Everything below uses the substituted type.
		if ( eType == E_DetailInfoBottomMenuType.Ability && comAbilitySkill.m_bInTargetList ) {
			appLog.Log("ChangeBottomMenu : Ability --> SkillPlayerList 전환");
			eType = E_DetailInfoBottomMenuType.SkillPlayerList;
		}

		// BackButton 변경
		if ( null == m_comBackButton ) {
			// Looks up the back button lazily under the child named "ibtn_Back" and caches it. If
			// nothing is found, the back button mode is left unchanged.
			Transform transform = this.transform.FindChild("ibtn_Back");
			if(null != transform) {
				m_comBackButton = transform.gameObject.GetComponent<DetailInfoBackbutton>();
			}			
		}

		if ( null != m_comBackButton ) {

			// The back button mode follows the tab: the three skill and ability-detail tabs get
			// their own modes, and every other tab uses Basic.
			if ( E_DetailInfoBottomMenuType.SkillPlayerList == eType ) {
				m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.SkillPlayerList;
			}
			else if( E_DetailInfoBottomMenuType.SkillTrainerItem == eType ) {
				m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.SkillTrainerItem;
			}
			else if (eType == E_DetailInfoBottomMenuType.AbilityDetail) {
				m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.AbilityDetail;
			}
			else {
				m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.Basic;
			}
		}

		// OfferTransferMarket is shown but not recorded, so the field keeps the last non-offer
		// tab.
		if (E_DetailInfoBottomMenuType.OfferTransferMarket != eType) {
			m_eDetailInfoBottomMenuType = eType;
		}

		switch (eType) {

			case E_DetailInfoBottomMenuType.Ability:
			{
				// Only the Ability case switches between the normal and World Nations Cup bottom
				// lists. Other tabs leave whichever list was last chosen.
				if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup) {
					m_pBottomList.SetActive(false);
					m_pBottomListWnc.SetActive(true);
				} else {
					m_pBottomList.SetActive(true);
					m_pBottomListWnc.SetActive(false);
				}
				comAbility.gameObject.SetActive(true);
				comAbilityDetail.gameObject.SetActive(false);
				comBase.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}

			case E_DetailInfoBottomMenuType.AbilityDetail: {

				// Only an own-team player gets the ability detail panel. Any other detail type
				// falls back to the plain ability panel while still using this tab type.
				if(m_comDetailInfo.m_eDetailInfoType != DetailInfo.eDetailInfoType.BasicMyTeamPlayer) {
						comAbilityDetail.gameObject.SetActive(false);
						comAbility.gameObject.SetActive(true);
				}
				else {
					comAbilityDetail.gameObject.SetActive(true);
					comAbility.gameObject.SetActive(false);
				}
				comBase.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}
				

			case E_DetailInfoBottomMenuType.Base: {
				comBase.gameObject.SetActive(true);
				comAbility.gameObject.SetActive(false);
				comAbilityDetail.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}

				
			case E_DetailInfoBottomMenuType.Record: {
				comRecord.gameObject.SetActive(true);
				comAbility.gameObject.SetActive(false);
				comAbilityDetail.gameObject.SetActive(false);
				comBase.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}

			case E_DetailInfoBottomMenuType.OfferTransferMarket: 
			{
				comOfferTransferMarket.gameObject.SetActive(true);
				comAbility.gameObject.SetActive(false);
				comAbilityDetail.gameObject.SetActive(false);
				comBase.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}

			case E_DetailInfoBottomMenuType.SkillPlayerList: 
			{
				comSkillPlayerList.gameObject.SetActive(true);
				comAbility.gameObject.SetActive(false);
				comAbilityDetail.gameObject.SetActive(false);
				comBase.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillTrainerItem.gameObject.SetActive(false);
				break;
			}

			case E_DetailInfoBottomMenuType.SkillTrainerItem: 
			{
				comSkillTrainerItem.gameObject.SetActive(true);
				comAbility.gameObject.SetActive(false);
				comAbilityDetail.gameObject.SetActive(false);
				comBase.gameObject.SetActive(false);
				comRecord.gameObject.SetActive(false);
				comOfferTransferMarket.gameObject.SetActive(false);
				comSkillPlayerList.gameObject.SetActive(false);
				// Opening this tab also hides the first child of the trainer item panel.
				comSkillTrainerItem.transform.GetChild(0).gameObject.SetActive(false);
				break;
			}

			// Every declared tab value has its own case, so this is reached only for an integer
			// cast to the enum that matches no member.
			default:
			{
				appLog.Log("" + eType.ToString());
				break;
			}

		}

	}


	//---------------------------------------------------------------
	//	PlayerCompareButtonClicked
	//---------------------------------------------------------------

	// ----- Scout : 선수 비교 버튼 눌림
	public void ScoutPlayerCompareButtonClicked () {
		appLog.Log("스카우트 선수 비교 버튼 눌림");
		// The player store is read from table slot eTable_Player with key 0.
		// PlayerCompareButtonClicked reads the same store.
		appLog.Log("DataHouse.GetObject(9, 0L)" + utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L).ToString());

		appDataPlayer comAppDataPlayer = (appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L);
		appLog.Log("ScoutPlayerCompareButtonClicked 1" );
		if (null == comAppDataPlayer) {
			appLog.LogError("내팀 선수 보관소를 얻어옴");
			appLog.Log("ScoutPlayerCompareButtonClicked 2" );
			return;
		}
		appLog.Log("ScoutPlayerCompareButtonClicked 3");
		// If the squad list is already loaded, this goes straight to the normal compare flow.
		if (0 != comAppDataPlayer.DicPlayerInfo.Count) {
			appLog.Log("ScoutPlayerCompareButtonClicked 4");
			PlayerCompareButtonClicked();
			appLog.Log("ScoutPlayerCompareButtonClicked 5");
			return;
		}
		appLog.Log("ScoutPlayerCompareButtonClicked 6");
		// Marks the next incoming player list as being for a scout comparison.
		comAppDataPlayer.m_ePlayerListType = UIDefineInfo.ePlayerListType.ScoutPlayerCompare;
		appLog.Log("ScoutPlayerCompareButtonClicked 7");


		appDataLogin comAppDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		appLog.Log("ScoutPlayerCompareButtonClicked 8");
		if (null == comAppDataLogin) {
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 계정 보관소를 얻어옴");
			appLog.Log("appDataMgr" + "-" + "const" + "-" + "appDataMgr() :: appDataLogin" + "-" +"1");
			return;
		}
		appLog.Log("appDataMgr" + "-" + "const" + "-" + "appDataMgr() :: appDataLogin" + "-" +"2");
		UIDefineInfo.AddLoadingPage(5.0f);
		appLog.Log("ScoutPlayerCompareButtonClicked 9");
		appLog.Log("appDataMgr" + "-" + "const" + "-" + "appDataMgr() :: appDataLogin" + "-" +"3");
		Debug.Log("utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList = " + utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList);
		// The app UI manager flag decides between requesting the list from the lobby server and
		// reusing what has already arrived.
		if (false == utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList) {
			appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");

			if (null != comAppDataPlayer) {
				// All four player caches are cleared before the request so the reply fills them
				// from empty.
				comAppDataPlayer.DicPlayerInfo.Clear();
				comAppDataPlayer.DicPlayerAbilityInfo.Clear();
				comAppDataPlayer.m_dicPlayerInfoBacknumber.Clear();
				comAppDataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();		
			}

			CPT_PLAYER_UB_RQ_LIST packet = new CPT_PLAYER_UB_RQ_LIST();
			appLog.Log("ScoutPlayerCompareButtonClicked 10");
			packet.m_keyRoute = comAppDataLogin.m_serialUser;
			// The request carries the user serial as route key and tactic index 1.
			packet.m_nTacticIdx = 1;
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet,
			                                                        SERVER_TYPE.SERVER_Lobby);
		} else {
			appLog.Log("플레이어 리스트 다 받았다");
			// Clears the loading page added above. It then opens the compare list through the
			// DetailInfo registered as the PlayerDetailInfo UI rather than through this instance.
			UIDefineInfo.RemoveLoadingPage();
			GameObject goPlayerDetailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo);
			DetailInfo comDetailInfo = goPlayerDetailInfo.GetComponent<DetailInfo>();
			comDetailInfo.comBottomMenu.PlayerCompareButtonClicked();
		}

	}


	/// <summary>
	/// Acts as a toggle: a second click closes an open list. With no squad loaded, it sends a list
	/// request and returns without opening anything. Otherwise it creates the compare list.
	/// </summary>
	public void PlayerCompareButtonClicked() {
		appLog.Log("선수비교 버튼 눌림");
		if (null != m_gobPlayerCompareList) {
			DestroyPlayerCompareList();
			return;
		}

		appDataPlayer comAppDataPlayer = (appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L);
		if (null == comAppDataPlayer) {
			appLog.LogError("내팀 선수 보관소를 얻어옴");
			return;
		}

		// 선수리스트가 없는 경우
		if (0 == comAppDataPlayer.DicPlayerInfo.Count) {
			appLog.Log("수비 리스트 요청 패킷이 없다.");
			comAppDataPlayer.m_ePlayerListType = UIDefineInfo.ePlayerListType.ScoutPlayerCompare;

			//--- Send
			appDataLogin comAppDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
			if (null == comAppDataLogin) {
				appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 계정 보관소를 얻어옴");
				return;
			}

			UIDefineInfo.AddLoadingPage(5.0f);

			appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");

			if (null != comAppDataPlayer) {
				comAppDataPlayer.DicPlayerInfo.Clear();
				comAppDataPlayer.DicPlayerAbilityInfo.Clear();
				comAppDataPlayer.m_dicPlayerInfoBacknumber.Clear();
				comAppDataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();		
			}

			CPT_PLAYER_UB_RQ_LIST packet = new CPT_PLAYER_UB_RQ_LIST();
			packet.m_keyRoute = comAppDataLogin.m_serialUser;
			packet.m_nTacticIdx = 1;
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet,
			                                                        SERVER_TYPE.SERVER_Lobby);
			return;
		}

		appLog.Log("선수비교 있어서 상태 처리");

		// prefab load

		GameObject gobPlayerCompareListPrefab = (GameObject) utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerCompareList", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		// The list is parented to this bottom menu. It receives the current player and this
		// gameObject so it can report a selection back.
		m_gobPlayerCompareList = NGUITools.AddChild(this.gameObject, gobPlayerCompareListPrefab);

		m_gobPlayerCompareList.GetComponent<PlayerCompareList>().SetData(m_comDetailInfo.m_pPlayerInfo
			, this.gameObject);
	}

	// @ val : T_stPlayerInfo
	public void PlayerCompareSelected(object val) {
		// val must be a T_stPlayerInfo, otherwise the cast throws. The chosen player is compared
		// against the player this screen shows.
		T_stPlayerInfo comT_stPlayerInfo = (T_stPlayerInfo)val;

		appLog.Log(m_comDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + " : "
			+ comT_stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);

		// PlayerCompareList Destroy
		DestroyPlayerCompareList();


		// PlayerCompare Active
		GameObject gobPlayerComparePrefab = (GameObject) utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerCompare", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		// The compare panel is parented to this object's parent, not to the menu. Storing it on
		// DetailInfo lets that class reach it later.
		GameObject gobPlayerCompare = NGUITools.AddChild(this.gameObject.transform.parent.gameObject, gobPlayerComparePrefab);
		m_comDetailInfo.m_gobPlayerCompare = gobPlayerCompare;

		gobPlayerCompare.GetComponent<PlayerCompare>().SetData(m_comDetailInfo.m_pPlayerInfo
			, comT_stPlayerInfo);

		// Placed at local z -100 relative to its parent.
		gobPlayerCompare.transform.localPosition = new Vector3(0, 0, -100);
	}


	/// <summary>
	/// Clearing the field is what lets PlayerCompareButtonClicked treat the list as closed on the
	/// next click, even though Destroy itself takes effect later in the frame.
	/// </summary>
	void DestroyPlayerCompareList() {
		Destroy(m_gobPlayerCompareList);

		m_gobPlayerCompareList = null;
	}

	//---------------------------------------------------------------
	//	PopupCallbackFunctions
	//---------------------------------------------------------------
	void OnSelectionChange(int index) {

		//적어도 하나의 월드네이션스컵팀인 경우라면 LastMatchLog를 보여주지 않습니다.

		if(utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup){
			// In World Nations Cup mode, index 1 is shifted to 2, so the ability view never
			// receives 1. Choices 1 and 2 both arrive as 2, while 0 passes unchanged.
			if(index == 1) index++;
		}

		m_comDetailInfo.comDetailInfoMain.comDetailInfoAbility
			.OnSelectionChange(index);
	}


	void TradeButtonClicked() {
		// Opens the trade popup owned by the base section of the detail main view.
		m_comDetailInfo.comDetailInfoMain.comDetailInfoBase.comTradePopup.SetData();
	}


	void RecoverClicked () {
		// Hands the displayed player to the shared recover routine.
		UIDefineInfo.DoRecoverClicked(m_comDetailInfo.m_pPlayerInfo);
	}


	void ContractClicked () {

		// Contract renewal begins by asking the lobby for usable skills in the Recharter loading
		// group. The handling of the reply is not in this class.
		appDataLogin comAppDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance
			.DataHouse.GetObject((int)eTableData.eTable_Login
			, 0L);
		if (null == comAppDataLogin) {
			appLog.LogError("appDataLogin을 가져올수 없습니다.");
			return;
		}

		// A loading page is shown before the send. This method does not remove it.
		UIDefineInfo.AddLoadingPage(5.0f);

		CPT_SKILL_UB_RQ_USABLE comCPT_SKILL_UB_RQ_USABLE 
			= new CPT_SKILL_UB_RQ_USABLE();
		comCPT_SKILL_UB_RQ_USABLE.m_keyRoute = comAppDataLogin.m_serialUser;
		comCPT_SKILL_UB_RQ_USABLE.m_serialTeam = comAppDataLogin.m_serialTeam;
		comCPT_SKILL_UB_RQ_USABLE.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Recharter;
		appLog.Log("CPT_SKILL_UB_RQ_USABLE 전송");


		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(
			comCPT_SKILL_UB_RQ_USABLE,
			SERVER_TYPE.SERVER_Lobby);
	}


	void FAOfferBtnClicked () {
		appLog.Log("FAOfferBtnClicked!!");
		appLog.Log("-2 : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData);
		appLog.Log("-1 : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI);
		appLog.Log("0 : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt);
		appLog.Log("1 : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayer.m_pFA_PlayerInfo);
		appLog.Log("2 : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.gameObject);

		// Delegates the offer to the currently selected player in the FA market list. That whole
		// chain of objects must exist, and the log lines above dereference it first.
		utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayer.OnClickOffer();
	}


	void ShareButtonClicked() {
		appLog.Log("ShareButtonClicked!!");

		// Without team basic data there is nothing to format, so no post is made.
		if (null == utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData) return;

		StringBuilder sbFBName = new StringBuilder();
		// The localized format receives the team name as its argument.
		sbFBName.AppendFormat(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_21"), utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName);

		S_FacebookPost comS_FacebookPost = new S_FacebookPost();

		comS_FacebookPost.name = sbFBName.ToString();
		appLog.Log(comS_FacebookPost.name);

		comS_FacebookPost.link = "https://social.example/game-page";
		appLog.Log(comS_FacebookPost.link);

		// The player's nation id is turned into an English name key, then localized. That text,
		// the player's year and the player's name fill the description format in that order.
		string country = UIDefineInfo.GetStringLocalizing(UIDefineInfo.GetNationFullEnglishName(m_comDetailInfo.m_pPlayerInfo.m_nProtoNation));

		comS_FacebookPost.description = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_22"), country, m_comDetailInfo.m_pPlayerInfo.m_wYear, m_comDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
		appLog.Log(comS_FacebookPost.description);

		comS_FacebookPost.message = "One For Eleven";
		appLog.Log(comS_FacebookPost.message);

		comS_FacebookPost.picture = "http://download.game.example/Facebook/Share_Player.jpg";
		appLog.Log(comS_FacebookPost.picture);

		comS_FacebookPost.caption = "https://social.example/game-page";
		appLog.Log(comS_FacebookPost.caption);

		// The post object is serialized to JSON with LitJson and handed to the data manager as one
		// string.
		string strPostBudnle = JsonMapper.ToJson (comS_FacebookPost);

		appLog.LogWarning("bundle : " + strPostBudnle);

		utilSingleTon<appDataMgr>.Instance.OnFacebookPost(strPostBudnle);
	}


	void OnLeagueTypeChange(int val) {
		// Reads the detail screen through the UI manager instead of m_comDetailInfo, so the
		// registered PlayerDetailInfo UI must exist.
		DetailInfo comDetailInfo = 
			utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo)
				.GetComponent<DetailInfo>();

		// Selector index 0 maps to the regular league, 1 to the FA cup and 2 to champs. Any other
		// value leaves the record season unchanged.
		if(0 == val)	comDetailInfo.comDetailInfoMain.comDetailInfoRecord.SetSeason(eGameType.eGameType_RegularLeague);
		else if(1 == val)	comDetailInfo.comDetailInfoMain.comDetailInfoRecord.SetSeason(eGameType.eGameType_FACup);
		else if(2 == val)	comDetailInfo.comDetailInfoMain.comDetailInfoRecord.SetSeason(eGameType.eGameType_Champs);
	}


	void OnOfferListMenuChange(object val) {
		appLog.LogError("OnOfferListMenuChange : " + val);

		// val must be a boxed int, or the unboxing throws. 0 shows the transfer offer view, 1
		// reloads the player detail with the live-match flag, and other values do nothing.
		if ( 0 == (int)val ) {
			m_comDetailInfo.comDetailInfoMain.SetDataOfferTransfer();
		}
		else if ( 1 == (int)val ) {
			m_comDetailInfo.comDetailInfoMain.SetData(m_comDetailInfo.m_pPlayerInfo
				, m_comDetailInfo.m_bMatchLive);
		}

	}


	void OfferBtnClicked () {
		// Only transfer-market views are gated. Every other detail type goes straight to the offer
		// at the end.
		if ( m_comDetailInfo.m_eDetailInfoType == DetailInfo.eDetailInfoType.TransferMarket ) {
			dataLinkBase comDataLinkBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
			if (null == comDataLinkBase) {
				appLog.Log("TTYPE.eData_Competition_UpDown 데이터 로딩 실패");
				return;
			}

			List<IBaseData> listData = comDataLinkBase.GetLinked();
			ushort usDivision = 0;

			// Takes the division of the first row whose registration flag is 1. If no row is
			// flagged, usDivision stays 0, and since a level can never be below 0 the check below
			// always passes.
			foreach (hdCompetitonDivision2Competition comData in listData) {
				appLog.Log("Data.m_usDivision : " + comData.m_usDivision);
				if( 1 == comData.m_byIsRegistTradeMarket ) {
					usDivision = comData.m_usDivision;
					break;
				}
			}

			appLog.Log("m_byRegularLeagueLevel" + utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel
			           + "m_isUseTradeMarket" + utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_isUseTradeMarket);

			// 이적등록 가능레벨 < 팀 리그 레벨
			if ( utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel < usDivision &&
			    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_isUseTradeMarket != 1 ) {
				string strErrorMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_41"), usDivision);
				appLog.LogError(strErrorMsg);

				// 팝업 처리 (Shop이동 확인)
				utilSingleTon<appUIMgr>.Instance.AttachPopup2TextUI (null,
				                                                     "$KeyString:UI_Pop_title_2", 						
				                                                     "$KeyString:UI_ERROR_pop_40", 						//	팝업 대표 내용
				                                                     strErrorMsg, 	
				                                                     gameObject, 		
				                                                     "GoToShop_CLicked",
				                                                     null,
				                                                     string.Empty, //아이템 아이콘 텍스쳐
				                                                     E_EffectSoundType.AlertAlarm,
				                                                     "$KeyString:UI_Pop_Name_04");

				return;
			}

		}

		// When the check passes, or the view is not a transfer market, the offer itself is handled
		// by DetailInfo's offer component.
		m_comDetailInfo.comDetailInfoOffer.OfferBtnClicked();

	}

	// 스킬 : Player List 에서 OK 버튼 활성화
	public void SetOKButtonActive(bool bActive) {

		// Looks for a child named "ibtn_OK" under the skill player list, and does nothing if it is
		// missing.
		Transform transform = comSkillPlayerList.transform.FindChild("ibtn_OK");
		if(null != transform) {
			transform.gameObject.SetActive(bActive);
		}
	}

	void OnOfferAndInfoChange(int index) {
		appLog.Log("OnOfferAndInfoChange() index : " + index);
		// Passes the index to DetailInfo unchanged.
		m_comDetailInfo.ChangeOfferAndInfo(index);
	}

	void GoToShop_CLicked(){
		appLog.Log("GoToShop_CLicked");
		// Shows the network loading indicator before leaving for the shop.
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
		appDataMain comAppDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance
			.DataHouse.GetObject((int)eTableData.eTable_Main
			, 0L);

		// Stores the shop tab to open, 5, on the main data.
		comAppDataMain.m_nShopMoveSaveTab = 5;

		// If the owned-item packet has not arrived, the item list is requested first. Otherwise
		// the shop prefab is attached right away.
		if(!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive){
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
		}
		else{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
		}
	}

}
