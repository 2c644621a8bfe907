/*
 * Fills a detail popup for one sponsor mission in one of three states. SetData looks up the
 * mission and deletes the old reward entries. It then builds one entry per linked reward by
 * cloning one of two template objects, positions the entries, and shows, hides and rewires the
 * labels and buttons for the state. Buttons call handlers by the method names written into their
 * SendMessage components. Each handler may request the reward, refresh the mission list or advance
 * the tutorial, and then destroys the popup. m_State, set in SetData, decides what OnClickClose,
 * OnClickOK and RelocatorEnd do later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using appMgr;
using appCommon;
using netCommon;
using dataCommon;
using utilCommon;

public class SponsorMissionPopup : MonoBehaviour
{
	#region variable & component

	public UILabel lblPopupTitle;
	
	// data
	public UILabel lblMissionTitle;
	public UILabel lblMissionDescription;
	public UILabel lblMissionTip;

	// complete
	public UILabel lblCompleteMsg;
	
	/// <summary>
	/// Two templates are used: index 1 has a TextureFromBundle icon (money, goods, cash), and index
	/// 0 has a UISprite icon (satisfaction, team exp, team work).
	/// </summary>
	public ObjectData[] objdRewardItemBasic;
	public GameObject gobRewardList;
	public UISprite sprMissionResult;
	public UIImageButton ibtnGoTo;
	public UIImageButton ibtnOK;

	// 완료 시 사용
	public UIImageButton ibtnCompleteOK;

	public List<GameObject> RewardList = new List<GameObject>();


	public ushort m_MissionIndex;
    public GameObject gobRewardLine;
    /// <summary>
    /// Written only by SetData; the click handlers and RelocatorEnd branch on it.
    /// </summary>
    private SponsorMissionItem.eMissionState	m_State;
	
	#endregion

	public void SetData(SponsorMissionItem.eMissionState State, ushort MissionIndex)
	{
        // Both fields are stored before the lookup, so the handlers still have them even if the
        // mission is not found and SetData returns early.
        m_MissionIndex = MissionIndex;
        m_State = State;

		// 미션 정보를 찾고
		hdSponsorMission pMissionData = (hdSponsorMission)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, MissionIndex);
		if(null == pMissionData)
		{
			appLog.LogError("null == pMissionData");
			return;
		}

		// 보상목록을 data화 하여 프리팹을 instantiate

		// 기존 생성 오브젝트 삭제.
		for(int i = 0; i < gobRewardList.transform.childCount; i++)
		{
			// Destroy in Unity is deferred to the end of the frame, so childCount and the child
			// indices stay fixed while this loop runs.
			Destroy(gobRewardList.transform.GetChild(i).gameObject);
		}

		// 보상이 없는 경우라면 넘어가도록
		int nCurrCount = 0;
		int nRewardAllCount = 0;
		// A reward group index of 0 means the mission has no rewards, and the whole
		// reward-building block is skipped.
		if(pMissionData.m_indexRewardGroup != 0 )
		{
			appLog.LogError("pMissionData.m_indexRewardGroup :" + pMissionData.m_indexRewardGroup);
			hdRewardGroup pRewardGroupData = (hdRewardGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_RewardGroup, pMissionData.m_indexRewardGroup);

			if(null != pRewardGroupData)
			{	
				appLog.LogError("pRewardGroupData != null");

				List<IBaseData> pRewardData = pRewardGroupData.m_linkReward.GetLinked();

				// Counts the linked rewards plus one when m_nRewardCost is nonzero; for example, 2
				// links and a cost of 500 give 3. The value is only logged here.
				nRewardAllCount = pRewardData.Count + (pMissionData.m_nRewardCost != 0 ? 1 : 0);

				RewardList.Clear();
				appLog.LogError("RewardAllCount : " + nRewardAllCount);


				// Each reward clones a template under gobRewardList. nCurrCount gives the
				// two-digit name suffix and advances once per reward that reaches the end of the
				// loop body.
				foreach (IBaseData pData in pRewardData)
				{
					appLog.LogError("pData.GetIndex() : " + pData.GetIndex());
					hdReward hdRewardData = (hdReward)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Reward, pData.GetIndex());

					if (hdRewardData == null)
					{
						continue;
					}

					appLog.LogError("hdRewardData.m_nRewardType : " + hdRewardData.m_nRewardType);
					switch ((eRewardType)hdRewardData.m_nRewardType)
					{
						case eRewardType.eRewardType_Money:
							{
								// The template is switched on before AddChild so that the clone
								// starts active, and then switched off again after cloning.
								objdRewardItemBasic[1].gameObject.SetActive(true);
								GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
								gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
								gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Cash_01");
								// With the "##,###" format, 1500000 becomes "1,500,000" and 0
								// becomes an empty string.
								gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", hdRewardData.m_nRewardParam1.ToString("##,###"));

								objdRewardItemBasic[1].gameObject.SetActive(false);
								RewardList.Add(gobElem);
							}
							break;

						case eRewardType.eRewardType_ShopGoods:
						case eRewardType.eRewardType_Item:
							{
								// The reward's first parameter is read as a shop goods index. A
								// missing goods record or element table skips to the next reward
								// through continue, so nCurrCount does not advance.
								hdShopGoods pShopGoods = (hdShopGoods)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)hdRewardData.m_nRewardParam1);

								if (pShopGoods == null)
								{
									continue;
								}
								// The whole goods element table is scanned, and one entry is
								// created for each element linked to these goods, so one reward
								// can add several entries.
								dataLinkBase GoodsElement = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);

								if (null == GoodsElement)
								{
									continue;
								}
								foreach (IBaseData iBaseData in GoodsElement.GetLinked())
								{
									hdShopGoodsElement pShopGoodsElement = (hdShopGoodsElement)iBaseData;
									if (pShopGoodsElement.m_nIndexGoodsNum != pShopGoods.GetIndex())
									{
										continue;
									}

									appLog.LogError("pShopGoods");
									objdRewardItemBasic[1].gameObject.SetActive(true);
									GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
									gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
									switch(pShopGoodsElement.m_eShopGoodsType)
									{
										case eShopGoodsType.eShopGoodsType_Item:
										{
											hdItem pItem = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, (ushort)pShopGoodsElement.m_nParam1);
											if(pItem == null)
											{
												appLog.LogError("null == pItem");
												// Here continue moves to the next goods element, not
												// the next reward.
												continue;
											}
											gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime(pItem.m_strIcon);
											gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} X{1}", pItem.m_strItemName, pShopGoodsElement.m_nParam2);
										}
										break;

										// 머니 타입의 경우
										case eShopGoodsType.eShopGoodsType_Fund:
										
											gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Cash_01");
											gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", pShopGoodsElement.m_nParam1.ToString("##,###"));
										
											break;


										case eShopGoodsType.eShopGoodsType_Cash:
										
											gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");
											// Cash goods use the gold icon and show the amount
											// without digit grouping.
											gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", pShopGoodsElement.m_nParam1);
											break;
									}

									objdRewardItemBasic[1].gameObject.SetActive(false);
									RewardList.Add(gobElem);
								}
							}
							break;

						case eRewardType.eRewardType_Satisfaction:
							{
								objdRewardItemBasic[0].gameObject.SetActive(true);
								GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
								gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
								gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_07";
								gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_03", hdRewardData.m_nRewardParam1);

								objdRewardItemBasic[0].gameObject.SetActive(false);
								RewardList.Add(gobElem);
							}
							break;

						case eRewardType.eRewardType_TeamExp:
							{
								objdRewardItemBasic[0].gameObject.SetActive(true);
								GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
								gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
								gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_10";
								gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_basic_7", hdRewardData.m_nRewardParam1);

								objdRewardItemBasic[0].gameObject.SetActive(false);
								RewardList.Add(gobElem);
							}
							break;

						case eRewardType.eRewardType_TeamWork:
							{
								objdRewardItemBasic[0].gameObject.SetActive(true);
								GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
								gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
								gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_19";
								gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_09", hdRewardData.m_nRewardParam1);

								objdRewardItemBasic[0].gameObject.SetActive(false);
								RewardList.Add(gobElem);
							}
							break;
							
						case eRewardType.eRewardType_Cash:
							{
								objdRewardItemBasic[1].gameObject.SetActive(true);
								GameObject gobElem = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
								gobElem.name = string.Format("obj_MissionRewardItem_{0}", nCurrCount.ToString("00"));
								gobElem.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");
								gobElem.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", hdRewardData.m_nRewardParam1);

								objdRewardItemBasic[1].gameObject.SetActive(false);
								RewardList.Add(gobElem);
							}
							break;
					}

					nCurrCount++;
						
				}


                // The divider line is shown only when there are two or more entries.
                this.gobRewardLine.SetActive(RewardList.Count > 1);
				// 2개만 있는 것으로 가정하고 만들어 놨음
				for(int i = 0; i < RewardList.Count; i++)
				{
                    if (RewardList.Count > 1)
                    {
                        // GetRewardPosX gives -225 and 10 for two entries; any count other than 1
                        // or 2 gets 0 for every entry.
                        RewardList[i].transform.localPosition = new Vector3(GetRewardPosX(RewardList.Count, i), 0,0);
                    }
					else
                    {
                        // A single entry is centred by shifting it left by half its width: label
                        // width (relativeSize.x * scale.x) plus the icon's x scale. For example, 5
                        // * 20 + 40 = 140, which gives x = -70.
                        UISprite sprIconSprite = null;
                        UITexture sprIconTexture = null;
                        Vector3 vecIconScale = Vector3.zero;

                        sprIconSprite = RewardList[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>();
                        // The icon may be a UISprite or a UITexture; if it is neither, its scale
                        // stays zero and only the label width is used.
                        if (null == sprIconSprite)
                        {
                            sprIconTexture = RewardList[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UITexture>();
                            if (null != sprIconTexture)
                            {
                                vecIconScale = sprIconTexture.transform.localScale;
                            }
                        }
                        else
                        {
                            vecIconScale = sprIconSprite.transform.localScale;
                        }
                        float fValueWidth = ((RewardList[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().relativeSize.x * RewardList[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().transform.localScale.x) + vecIconScale.x);

                        RewardList[i].transform.localPosition = new Vector3(-(fValueWidth / 2.0f), 0, 0);
                    }
				}
			}
		}

		#region DataSetting
		switch (m_State)
		{
			// Initial state: title, description and tip are shown. Go To switches to the UI given
			// by m_indexMoveNow (cast to eUIType), and OK just closes the popup.
			case SponsorMissionItem.eMissionState.None: // 실패 한 상태 (처음 보여지는 경우)
				{
					// 실패 했을 시 보이지 않는 것
					sprMissionResult.gameObject.SetActive(false);
					lblMissionDescription.gameObject.SetActive(true);
					lblMissionTip.gameObject.SetActive(true);

					// 오브젝트
					lblMissionTitle.text = UIDefineInfo.GetMissionTitle(pMissionData.m_nMissionNum, pMissionData.m_szTitle);
					lblMissionDescription.text = UIDefineInfo.GetMissionDescription(pMissionData.m_nMissionNum, pMissionData.GetIndex(), pMissionData.m_szDesc, pMissionData.m_nClearParam1.ToString(), pMissionData.m_nClearParam2.ToString());
					lblMissionTip.text = pMissionData.m_szTips;
					
					// 버튼
					ibtnCompleteOK.gameObject.SetActive(false);
					ibtnOK.gameObject.SetActive(true);
					ibtnGoTo.gameObject.SetActive(true);

					// 실패 했을 시 보이지 않는 것
					lblCompleteMsg.gameObject.SetActive(false);





					ibtnGoTo.GetComponent<SendMessage>().strMethodName = "OnClickGoTo";
					ibtnGoTo.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_19";
					// ChangeScene_T is added on each SetData call, and its target is set through
					// GetComponent.
					ibtnGoTo.gameObject.AddComponent<ChangeScene_T>();
					ibtnGoTo.gameObject.GetComponent<ChangeScene_T>().SceneType = (appMgr.eUIType)pMissionData.m_indexMoveNow;

					ibtnOK.GetComponent<SendMessage>().strMethodName = "OnClickOK";
					ibtnOK.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_friendship_pop_10";
				}
			break;

			// Success state: OK is rewired to OnClickGetReward, Go To targets
			// SponsorMission_Mission, and PopupBegin delays the popup's appearance.
			case SponsorMissionItem.eMissionState.Success: // 현재 스폰서의 미션을 성공한 상태(보상 수령 전)
				{
					// 보상 수령 전에만 뜨는 오브젝트
					sprMissionResult.gameObject.SetActive(true);
					sprMissionResult.spriteName = "sm_icon_success";
					lblMissionDescription.gameObject.SetActive(true);
					lblMissionTip.gameObject.SetActive(true);

					// 오브젝트
					lblMissionTitle.text = "$KeyString:UI_Sponsor_ui_33"; // 미션 수행 완료
					lblMissionDescription.text = UIDefineInfo.GetMissionDescription(pMissionData.m_nMissionNum, pMissionData.GetIndex(), pMissionData.m_szDesc, pMissionData.m_nClearParam1.ToString(), pMissionData.m_nClearParam2.ToString());
					lblMissionTip.text = pMissionData.m_szTips;

					// 버튼
					ibtnCompleteOK.gameObject.SetActive(false);
					ibtnOK.gameObject.SetActive(true);
					ibtnGoTo.gameObject.SetActive(true);
					// 보상 수령 후에 보이는 것
					lblCompleteMsg.gameObject.SetActive(false);
					ibtnGoTo.GetComponent<SendMessage>().strMethodName = "OnClickGoTo";
					ibtnGoTo.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_19";
					ibtnGoTo.gameObject.AddComponent<ChangeScene_T>();
					ibtnGoTo.gameObject.GetComponent<ChangeScene_T>().SceneType = eUIType.SponsorMission_Mission;

					ibtnOK.GetComponent<SendMessage>().strMethodName = "OnClickGetReward";
					ibtnOK.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_WorldTour_Main_26";

					StartCoroutine(PopupBegin());
				}
			break;
			
			// Complete state: only ibtnCompleteOK remains, and the description and tip are
			// replaced by a completion message.
			case SponsorMissionItem.eMissionState.Complete: // 완료됐던 미션 (보상 수령후)
				{
					// 보상 수령 후에만 보이는 오브젝트
					sprMissionResult.gameObject.SetActive(true);
					sprMissionResult.spriteName = "sm_icon_complete";

					// 보상 수령전에만 보이는 오브젝트
					lblMissionDescription.gameObject.SetActive(false);
					lblMissionTip.gameObject.SetActive(false);

					// 버튼
					ibtnCompleteOK.gameObject.SetActive(true);
					ibtnOK.gameObject.SetActive(false);
					ibtnGoTo.gameObject.SetActive(false);

					// 보상 수령 후에 보이는 것
					lblCompleteMsg.gameObject.SetActive(true);
					
					lblMissionTitle.text = "$KeyString:UI_Sponsor_Reward_1";
					lblCompleteMsg.text = "$KeyString:UI_Sponsor_ui_20";
				}
			break;
		}

		#endregion DataSetting
	}


   


    // 리워드 만들때 좌표계산
    float GetRewardPosX(int nAllCount, int nCurrCount)
    {

        // Returns 0 for one entry and -225 or 10 for the first or second of two entries. Any other
        // count, or an index past 1, gives 0.
        float fXPos = 0.0f;

        switch (nAllCount)
        {
            case 1:
                fXPos = 0.0f;
                break;

            case 2:
                switch (nCurrCount)
                {
                    case 0:
                        fXPos = -225.0f;
                        break;

                    case 1:
                        fXPos = 10.0f;
                        break;
                }
                break;

        }

        return fXPos;
    }


    /// <summary>
    /// Offsets are 0 for one entry, 15 and -15 for two, and 20, 0 and -20 for three. Larger counts
    /// use index * 20 with alternating sign: 0, 20, -40, 60 for indices 0 to 3.
    /// </summary>
    float GetRewardPosY(int nAllCount, int nCurrCount)
    {
        
        float fYPos = 0.0f;

        switch (nAllCount)
        {
            case 1:
                fYPos = 0.0f;
                break;

            case 2:
                switch (nCurrCount)
                {
                    case 0:
                        fYPos = 15.0f;
                        break;
                    case 1:
                        fYPos = -15.0f;
                        break;
                }


                break;

            case 3:
                switch (nCurrCount)
                {
                    case 0:
                        fYPos = 20.0f;
                        break;

                    case 1:
                        fYPos = 0.0f;
                        break;

                    case 2:
                        fYPos = -20.0f;
                        break;
                }
                break;

            default:
				fYPos = nCurrCount * 20 * (nCurrCount % 2 == 0 ? -1 : 1);
                break;
        }


        return fYPos;
    }

	#region Button Handler

	public void OnClickClose()
	{
		// Only a completed mission triggers follow-up. A list refresh is sent if the mission UI is
		// open; otherwise the tutorial is advanced if the player's sponsor is the tutorial
		// sponsor.
		if (m_State == SponsorMissionItem.eMissionState.Complete)
		{
			GameObject gameObj = appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
			if (null != gameObj)
			{
				SponsorMgr.Instance.RequestSponsorMissionList(0);
			}
            
           else if(utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
            {
                utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
            }
		}

		Destroy(gameObject);
	}

	void OnClickGoTo()
	{
		// Only logs and closes; the switch of UI on this button comes from the ChangeScene_T
		// component set up in SetData.
		appLog.Log("OnClickGoTo");

		Destroy(gameObject);
	}
	void OnClickGetReward()
	{
		appLog.Log("OnClickGetReward");

		// m_MissionIndex comes from SetData; the request is sent before the popup is destroyed.
		SponsorMgr.Instance.RequestMissionReward(m_MissionIndex);
		
		Destroy(gameObject);
	}

	void OnClickOK()
	{
		// Follows the same steps as OnClickClose.
		if (m_State == SponsorMissionItem.eMissionState.Complete)
		{
			GameObject gameObj = appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);

			if (null != gameObj)
			{
				SponsorMgr.Instance.RequestSponsorMissionList(0);
			}
            
            else if(utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
            {
            	utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
            }
		}

		Destroy(gameObject);
	}

	#endregion


	IEnumerator PopupBegin()
	{
		// The panel stays fully transparent for the whole delay.
		this.gameObject.GetComponent<UIPanel>().alpha = 0.0f;

		// 애니메이션 첫 시작시에 화면이 하얗게 보이는 것을 방지
		appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			// If main data is missing the coroutine stops here, and alpha stays 0.
			yield break;
		}
		
		// The delay in seconds is read from config under the key Missionpopupdelay.
		float fDelay = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("Missionpopupdelay");
		yield return new WaitForSeconds(fDelay);

		this.GetComponent<UIPanel>().alpha = 1.0f;
        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }   
	}

    

	
	// 리워드 팝업 이후에 튜토리얼 호출
	void RelocatorEnd()
	{
		// Advances the tutorial for any state except Success, and only when the player's sponsor
		// is the tutorial sponsor.
		if (m_State != SponsorMissionItem.eMissionState.Success && utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

}
