/*
 * Runs the friendly-match and sponsorship-mission tutorial on TutorialPopup. For each step it
 * records the next and previous steps on the UIRenewalTutorialMgr singleton, then shows or hides
 * gobBox and gobBG. Steps that point at a button look it up in an open UI or popup and attach a
 * SendMessage component, so that clicking the button calls OnClickCheck on this object. They then
 * describe a highlight area (size, position, text, arrow) as a TutorialAreaData, add it to
 * m_ListItemAreaData and call AllTargetAreaSet. The reward step creates the sponsor-mission popup,
 * and the next step finds it by its clone name.
 */
using UnityEngine;

public partial class TutorialPopup : MonoBehaviour
{
	//---------------------------------------
	// 친선전/스폰서쉽 미션 튜토리얼
	bool SetTutorial_FriendlyMatch( UIRenewalTutorialMgr.Tutorial_Step Step )
	{
		// Returns true when the step was set up and false when a needed UI object is missing or
		// the step is not one of the friendly-match cases. Every case writes NextTutorialStep and
		// PrevTutorialStep except Explain, which sets them after showing the box, and Max, which
		// leaves them as they were.
		switch( Step )
		{
			//========================================================================
			// 메인 화면에서 자신의 위치 잡기
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_LocationIdentify_MainRobbyOrKickOff:
			{
				// The default next step is the kick-off inducement. The else branch below
				// overrides it when the KickOff screen is already open.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_KickOff;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// This step only checks where the player is, so the box's click forwarding is
				// turned off and both box and background are hidden.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );

				// Both screens are looked up first. KickOff takes priority: if it is open, the
				// MainRobby result is never checked.
				GameObject gobMainRobby = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.MainRobby );
				GameObject gobKickOff = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.KickOff );
				if( null == gobKickOff )							// KickOff 화면이 없으면...
				{
					if( null == gobMainRobby )					// 메인로비 화면이 없으면
					{
						// NextUIType is set before the popup is attached, so the value is already
						// in place when either popup button calls GotoUI on this object.
						NextUIType = appMgr.eUIType.MainRobby;
						// The same object and method ("GotoUI") are passed for both callbacks, so
						// both buttons of this alert lead to the same handler.
						utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", this.gameObject, "GotoUI", this.gameObject, "GotoUI", appMgr.E_EffectSoundType.AlertAlarm);
					}
					else
					{
						// 메인로비 화면은 있기 때문에 바로 다음단계로
						OnClickBox();
					}
				}
				else
				{
					// kickoff 화면이 있으니 바로 다음 단계로
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_FriendlyMatch;
					// The next step was overwritten just above, so OnClickBox runs with the
					// friendly-match inducement recorded as next instead of the kick-off
					// inducement set at the top of this case.
					OnClickBox();
				}
				// This case returns true on all three paths, including the one that only shows the
				// alert popup.
				return true;
			}

			//========================================================================
			// Step : 킥오프 버튼 유도하는 Step
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_KickOff:
			{
				// NoInput is recorded because progress in this step comes from the kick-off
				// button's forwarded click, not from a tap on the hidden box.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				gobBox.SetActive( false );
				// The background is shown while the box stays hidden, so only the highlighted
				// target area is presented.
				gobBG.SetActive( true );
				
				GameObject gobMainRobby = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
				if(null == gobMainRobby)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
					// A missing main lobby, lobby component or kick-off button makes the step fail
					// with false. None of the area setup below runs in that case.
					return false;
				}

				// 메인로비 컨트롤 데이터를 찾자.
				RenewalMainRobby pMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
				if(null == pMainRobby)
				{
					appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
					return false;
				}

				// KickOff 버튼을 찾자.
				GameObject gobKickOffButton = null;
				// Scans every top menu entry for the one whose ChangeScene_T targets the KickOff
				// UI. The loop has no break, so if several entries match, the last one is kept.
				for( int i = 0; i < pMainRobby.comMainRobbyMainTop.MenuList.Length; ++i )
				{
					ChangeScene_T pScene = pMainRobby.comMainRobbyMainTop.MenuList[i].GetComponent<ChangeScene_T>();
					if( appMgr.eUIType.KickOff == pScene.SceneType )
					{
						gobKickOffButton = pScene.gameObject;
					}
				}
				// No error is logged here, unlike the two lookups above.
				if(null == gobKickOffButton)
					return false;

				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();
	
