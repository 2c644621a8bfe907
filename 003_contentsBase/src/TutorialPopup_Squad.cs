/*
 * Builds the tutorial overlay for each squad-related tutorial step, and returns true when the step
 * is set up or false when its UI or target widget cannot be found or the step is not handled here.
 * Nearly every case first records the next and previous step on the UIRenewalTutorialMgr
 * singleton, so a case that later returns false has already changed both values. Each case then
 * toggles gobBox and gobBG and looks up the open screen: the squad menu, the TeamLineUp screen's
 * SquadUI, the Coach screen or the sponsor mission popup. From that screen it builds a
 * TutorialAreaData (highlight size, position, text, arrow), appends it to m_ListItemAreaData and
 * calls AllTargetAreaSet. Steps that wait for a real tap add a SendMessage to the target, which
 * routes the click to OnClickCheck on this object.
 */
using System;
using UnityEngine;

public partial class TutorialPopup : MonoBehaviour
{
	/// <summary>
	/// Dispatches on Step. Every handled step returns true when it succeeds and false when a
	/// required object is null. The default case returns false for steps outside this set.
	/// </summary>
	private bool SetTutorial_Squad(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch (Step)
		{
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_LocationIdentify_Squad:
		{
			// Next and previous steps are written before any lookup, so they stay updated even
			// when the case bails out below.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Squad;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			// Clears the overlay box's message type so a tap on the box sends nothing while it is
			// hidden.
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			GameObject squadMenu = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Squad);
			// When the squad menu is not open, NextUIType is stored and a popup is shown whose
			// buttons both call GotoUI on this object. When the menu is already open, OnClickBox
			// is invoked directly instead. Both branches return true.
			if (null == squadMenu)
			{
				NextUIType = appMgr.eUIType.Squad;
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", base.gameObject, "GotoUI", base.gameObject, "GotoUI", appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
			}
			else
			{
				OnClickBox();
			}
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Squad:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject squadMenu = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Squad);
			if (null == squadMenu)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			// The squad menu's UIMenuSub supplies the entries that are searched for the TeamLineUp
			// shortcut.
			UIMenuSub menuSub = squadMenu.GetComponent<UIMenuSub>();
			if (null == menuSub)
			{
				appLog.LogError("gobSquad.GetComponent<UIMenuSub>() 가 없음.");
				return false;
			}
			GameObject target = null;
			// There is no break, so if several entries point to TeamLineUp the last one found is
			// highlighted. Every entry is assumed to carry a ChangeScene_T.
			for (int i = 0; i < menuSub.MenuList.Length; i++)
			{
				ChangeScene_T changeScene = menuSub.MenuList[i].GetComponent<ChangeScene_T>();
				if (changeScene.SceneType == appMgr.eUIType.TeamLineUp)
				{
					target = changeScene.gameObject;
				}
			}
			if (null == target)
			{
				return false;
			}
			// Attaches a SendMessage to the real button so tapping it calls OnClickCheck on this
			// popup and passes the button's own GameObject.
			SendMessage sendMessage = target.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// The collider size is used as the highlight size without applying the button's scale.
			Vector3 size = target.GetComponent<BoxCollider>().size;
			tutorialAreaData.vSzie = size;
			// Placing the tutorial item's marker at the target's world position and then reading
			// the marker's localPosition converts that point into the tutorial item's local space.
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = target.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			// Shifts the point by half the size, right and down. Example: local (100, 50) with a
			// 200×80 collider becomes (200, 10).
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			// AreaScreenInit runs after vPos and vSzie are final and before the text and arrow
			// fields are filled in.
			tutorialAreaData.AreaScreenInit();
			// The leading bracketed hex is an NGUI colour tag applied to the localized key text
			// that follows it.
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_46");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Left;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			// With the example above, the arrow starts at (200, 10) and moves to (300, -14): half
			// the width to the right, 30% of the height down.
			tutorialAreaData.vecArrowPosition.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vecArrowPosition.y -= tutorialAreaData.vSzie.y * 0.3f;
			tutorialAreaData.nTextLen = 0;
			// The new area must be in m_ListItemAreaData before AllTargetAreaSet is called, so
			// that the call includes it.
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_StaminaUP:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_StaminaDown;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			// The StaminaUP, StaminaDown and Player steps all require the TeamLineUp screen to be
			// open with a SquadUI on it.
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			// The highlight is only built when the member view is in Normal mode and its normal
			// top object is active. Otherwise the step returns false without logging.
			if (squadUI.m_eTeamMembersViewType != UIDefineInfo.eTeamMembersViewType.Normal)
			{
				return false;
			}
			if (!squadUI.comTeamMemberTopView.gobNormalObject.activeSelf)
			{
				return false;
			}
			// Uses the third entry of the sort object's button array as the target.
			GameObject sortButton = squadUI.comTeamMemberTopView.gobNormalObject.GetComponent<TeamLineUpSortObj>().m_pArrBtnObj[2];
			if (null == sortButton)
			{
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			Vector3 scale = sortButton.transform.localScale;
			Vector3 colliderSize = sortButton.GetComponent<BoxCollider>().size;
			// The collider size is multiplied by the button's local scale, because the collider is
			// measured in unscaled units. Example: scale (1.5, 1) with collider 80×40 gives a
			// 120×40 area. The z value is fixed at 1.
			tutorialAreaData.vSzie = new Vector3(scale.x * colliderSize.x, scale.y * colliderSize.y, 1f);
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = sortButton.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			// Unlike the other cases, this one moves only 10% of the width to the right and makes
			// no vertical shift.
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x * 0.1f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0} \n [FFE400]{1}", "$KeyString:UI_Sponsor_tutorial_142", "$KeyString:UI_Sponsor_tutorial_143");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			// The arrow is pulled left by 80% of the width. With width 120, that puts it 96 units
			// left of vPos.x.
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.8f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_StaminaDown:
		{
			// The next step is set to this same step, StaminaDown.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_StaminaDown;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			if (squadUI.m_eTeamMembersViewType != UIDefineInfo.eTeamMembersViewType.Normal)
			{
				return false;
			}
			if (!squadUI.comTeamMemberTopView.gobNormalObject.activeSelf)
			{
				return false;
			}
			GameObject sortButton = squadUI.comTeamMemberTopView.gobNormalObject.GetComponent<TeamLineUpSortObj>().m_pArrBtnObj[2];
			if (null == sortButton)
			{
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			Vector3 scale = sortButton.transform.localScale;
			Vector3 colliderSize = sortButton.GetComponent<BoxCollider>().size;
			tutorialAreaData.vSzie = new Vector3(scale.x * colliderSize.x, scale.y * colliderSize.y, 1f);
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = sortButton.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x * 0.1f;
			tutorialAreaData.AreaScreenInit();
			// Same layout as the StaminaUP case; only the displayed key text differs.
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:Help_tooltip_TransferMarket_2");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.8f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Player:
		{
			// NoInput is recorded as the next step while the player tap is awaited through
			// OnClickCheck.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			GameObject playerItem = null;
			// Picks the first eligible player item in list order. During a live match, any item
			// with a nonzero injury index is skipped. Outside a live match, an injured item is
			// skipped only while its injury end date is later than the server date. Any other item
			// is taken.
			for (int j = 0; j < squadUI.m_lstPlayerItemList.Count; j++)
			{
				if (squadUI.m_lstPlayerItemList[j].m_bMatchLive)
				{
					if (squadUI.m_lstPlayerItemList[j].m_pPlayerInfo.m_indexProtoInjury != 0)
					{
						continue;
					}
				}
				else if (squadUI.m_lstPlayerItemList[j].m_pPlayerInfo.m_indexProtoInjury != 0)
				{
					// The main data table is fetched only when an injured, non-live item is
					// examined. A missing table aborts the whole step.
					object data = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
					appCommon.appDataMain dataMain = (appCommon.appDataMain)data;
					if (dataMain == null)
					{
						appLog.LogError("appDataMain 정보가 없습니다.");
						return false;
					}
					// Example: an injury end date after the server's current date means the player
					// is still injured, so that item is skipped.
					if (squadUI.m_lstPlayerItemList[j].m_pPlayerInfo.m_stInjuryEndDate > dataMain.GetServerMinidate())
					{
						continue;
					}
				}
				playerItem = squadUI.m_lstPlayerItemList[j].gameObject;
				break;
			}
			if (null == playerItem)
			{
				return false;
			}
			SendMessage sendMessage = playerItem.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			// Disables dragging of the member list panel, so the list cannot be dragged while this
			// step's highlight is on screen.
			squadUI.gobTeamMembersListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// Turns off the collider on the item's lineup component.
			playerItem.GetComponent<TeamMembersItem>().comLineup.GetComponent<BoxCollider>().enabled = false;
			// Size and position come from the item's parent, so the highlight covers the parent's
			// collider rather than the item itself.
			Vector3 size = playerItem.transform.parent.gameObject.GetComponent<BoxCollider>().size;
			tutorialAreaData.vSzie = size;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = playerItem.transform.parent.gameObject.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_49");
			// The arrow sits at the bottom-left pivot, moved left by 40% of the width and up by
			// half the height from vPos.
			tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.4f;
			tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.5f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Explain_DetailView:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_Explain_AllMenu;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			// This step and AllMenu are advanced by tapping the overlay box. Its message type is
			// switched to OnClick and the box is made visible.
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			// m_comSelectPlayer must be set, meaning a player was selected in the previous step.
			if (null == squadUI.m_comSelectPlayer)
			{
				return false;
			}
			GameObject detailButton = null;
			// Without a break, the last DetailView button in the list wins if there are several.
			for (int k = 0; k < squadUI.m_comSelectPlayer.m_ButtonList.Count; k++)
			{
				PlayerCardButton playerCardButton = squadUI.m_comSelectPlayer.m_ButtonList[k];
				if (playerCardButton.m_eButtonType == PlayerCardButton.eType.DetailView)
				{
					detailButton = playerCardButton.gameObject;
				}
			}
			if (null == detailButton)
			{
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			Vector3 size = detailButton.GetComponent<BoxCollider>().size;
			tutorialAreaData.vSzie = size;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = detailButton.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_144");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			// A Right-pivot arrow is placed half the width left of the highlight point.
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.5f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Explain_AllMenu:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_recovery;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			if (null == squadUI.m_comSelectPlayer)
			{
				return false;
			}
			// Adds an area entry with zero size and position and with box and text turned off, so
			// AllTargetAreaSet still runs for this step without highlighting any widget.
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			tutorialAreaData.vSzie = Vector3.zero;
			tutorialAreaData.vPos = Vector3.zero;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.bBox = false;
			tutorialAreaData.bText = false;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			// The layout uses the applied screen size. Example: 1280×720 gives marginX 64, marginY
			// 122.4, areaWidth 1152 and areaHeight 475.2.
			float marginX = appConfig.GetAppliedScreen().x * 0.05f;
			float marginY = appConfig.GetAppliedScreen().y * 0.17f;
			float areaWidth = appConfig.GetAppliedScreen().x - marginX * 2f;
			float areaHeight = appConfig.GetAppliedScreen().y - marginY * 2f;
			// The button copies are parented to the first entry of m_ItemList. When it is empty,
			// the step returns false after the empty area has already been added.
			if (m_ItemList.Count <= 0)
			{
				return false;
			}
			// Every button except DetailView is cloned with its label. A failure in the middle
			// leaves the earlier copies in place.
			for (int i = 0; i < squadUI.m_comSelectPlayer.m_ButtonList.Count; i++)
			{
				PlayerCardButton playerCardButton = squadUI.m_comSelectPlayer.m_ButtonList[i];
				if (playerCardButton.m_eButtonType != PlayerCardButton.eType.DetailView)
				{
					// NGUITools.AddChild instantiates a copy of the player-card button under the
					// first tutorial item. The real button is not moved.
					GameObject buttonCopy = NGUITools.AddChild(m_ItemList[0].gameObject, playerCardButton.gameObject);
					// Integer division and remainder lay the buttons out in columns of three.
					// Example with the 1280×720 figures: i = 4 gives column 1, row 0, at (64 +
					// 384, -122.4). i = 0 gives (−1)/3 = 0 and (−1)%3 = −1, so y becomes -122.4 +
					// 158.4 = 36. z = -20 draws the copies in front.
					buttonCopy.transform.localPosition = new Vector3(marginX + areaWidth / 3f * ((i - 1) / 3), -marginY + -areaHeight / 3f * ((i - 1) % 3), -20f);
					// The font is loaded again for each button. If it is missing, the step returns
					// false.
					UIFont descriptionFont = Resources.Load("DynamicFont/NanumGothicBold_R", typeof(UIFont)) as UIFont;
					if (descriptionFont == null)
					{
						return false;
					}
					UILabel descriptionLabel = NGUITools.AddWidget<UILabel>(buttonCopy);
					descriptionLabel.name = "lbl_Dsscription";
					descriptionLabel.font = descriptionFont;
					descriptionLabel.transform.localScale = new Vector3(18f, 18f, 1f);
					descriptionLabel.pivot = UIWidget.Pivot.TopLeft;
					descriptionLabel.transform.localPosition = new Vector3(100f, 0f, 0f);
					// Each description wraps at one column width minus 110, which leaves room for
					// the 100-unit label offset. Example: 1152 / 3 = 384, giving a line width of
					// 274.
					descriptionLabel.lineWidth = (int)(areaWidth / 3f) - 110;
					// Button types without a case here get a label with no text assigned.
					switch (playerCardButton.m_eButtonType)
					{
					case PlayerCardButton.eType.Recovery:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_51";
						break;
					case PlayerCardButton.eType.Interview:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_55";
						break;
					case PlayerCardButton.eType.Contract:
						descriptionLabel.text = "$KeyString:UI_Sponsor_ordertips_25";
						break;
					case PlayerCardButton.eType.Skill:
						descriptionLabel.text = "$KeyString:Help_tooltip_PlayerInfor_14";
						break;
					case PlayerCardButton.eType.Talent:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_145";
						break;
					case PlayerCardButton.eType.Record:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_146";
						break;
					case PlayerCardButton.eType.Substitute:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_147";
						break;
					case PlayerCardButton.eType.Trade:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_148";
						break;
					case PlayerCardButton.eType.Release:
						descriptionLabel.text = "$KeyString:UI_Sponsor_tutorial_104";
						break;
					}
				}
			}
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_recovery:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			if (null == squadUI.m_comSelectPlayer)
			{
				return false;
			}
			GameObject recoveryButton = null;
			// If more than one Recovery button exists, the last one is targeted.
			for (int m = 0; m < squadUI.m_comSelectPlayer.m_ButtonList.Count; m++)
			{
				PlayerCardButton playerCardButton = squadUI.m_comSelectPlayer.m_ButtonList[m];
				if (playerCardButton.m_eButtonType == PlayerCardButton.eType.Recovery)
				{
					recoveryButton = playerCardButton.gameObject;
				}
			}
			if (null == recoveryButton)
			{
				return false;
			}
			SendMessage sendMessage = recoveryButton.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			Vector3 size = recoveryButton.GetComponent<BoxCollider>().size;
			tutorialAreaData.vSzie = size;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = recoveryButton.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			// The text has two lines, each starting with its own colour tag.
			tutorialAreaData.strText = string.Format("[FFE400]{0} \n[FFFFFF]{1}  ", "$KeyString:UI_Sponsor_tutorial_47", "$KeyString:UI_Sponsor_tutorial_50");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.4f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_CoachPack:
		{
			// The next step is set to None.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject coachUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
			if (null == coachUI)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
				return false;
			}
			Coach coach = coachUI.GetComponent<Coach>();
			if (null == coach)
			{
				appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
				return false;
			}
			// Both coach steps apply only while the Coach screen is in Stamina mode. In any other
			// mode they return false without logging.
			if (coach.CoachType != Coach.eCoachType.Stamina)
			{
				return false;
			}
			GameObject packItem = null;
			// Walks the direct children of the friends grid. Children without a list item
			// component, data or item data are skipped, and the first item whose item index equals
			// 200 is chosen.
			foreach (Transform item in coach.comPlayer.comCoachFriends.gobFriendsListGrid.transform)
			{
				CoachFriendsListItem listItem = item.GetComponent<CoachFriendsListItem>();
				if (null == listItem)
				{
					continue;
				}
				if (listItem.m_pData == null)
				{
					continue;
				}
				if (listItem.m_pItemData == null)
				{
					continue;
				}
				if (listItem.m_pItemData.m_hdItem.GetIndex() != 200)
				{
					continue;
				}
				// The item's main selection background is highlighted instead of its root object.
				packItem = listItem.comMainSelectBG.gameObject;
				break;
			}
			if (null == packItem)
			{
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// The size is taken from the background's localScale, not from a collider.
			tutorialAreaData.vSzie = packItem.transform.localScale;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = packItem.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_51");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.Right;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_OK:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject coachUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
			if (null == coachUI)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
				return false;
			}
			Coach coach = coachUI.GetComponent<Coach>();
			if (null == coach)
			{
				appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
				return false;
			}
			if (coach.CoachType != Coach.eCoachType.Stamina)
			{
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// The Next button's collider size is read before the SendMessage is attached. The tap
			// is then routed to OnClickCheck like the other click steps.
			tutorialAreaData.vSzie = coach.comPlayer.ibtnNext.GetComponent<BoxCollider>().size;
			SendMessage sendMessage = coach.comPlayer.ibtnNext.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = coach.comPlayer.ibtnNext.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomRight;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			// The arrow is moved only vertically, up by 80% of the button height, at a BottomRight
			// pivot.
			tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.8f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Reward:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			// GameObject.Find matches by name and only returns active objects, so the popup must
			// be an instantiated clone that is currently active.
			GameObject missionPopupObject = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
			if (null == missionPopupObject)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			SponsorMissionPopup missionPopup = missionPopupObject.GetComponent<SponsorMissionPopup>();
			if (null == missionPopup)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// Unlike the other click steps, no SendMessage is added to the OK button here.
			tutorialAreaData.vSzie = missionPopup.ibtnOK.GetComponent<BoxCollider>().size;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = missionPopup.ibtnOK.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_21");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomRight;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
			tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.8f;
			tutorialAreaData.nTextLen = 0;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			return true;
		}
		// Both stay steps hide the box and background and disable the box's message, leaving the
		// screen free to use until the next step is set elsewhere.
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Action_Stay_1:
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			return true;
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Action_Stay_2:
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			return true;
		// The box is active but its message is None, so tapping it does nothing while the player
		// info UI is closed programmatically. The recorded next step is Back.
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Action_ClosePlayerCardUI:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Back;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(true);
			gobBG.SetActive(false);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			if (null == squadUI.m_comSelectPlayer)
			{
				return false;
			}
			// Closes the player card opened in the earlier steps. The return value is true only
			// when SquadUI and m_comSelectPlayer are both present.
			squadUI.m_comSelectPlayer.ClosePlayerInfoUI();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_Back:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			GameObject lineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if (null == lineUp)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TeamLineUp) == null");
				return false;
			}
			SquadUI squadUI = lineUp.GetComponent<SquadUI>();
			if (null == squadUI)
			{
				appLog.LogError("gobLineUpSquadUI.GetComponent<SquadUI>() 가 없음.");
				return false;
			}
			TutorialAreaData tutorialAreaData = new TutorialAreaData();
			// The back button is read from the bottom menu of the same SquadUI.
			tutorialAreaData.vSzie = squadUI.comBottomMenu.m_pBackBtn.GetComponent<BoxCollider>().size;
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = squadUI.comBottomMenu.m_pBackBtn.transform.position;
			tutorialAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			tutorialAreaData.vPos.z = 0f;
			tutorialAreaData.vPos.x += tutorialAreaData.vSzie.x / 2f;
			tutorialAreaData.vPos.y -= tutorialAreaData.vSzie.y / 2f;
			tutorialAreaData.AreaScreenInit();
			tutorialAreaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
			tutorialAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			tutorialAreaData.vecArrowPosition = tutorialAreaData.vPos;
			tutorialAreaData.vecArrowPosition.x -= tutorialAreaData.vSzie.x * 0.35f;
			tutorialAreaData.vecArrowPosition.y += tutorialAreaData.vSzie.y * 0.8f;
			tutorialAreaData.nTextLen = 0;
			// This is the only area in this file whose box offset is turned off.
			tutorialAreaData.bBoxOffset = false;
			m_ListItemAreaData.Add(tutorialAreaData);
			AllTargetAreaSet();
			// Sets the manager's m_bUseBackBtn flag after the highlight is in place. No other step
			// in this file sets it.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Action_MissionLoad:
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			// Hides the overlay and requests the sponsor mission list with argument 1. This step
			// shows no highlight of its own.
			utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
			return true;
		// This is the only handled step that changes neither the next nor the previous step. It
		// just shows the box with no message and hides the background.
		case UIRenewalTutorialMgr.Tutorial_Step.Squad_Max:
			gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(true);
			gobBG.SetActive(false);
			return true;
		// Steps outside the squad set are not handled here and return false.
		default:
			return false;
		}
	}
}
