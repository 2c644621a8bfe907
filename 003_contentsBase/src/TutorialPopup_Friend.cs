/*
 * Sets up each step of the friend tutorial. For a given step it first records the next and
 * previous steps on the UIRenewalTutorialMgr singleton, then shows or hides gobBox and gobBG to
 * gate input. It then finds the on-screen target and appends one TutorialAreaData (highlight box,
 * text and arrow) to m_ListItemAreaData before calling AllTargetAreaSet. Click-induce steps attach
 * a SendMessage to the target so its OnClick reaches OnClickCheck on this object, and they set the
 * next step to NoInput. Explain steps instead let gobBox forward clicks. Steps outside this set,
 * or a missing UI object, return false.
 */
using UnityEngine;

public partial class TutorialPopup : MonoBehaviour
{
	/// <summary>
	/// Returns true once a handled step is laid out. In the failing cases, NextTutorialStep and
	/// PrevTutorialStep have already been overwritten before the false return, so the manager's
	/// step pair changes even when nothing is drawn.
	/// </summary>
	private bool SetTutorial_Friend(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch(Step)
		{
		// 클릭유도했떠니, 매인 롸비 올때 까지 대기시키고, 메인 롸비가 오면 진행시킨다.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_LocationIdentify_MainRobby :
			{
				// After the main lobby is reached, the flow continues with the club management
				// click step. PrevTutorialStep always receives the step being set up.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_ClubManagment;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				// gobBox's SendMessage type was set to None just above, so even if the box were
				// shown its clicks would forward nothing. Both overlays are hidden here, so this
				// step draws no highlight.
				gobBox.SetActive(false);
				gobBG.SetActive(false);

				// GetUI returning null is taken to mean the main lobby is not currently open.
				GameObject gobMainRobby = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
				if(null == gobMainRobby)
				{
					// NextUIType is assigned before the popup opens. Both popup buttons name
					// GotoUI on this object as their callback.
					NextUIType = appMgr.eUIType.MainRobby;
					
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null,
					                                                          "$KeyString:UI_Pop_title_3",
					                                                          "$KeyString:UI_Sponsor_tutorial_155",
					                                                          this.gameObject,
					                                                          "GotoUI",
					                                                          this.gameObject,
					                                                          "GotoUI",
					                                                          appMgr.E_EffectSoundType.AlertAlarm);
				}
				else
				{
					// The lobby is already open, so OnClickBox is called directly instead of
					// waiting for the user to tap the box.
					OnClickBox();
				}

				// Both branches report success; the popup branch does not wait for the user's
				// answer before returning.
				return true;
			}
		// 설명 없이 Box로 클릭을 유도한다.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_ClubManagment :
			{
				// NoInput as the next step means progress depends on the click that the attached
				// SendMessage reports to OnClickCheck.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.SetActive(false);
				// The background is shown and the box hidden. gobBox's SendMessage type is left as
				// an earlier step set it.
				gobBG.SetActive(true);

				GameObject gobMainRobby = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
				if(null == gobMainRobby)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
					return false;
				}
				// Both the lobby object and its RenewalMainRobby component must exist, because
				// gobClubManagement is read from that component.
				RenewalMainRobby pMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
				if(null == pMainRobby)
				{
					appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
					return false;
				}

				GameObject gobBtn = null;
				// Takes the first child of gobClubManagement that has a UIButton, so the
				// children's order decides which button is highlighted. If no child has one, the
				// step fails below.
				for(int i = 0; i < pMainRobby.gobClubManagement.transform.childCount; i++)
				{
					if(null != pMainRobby.gobClubManagement.transform.GetChild(i).GetComponent<UIButton>())
					{
						gobBtn = pMainRobby.gobClubManagement.transform.GetChild(i).gameObject;
						break;
					}
				}
				if(null == gobBtn)
				{
					appLog.LogError(" null == gobBtn ");
					return false;
				}
				// AddComponent runs every time this step is set up, so each run adds another
				// SendMessage to the same button. The message carries the button itself
				// (ThisGameObject) to OnClickCheck.
				SendMessage pSendMsg = gobBtn.AddComponent<SendMessage>();
				pSendMsg.enumMesageType = SendMessage.eSendMessageType.OnClick;
				pSendMsg.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
				pSendMsg.gobEventTarget = this.gameObject;
				pSendMsg.strMethodName = "OnClickCheck";

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				// The button must carry a BoxCollider. Its size gives the highlight dimensions,
				// and GetComponent returning null here would throw rather than return false.
				Vector3 vSize = gobBtn.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				// gob_TargetPos serves as a converter: its world position is set to the button's,
				// and its localPosition is read back, giving the button's location in the tutorial
				// item's local space.
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBtn.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				// Moves the area left by half the width minus 40. With a width of 200, x drops by
				// 100 - 40 = 60.
				pData.vPos.x -= (pData.vSzie.x / 2.0f) - 40;
				// Called once vPos and vSzie hold their final values for this area.
				pData.AreaScreenInit();

				// The NGUI colour tag colours the key string that follows.
				pData.strText = string.Format("[FFE400]{0}",
											  "$KeyString:UI_Sponsor_tutorial_70");

				// Arrow
				pData.arrowDirection = UIWidget.Pivot.TopLeft;

				// The arrow starts at the area position and moves right by 30% of the width and
				// down by 80% of the height. For a 200x80 button that is +60 on x and -64 on y.
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x += pData.vSzie.x * 0.3f;
				pData.vecArrowPosition.y -= pData.vSzie.y * 0.8f;
				
				// Text Length
				pData.nTextLen = 0;
				
				// Areas are appended, not replaced; this method never clears m_ListItemAreaData.
				m_ListItemAreaData.Add(pData);


				// Draws every area collected in m_ListItemAreaData.
				AllTargetAreaSet();

				return true;
			}
		// 설명 없이 Box로 클릭을 유도한다.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_Friend :
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.SetActive(false);
				gobBG.SetActive(true);
				
