/*
 * Sets up the tutorial overlay for each step of the new-season, club-news and go-to-sponsor
 * tutorials. The new-season method takes a step and records the next and previous steps in
 * UIRenewalTutorialMgr.Instance. It turns gobBox on or off, sets the message it sends, and hides
 * gobBG. For steps that point at part of the Foundation UI, it finds the target object and
 * converts its world position into the tutorial item's local space. It then fills a
 * TutorialAreaData, appends it to m_ListItemAreaData, and calls AllTargetAreaSet to apply
 * everything queued. The byte-step methods only toggle gobBox and gobBG. Each method returns false
 * for a step it does not list.
 */
using UnityEngine;

using System.Collections.Generic;

public partial class TutorialPopup : MonoBehaviour {
	// 새 시즌 튜토리얼.
	bool SetTutorial_NewSeason( UIRenewalTutorialMgr.Tutorial_Step Step ) {
		// Every listed case returns true. A step not listed drops out of the switch and returns
		// false. In the cases that look up the Foundation UI, the next/previous steps and gobBox
		// state are changed first. If the UI, its FoundationUI component or the target object is
		// then null, the case logs the error and returns false with that state already changed.
		switch ( Step ) {
			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_LeftInfo :
			{
				// This step chains to NewSeason_Explain_League. PrevTutorialStep always records
				// the step being shown, so the manager can tell where the popup came from.
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_League;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				// With OnClick set, a click on the now-visible box sends its message. gobBG stays
				// hidden in every new-season step.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;

				gobBox.SetActive( true );
				gobBG.SetActive( false );

				// 깃발. 타겟 잡기.
				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				// The Foundation UI is looked up again in each case, not cached, so each step sees
				// the instance that is current when it runs.
				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				// The flag background is the highlight target for this step.
				GameObject		gobTargetItem = pFoundationUI.gobFlagBG;
				if ( null == gobTargetItem ) {
					appLog.LogError( "null == gobTargetItem" );
					return false;
				}

				TutorialAreaData	tAreaData = new TutorialAreaData();

				// Here the area size comes from the target's localScale. The button cases further
				// down use their BoxCollider size instead.
				Vector3		vSize				= gobTargetItem.transform.localScale;
				tAreaData.vSzie = vSize;

				// gob_TargetPos is moved to the target's world position and its localPosition is
				// read back. This converts the target's position into the tutorial item's local
				// space.
				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

				tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				tAreaData.vPos.z		= 0.0f;

				// vPos is moved half a width right and half a height down. Example: vPos (10, 20)
				// with size (200, 80) becomes (110, -20).
				tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
				tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

				// In every case AreaScreenInit runs after vPos (and vSzie where it is set) have
				// their final values.
				tAreaData.AreaScreenInit();

				// Each line of text starts with an NGUI-style [RRGGBB] color tag. The $KeyString:
				// entries are passed as keys, not resolved text.
				tAreaData.strText			= string.Format( "[{0}]{1}\n[{2}]{3}", "FFE400", "$KeyString:UI_Sponsor_tutorial_94", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_95" );
				tAreaData.arrowDirection	= UIWidget.Pivot.Center;

				// The arrow is placed at the horizontal center of the applied screen, 20 units
				// below its vertical middle. Example: a 1280x720 screen gives (640, -380, 0).
				tAreaData.vecArrowPosition	= new Vector3( appConfig.GetAppliedScreen().x / 2.0f, -appConfig.GetAppliedScreen().y / 2.0f - 20, 0 );
				tAreaData.nTextLen		= 0;

				// The area is only queued here; AllTargetAreaSet applies what has been queued in
				// m_ListItemAreaData.
				m_ListItemAreaData.Add( tAreaData );
				
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_League :
			{
				// NextTutorialStep is None, so League is the end of the chain that LeftInfo
				// started.
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}


				// 첫번째 항목. 버튼 설명 
				{
					// First area: the Next button, with explanatory text.
					GameObject		gobTargetItem = pFoundationUI.NextButton.gameObject;
					if ( null == gobTargetItem ) {
						appLog.LogError( "null == gobTargetItem" );
						return false;
					}

					TutorialAreaData	tAreaData = new TutorialAreaData();

					// The size is taken from the button's BoxCollider, so the target needs one.
					Vector3		vSize				= gobTargetItem.GetComponent<BoxCollider>().size;
					tAreaData.vSzie = vSize;

					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

					tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
					tAreaData.vPos.z		= 0.0f;

					tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
					tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

					tAreaData.AreaScreenInit();

					tAreaData.strText			= string.Format( "[{0}]{1}\n[{2}]{3}", "FFFFFF", "$KeyString:tutorial_CreatetemaNew_Nation_2", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_96" );

					tAreaData.arrowDirection	= UIWidget.Pivot.BottomRight;

					// The arrow starts at the shifted vPos and is raised by the full height.
					// Example: vPos.y -40 with height 80 gives an arrow y of 40.
					tAreaData.vecArrowPosition	= tAreaData.vPos;
					tAreaData.vecArrowPosition.y	+= tAreaData.vSzie.y;

					tAreaData.nTextLen		= 0;

					m_ListItemAreaData.Add( tAreaData );
				}

				// 두번재 항목.
				{
					// Second area: the nation-select button, highlighted with no text.
					GameObject		gobTargetItem		= pFoundationUI.NationSelectButton.gameObject;
					if ( null == gobTargetItem ) {
						appLog.LogError( "null == gobTargetItem" );
						return false;
					}

					TutorialAreaData	tAreaData = new TutorialAreaData();

					Vector3		vSize				= gobTargetItem.GetComponent<BoxCollider>().size;
					tAreaData.vSzie = vSize;

					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

					tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
					tAreaData.vPos.z		= 0.0f;

					// Compared with the first item, x is shifted by one extra unit.
					tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f + 1;
					tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

					tAreaData.AreaScreenInit();

					// With bText and bBox both false, this area adds no text or box, only the
					// highlight.
					tAreaData.bText			= false;
					tAreaData.bBox			= false;

					m_ListItemAreaData.Add( tAreaData );
				}

				// Both areas are queued before this call, so they are applied together.
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_FinancialState :
			{
				// 재정 상태 하이라이트.
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );


				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= Vector3.zero;

				// This step has no target object, and vSzie is left at its default. The area sits
				// one unit right of the screen's horizontal center and 20 below its middle.
				// Example: on 1280x720 that is (641, -380, 0).
				tAreaData.vPos = new Vector3( appConfig.GetAppliedScreen().x / 2 + 1, -appConfig.GetAppliedScreen().y / 2 - 20, 0 );

				tAreaData.AreaScreenInit();

				// Unlike the other cases, the two keys are joined without a line break.
				tAreaData.strText			= string.Format( "[{0}]{1}[{2}]{3}", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_97", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_98" );
				tAreaData.arrowDirection	= UIWidget.Pivot.Center;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				tAreaData.nTextLen		= 0;
				m_ListItemAreaData.Add( tAreaData );

				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_ExpiredContract :
			{
				// 계약
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				// The formation button is the target for the expired-contract explanation.
				GameObject		gobTargetItem = pFoundationUI.FormationButton.gameObject;
				if ( null == gobTargetItem ) {
					appLog.LogError( "null == gobTargetItem" );
					return false;
				}

				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= gobTargetItem.GetComponent<BoxCollider>().size;
				tAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

				tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				tAreaData.vPos.z		= 0.0f;

				tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
				tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

				tAreaData.AreaScreenInit();

				tAreaData.strText			= string.Format( "[{0}]{1}\n[{2}]{3}", "FFFFFF", "$KeyString:tutorial_CreatetemaNew_formation_4", "FFFFFF", "$KeyString:tutorial_CreatetemaNew_formation_2" );

				tAreaData.arrowDirection	= UIWidget.Pivot.TopLeft;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				// The arrow is lowered by the full height, the opposite direction from the League
				// step. Example: vPos.y -40 with height 80 gives -120.
				tAreaData.vecArrowPosition.y	-= tAreaData.vSzie.y;
				tAreaData.nTextLen		= 0;

				m_ListItemAreaData.Add( tAreaData );
				
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_RetiredPlayer :
			{
				// 퇴직
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				// The AgainButton is highlighted for the retired-player step.
				GameObject		gobTargetItem = pFoundationUI.AgainButton.gameObject;
				if ( null == gobTargetItem ) {
					appLog.LogError( "null == gobTargetItem" );
					return false;
				}

				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= gobTargetItem.GetComponent<BoxCollider>().size;
				tAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

				tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				tAreaData.vPos.z		= 0.0f;

				tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
				tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

				tAreaData.AreaScreenInit();

				tAreaData.strText			= string.Format( "[{0}]{1}\n[{2}]{3}", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_99", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_100" );

				tAreaData.arrowDirection	= UIWidget.Pivot.TopRight;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				// As in the contract step, the arrow sits one full height below vPos and points
				// from the top-right pivot.
				tAreaData.vecArrowPosition.y	-= tAreaData.vSzie.y;
				tAreaData.nTextLen		= 0;

				m_ListItemAreaData.Add( tAreaData );
				
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_TeamAnalysis1 :
			{
				// 팀 분석 ( 기초자료 )
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_TeamAnalysis2;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= Vector3.zero;

				tAreaData.vPos = new Vector3( appConfig.GetAppliedScreen().x / 2 + 1, -appConfig.GetAppliedScreen().y / 2 - 20, 0 );

				tAreaData.AreaScreenInit();

				tAreaData.strText			= string.Format( "[{0}]{1}", "FFE400", "$KeyString:UI_Sponsor_tutorial_70" );
				tAreaData.arrowDirection	= UIWidget.Pivot.Center;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				tAreaData.nTextLen		= 0;
				m_ListItemAreaData.Add( tAreaData );

				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_TeamAnalysis2 :
			{
				// [튜토리얼] 팀 분석 ( 자격 요건 )

				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				// The page check only logs. The step still continues when the license page is not
				// showing.
				if ( pFoundationUI.GetPageView() != PageControl.E_PageView.eLicense ) {
					appLog.LogError( "PageControl.E_PageView.eLicense != pFoundationUI.GetPageView()" );
				}

				// TeamAnalysis2 reuses the AgainButton as its target. Its arrow stays at vPos with
				// no height offset.
				GameObject		gobTargetItem = pFoundationUI.AgainButton.gameObject;
				if ( null == gobTargetItem ) {
					appLog.LogError( "null == gobTargetItem" );
					return false;
				}

				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= gobTargetItem.GetComponent<BoxCollider>().size;
				tAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

				tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				tAreaData.vPos.z		= 0.0f;

				tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
				tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

				tAreaData.AreaScreenInit();

				tAreaData.strText			= string.Format( "[{0}]{1}", "FFE400", "$KeyString:UI_Sponsor_tutorial_70" );

				tAreaData.arrowDirection	= UIWidget.Pivot.TopLeft;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				tAreaData.nTextLen		= 0;

				m_ListItemAreaData.Add( tAreaData );
				
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_WorldNationCup1 :
			{
				// 월드 클럽 컵 대회 리스트

				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_WorldNationCup2;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				if ( pFoundationUI.GetPageView() != PageControl.E_PageView.eLicense ) {
					appLog.LogError( "PageControl.E_PageView.eLicense != pFoundationUI.GetPageView()" );
				}


				// bTextFirst makes only the first matched card area carry the text and arrow.
				// Later cards are highlights only.
				bool bTextFirst			= true;

				// childCount is used only as an upper bound for the child names that are tried.
				// Children are found by name, not by index. i = 0 looks for "pnl_CardInfo_01"; i =
				// 9 looks for "pnl_CardInfo_10".
				for ( int i = 0; i < pFoundationUI.StartPackPlayersObject.transform.childCount; i++ ) {
					string		strCardInfo	= string.Format( "pnl_CardInfo_{0:D2}", i + 1 );

					Transform	transCardInfo = pFoundationUI.StartPackPlayersObject.transform.FindChild(strCardInfo);
					if ( transCardInfo != null ) {
						Transform		transSecret	= transCardInfo.FindChild( "pnl_Secret" );	// 앞면과 뒷면을 보여주기 위한 플레인들.
						// A card with no pnl_Secret child, or with no ObjectVisible on it, is
						// skipped and adds no area.
						if ( null == transSecret )
							continue;

						// 뒷면 보여주는 오브젝트.
						ObjectVisible			objVisible;

						objVisible = transSecret.GetComponent<ObjectVisible>();
						if ( null != objVisible ) {
							TutorialAreaData	tAreaData = new TutorialAreaData();

							// Each card area is sized from the BoxCollider on the ObjectVisible
							// object and positioned from that object's position.
							Vector3		vSize				= objVisible.GetComponent<BoxCollider>().size;
							tAreaData.vSzie = vSize;

							m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = objVisible.transform.position;

							tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
							tAreaData.vPos.z		= 0.0f;

							tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
							tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f;

							tAreaData.AreaScreenInit();

							if ( bTextFirst ) {
								tAreaData.strText			= string.Format( "[{0}]{1}", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_102" );
								tAreaData.arrowDirection	= UIWidget.Pivot.Center;

								// The arrow sits near the bottom of the screen, at nine-tenths of
								// its height. Example: on 1280x720 it is (641, -648, 0).
								tAreaData.vecArrowPosition	= new Vector3( appConfig.GetAppliedScreen().x / 2 + 1, -appConfig.GetAppliedScreen().y / 10 * 9, 0 );
								tAreaData.nTextLen		= 0;
								bTextFirst = false;
							}
							else {
								// Cards after the first get bText false, so only their highlight
								// is shown.
								tAreaData.bText			= false;
							}

							// List Add...
							m_ListItemAreaData.Add( tAreaData );
						}
					}
				}
				
				// This call runs even if no card matched. In that case this step has queued
				// nothing.
				AllTargetAreaSet();

				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_WorldNationCup2 :
			{
				// 월드 클럽 컵 대회 리스트

				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_WorldNationCup3;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );


				GameObject			gobFoundation;
				FoundationUI		pFoundationUI;

				gobFoundation = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Foundation );
				if ( null == gobFoundation ) {
					appLog.LogError( "appUIMgr.Instance.GetUI(eUIType.Foundation) == null" );
					return false;
				}

				pFoundationUI = gobFoundation.GetComponent<FoundationUI>();
				if ( null == pFoundationUI ) {
					appLog.LogError( "gobFoundation.GetComponent<FoundationUI>() 가 없음." );
					return false;
				}

				// The team-name background is the target. Its size comes from localScale, as in
				// the flag step.
				GameObject		gobTargetItem = pFoundationUI.gobTeamNameBG.gameObject;
				if ( null == gobTargetItem ) {
					appLog.LogError( "null == gobTargetItem" );
					return false;
				}

				TutorialAreaData	tAreaData = new TutorialAreaData();

				Vector3		vSize				= gobTargetItem.transform.localScale;
				tAreaData.vSzie = vSize;

				m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobTargetItem.transform.position;

				tAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
				tAreaData.vPos.z		= 0.0f;

				tAreaData.vPos.x	+= tAreaData.vSzie.x / 2.0f;
				// Because of precedence, this subtracts (height / 2 - 5). Example: a height of 60
				// lowers y by 25 instead of 30.
				tAreaData.vPos.y	-= tAreaData.vSzie.y / 2.0f - 5;


				tAreaData.AreaScreenInit();

				tAreaData.strText			= string.Format( "[{0}]{1}\n[{2}]{3}\n[{4}]{5}", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_105", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_106", "FFFFFF", "$KeyString:UI_Sponsor_tutorial_107" );
				tAreaData.arrowDirection	= UIWidget.Pivot.TopLeft;

				tAreaData.vecArrowPosition	= tAreaData.vPos;
				// The arrow goes a further half height plus 5 below vPos. Example: a height of 60
				// lowers it by 35.
				tAreaData.vecArrowPosition.y	-= tAreaData.vSzie.y / 2.0f + 5;
				tAreaData.nTextLen		= 0;
				m_ListItemAreaData.Add( tAreaData );

				
				AllTargetAreaSet();
				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_WorldNationCup3 : 
			{
				// This step ends the WorldNationCup chain. It shows the clickable box but queues
				// no area and does not call AllTargetAreaSet.
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType	= SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				// 월드 클럽 컵 대회 선택

				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Explain_Notice : {
				// 이전다음 버튼 설정.
				UIRenewalTutorialMgr.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
				// The notice step sets the same box state as the others and adds no highlight
				// areas.
				UIRenewalTutorialMgr.Instance.PrevTutorialStep = Step;

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
				gobBox.SetActive( true );
				gobBG.SetActive( false );

				return true;
			}

			case UIRenewalTutorialMgr.Tutorial_Step.NewSeason_Max : {
				// NewSeason_Max disables the box's message and hides both objects. Unlike the
				// other steps, it leaves NextTutorialStep and PrevTutorialStep unchanged.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );

				return true;
			}
		}
		// Reached only for a step with no case above.
		return false;
	}




	
	// 클럽 뉴스 튜토리얼.
	bool SetTutorial_ClubNews( byte byStep  ) {
		switch ( byStep ) {
			case 0 :
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );
				return true;

			case 1 :
				// The box is made visible while its message stays None, unlike the new-season
				// steps, which use OnClick.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( true );
				gobBG.SetActive( false );
				return true;

			// Steps 2 to 11 count as handled, but leave gobBox, gobBG and the area list as the
			// previous step set them.
			case 2 :

				return true;

			case 3 :

				return true;

			case 4 :

				return true;

			case 5 :

				return true;

			case 6 :

				return true;

			case 7 :

				return true;

			case 8 :

				return true;

			case 9 :

				return true;

			case 10 :

				return true;

			case 11 :

				return true;

			case 255 :

				// Step 255 repeats the hide done for step 0.
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );
				gobBG.SetActive( false );
				return true;
		}

		// Step values 12 to 254 are not handled and return false.
		return false;
	}

	/// <summary>
	/// Uses the same byte-step pattern as the club-news tutorial: 0 and 255 hide the box, 1 shows
	/// it with message type None, and 2 to 4 return true without changes.
	/// </summary>
	bool SetTutorial_GoToSponsor( byte byStep  ) {
		switch ( byStep ) {
			case 0 :
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );

				gobBG.SetActive( false );
				return true;

			case 1 :
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( true );

				gobBG.SetActive( false );
				return true;

			// Steps 2 to 4 keep whatever box state step 1 or an earlier call left.
			case 2 :

				return true;

			case 3 :

				return true;

			case 4 :

				return true;

			case 255 :

				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive( false );

				gobBG.SetActive( false );
				return true;
		}

		// Step values 5 to 254 are not handled and return false.
		return false;
	}

}
