/*
 * Builds each screen of the fixture tutorial, one step at a time. For every Tutorial_Step it
 * handles, it records the next and previous step on the UIRenewalTutorialMgr singleton and shows
 * or hides the gobBox and gobBG overlays. For highlight steps it finds the target button, measures
 * it and adds a TutorialAreaData entry to m_ListItemAreaData, then calls AllTargetAreaSet. Some
 * steps also attach a SendMessage that routes the target's clicks to this object's OnClickCheck.
 * Other steps open a popup or request mission data instead. The method returns false when a
 * required UI object is missing or the step is not listed.
 */
using UnityEngine;



public partial class TutorialPopup : MonoBehaviour 
{
	/// <summary>
	/// Returns true once the step's overlays, messages and area entries are in place. Each
	/// highlight case follows the same order: find the target, add a SendMessage where one is
	/// needed, use m_pBasicItem's gob_TargetPos to convert the target's world position into local
	/// coordinates, fill a TutorialAreaData, then add it to the list before AllTargetAreaSet runs.
	/// </summary>
	bool SetTutorial_Fixture(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch(Step)
		{
			//메인으로이동
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_LocationIdentify_MainRobbyOrKickOff:
				{
					// The next step is written here and written again just before OnClickBox in
					// the branch where the lobby already exists.
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_Fixture;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					// The box's SendMessage is set to None while it is hidden; the explanation
					// steps set it to OnClick and show the box.
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					// If the main lobby UI already exists, no navigation is needed and the step is
					// passed on at once; otherwise the user is asked to move there first.
					GameObject	gobMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
					
					if( null != gobMain )
					{
						utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_Fixture;
						//메인으로갈필요없으니 넘겨주자.
						OnClickBox();
					}
					else
					{
						// NextUIType holds the destination for GotoUI, which both popup buttons
						// call back on this gameObject.
						NextUIType = appMgr.eUIType.MainRobby;
						// Both the confirm and the cancel callbacks of the alert target "GotoUI",
						// so either choice leads to the main lobby.
						utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155",gameObject, "GotoUI", gameObject, "GotoUI",appMgr.E_EffectSoundType.AlertAlarm , string.Empty );
					}
					
					return true;
				}
			//홈페이지경로에 경기일정 추가
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_Fixture:
				{
					// NoInput is set as the next step, and the move onward is then driven by the
					// click routed through OnClickCheck below.
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					gobBox.SetActive(false);
					gobBG.SetActive(true);
					
					GameObject	gobMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
					
					// Without the lobby there is no button to highlight, so the step fails after
					// logging.
					if( null == gobMain )
					{
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
						return false;
					}
					
					RenewalMainRobby clsMainRobby = gobMain.GetComponent<RenewalMainRobby>();
					
					if( null == clsMainRobby )
					{
						appLog.LogError( "gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음." );
						return false;
					}
					
					GameObject gobLeagueScheduleBtn = null;
					
					// Scans the bottom menu for the entry whose ChangeScene_T leads to
					// LeagueSchedule; if several match, the last one found is kept.
					for(int i=0; i<clsMainRobby.comMainRobbyMainBottom.MenuList.Length; i++)
					{
						ChangeScene_T comChangeScene = clsMainRobby.comMainRobbyMainBottom.MenuList[i].GetComponent<ChangeScene_T>();
						
						if(comChangeScene.SceneType == appMgr.eUIType.LeagueSchedule)
							gobLeagueScheduleBtn = comChangeScene.gameObject;
					}
					
					// Returns false without logging when no menu entry leads to LeagueSchedule.
					if(null == gobLeagueScheduleBtn)
						return false;
					
					
					// A new SendMessage is added to the schedule button so that its click also
					// reaches OnClickCheck on this popup, passing the button itself as the value.
					SendMessage SndMsgMainToLeagueSchedule = gobLeagueScheduleBtn.AddComponent<SendMessage>();
					SndMsgMainToLeagueSchedule.enumMesageType = SendMessage.eSendMessageType.OnClick;
					SndMsgMainToLeagueSchedule.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
					SndMsgMainToLeagueSchedule.gobEventTarget = this.gameObject;
					SndMsgMainToLeagueSchedule.strMethodName = "OnClickCheck";
					
					// 화면안에 입력받고자 하는 대상을 설정 및 말풍선 설정.

					TutorialAreaData clsTAD = new TutorialAreaData();
					
					// The highlight size comes from the button's BoxCollider, so the button must
					// carry one.
					Vector3 v = gobLeagueScheduleBtn.GetComponent<BoxCollider>().size;
					clsTAD.vSzie = v;
					
					// gob_TargetPos serves as a scratch transform: setting its world position and
					// then reading localPosition converts the button's position into the tutorial
					// item's local space.
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobLeagueScheduleBtn.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

					// The position is moved by half the size. For example, local (100,-50) with
					// size (200,80) becomes (200,-90,0).
					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;

					// Called only once vPos and vSzie hold their final values, before the text and
					// arrow fields are filled in.
					clsTAD.AreaScreenInit();

					// The key string is prefixed with an NGUI color tag.
					clsTAD.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_59");
					
					clsTAD.arrowDirection = UIWidget.Pivot.BottomRight;
					
					// Continuing the example, the arrow starts at (200,-90), moves left by
					// 0.35×200=70 and up by 80/2=40, and ends at (130,-50).
					clsTAD.vecArrowPosition = clsTAD.vPos;
					clsTAD.vecArrowPosition.x -= clsTAD.vSzie.x*0.35f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y/2;
					// nTextLen is set to 0 in every case in this method.
					clsTAD.nTextLen = 0;
					
					m_ListItemAreaData.Add( clsTAD );
					
					//모든 에어리어 및 메세지 셋팅 
					AllTargetAreaSet();
					
					return true;
				}
			//왼쪽 메뉴 경기 일정 설명
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Explain_Fixture:
				{
					// In this explanation step the box is shown and reacts to clicks, so tapping
					// anywhere on it moves the tutorial on to the reward popup step.
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
					
					gobBox.SetActive(true);
					gobBG.SetActive(false);
					
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Fixture_Action_RewardPopup;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					TutorialAreaData clsTAD = new TutorialAreaData();
					
					Vector3 v = Vector3.zero;
					
					// The position is based on the applied screen instead of a target. For a
					// 1280×720 screen it is (641,-380,0); vSzie is left at its default value.
					clsTAD.vPos = new Vector3( appConfig.GetAppliedScreen().x/2 + 1 , -appConfig.GetAppliedScreen().y/2 - 20, 0);
					
					clsTAD.AreaScreenInit();
					
					clsTAD.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:Help_tooltip_Fixtures_1", "$KeyString:UI_Sponsor_tutorial_86");
					
					clsTAD.arrowDirection = UIWidget.Pivot.Center;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					clsTAD.nTextLen = 0;
					
					// bBox is false here, unlike the other entries, which leave it unset.
					clsTAD.bBox = false;
					
					m_ListItemAreaData.Add( clsTAD );
					
					AllTargetAreaSet();
					
					return true;
				}
			//보상팝업 열기
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Action_RewardPopup:
				{
					// The box is shown but its click message is off, so it covers the screen
					// without advancing the tutorial while the reward popup opens.
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				
					gobBox.SetActive(true);
					gobBG.SetActive(false);
					
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					// Resources.Load returns null when no asset exists at that path, which is
					// handled by the check below.
					GameObject pfbSponsorMissionPopup = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
					
					if(null == pfbSponsorMissionPopup)
					{
						appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
						return false;
					}	
					
					GameObject gobUIRoot = GameObject.Find("root_UI");
					
					// NGUITools.AddChild creates the popup prefab under the object named
					// "root_UI".
					SponsorMissionPopup spnMissionSuccess = NGUITools.AddChild(gobUIRoot, pfbSponsorMissionPopup).GetComponent<SponsorMissionPopup>();
					
					Vector3 v = spnMissionSuccess.transform.localPosition;
					// The popup's local z is forced to -600, whatever the prefab sets.
					v.z = -600;
					spnMissionSuccess.transform.localPosition = v;
					
					// The popup is filled with the Success state and the mission index held by the
					// tutorial manager.
					spnMissionSuccess.SetData(SponsorMissionItem.eMissionState.Success, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_MissionIndex);
					return true;
				}
			//보상받기 확인 버튼 클릭 유도
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_Reward:
				{
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					gobBox.SetActive(false);
					gobBG.SetActive(true);
					
					// Finds the popup opened in the reward step by the name Unity gives an
					// instantiated copy of the prefab.
					GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
					
					if( null == gobSponsorMissionPopup )
					{
						appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
						return false;
					}
					
					SponsorMissionPopup pSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();
					
					if( null == pSponsorMissionPopup )
					{
						appLog.LogError("pSponsorMissionPopup == null 없음");
						return false;
					}
					
					TutorialAreaData clsTAD = new TutorialAreaData();
					
					// Highlights the popup's OK button, using its collider size and the same
					// local-space conversion as the other steps.
					Vector3 v = pSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
					clsTAD.vSzie = v;
					
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnOK.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
						
					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;
						
					clsTAD.AreaScreenInit();
					
					clsTAD.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
			
					clsTAD.arrowDirection = UIWidget.Pivot.BottomLeft;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					// For size (200,80) the arrow moves left by 70 and up by 0.8×80=64 from vPos.
					clsTAD.vecArrowPosition.x -= clsTAD.vSzie.x*0.35f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y * 0.8f;
					clsTAD.nTextLen = 0;
					
					m_ListItemAreaData.Add( clsTAD );
					
					AllTargetAreaSet();
					
					return true;
				}
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Action_Stay_1:
				{
					// A waiting step: both overlays are hidden, no area entry is added, and
					// NoInput is set as the next step.
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
					
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					return true;
				}
			//메인화면으로 나가기
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_Back_1:
				{
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					// The league schedule screen must already be open, because its back button is
					// the target of this step.
					GameObject	gobLeagueSchedule = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueSchedule);
					
					if( null == gobLeagueSchedule )
					{
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.LeagueSchedule) == null");
						return false;
					}
					
					RenewaLeagueSchedule clsLeagueSchedule = gobLeagueSchedule.GetComponent<RenewaLeagueSchedule>();
					
					if( null == clsLeagueSchedule )
					{
						appLog.LogError( "gobLeagueSchedule.GetComponent<RenewaLeagueSchedule>() 가 없음." );
						return false;
					}
					
					GameObject gobBackBtn = clsLeagueSchedule.gobBackBtn;
					
					// The back button gets its own SendMessage so that its click also goes to
					// OnClickCheck.
					SendMessage BackBtnsndMsgComponent = gobBackBtn.AddComponent<SendMessage>();
					BackBtnsndMsgComponent.enumMesageType = SendMessage.eSendMessageType.OnClick;
					BackBtnsndMsgComponent.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
					BackBtnsndMsgComponent.gobEventTarget = this.gameObject;
					BackBtnsndMsgComponent.strMethodName = "OnClickCheck";
					
					// 화면안에 입력받고자 하는 대상을 설정 및 말풍선 설정.

					TutorialAreaData clsTAD = new TutorialAreaData();
					
					Vector3 v = gobBackBtn.GetComponent<BoxCollider>().size;
					clsTAD.vSzie = v;
					
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBackBtn.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;

					clsTAD.AreaScreenInit();

					clsTAD.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
					
					clsTAD.arrowDirection = UIWidget.Pivot.BottomLeft;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					clsTAD.vecArrowPosition.x -= clsTAD.vSzie.x*0.35f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y*0.8f;
					clsTAD.nTextLen = 0;
					
					// bBoxOffset is turned off only for this back-button highlight.
					clsTAD.bBoxOffset = false;
					
					m_ListItemAreaData.Add( clsTAD );
					
					//모든 에어리어 및 메세지 셋팅 
					AllTargetAreaSet();
					
					// Marks that the back button is in use for the tutorial; it is set only after
					// the area has been set up.
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
					
					return true;
				}
			//왼쪽 메뉴 설명
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Explain_MainLeftMenu:
				{
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_MainMore_1;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
					
					gobBox.SetActive(true);
					gobBG.SetActive(false);
					
					GameObject	gobMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
					
					if( null == gobMain )
					{
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
						return false;
					}
					
					RenewalMainRobby clsMainRobby = gobMain.GetComponent<RenewalMainRobby>();
					
					if( null == clsMainRobby )
					{
						appLog.LogError( "gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음." );
						return false;
					}
					
					// The left menu background is highlighted as a whole area instead of a single
					// button.
					GameObject gobBackGround = clsMainRobby.goLeftMenuBack;
					
					
					TutorialAreaData clsTAD = new TutorialAreaData();
					
					// The size comes from the transform's localScale, not from a collider, so this
					// target needs no BoxCollider.
					Vector3 v = gobBackGround.transform.localScale;
					clsTAD.vSzie = v;
					
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBackGround.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;

					clsTAD.AreaScreenInit();
					// Three key strings are joined with no separator under a single color tag.
					clsTAD.strText = string.Format("[FFE400]{0}{1}{2}", "$KeyString:UI_Sponsor_tutorial_88", "$KeyString:UI_Sponsor_tutorial_89", "$KeyString:UI_Sponsor_tutorial_90") ;
					
					clsTAD.arrowDirection = UIWidget.Pivot.Left;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					// Here the arrow moves right and up from vPos. For a scale of (300,500) it
					// shifts by 240 and 175.
					clsTAD.vecArrowPosition.x += clsTAD.vSzie.x*0.8f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y*0.35f;
					clsTAD.nTextLen = 0;
					
					m_ListItemAreaData.Add( clsTAD );
					
					AllTargetAreaSet();
					
					return true;
				}
			//더보기 게임 설명 열기 유도
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_MainMore_1:
				{
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					// Neither of the More steps adds a SendMessage to the More button; they only
					// highlight it.
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					GameObject	gobMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
					
					if( null == gobMain )
					{
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
						return false;
					}
					
					RenewalMainRobby clsMainRobby = gobMain.GetComponent<RenewalMainRobby>();
					
					if( null == clsMainRobby )
					{
						appLog.LogError( "gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음." );
						return false;
					}
					
					// goMorebtn is used without a null check, and its BoxCollider gives the
					// highlight size.
					GameObject gobMoreBtn = clsMainRobby.goMorebtn;
					
					
					TutorialAreaData clsTAD = new TutorialAreaData();
					
					Vector3 v = gobMoreBtn.GetComponent<BoxCollider>().size;
					clsTAD.vSzie = v;
					
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobMoreBtn.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;

					clsTAD.AreaScreenInit();

					clsTAD.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_91");
					
					clsTAD.arrowDirection = UIWidget.Pivot.Left;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					clsTAD.vecArrowPosition.x += clsTAD.vSzie.x*0.8f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y*0.2f;
					clsTAD.nTextLen = 0;
					
					m_ListItemAreaData.Add( clsTAD );
					
					AllTargetAreaSet();
					
					return true;
				}
			//더보기 게임 설명 열기 유도
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_ClickInduce_MainMore_2:
				{
					// The same as the first More step except for the text key.
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					GameObject	gobMain = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
					
					if( null == gobMain )
					{
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
						return false;
					}
					
					RenewalMainRobby clsMainRobby = gobMain.GetComponent<RenewalMainRobby>();
					
					if( null == clsMainRobby )
					{
						appLog.LogError( "gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음." );
						return false;
					}
					
					GameObject gobMoreBtn = clsMainRobby.goMorebtn;
					
					
					TutorialAreaData clsTAD = new TutorialAreaData();
					
					Vector3 v = gobMoreBtn.GetComponent<BoxCollider>().size;
					clsTAD.vSzie = v;
					
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobMoreBtn.transform.position;
					clsTAD.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

					clsTAD.vPos.z = 0;
					clsTAD.vPos.x += clsTAD.vSzie.x/2;
					clsTAD.vPos.y -= clsTAD.vSzie.y/2;

					clsTAD.AreaScreenInit();

					clsTAD.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_92");
					
					clsTAD.arrowDirection = UIWidget.Pivot.Left;
					
					clsTAD.vecArrowPosition = clsTAD.vPos;
					clsTAD.vecArrowPosition.x += clsTAD.vSzie.x*0.8f;
					clsTAD.vecArrowPosition.y += clsTAD.vSzie.y*0.2f;
					clsTAD.nTextLen = 0;
					
					m_ListItemAreaData.Add( clsTAD );
					
					AllTargetAreaSet();
					
					return true;
				}
			//미션넘어가기
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Action_MissionLoad:
				{
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
					
					gobBox.SetActive(false);
					gobBG.SetActive(false);
					
					// Asks the SponsorMgr singleton for the sponsor mission list with the argument
					// 1. Both overlays are hidden and no area entry is added.
					utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);

					return true;
				}
			// The final step shows the box with its click message off and leaves the next and
			// previous steps unchanged.
			case UIRenewalTutorialMgr.Tutorial_Step.Fixture_Max:
				{
					gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
					
					gobBox.SetActive(true);
					gobBG.SetActive(false);
					
					return true;
				}
		}
		
				
		// Any step not listed in the switch falls through to here and is reported as not handled.
		return false;
	}
}