				// This step expects the club management screen to be open already, reached through
				// the previous click step.
				GameObject gobClubmanagement = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Clubmanagement);
				if(null == gobClubmanagement)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				// The menu entries are read from UIMenuSub.MenuList.
				UIMenuSub pMenuSub = gobClubmanagement.GetComponent<UIMenuSub>();
				if(null == pMenuSub)
				{
					appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
					return false;
				}

				GameObject gobOriItem = null;
				// Entries without a UIMenuSubItem are skipped. The first entry whose data scene
				// equals the Friend UI type becomes the target.
				for(int i = 0; i < pMenuSub.MenuList.Length; i++)
				{
					UIMenuSubItem pItem = pMenuSub.MenuList[i].GetComponent<UIMenuSubItem>();
					if(null == pItem)
					{
						continue;
					}
					if(pItem.GetData().m_byScene == (int)appMgr.eUIType.Friend)
					{
						gobOriItem = pItem.gameObject;
						break;
					}
				}
				if(null == gobOriItem)
				{
					appLog.LogError(" null == gobOriItem ");
					return false;
				}
				// As in the club management step, this wires the menu entry's OnClick to
				// OnClickCheck, passing the entry itself.
				SendMessage pSendMsg = gobOriItem.AddComponent<SendMessage>();
				pSendMsg.enumMesageType = SendMessage.eSendMessageType.OnClick;
				pSendMsg.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
				pSendMsg.gobEventTarget = this.gameObject;
				pSendMsg.strMethodName = "OnClickCheck";

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				// The menu entry must have a BoxCollider to size the highlight.
				Vector3 vSize = gobOriItem.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobOriItem.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				// Shifts right by half the width and down by half the height. For a 160x60 entry
				// that is +80 on x and -30 on y.
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				pData.vPos.y -= (pData.vSzie.y / 2.0f);
				pData.AreaScreenInit();

				pData.strText = string.Format("[FFE400]{0}",
											  "$KeyString:UI_Sponsor_tutorial_166");

				// Arrow
				pData.arrowDirection = UIWidget.Pivot.Left;

				// The arrow sits half a width right of the area position and 35% of the height
				// lower. For 160x60 that is +80 and -21, with a Left pivot.
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x += pData.vSzie.x * 0.5f;
				pData.vecArrowPosition.y -= pData.vSzie.y * 0.35f;
				
				// Text Length
				pData.nTextLen = 0;
				
				// Still one area per step, appended after whatever the list already holds.
				m_ListItemAreaData.Add(pData);

	
				AllTargetAreaSet();
				return true;
			}
		// 친구 리스트 툴팁
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_Friend :
			{
				// Explain step: the next step is the invite-tab click. gobBox is shown with
				// OnClick forwarding, so tapping the box moves the tutorial on.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_FriendInviteTap;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				
				TutorialAreaData pData = new TutorialAreaData();
				// A zero-size area means only text and arrow are laid out, with no target to
				// frame.
				pData.vSzie = Vector3.zero;
				// Position derived from the applied screen size. For a 1280x720 screen, vPos is
				// (641, -360, 0); the extra 1 on x is only in this step.
				pData.vPos = new Vector3((appConfig.GetAppliedScreen().x / 2.0f) + 1.0f, -(appConfig.GetAppliedScreen().y / 2.0f) , 0 );
				pData.AreaScreenInit();

				pData.strText = string.Format("[FFE400]{0}",
											  "$KeyString:UI_Sponsor_tutorial_60");

				// Arrow
				pData.arrowDirection = UIWidget.Pivot.Center;
				// With zero size the arrow lands 20 units below vPos. For the 1280x720 example
				// that is (641, -380, 0).
				pData.vecArrowPosition = new Vector3(
					pData.vPos.x,
					pData.vPos.y - pData.vSzie.y - 20,
					0
				);
				
				// Text Length
				pData.nTextLen = 0;

				// Box 배경은 출력하지 않는다.
				pData.bBox = false;
				
				// The area has no backing box, as set by bBox above, so only text and arrow are
				// drawn.
				m_ListItemAreaData.Add(pData);
				AllTargetAreaSet();

				return true;
			}
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_FriendInviteTap :
			{
				// Waits for the user to tap the invite tab, which is reported through
				// OnClickCheck.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(false);
				gobBG.SetActive(false);
				
				// The Friend screen must be open; all later friend steps read its Friend
				// component.
				GameObject gobFriend = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend);
				if(null == gobFriend)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				Friend pFriend = gobFriend.GetComponent<Friend>();
				if(null == pFriend)
				{
					appLog.LogError("gobFriend.GetComponent<Friend>() 가 없음.");
					return false;
				}

				// Index 1 is the second entry of the navigation items. This requires GetItem to
				// return at least two entries; a null entry fails the step.
				GameObject gobOriItem = pFriend.m_pNavigationBase.GetItem()[1];
				if(null == gobOriItem)
				{
					appLog.LogError(" null == gobOriItem ");
					return false;
				}
				// Attaches a click forwarder to the tab, as in the other click-induce steps.
				SendMessage pSendMsg = gobOriItem.AddComponent<SendMessage>();
				pSendMsg.enumMesageType = SendMessage.eSendMessageType.OnClick;
				pSendMsg.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
				pSendMsg.gobEventTarget = this.gameObject;
				pSendMsg.strMethodName = "OnClickCheck";

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				Vector3 vSize = gobOriItem.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				// The collider size is reduced by 15 on width and 30 on height before the offsets
				// are taken. For 200x90 the area becomes 185x60.
				pData.vSzie.x -= 15;
				pData.vSzie.y -= 30;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobOriItem.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				// For the shrunk 185x60 area, x moves +92.5 and y moves -(30 + 2) = -32.
				pData.vPos.y -= (pData.vSzie.y / 2.0f) + 2;
				pData.AreaScreenInit();
				
				pData.strText = string.Format("[FFE400]{0}",
				                              "$KeyString:UI_Sponsor_tutorial_61");
				
				// Arrow
				pData.arrowDirection = UIWidget.Pivot.TopLeft;
				
				pData.vecArrowPosition = pData.vPos;
				// The arrow moves left by 35% of the width and down by 80% of the height. For
				// 185x60 that is -64.75 and -48.
				pData.vecArrowPosition.x -= pData.vSzie.x * 0.35f;
				pData.vecArrowPosition.y -= pData.vSzie.y * 0.8f;
				
				// Text Length
				pData.nTextLen = 0;
				
				m_ListItemAreaData.Add(pData);
				
				AllTargetAreaSet();
				
				return true;
			}
		// 친구 리스트 툴팁
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_FriendInvite :
			{
				// After this explanation, the flow goes to the friend-request tab click.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_FriendRequest;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				// gobBox forwards OnClick, so a tap on the box advances the step.
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				
				GameObject gobFriend = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend);
				if(null == gobFriend)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				Friend pFriend = gobFriend.GetComponent<Friend>();
				if(null == pFriend)
				{
					appLog.LogError("gobFriend.GetComponent<Friend>() 가 없음.");
					return false;
				}

				GameObject gobOriItem = null;
				// 목록중에 인게임 항목 찾기.
				foreach(Transform tr_Item in pFriend.comFriendInvite.gobInGameMainGrid.transform )
				{
					FriendItem pItem = tr_Item.GetComponent<FriendItem>();
					if(null == pItem)
					{
						continue;
					}
					if(pItem.FriendItemType == FriendItem.eFriendItem.FreindInvite_InGame)
					{
						gobOriItem = pItem.gameObject;
						break;
					}
				}

				// If such an item exists it is framed. Otherwise the same text is shown in a
				// box-less area built from the screen size, so the step succeeds either way.
				if(null != gobOriItem)
				{
					TutorialAreaData pData;
					
					// box 1개
					pData = new TutorialAreaData();
					// The found item must carry a BoxCollider.
					Vector3 vSize = gobOriItem.GetComponent<BoxCollider>().size;
					pData.vSzie = vSize;
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobOriItem.transform.position;
					pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
					pData.vPos.z = 0;
					pData.vPos.x += (pData.vSzie.x / 2.0f);
					pData.vPos.y -= (pData.vSzie.y / 2.0f);
					pData.AreaScreenInit();
					
					pData.strText = string.Format("[FFE400]{0}",
					                              "$KeyString:UI_Sponsor_tutorial_62");
					
					// Arrow
					pData.arrowDirection = UIWidget.Pivot.TopLeft;
					
					pData.vecArrowPosition = pData.vPos;
					pData.vecArrowPosition.x -= pData.vSzie.x * 0.35f;
					// Here the arrow drops by half the height rather than 80%. For an item of
					// 300x100 it sits at -105 on x and -50 on y from vPos.
					pData.vecArrowPosition.y -= pData.vSzie.y / 2.0f;
					
					// Text Length
					pData.nTextLen = 0;
					
					m_ListItemAreaData.Add(pData);
				}
				else
				{
					TutorialAreaData pData = new TutorialAreaData();
					pData.vSzie = Vector3.zero;
					// Same screen-derived point as the friend-list tooltip but without the +1 on
					// x. For 1280x720 this gives (640, -360, 0).
					pData.vPos = new Vector3((appConfig.GetAppliedScreen().x / 2.0f) , -(appConfig.GetAppliedScreen().y / 2.0f) , 0 );
					pData.AreaScreenInit();
					
					pData.strText = string.Format("[FFE400]{0}",
					                              "$KeyString:UI_Sponsor_tutorial_62");
					
					// Arrow
					pData.arrowDirection = UIWidget.Pivot.Center;
					// Zero size puts the arrow 20 below vPos.
					pData.vecArrowPosition = new Vector3(
						pData.vPos.x,
						pData.vPos.y - pData.vSzie.y - 20,
						0
						);
					
					// Text Length
					pData.nTextLen = 0;
					
					// 배경 박스는 보여주지 않는다.
					pData.bBox = false;

					m_ListItemAreaData.Add(pData);
				}

				AllTargetAreaSet();

				return true;
			}
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_FriendRequest :
			{
				// Waits for the tap on the friend-request tab.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(false);
				gobBG.SetActive(false);

				GameObject gobFriend = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend);
				if(null == gobFriend)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				Friend pFriend = gobFriend.GetComponent<Friend>();
				if(null == pFriend)
				{
					appLog.LogError("gobFriend.GetComponent<Friend>() 가 없음.");
					return false;
				}
				
				// Index 2 is the third navigation entry, the request tab targeted here. It
				// requires at least three entries.
				GameObject gobOriItem = pFriend.m_pNavigationBase.GetItem()[2];
				if(null == gobOriItem)
				{
					appLog.LogError(" null == gobOriItem ");
					return false;
				}
				SendMessage pSendMsg = gobOriItem.AddComponent<SendMessage>();
				pSendMsg.enumMesageType = SendMessage.eSendMessageType.OnClick;
				pSendMsg.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
				pSendMsg.gobEventTarget = this.gameObject;
				pSendMsg.strMethodName = "OnClickCheck";
				
				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				Vector3 vSize = gobOriItem.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				// Same shrink of 15 and 30 as the invite tab, so the two tab highlights match in
				// size.
				pData.vSzie.x -= 15;
				pData.vSzie.y -= 30;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobOriItem.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				pData.vPos.y -= (pData.vSzie.y / 2.0f) + 2;
				pData.AreaScreenInit();
				
				pData.strText = string.Format("[FFE400]{0}",
				                              "$KeyString:UI_Sponsor_tutorial_155");
				
				// Arrow
				pData.arrowDirection = UIWidget.Pivot.TopRight;
				
				// Same offsets as the invite tab, but with a TopRight pivot for the arrow.
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x -= pData.vSzie.x * 0.35f;
				pData.vecArrowPosition.y -= pData.vSzie.y * 0.8f;
				
				// Text Length
				pData.nTextLen = 0;
				
				m_ListItemAreaData.Add(pData);
				
				AllTargetAreaSet();
				return true;
			}
		// 친구 요청 툴팁
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_FriendRequest_1 :
			{
				// First of two request explanations; the next is part 2.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_FriendRequest_2;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				GameObject gobFriend = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend);
				if(null == gobFriend)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				Friend pFriend = gobFriend.GetComponent<Friend>();
				if(null == pFriend)
				{
					appLog.LogError("gobFriend.GetComponent<Friend>() 가 없음.");
					return false;
				}

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				// NGUI clipRange holds the panel's clip width and height in z and w. Height gets
				// 30 extra, and the missing z component is 0. For a 400x300 clip the area is
				// 400x330.
				Vector3 vSize = new Vector3(
							pFriend.comFriendRequest.comRecvPanel.clipRange.z,
							pFriend.comFriendRequest.comRecvPanel.clipRange.w + 30
							);
				pData.vSzie = vSize;
				// Anchored at the parent of the received-count label rather than at the panel
				// itself.
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pFriend.comFriendRequest.comRecvCount.transform.parent.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				pData.vPos.y -= (pData.vSzie.y / 2.0f);
				pData.AreaScreenInit();
				
				pData.strText = string.Format("[FFE400]{0}",
				                              "$KeyString:UI_Sponsor_tutorial_156");
				
				// Arrow
				pData.arrowDirection = UIWidget.Pivot.Left;
				
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x += pData.vSzie.x * 0.5f;
				// Unlike the earlier steps, the arrow moves up: +35% of the height. For 400x330
				// that is +200 on x and +115.5 on y.
				pData.vecArrowPosition.y += pData.vSzie.y * 0.35f;
				
				// Text Length
				pData.nTextLen = 0;
				
				m_ListItemAreaData.Add(pData);
				AllTargetAreaSet();

				return true;
			}
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_FriendRequest_2 :
			{
				// After the sent-request explanation, the reward popup step follows.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Friend_Action_RewardPopup;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				
				GameObject gobFriend = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend);
				if(null == gobFriend)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Clubmanagement) == null");
					return false;
				}
				Friend pFriend = gobFriend.GetComponent<Friend>();
				if(null == pFriend)
				{
					appLog.LogError("gobFriend.GetComponent<Friend>() 가 없음.");
					return false;
				}
				
				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				// Mirrors part 1 but uses the send panel's clip size and the sent-count label's
				// parent.
				Vector3 vSize = new Vector3(
					pFriend.comFriendRequest.comSendPanel.clipRange.z,
					pFriend.comFriendRequest.comSendPanel.clipRange.w + 30
					);
				pData.vSzie = vSize;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pFriend.comFriendRequest.comSendCount.transform.parent.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				pData.vPos.y -= (pData.vSzie.y / 2.0f);
				pData.AreaScreenInit();
				
				pData.strText = string.Format("[FFE400]{0}",
				                              "$KeyString:UI_Sponsor_tutorial_157");
				
				// Arrow
				pData.arrowDirection = UIWidget.Pivot.Right;
				
				pData.vecArrowPosition = pData.vPos;
				// The arrow goes half a width left with a Right pivot, the mirror of part 1.
				pData.vecArrowPosition.x -= pData.vSzie.x * 0.5f;
				pData.vecArrowPosition.y += pData.vSzie.y * 0.35f;
				
				// Text Length
				pData.nTextLen = 0;
				
				m_ListItemAreaData.Add(pData);
				
				AllTargetAreaSet();

				return true;
			}
		// Shows a reward popup instead of a highlight. gobBox is shown but forwards nothing, so no
		// click on it advances the tutorial. Next step None stops automatic chaining.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Action_RewardPopup :
			{
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// The prefab is loaded from Resources by path, and a failed load returns false
				// after the step pair has already been changed.
				GameObject gobSponsorMissionPopup = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
				if(null == gobSponsorMissionPopup)
				{
					appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
					return false;
				}

				// The popup is parented under the object named root_UI.
				GameObject gobRoot = GameObject.Find("root_UI");
				SponsorMissionPopup pSponsorMissionPopup = NGUITools.AddChild(gobRoot, gobSponsorMissionPopup).GetComponent<SponsorMissionPopup>();
				Vector3 vPos = pSponsorMissionPopup.transform.localPosition;
				// The popup's z is fixed at -600 while its x and y are kept.
				vPos.z = -600;
				pSponsorMissionPopup.transform.localPosition = vPos;
				// The popup is filled as a successful mission using the mission index kept on the
				// tutorial manager.
				pSponsorMissionPopup.SetData(SponsorMissionItem.eMissionState.Success, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_MissionIndex);

				return true;
			}
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_GotoSponsor :
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.SetActive(false);
				gobBG.SetActive(true);

				// Finds the popup created in the reward popup step by the name Unity gives an
				// instantiated prefab, the prefab name plus (Clone). Renaming either would break
				// this lookup.
				GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
				if(null == gobSponsorMissionPopup)
				{
					appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
					return false;
				}
				SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
				if(null == pSponsorMissionPopup)
				{
					appLog.LogError("pSponsorMissionPopup == null 없음");
					return false;
				}
				// The popup's go-to button gets the click forwarder, so its OnClick reaches
				// OnClickCheck.
				SendMessage pSendMsg = pSponsorMissionPopup.ibtnGoTo.gameObject.AddComponent<SendMessage>();
				pSendMsg.enumMesageType = SendMessage.eSendMessageType.OnClick;
				pSendMsg.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
				pSendMsg.gobEventTarget = this.gameObject;
				pSendMsg.strMethodName = "OnClickCheck";

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				// Sized from the go-to button's BoxCollider. Its text is two lines: a highlighted
				// key string and then a white one.
				Vector3 vSize = pSponsorMissionPopup.ibtnGoTo.gameObject.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnGoTo.gameObject.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				pData.vPos.z = 0;
				pData.vPos.x += (pData.vSzie.x / 2.0f);
				pData.vPos.y -= (pData.vSzie.y / 2.0f);
				pData.AreaScreenInit();

				// 텍스트 2줄
				pData.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}",
											  "$KeyString:UI_Sponsor_tutorial_20",
											  "$KeyString:UI_Sponsor_tutorial_93");

				// Arrow
				pData.arrowDirection = UIWidget.Pivot.BottomLeft;

				// BottomLeft pivot with the arrow moved up by 80% of the height and left by 35% of
				// the width. For 120x50 that is -42 and +40.
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x -= pData.vSzie.x * 0.35f;
				pData.vecArrowPosition.y += pData.vSzie.y * 0.8f;
				
				// Text Length
				pData.nTextLen = 0;
				
				
				m_ListItemAreaData.Add(pData);
				
				AllTargetAreaSet();
				
				return true;
			}
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_GetReward :
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				// Next step None; this is the last click-induce step of the chain.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.SetActive(false);
				gobBG.SetActive(true);

				// Requires the sponsor mission screen to be open with a Sponsor component.
				GameObject gobSponsor = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
				if(null == gobSponsor)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
					return false;
				}
				Sponsor pSponsor = gobSponsor.GetComponent<Sponsor>();
				if(null == pSponsor)
				{
					appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
					return false;
				}

				GameObject gobOriItem = null;
				SponsorMissionList list = pSponsor.m_pSponsorMission.m_pSponsorMissionList;
				// Walks the reusable list's root children in order. It picks the active button of
				// the first NewChallengeUnit mission whose m_isReward is 0. Children without
				// SponsorMissionItem are skipped.
				for(int i = 0; i < list.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; i++)
				{
					SponsorMissionItem pItem = list.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
					if(null == pItem)
					{
						continue;
					}
					if(pItem.m_byMissionType != (int)SPONSOR_MISSION_TYPE.NewChallengeUnit)
					{
						continue;
					}
					if(pItem.m_stSponsorMission.m_isReward != 0)
					{
						continue;
					}
					gobOriItem = pItem.ibtnActive.gameObject;
					break;
				}

				// No matching mission returns false without logging.
				if(null == gobOriItem)
				{
					return false;
				}

				TutorialAreaData pData;
				
				// box 1개
				pData = new TutorialAreaData();
				Vector3 vSize = gobOriItem.GetComponent<BoxCollider>().size;
				pData.vSzie = vSize;
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobOriItem.transform.position;
				pData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				// No half-size offset here: the area position is the button's own converted
				// position.
				pData.vPos.z = 0;
				pData.AreaScreenInit();

				pData.strText = string.Format("[FFE400]{0}",
											  "$KeyString:UI_Sponsor_tutorial_70");

				// Arrow
				pData.arrowDirection = UIWidget.Pivot.TopRight;

				// The arrow moves 35% of the width left and 80% of the height down, with a
				// TopRight pivot.
				pData.vecArrowPosition = pData.vPos;
				pData.vecArrowPosition.x -= pData.vSzie.x * 0.35f;
				pData.vecArrowPosition.y -= pData.vSzie.y * 0.8f;
				
				// Text Length
				pData.nTextLen = 0;
				
				m_ListItemAreaData.Add(pData);
				
				AllTargetAreaSet();
				
				return true;
			}
		// Only sets the step pair and lets gobBox forward clicks; no area is added and
		// AllTargetAreaSet is not called.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Action_Stay_1 :
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				return true;
			}
		// 튜토리얼 설명만 알려준다.
		// screen만 출력
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Explain_Tutorial :
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive(true);
				gobBG.SetActive(false);

				return true;
			}
		// End marker: hides both overlays and disables box forwarding. It does not touch
		// NextTutorialStep or PrevTutorialStep.
		case UIRenewalTutorialMgr.Tutorial_Step.Friend_Max :
			{
				// 조작에 제재를 걸어준다.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(false);
				gobBG.SetActive(false);
				return true;
			}
		
		// Any step outside the friend sequence is reported as not handled.
		default :
			{
				return false;
			}
		}
	}
}