				// 해당 타겟에 컴포넌트 추가 세팅
				SendMessage pComponent = gobKickOffButton.AddComponent<SendMessage>();
				// The added SendMessage reports OnClick on this button to OnClickCheck on the
				// tutorial object. This is the same four-field setup used for every clickable
				// target in this switch.
				pComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;				// 이벤트 종류 (OnClick)
				pComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;				// 메세지 경로 (ex. button 이라면 => button, button/target)
				pComponent.gobEventTarget = this.gameObject;										// 메세지 받는 오브젝트
				pComponent.strMethodName  = "OnClickCheck";											// 불러올 함수명


				// 박스 표시 사이즈
				Vector3 vBoxSize = gobKickOffButton.GetComponent<BoxCollider>().size;
				// The highlight takes its size straight from the button's BoxCollider, so the
				// collider's size decides how large the box is.
				TutorialAreaData.vSzie = vBoxSize;

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobKickOffButton.transform.position;
				// Setting the helper's world position and reading back its localPosition converts
				// the button's world position into the local space of gob_TargetPos's parent,
				// where the area data is expressed.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				// Z is zeroed so the highlight lies on the UI plane whatever depth the button had.
				TutorialAreaData.vPos.z = 0f;
				// The point moves half the width right and half the height down. For example,
				// local (100, 50) with size (200, 60) becomes (200, 20).
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_85");	//자, 이제 친선전 미션을 수행해볼까요?


				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.TopLeft;
				// The arrow starts from the adjusted vPos. With the example above it moves 0.35 ×
				// 200 = 70 left and 30 down, to (130, -10), and is anchored at its top-left.
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				TutorialAreaData.vecArrowPosition.x -= TutorialAreaData.vSzie.x * 0.35f;
				TutorialAreaData.vecArrowPosition.y -= TutorialAreaData.vSzie.y /2;

