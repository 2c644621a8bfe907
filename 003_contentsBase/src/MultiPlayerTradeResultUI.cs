/*
 * Shows the outcome of a multiplayer trade as a row of reward cards, lets the player pick one and
 * sends that pick to the lobby server. On Start it registers with the UI manager, queues a tip,
 * fills the manager's club-name and emblem lists, then clones one card per reward entry and lays
 * them out. Cards slide in on a staggered delay, after which a coroutine flips them and sets
 * isEndAni. The OK handler acts only after that flag is set: RewardCheck finds the clicked card's
 * slot, the offer packet is sent once under the isCheckOKBtn guard, and RcvRewardOK clears the
 * guard and switches scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using appCommon;
using appMgr;
using utilCommon;
using contentsBase;
using netCommon;

public class MultiPlayerTradeResultUI : MonoBehaviour
{
	public TopNotice comTopNoice;

	public GameObject gobGridCard;
	public GameObject gobBasicItem;

	public int RewardCnt = 0;
	/// <summary>
	/// Grows by 0.24 per populated card starting from 0, so three cards start at 0, 0.24 and 0.48
	/// and the total of 0.72 becomes the coroutine's wait.
	/// </summary>
	float fCardPosDelayTime;

	/// <summary>
	/// Set by CardRotateAni right after the flip calls are issued, not when the flips finish; the
	/// OK button does nothing until then.
	/// </summary>
	public bool isEndAni = false;

	public GameObject gobOKButton;
	public bool isBtnCheck = false;
	/// <summary>
	/// Blocks a second offer packet while one is pending; RcvRewardOK sets it back to false.
	/// </summary>
	public bool isCheckOKBtn = false;
	
	/// <summary>
	/// Stays 0 until RewardCheck copies in the slot number of a clicked card.
	/// </summary>
	private int iSelectSlotNum = 0;
	
	private void Start()
	{
		// Registration here is matched by UnregisterUI in OnDestroy.
		appUIMgr.Instance.RegisterUI(eUIType.MultiPlayerTradeResult, gameObject, true, true);
		// 조작법
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_MultiPlayerTradeResult;
		
	    // 상단 노티스 
        this.comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_Multiplayer_tip_4");
		this.comTopNoice.StartTween();

        // 보상 수령 확인
        RewardRcvCheck();

        // 데이터 셋팅
		SetData();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Leaves only when the UI manager allows the back action, showing the network loading
			// overlay for up to 5 seconds before loading the Trade scene.
			if (appUIMgr.Instance.OnCheckBackBtn())
			{
				// 멀티트레이드 메인으로 이동
				appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);
                CLoadScene loadScene = CLoadScene.Allocator(eUIType.Trade);
                loadScene.ChangeScene();
				
			}
		}
	}

    /// <summary>
    /// 보상 수령 확인
    /// </summary>
    void RewardRcvCheck()
    {
        // 보상 수령 : 랜덤 생성
		if (utilCommon.utilSingleTon<MultiPlayerTradeMgr>.Instance.isReciveReward == true)
		{
            // When a reward was received, the lists are filled by the manager's ClubName and
            // RandomEmblem rather than from saved values.
            MultiPlayerTradeMgr.Instance.ClubName();
		    MultiPlayerTradeMgr.Instance.RandomEmblem();
		}
		// 보상 미수령 : 리스트 클리어, 저장된 ClubName, Emblem
		else
		{
		    // Cleared first so restored entries replace any earlier ones instead of being appended
		    // after them.
		    MultiPlayerTradeMgr.Instance.m_listClubName.Clear();
			MultiPlayerTradeMgr.Instance.m_listEmblem.Clear();
			appDataLogin dataLogin = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			// The key is per team, e.g. team serial 1234 gives "CN_1234"; the saved value is split
			// on '/', so "A/B/C" yields three names in that order.
			string tClubNameKey = "CN_" + dataLogin.m_serialTeam.ToString();
			if (PlayerPrefs.HasKey(tClubNameKey) == true)
			{
				string tSaved = PlayerPrefs.GetString(tClubNameKey);
				string[] tClubName = tSaved.Split('/');
				for (int i = 0; i < tClubName.Length; i++)
				{
					MultiPlayerTradeMgr.Instance.m_listClubName.Add(tClubName[i]);
				}
			}
			else
			{
		    	// With no saved names for this team, the lists are generated as in the received
		    	// case.
		    	MultiPlayerTradeMgr.Instance.ClubName();
			}

			string tEmblemKey = "EM_" + dataLogin.m_serialTeam.ToString();
			if (PlayerPrefs.HasKey(tEmblemKey) == true)
			{
				string tSaved = PlayerPrefs.GetString(tEmblemKey);
				string[] tEmblem = tSaved.Split('/');
				for (int i = 0; i < tEmblem.Length; i++)
				{
					// Each segment must be an integer string, or int.Parse throws.
					MultiPlayerTradeMgr.Instance.m_listEmblem.Add(int.Parse(tEmblem[i]));
				}
			}
			else
			{
		    	MultiPlayerTradeMgr.Instance.RandomEmblem();
			}
	    }
    }

    /// <summary>
    /// 데이터 셋팅
    /// </summary>
    void SetData()
	{
		//Create Item
		Vector2 screenSize = appConfig.GetVirtualScreen();

		// The template must be active when cloned so the clones start active; it is hidden again
		// once cloning ends.
		if (!gobBasicItem.activeSelf)
			gobBasicItem.SetActive(true);

		RewardCnt = MultiPlayerTradeMgr.Instance.m_listReward.Count;

		for(int i = 0; i < RewardCnt; i++)
		{
			GameObject gobItem = NGUITools.AddChild(gobGridCard, gobBasicItem);
			// The {0:00} format pads to two digits, giving Item01, Item02 and so on.
			gobItem.name = string.Format("Item{0:00}", i + 1);
		}
		
		gobBasicItem.SetActive(false);

		float fPosSpace = 0f;
		// Every card uses y = fPosZ * 2.5, i.e. -1.25 × screen height; a height of 720 gives -900.
		float fPosZ = -(screenSize.y / 2f);

		switch(RewardCnt){
		case 1:
			gobGridCard.transform.GetChild(0).localPosition = new Vector3(screenSize.x / 2f, fPosZ * 2.5f,
				gobGridCard.transform.GetChild(0).localPosition.z);
			break;
		case 2:
			// Two cards sit at a quarter and three quarters of the width: 320 and 960 on a
			// 1280-wide screen.
			fPosSpace = screenSize.x / 4f;
			
			gobGridCard.transform.GetChild(0).localPosition = new Vector3(fPosSpace, fPosZ * 2.5f, 
				gobGridCard.transform.GetChild(0).localPosition.z);
			
			gobGridCard.transform.GetChild(1).localPosition = new Vector3(fPosSpace * 3f, fPosZ * 2.5f,
				gobGridCard.transform.GetChild(1).localPosition.z);
			break;
		case 3:
			// Three cards sit at a fifth, half and four fifths of the width: 256, 640 and 1024 on
			// a 1280-wide screen.
			fPosSpace = screenSize.x / 5f;
			
			gobGridCard.transform.GetChild(0).localPosition = new Vector3(fPosSpace, fPosZ * 2.5f,
				gobGridCard.transform.GetChild(0).localPosition.z);
			
			gobGridCard.transform.GetChild(1).localPosition = new Vector3(screenSize.x / 2f, fPosZ * 2.5f,
				gobGridCard.transform.GetChild(1).localPosition.z);
			
			gobGridCard.transform.GetChild(2).localPosition = new Vector3(fPosSpace * 4f, fPosZ * 2.5f,
				gobGridCard.transform.GetChild(2).localPosition.z);
			break;
		default:
			appLog.LogError("보상이 0개이던가 4개 이상 : " + RewardCnt);
			//처음은 중앙에 카드를 위치
			gobBasicItem.SetActive(true);

			// Adds three clones, re-running the 1-, 2- and 3-card layouts after each one, so the
			// last pass leaves the first three children in the three-card positions.
			for(int i = 0; i < 3; i++)
			{
				GameObject gobItem = NGUITools.AddChild(gobGridCard, gobBasicItem);
				gobItem.name = string.Format("Item{0:00}", i + 1);

				switch(i){
				case 0:
					gobGridCard.transform.GetChild(0).localPosition = new Vector3(screenSize.x / 2f, fPosZ * 2.5f,
						gobGridCard.transform.GetChild(0).localPosition.z);
					break;
				case 1:
					fPosSpace = screenSize.x / 4f;
		
					gobGridCard.transform.GetChild(0).localPosition = new Vector3(fPosSpace, fPosZ * 2.5f, 
						gobGridCard.transform.GetChild(0).localPosition.z);
					
					gobGridCard.transform.GetChild(1).localPosition = new Vector3(fPosSpace * 3f, fPosZ * 2.5f,
						gobGridCard.transform.GetChild(1).localPosition.z);
					break;
				case 2:
					fPosSpace = screenSize.x / 5f;
					
					gobGridCard.transform.GetChild(0).localPosition = new Vector3(fPosSpace, fPosZ * 2.5f,
						gobGridCard.transform.GetChild(0).localPosition.z);
					
					gobGridCard.transform.GetChild(1).localPosition = new Vector3(screenSize.x / 2f, fPosZ * 2.5f,
						gobGridCard.transform.GetChild(1).localPosition.z);
					
					gobGridCard.transform.GetChild(2).localPosition = new Vector3(fPosSpace * 4f, fPosZ * 2.5f,
						gobGridCard.transform.GetChild(2).localPosition.z);
					break;
				}
			}

			gobBasicItem.SetActive(false);
			break;
		}

		//Set Item Data
		for(int i = 0; i < gobGridCard.transform.childCount; i++)
		{
			GameObject gobCard = gobGridCard.transform.GetChild(i).gameObject;
			MultiPlayerTradeResultItem csMultiResultItem = gobCard.GetComponent<MultiPlayerTradeResultItem>();

			// Children without the result component are skipped and do not add to the animation
			// delay.
			if(null != gobCard && null != csMultiResultItem )
			{
			    // 보상 카드 셋팅 : 상대방 카드
			    if (0 < RewardCnt)
			    {
				    // 슬롯 넘버
				    csMultiResultItem.iSlotNum = MultiPlayerTradeMgr.Instance.m_listReward[i].m_nSlotNum;
				    // 플레이어 정보
				    csMultiResultItem.m_stPlayerMultiTradeInfo = MultiPlayerTradeMgr.Instance.m_listReward[i];
				    // Writes the converted best position into the shared reward entry before the
				    // card reads it in SetData.
				    MultiPlayerTradeMgr.Instance.m_listReward[i].m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)(UIDefineInfo.ConvertBestPosition(MultiPlayerTradeMgr.Instance.m_listReward[i].m_stPosition));
				    csMultiResultItem.m_pPlayCard.SetData(MultiPlayerTradeMgr.Instance.m_listReward[i], false);
			    }

			    // 다른 팀 이름, 문장
			    csMultiResultItem.lblOtherTeamName.text = MultiPlayerTradeMgr.Instance.m_listClubName[i];
				// Names and emblems are read by child index, so both lists need at least as many
				// entries as there are cards.
				csMultiResultItem.texOtherEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(MultiPlayerTradeMgr.Instance.m_listEmblem[i]));
				// The card face starts hidden and CardAniStart gets this card's staggered delay.
				csMultiResultItem.m_pPlayCard.gameObject.SetActive(false);
				csMultiResultItem.CardAniStart(fCardPosDelayTime);
				fCardPosDelayTime += 0.24f;
			}
		}
		// The wait equals the summed slide-in delays, so the flips begin after the last card's
		// animation was scheduled.
		StartCoroutine(CardRotateAni(fCardPosDelayTime));
	}

	IEnumerator CardRotateAni(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		// Flip delays run 0.4, 0.55, 0.7 and so on, 0.15 apart.
		float fCardRotateDelayTime = 0.4f;

		int nCnt = 0;
		while(nCnt < gobGridCard.transform.childCount)
        {
            MultiPlayerTradeResultItem csMultiResultItem = gobGridCard.transform.GetChild(nCnt).GetComponent<MultiPlayerTradeResultItem>();
            if( null != csMultiResultItem)
            {
                csMultiResultItem.RotateBlack(fCardRotateDelayTime);
                fCardRotateDelayTime += 0.15f;    
            }
            nCnt += 1;
        }

		isEndAni = true;

		yield break;
	}

	private void OnDestroy()
	{
		appUIMgr.Instance.UnregisterUI(eUIType.MultiPlayerTradeResult);
		DestroyObject(this.gameObject);
	}

	private void OnOKButtonClick()
	{
        Debug.Log("[MultiTrade] RewardOK");
		// Clicks before the flip calls are issued are ignored.
		if(isEndAni)
		{
			// 보상 확인
			if (RewardCheck() == false)
			{
				// 보상 선택 확인
				appUIMgr.Instance.AttachPopupUI
				(
					null,
                    string.Empty, utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_Multiplayer_pop_1"),
					null,
					string.Empty,
					null,
					string.Empty,
					E_EffectSoundType.AlertAlarm
				);
			}
			else if(false == isCheckOKBtn)
            {
                appDataLogin dataLogin = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			    // Set before sending so repeated clicks while waiting for the reply send nothing.
			    isCheckOKBtn = true;
			    // Send Packet
			    CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER packet = new CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER();
				// 아이템 키
				packet.m_keyRoute = dataLogin.m_serialUser;
				// 선택한 상대 작업대 슬롯
				packet.m_nSlotNum = iSelectSlotNum;

				// Shows the loading overlay for up to 5 seconds while the offer is pending.
				appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
				appCommon.theAppMain.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby);
				appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST 패킷 보냄    m_keyRoute : " + dataLogin.m_serialUser + "  ,  m_nSlotNum : " + iSelectSlotNum + ", time : " + Time.time);
			}

		}
	}

	/// <summary>
	///  보상 확인 : 보상 클릭된 아이템 있는지 확인
	/// </summary>
	public bool RewardCheck()
	{
		// Scans in child order and stops at the first clicked card, whose slot becomes the one
		// offered.
		for (int i = 0; i < gobGridCard.transform.childCount; i++)
		{
			MultiPlayerTradeResultItem csMultiResultItem = gobGridCard.transform.GetChild(i).GetComponent<MultiPlayerTradeResultItem>();

			if (csMultiResultItem != null && csMultiResultItem.IsRewardClick == true)
			{
				iSelectSlotNum = csMultiResultItem.iSlotNum;
				isBtnCheck = true;
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Clears the send guard, then adds a ChangeScene_T component that loads the MultiPlayerTrade
	/// screen through a loading page.
	/// </summary>
	public void RcvRewardOK()
	{
		isCheckOKBtn = false;
        ChangeScene_T ani = gameObject.AddComponent<ChangeScene_T>();
        ani.ChangeSceneWithLoadingPage(eUIType.MultiPlayerTrade);

	}
	
}
