/*
 * Builds the on-screen guidance for each team-creation tutorial step. SetTutorial_TaemCreate first
 * records the next and previous steps on the UIRenewalTutorialMgr singleton and sets gobBox to
 * react to clicks. It then finds the widget to highlight on the Foundation UI and turns that
 * widget's size and position into TutorialAreaData entries in m_ListItemAreaData, then calls
 * AllTargetAreaSet. Positions are converted by moving m_pBasicItem's gob_TargetPos onto the target
 * and reading back its local position. The steps chain as Start to NationSelect, then BasePlayer
 * to Fomation to ReceiveOtherPlayers1, then AcePlayers to OpneAcePlayers to ReceiveOtherPlayers2,
 * and TeamName stands alone; the last step of each chain sets the next step to None.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 진행시 문구들을 보여주고 버튼을 배치시키는 스크립트
/// </summary>
public partial class TutorialPopup : MonoBehaviour 
{
	/// <summary>
	/// Returns true when the step was set up, or closed for TeamCreate_Max. Returns false when a
	/// Foundation UI object it needs is missing or the step is not handled here. An early false
	/// still leaves the manager's next and previous steps and the gobBox and gobBG state already
	/// changed by the case's opening lines.
	/// </summary>
	private bool SetTutorial_TaemCreate(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch(Step)
		{
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_Start:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_NationSelect;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				// The Foundation UI must already be open. Without it, no area is added and the
				// method returns false.
				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				// Here the highlight size comes from gobFlagBG's localScale rather than from a
				// collider.
				GameObject gobTargetItem = pFoundationUI.gobFlagBG;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}

				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				Vector3 vSize = gobTargetItem.transform.localScale;
				pTutorialAreaData.vSzie = vSize;

				// Moving gob_TargetPos to the target's world position and then reading its
				// localPosition converts the target's location into the tutorial item's local
				// space. The assignment must come first, or the read returns whatever position the
				// previous step left there.
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				// Z is zeroed, then the point moves right by half the width and down by half the
				// height. For a local position (100, 50) and a size (200, 80), the result is (200,
				// 10).
				pTutorialAreaData.vPos.z = 0.0f;
				pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

				// Called only once vPos and vSzie hold their final values.
				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_94", "$KeyString:UI_Sponsor_tutorial_95");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.Center;
				// The arrow sits below vPos by the full height plus 20. With vPos (200, 10) and a
				// height of 80, it lands at (200, -90).
				pTutorialAreaData.vecArrowPosition = new Vector3(pTutorialAreaData.vPos.x, pTutorialAreaData.vPos.y - pTutorialAreaData.vSzie.y - 20f, 0f);
				pTutorialAreaData.nTextLen = 0;
				// This case appends exactly one entry to m_ListItemAreaData before
				// AllTargetAreaSet runs.
				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_NationSelect:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				GameObject gobTargetItem = pFoundationUI.NextButton.gameObject;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}
				
				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				// For buttons the size comes from the BoxCollider, which must be on the same
				// object as the button.
				Vector3 vSize = gobTargetItem.GetComponent<BoxCollider>().size;
				pTutorialAreaData.vSzie = vSize;
				// A collider 120 wide becomes 240, and that widened value is also what the arrow's
				// x offset below is taken from.
				pTutorialAreaData.vSzie.x *= 2.0f; // 조금 더 넓게.

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				pTutorialAreaData.vPos.z = 0.0f;
				// Unlike the other widget cases, x is not shifted here; only y moves down by half
				// the height.
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = string.Format("[FFFFFF]{0}\n[FFFFFF]{1}", "$KeyString:tutorial_CreatetemaNew_Nation_2", "$KeyString:UI_Sponsor_tutorial_96");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.BottomRight;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				// The arrow moves left by 40% of the width and up by 80% of the height. With vSzie
				// (240, 60), it ends at vPos plus (-96, +48).
				pTutorialAreaData.vecArrowPosition.x -= pTutorialAreaData.vSzie.x * 0.4f;
				pTutorialAreaData.vecArrowPosition.y += pTutorialAreaData.vSzie.y * 0.8f;
				pTutorialAreaData.nTextLen = 0;
				pTutorialAreaData.bBoxOffset = false;
				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_BasePlayer:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_Fomation;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				TutorialAreaData pTutorialAreaData = new TutorialAreaData();

				Vector3 vOffset = Vector3.zero;

				// No widget is targeted here, so the point comes from the applied screen size:
				// half the width plus 1 across, and half the height plus 20 down. For 1280×720
				// that is (641, -380). vSzie keeps whatever value TutorialAreaData starts with.
				pTutorialAreaData.vPos = new Vector3((appConfig.GetAppliedScreen().x / 2.0f)+1.0f
					, (-(appConfig.GetAppliedScreen().y / 2.0f))-20.0f, 0.0f);

				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = string.Format("[FFFFFF]{0} \n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_97", "$KeyString:UI_Sponsor_tutorial_98");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.Center;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				pTutorialAreaData.nTextLen = 0;
				// Clearing bBox sets this screen-anchored entry apart from the widget-anchored
				// ones, which leave bBox unchanged.
				pTutorialAreaData.bBox = false;

				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}
		
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_Fomation:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_ReceiveOtherPlayers1;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				//포메이션 변경버튼
				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				GameObject gobTargetItem = pFoundationUI.FormationButton.gameObject;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}
				
				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				// The formation button's BoxCollider size is used without widening or trimming.
				Vector3 vSize = gobTargetItem.GetComponent<BoxCollider>().size;
				pTutorialAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				pTutorialAreaData.vPos.z = 0.0f;
				pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = string.Format("[FFFFFF]{0}\n[FFFFFF]{1}", "$KeyString:tutorial_CreatetemaNew_formation_4", "$KeyString:tutorial_CreatetemaNew_formation_2");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.TopLeft;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				pTutorialAreaData.vecArrowPosition.x -= pTutorialAreaData.vSzie.x * 0.4f;
				// The arrow goes left by 40% of the width and down by 80% of the height, the
				// opposite vertical direction to NationSelect. For a size of (100, 50), the offset
				// is (-40, -40).
				pTutorialAreaData.vecArrowPosition.y -= pTutorialAreaData.vSzie.y * 0.8f;
				pTutorialAreaData.nTextLen = 0;
				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();

				return true;
			}
		
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_ReceiveOtherPlayers1:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				//새로운 선수 받기
				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				// AgainButton is highlighted in this step and again in OpneAcePlayers.
				GameObject gobTargetItem = pFoundationUI.AgainButton.gameObject;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}
				
				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				Vector3 vSize = gobTargetItem.GetComponent<BoxCollider>().size;
				pTutorialAreaData.vSzie = vSize;
				// The height is cut by 18 before any offset uses it. A collider 78 high becomes
				// 60, so vPos.y drops by 30 and the arrow by a further 48.
				pTutorialAreaData.vSzie.y -= 18.0f;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				pTutorialAreaData.vPos.z = 0.0f;
				pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = string.Format("[FFFFFF]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_99", "$KeyString:UI_Sponsor_tutorial_100");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.TopRight;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				pTutorialAreaData.vecArrowPosition.x -= pTutorialAreaData.vSzie.x * 0.4f;
				pTutorialAreaData.vecArrowPosition.y -= pTutorialAreaData.vSzie.y * 0.8f;
				pTutorialAreaData.nTextLen = 0;
				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_AcePlayers:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_OpneAcePlayers;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				TutorialAreaData pTutorialAreaData = new TutorialAreaData();

				Vector3 vOffset = Vector3.zero;

				// Same screen-based placement as BasePlayer. For 1280×720 the point is (641,
				// -380).
				pTutorialAreaData.vPos = new Vector3((appConfig.GetAppliedScreen().x / 2.0f)+1.0f
					, (-(appConfig.GetAppliedScreen().y / 2.0f))-20.0f, 0.0f);

				pTutorialAreaData.AreaScreenInit();

				// Only one line of text is shown here, in the FFE400 colour.
				pTutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_101");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.Center;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				pTutorialAreaData.nTextLen = 0;
				// Like BasePlayer, this screen-anchored entry clears bBox.
				pTutorialAreaData.bBox = false;

				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}
		
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_OpneAcePlayers:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_ReceiveOtherPlayers2;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				// A wrong page is only logged. The step still goes on to highlight AgainButton.
				if(pFoundationUI.GetPageView() != PageControl.E_PageView.eLicense)
				{
					appLog.LogError("PageControl.E_PageView.eLicense != pFoundationUI.GetPageView()");
				}


				GameObject gobTargetItem = pFoundationUI.AgainButton.gameObject;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}
				
				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				Vector3 vSize = gobTargetItem.GetComponent<BoxCollider>().size;
				// No height trim here, so the same button yields a taller area than in
				// ReceiveOtherPlayers1.
				pTutorialAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				pTutorialAreaData.vPos.z = 0.0f;
				pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

				pTutorialAreaData.AreaScreenInit();
				// Reuses UI_Sponsor_tutorial_100, which ReceiveOtherPlayers1 shows as its second
				// line.
				pTutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_100");
				pTutorialAreaData.arrowDirection = UIWidget.Pivot.TopRight;
				pTutorialAreaData.vecArrowPosition = pTutorialAreaData.vPos;
				pTutorialAreaData.vecArrowPosition.x -= pTutorialAreaData.vSzie.x * 0.4f;
				pTutorialAreaData.vecArrowPosition.y -= pTutorialAreaData.vSzie.y * 0.8f;
				pTutorialAreaData.nTextLen = 0;
				m_ListItemAreaData.Add(pTutorialAreaData);
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_ReceiveOtherPlayers2:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);


				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				// As in OpneAcePlayers, a wrong page is only logged and the cards are still
				// processed.
				if(pFoundationUI.GetPageView() != PageControl.E_PageView.eLicense)
				{
					appLog.LogError("PageControl.E_PageView.eLicense != pFoundationUI.GetPageView()");
				}

				//첫 번째 카드에만 설명 문구를 보여줌.
				bool bFirst = true;
				// The loop runs childCount times and looks cards up by generated name rather than
				// by index. A child whose name does not match is simply missed by every lookup.
				for(int i = 0; i < pFoundationUI.StartPackPlayersObject.transform.childCount; i++)
				{
					// D2 pads the number to two digits: i = 0 gives "pnl_CardInfo_01" and i = 9
					// gives "pnl_CardInfo_10".
					string strCardName = string.Format("pnl_CardInfo_{0:D2}", (i+1));
					// A null result, meaning no child of StartPackPlayersObject has this name,
					// skips the index.
					Transform cardTransform = pFoundationUI.StartPackPlayersObject.transform.FindChild(strCardName);
					if(null != cardTransform)
					{
						Transform secretTransform = cardTransform.FindChild("pnl_Secret");
						if(null == secretTransform)
						{
							// A card without pnl_Secret adds no area.
							continue;
						}

						ObjectVisible pObjectVisible = secretTransform.GetComponent<ObjectVisible>();
						// bFirst is cleared only when an entry is actually added. The text
						// therefore goes to the first card whose pnl_Secret carries an
						// ObjectVisible, which need not be card 01.
						if(null != pObjectVisible)
						{
							TutorialAreaData pTutorialAreaData = new TutorialAreaData();
							// The size is read from the BoxCollider on the same object as the
							// ObjectVisible.
							Vector3 vSize = pObjectVisible.GetComponent<BoxCollider>().size;
							pTutorialAreaData.vSzie = vSize;

							m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pObjectVisible.transform.position;
							pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

							pTutorialAreaData.vPos.z = 0.0f;
							pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
							pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f;

							pTutorialAreaData.AreaScreenInit();

							if(bFirst)
							{
								pTutorialAreaData.strText = string.Format("[FFFFFF]{0}", "$KeyString:UI_Sponsor_tutorial_102");
								pTutorialAreaData.arrowDirection = UIWidget.Pivot.Center;
								// The text arrow goes to a fixed screen spot nine tenths of the
								// applied height down, not to the card. For 1280×720 it is (641,
								// -648).
								pTutorialAreaData.vecArrowPosition = new Vector3((appConfig.GetAppliedScreen().x / 2.0f)+1.0f
									, (-(appConfig.GetAppliedScreen().y / 10.0f * 9.0f)), 0.0f);
								pTutorialAreaData.nTextLen = 0;
								bFirst = false;
							}
							else
							{
								// Later cards still get a highlighted area, but with bText
								// cleared.
								pTutorialAreaData.bText = false;
							}

							m_ListItemAreaData.Add(pTutorialAreaData);
						}
					}
				}

				// Called once, after every card has been checked. If no card qualified, this case
				// adds nothing to the list and still returns true.
				AllTargetAreaSet();
				return true;
			}
		
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_TeamName:
			{
				//다음 단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				//이전단계
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				//클릭되면 튜토리얼을 다음단계로 넘김.
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);


				GameObject gobFoundation = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Foundation);
				if(null == gobFoundation)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Foundation) == null");
					return false;
				}

				FoundationUI pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if(null == pFoundationUI)
				{
					appLog.LogError("gobFoundation.GetComponent<FoundationUI>() 가 없음.");
					return false;
				}

				GameObject gobTargetItem = pFoundationUI.gobTeamNameBG.gameObject;
				if(null == gobTargetItem)
				{
					appLog.LogError("null == gobTargetItem");
					return false;
				}
				
				TutorialAreaData pTutorialAreaData = new TutorialAreaData();
				// As with gobFlagBG, the size comes from localScale.
				Vector3 vSize = gobTargetItem.transform.localScale;
				pTutorialAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;
				pTutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

				pTutorialAreaData.vPos.z = 0.0f;
				pTutorialAreaData.vPos.x += pTutorialAreaData.vSzie.x/2.0f;
				// Operator precedence makes this y -= (height / 2 - 5). For a height of 60 the
				// point moves down 25, five less than in the other cases.
				pTutorialAreaData.vPos.y -= pTutorialAreaData.vSzie.y/2.0f - 5.0f;

				pTutorialAreaData.AreaScreenInit();

				pTutorialAreaData.strText = 
						string.Format("[FFFFFF]{0}\n[FFFFFF]{1}\n[FFFFFF]{2}", "$KeyString:UI_Sponsor_tutorial_105", "$KeyString:UI_Sponsor_tutorial_106", "$KeyString:UI_Sponsor_tutorial_107");
				pTutorialAreaData.arrowDirection = 
					UIWidget.Pivot.TopLeft;
				// The arrow starts from gob_TargetPos's unshifted local position, then moves right
				// by a fifteenth of the width and down by the full height. For a size of (300,
				// 60), the offset is (20, -60).
				pTutorialAreaData.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pTutorialAreaData.vecArrowPosition.z = 0.0f;
				pTutorialAreaData.vecArrowPosition.x += pTutorialAreaData.vSzie.x/15.0f;
				pTutorialAreaData.vecArrowPosition.y -= pTutorialAreaData.vSzie.y;
				pTutorialAreaData.nTextLen = 0;

				m_ListItemAreaData.Add(pTutorialAreaData);

				AllTargetAreaSet();
				return true;
			}
			// Closes the team-creation tutorial display. The click type is reset to None and both
			// gobBox and gobBG are hidden. No area is added, AllTargetAreaSet is not called, and
			// the manager's next and previous steps are left as they were.
			case UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Max:
				this.gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(false);
				gobBG.SetActive(false);
				return true;
		}

		// Any step not matched by a case ends here, with nothing changed.
		return false;
	}
}