				TutorialAreaData.nTextLen = 0;


				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				// Returning true after AllTargetAreaSet marks the kick-off inducement as set up.
				return true;
			}
			//========================================================================
			// Step : 친선전 버튼 유도하는 Step
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_FriendlyMatch:
			{
				// As in the kick-off step, NoInput is recorded because the friendly-match button's
				// forwarded click drives progress.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				gobBox.SetActive( false );
				gobBG.SetActive( true );
				
				GameObject gobKickOff = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.KickOff);
				// This step needs the KickOff screen that the kick-off button opens. Without it
				// the step fails with false after logging.
				if(null == gobKickOff)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.KickOff) == null");
					return false;
				}

				// 킥오프 컨트롤 데이터를 찾자.
				UIMenuSub pKickOffMenu = gobKickOff.GetComponent<UIMenuSub>();
				if(null == pKickOffMenu)
				{
					appLog.LogError("gobKickOff.GetComponent<UIMenuSub>() 가 없음.");
					return false;
				}

				// 친선전 메뉴버튼 찾자.
				GameObject gobFriendlyMatchButton = null;
				// Looks for the first sub-menu item whose data has m_byScene equal to 2. The break
				// stops at that first match.
				for( int i = 0; i < pKickOffMenu.MenuList.Length; ++i )
				{
					UIMenuSubItem pData = pKickOffMenu.MenuList[i].GetComponent<UIMenuSubItem>();
					if( 2 == pData.GetData().m_byScene )
					{
						gobFriendlyMatchButton = pData.gameObject;
						break;
					}
				}

				// No error is logged here, unlike the lookups above.
				if(null == gobFriendlyMatchButton)
					return false;

				// The click hook is attached before the area is measured, but the order has no
				// effect because neither part reads the other.
				SendMessage pComponent = gobFriendlyMatchButton.AddComponent<SendMessage>();
				pComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;				// 이벤트 종류 (OnClick)
				pComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;				// 메세지 경로 (ex. button 이라면 => button, button/target)
				pComponent.gobEventTarget = this.gameObject;										// 메세지 받는 오브젝트
				pComponent.strMethodName  = "OnClickCheck";											// 불러올 함수명

				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();

				// 박스 표시 사이즈
				Vector3 vBoxSize = gobFriendlyMatchButton.GetComponent<BoxCollider>().size;
				TutorialAreaData.vSzie = vBoxSize;

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobFriendlyMatchButton.transform.position;
				// Same world-to-local conversion and half-size shift as the kick-off step, applied
				// to the friendly-match button.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				TutorialAreaData.vPos.z = 0f;
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_63", "$KeyString:UI_Sponsor_tutorial_64" );		// 친선전 미션
																																		// 지금 바로 데이터를 서버에 요청하여 친선전 이미션 고고~!

				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
				// With the arrow pivoted at its left edge, it moves 0.4 of the width right and a
				// quarter of the height down from vPos.
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				TutorialAreaData.vecArrowPosition.x += TutorialAreaData.vSzie.x * 0.4f;
				TutorialAreaData.vecArrowPosition.y -= TutorialAreaData.vSzie.y /4f;

				TutorialAreaData.nTextLen = 0;


				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				return true;
			}

			//========================================================================
			// Step No.? : 친선전 팝업설명 Step
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Explain_FriendlyMatch:
			{
				// Only this step turns the box's SendMessage to OnClick and shows the box, so a
				// tap on the box is forwarded while the explanation is up.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( true );

				// 누르면 다음으로 가기 위한 체크 여부
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_OK;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// GameObject.Find only returns active objects, so the request popup must be open
				// under this exact name.
				GameObject gobFriendlyMatchRequest = GameObject.Find("pfb_PopupFriendlyMatchRequest");

				if ( null == gobFriendlyMatchRequest )
				{
					appLog.LogError( "pfb_PopupFriendlyMatchRequest == null 없음" );
					return false;
				}

				UIPopupWindow pPopupFriendlyMatch_basic = gobFriendlyMatchRequest.GetComponent<UIPopupWindow>();

				if ( null == pPopupFriendlyMatch_basic )
				{
					appLog.LogError( "pPopupFriendlyMatch_basic == null 없음" );
					return false;
				}

				// The step continues only for a popup window of type FriendlyMatch_Request. Other
				// types and a missing inner popup return false without logging.
				if ( pPopupFriendlyMatch_basic.m_ePopupWindowType != UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request )
				{
					return false;
				}

				if ( null == pPopupFriendlyMatch_basic.m_pPopup )
				{
					// 팝업창이 없다면..
					return false;
				}

				UIPopupFriendlyMatchRequest pFriendlyMatchPopupRequest = pPopupFriendlyMatch_basic.m_pPopup.GetComponent<UIPopupFriendlyMatchRequest>();

				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();

				// 박스 표시 사이즈
				Vector3 vBoxSize = new Vector3( pFriendlyMatchPopupRequest.ListGroupObject.GetComponent<UIPanel>().clipRange.z, 
												pFriendlyMatchPopupRequest.ListGroupObject.GetComponent<UIPanel>().clipRange.w, 
												1.0f );
				TutorialAreaData.vSzie = vBoxSize;

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pFriendlyMatchPopupRequest.ListGroupObject.gameObject.transform.position;
				// The same conversion and half-size shift, applied to the list group's position.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				TutorialAreaData.vPos.z = 0f;
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_65");

				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				// The arrow moves half the width right and 0.4 of the height down from the shifted
				// point.
				TutorialAreaData.vecArrowPosition.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vecArrowPosition.y -= TutorialAreaData.vSzie.y * 0.4f;

				TutorialAreaData.nTextLen = 0;

				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				return true;
			}
			//========================================================================
			// Step : ok 버튼 유도
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_OK:
			{
				// The box is hidden and its forwarding turned off, because this step waits for the
				// Yes button instead of a box tap.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( true );

				// 누르면 다음 스텝으로 넘어간다.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Action_Stay_1;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				// This repeats the Explain step's checks, since this step can run on its own and
				// needs the same request popup to be open.
				GameObject gobFriendlyMatchRequest = GameObject.Find("pfb_PopupFriendlyMatchRequest");
				if(null == gobFriendlyMatchRequest)
				{
					appLog.LogError("pfb_PopupFriendlyMatchRequest == null 없음");
					return false;
				}
				
				UIPopupWindow pPopupFriendlyMatch_basic = gobFriendlyMatchRequest.GetComponent<UIPopupWindow>();
				if(null == pPopupFriendlyMatch_basic)
				{
					appLog.LogError("pPopupFriendlyMatch_basic == null 없음");
					return false;	
				}

				if(pPopupFriendlyMatch_basic.m_ePopupWindowType != UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request)
				{
					return false;
				}

				if(null == pPopupFriendlyMatch_basic.m_pPopup)
				{
					// 팝업창이 없다면..
					return false;
				}

				// The request component's YesButton supplies both the collider size and the click
				// hook below.
				UIPopupFriendlyMatchRequest pFriendlyMatchPopup = pPopupFriendlyMatch_basic.m_pPopup.GetComponent<UIPopupFriendlyMatchRequest>();

				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();

				// 박스 표시 사이즈
				Vector3 vBoxSize = pFriendlyMatchPopup.YesButton.gameObject.GetComponent<BoxCollider>().size;
				TutorialAreaData.vSzie = vBoxSize;

				// The click hook goes on the Yes button itself, so the popup's own handling of the
				// press is kept alongside the forwarded message.
				SendMessage pComponent = pFriendlyMatchPopup.YesButton.gameObject.AddComponent<SendMessage>();
				pComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;				// 이벤트 종류 (OnClick)
				pComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;				// 메세지 경로 (ex. button 이라면 => button, button/target)
				pComponent.gobEventTarget = this.gameObject;										// 메세지 받는 오브젝트
				pComponent.strMethodName  = "OnClickCheck";											// 불러올 함수명

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pFriendlyMatchPopup.YesButton.transform.position;
				// The same conversion and half-size shift, applied to the Yes button.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				TutorialAreaData.vPos.z = 0f;
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_66");

				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
				// With a bottom-left pivot, the arrow moves 0.35 of the width left and 0.8 of the
				// height up, placing it above the button.
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				TutorialAreaData.vecArrowPosition.x -= TutorialAreaData.vSzie.x * 0.35f;
				TutorialAreaData.vecArrowPosition.y += TutorialAreaData.vSzie.y * 0.8f;

				TutorialAreaData.nTextLen = 0;

				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				return true;
			}
			//========================================================================
			// Step : 대기 스텝 1
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Action_Stay_1:
			{
				// 누르면 다음으로 가기 위한 체크 여부
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );

				return true;
			}
			//========================================================================
			// Step : 보상 팝업 출력
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Action_RewardPopup:
			{
				// The box is shown with forwarding off and no background, so it displays without
				// advancing on a tap.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				// 누르면 다음으로 가기 위한 체크 여부
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				// 팝업 소환
				// 보상팝업 알림.
				GameObject goPopup = Resources.Load( "Prefabs/100_SponsorMission/pfb_Popup_SponsorMission" ) as GameObject;

				if( null == goPopup )
				{
					appLog.LogError( "Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail" );
					return false;
				}

				GameObject goRoot = GameObject.Find( "root_UI" );
				// The popup is added under the object named root_UI. The following
				// ClickInduce_Reward step finds it again by its clone name.
				SponsorMissionPopup pPopup = NGUITools.AddChild( goRoot, goPopup ).GetComponent<SponsorMissionPopup>();

				//스폰쉽 미션 보상단계 뎁스 조정
				var tPosition = pPopup.transform.localPosition;
				// Setting local z to -600 moves the reward popup in depth within root_UI, per the
				// existing depth-adjust comment.
				tPosition.z = -600f;
				pPopup.transform.localPosition = tPosition;

				// The popup is filled as a successful mission, using the mission index held by the
				// tutorial manager.
				pPopup.SetData( SponsorMissionItem.eMissionState.Success, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_MissionIndex );
				return true;
			}
			//========================================================================
			// Step : 보상 팝업 확인 버튼 누르는 유도
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_Reward:
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				gobBox.SetActive( false );
				gobBG.SetActive( true );

				// "(Clone)" is the suffix Unity gives an instantiated prefab, which matches the
				// popup created by the reward step.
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


				// The click hook goes on the popup's OK button, whose click OnClickCheck receives.
				SendMessage pComponent = pSponsorMissionPopup.ibtnOK.gameObject.AddComponent<SendMessage>();
				pComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;				// 이벤트 종류 (OnClick)
				pComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;				// 메세지 경로 (ex. button 이라면 => button, button/target)
				pComponent.gobEventTarget = this.gameObject;										// 메세지 받는 오브젝트
				pComponent.strMethodName  = "OnClickCheck";											// 불러올 함수명


				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();

				// 박스 표시 사이즈
				Vector3 vBoxSize = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
				TutorialAreaData.vSzie = vBoxSize;

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
				// The same conversion and half-size shift, applied to the OK button.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				TutorialAreaData.vPos.z = 0f;
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");			//친선전 첫번째 미션 성공! 보상과 경험치 획득!


				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
				// Same arrow placement as the OK step: 0.35 of the width left and 0.8 of the
				// height up, with a bottom-left pivot.
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				TutorialAreaData.vecArrowPosition.x -= TutorialAreaData.vSzie.x * 0.35f;
				TutorialAreaData.vecArrowPosition.y += TutorialAreaData.vSzie.y * 0.8f;

				TutorialAreaData.nTextLen = 0;

				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				return true;
			}
			//========================================================================
			// Step : 대기 스텝 2
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Action_Stay_2:
			{
				// 누르면 다음으로 가기 위한 체크 여부
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );

				return true;
			}
			//========================================================================
			// Step : 백버튼 누르도록 유도 스템 1
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_ClickInduce_Back_1:
			{
				// The box and background are both hidden here. Only the highlight area built below
				// marks the back button.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );

				// 백버튼 타겟 찾자...
				GameObject gobKickOff = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.KickOff);
				if(null == gobKickOff)
				{
					appLog.LogError("appUIMgr.Instance.GetUI(eUIType.KickOff) == null");
					return false;
				}

				// 친선전 컨트롤 데이터를 찾자.
				UIMenuSub pKickOffMenu = gobKickOff.GetComponent<UIMenuSub>();
				if(null == pKickOffMenu)
				{
					appLog.LogError("gobKickOff.GetComponent<UIMenuSub>() 가 없음.");
					return false;
				}

				//킥오프 백버튼 찾자.
				GameObject gobBackButton = pKickOffMenu.BackButton;



				SendMessage pComponent = gobBackButton.AddComponent<SendMessage>();
				pComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;				// 이벤트 종류 (OnClick)
				pComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;				// 메세지 경로 (ex. button 이라면 => button, button/target)
				pComponent.gobEventTarget = this.gameObject;										// 메세지 받는 오브젝트
				pComponent.strMethodName  = "OnClickCheck";											// 불러올 함수명

				// 타겟 박스 잡기
				TutorialAreaData TutorialAreaData = new TutorialAreaData();

				// 박스 표시 사이즈
				Vector3 vBoxSize = gobBackButton.GetComponent<BoxCollider>().size;
				TutorialAreaData.vSzie = vBoxSize;

				// 박스 표시 위치
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBackButton.transform.position;
				// The same conversion and half-size shift, applied to the back button.
				TutorialAreaData.vPos  = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				TutorialAreaData.vPos.z = 0f;
				TutorialAreaData.vPos.x += TutorialAreaData.vSzie.x / 2f;
				TutorialAreaData.vPos.y -= TutorialAreaData.vSzie.y / 2f;

				// 백버튼 제거
				TutorialAreaData.AreaScreenInit();

				// 텍스트 출력
				TutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");			//친선전 첫번째 미션 성공! 보상과 경험치 획득!


				// 아이콘 세팅( 아이콘 설정 )
				TutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
				TutorialAreaData.vecArrowPosition = TutorialAreaData.vPos;
				TutorialAreaData.vecArrowPosition.x -= TutorialAreaData.vSzie.x * 0.35f;
				TutorialAreaData.vecArrowPosition.y += TutorialAreaData.vSzie.y * 0.8f;

				TutorialAreaData.nTextLen = 0;
				// Only this step sets bBoxOffset to false. Every other area in this switch keeps
				// the type's default.
				TutorialAreaData.bBoxOffset = false;

				// 리스트에 추가
				m_ListItemAreaData.Add(TutorialAreaData);

				// 타겟 박스 만들기
				AllTargetAreaSet();
				
				// 백버튼 사용 알림.
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
				return true;
			}
			//========================================================================
			//  스폰서쉽 미션 다시 요청
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Action_MissionLoad:
			{
				// 누르면 다음으로 가기 위한 체크 여부
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

				gobBox.SetActive( false );
				gobBG.SetActive( false );				

				utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
				return true;
			}
			//========================================================================
			// Step : MAX
			case UIRenewalTutorialMgr.Tutorial_Step.FriendlyMatch_Max:
			{
				// Max shows the box with forwarding off and hides the background. It does not
				// touch Next/PrevTutorialStep, so they keep whatever the previous step set.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( true );
				gobBG.SetActive( false );
				return true;
			}
		}
		
		// Index가 잘 못 날라왔다.
		return false;
	}

}
