/*
 * Builds the tutorial overlay for each step of the training tutorial, which walks the player from
 * the main lobby through squad, training, coach and mission-reward screens. Each handled step
 * first records the step chain on the UIRenewalTutorialMgr singleton and toggles gobBox and gobBG.
 * Most steps then look up an open UI through appUIMgr and find a widget on it. They usually attach
 * a SendMessage so that the widget's click reaches OnClickCheck on this popup. They then append
 * one or more TutorialAreaData entries to m_ListItemAreaData, and AllTargetAreaSet lays them out.
 * The gob_TargetPos child of m_pBasicItem is shared scratch state: each step moves it to a world
 * position and reads back its localPosition to get the target in this popup's space.
 */
using UnityEngine;

public partial class TutorialPopup : MonoBehaviour
{
	/// <summary>
	/// Returns true when Step belongs to this partial and its overlay was set up, and false when
	/// the step is not handled here or a required UI, component, target or data row is missing.
	/// Most false returns come after Next/Prev and the overlay toggles have already been written,
	/// so those changes stay in place even when no area is built.
	/// </summary>
	private bool SetTutorial_Training(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch (Step)
		{
		case UIRenewalTutorialMgr.Tutorial_Step.Training_LocationIdentify_MainRobby:
		{
			// The first step chains to the squad click step, and PrevTutorialStep always records
			// the step just entered.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Squad;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			// Setting the box's message type to None means clicks on the box forward nothing while
			// this step decides how to advance.
			this.gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(false);
			// If the main lobby is not open, a popup is shown whose confirm and cancel callbacks
			// both call GotoUI on this object. NextUIType tells GotoUI where to go.
			GameObject mainRobbyUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.MainRobby);
			if (null == mainRobbyUI)
			{
				this.NextUIType = global::appMgr.eUIType.MainRobby;
				utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", base.gameObject, "GotoUI", base.gameObject, "GotoUI", global::appMgr.E_EffectSoundType.AlertAlarm,string.Empty);
			}
			else
			{
				// When the lobby is already open there is nothing to navigate to, so OnClickBox is
				// called directly without waiting for input.
				this.OnClickBox();
			}
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Squad:
		{
			// NoInput is used because the box is hidden here. The step moves on through the
			// SendMessage attached to the highlighted button, which calls OnClickCheck.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject mainRobbyUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.MainRobby);
			if (null == mainRobbyUI)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
				return false;
			}
			RenewalMainRobby mainRobby = mainRobbyUI.GetComponent<RenewalMainRobby>();
			if (null == mainRobby)
			{
				global::appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
				return false;
			}
			GameObject target = null;
			// Scans every top menu entry and keeps the last one whose ChangeScene_T opens the
			// Squad UI. There is no break, so later matches overwrite earlier ones, and every
			// entry is expected to carry a ChangeScene_T.
			for (int i = 0; i < mainRobby.comMainRobbyMainTop.MenuList.Length; i++)
			{
				ChangeScene_T changeScene = mainRobby.comMainRobbyMainTop.MenuList[i].GetComponent<ChangeScene_T>();
				if (changeScene.SceneType == global::appMgr.eUIType.Squad)
				{
					target = changeScene.gameObject;
				}
			}
			// No Squad entry means no highlight. The step returns false without logging anything.
			if (null == target)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			// Adds a SendMessage to the real button so that its OnClick also sends this target's
			// GameObject to OnClickCheck on the popup. That forwarded click is what this step
			// relies on to continue.
			SendMessage sendMessage = target.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			// The highlight size comes from the target's BoxCollider, so the target must have one.
			Vector3 size = target.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			// gob_TargetPos acts as a coordinate converter: its world position is set to the
			// target's position, and its localPosition then gives the same point in the tutorial
			// item's space. The two lines must stay in this order.
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = target.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			// z is zeroed, then the point moves right by half the width and down by half the
			// height. For example, a local point of (100, 50) with a collider of 200×80 gives vPos
			// (200, 10).
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			// AreaScreenInit is called only after vPos and vSzie are final, because it works from
			// those values.
			areaData.AreaScreenInit();
			// The key string is wrapped in the NGUI colour tag [FFE400] so the tutorial text is
			// drawn in that colour.
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_141");
			areaData.arrowDirection = UIWidget.Pivot.BottomRight;
			// The arrow starts at vPos and moves left by 35% of the width and up by half the
			// height. With the 200×80 example at (200, 10), it lands at (130, 50) and points from
			// the bottom-right pivot.
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y / 2f;
			// nTextLen is set to 0 on every highlight area built in this method.
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			// AllTargetAreaSet runs only after every area for the step has been added to
			// m_ListItemAreaData, since it lays out the whole list at once.
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_TrainingMenu:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			// This step works like the squad step, but runs on the Squad screen's UIMenuSub and
			// looks for the entry that opens the Training UI.
			GameObject squadUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Squad);
			if (null == squadUI)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			UIMenuSub menuSub = squadUI.GetComponent<UIMenuSub>();
			if (null == menuSub)
			{
				global::appLog.LogError("gobSquad.GetComponent<UIMenuSub>() 가 없음.");
				return false;
			}
			GameObject target = null;
			// As with the lobby menu, the last entry whose SceneType is Training wins, and each
			// entry must have a ChangeScene_T.
			for (int i = 0; i < menuSub.MenuList.Length; i++)
			{
				ChangeScene_T changeScene = menuSub.MenuList[i].GetComponent<ChangeScene_T>();
				if (changeScene.SceneType == global::appMgr.eUIType.Training)
				{
					target = changeScene.gameObject;
				}
			}
			if (null == target)
			{
				return false;
			}
			SendMessage sendMessage = target.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = target.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = target.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_40");
			// The arrow pivots Right and sits 40% of the width left and 35% of the height below
			// vPos, unlike the lobby step's offsets.
			areaData.arrowDirection = UIWidget.Pivot.Right;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.4f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y - areaData.vSzie.y * 0.35f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_TrainingGroup:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			GameObject attackImage = null;
			GameObject keeperImage = null;
			// Every selectable training image gets a SendMessage to OnClickCheck, not only the two
			// used for the highlight. The attack and goalkeeper images are picked out by their
			// exact object names.
			for (int i = 0; i < trainingUI.m_pTraining.m_pSelectImage.Length; i++)
			{
				if (trainingUI.m_pTraining.m_pSelectImage[i].name == "obj01_Attack")
				{
					attackImage = trainingUI.m_pTraining.m_pSelectImage[i].gameObject;
				}
				else if (trainingUI.m_pTraining.m_pSelectImage[i].name == "obj05_GKSkill")
				{
					keeperImage = trainingUI.m_pTraining.m_pSelectImage[i].gameObject;
				}
				SendMessage sendMessage = trainingUI.m_pTraining.m_pSelectImage[i].gameObject.AddComponent<SendMessage>();
				sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
				sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
				sendMessage.gobEventTarget = base.gameObject;
				sendMessage.strMethodName = "OnClickCheck";
			}
			// Both named images are needed, because the highlight spans from one to the other.
			if (null == attackImage || null == keeperImage)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = attackImage.GetComponent<BoxCollider>().size;
			// The box is widened by the horizontal distance between the two images, so it covers
			// both. For example, a collider width of 100 with the images at x = -200 and x = 200
			// gives 100 + 400 = 500. z is forced to 1.
			size.x += Mathf.Abs(attackImage.transform.localPosition.x - keeperImage.transform.localPosition.x);
			size.z = 1f;
			areaData.vSzie = size;
			// The area is anchored on the attack image's position, so the widened box extends from
			// there by the half-size offsets below.
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = attackImage.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_41");
			areaData.arrowDirection = UIWidget.Pivot.TopLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.2f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y - areaData.vSzie.y * 0.5f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_Explain_PlayerCardState:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_PlayerCardAdd;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			// In this explanation step the box is shown and set to OnClick, so tapping it
			// continues to the card-add step set as Next.
			this.gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			this.gobBox.SetActive(true);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			// The training scroll item is reused as a template. It is cloned onto the overlay
			// below, and its background scale sizes the text layout.
			GameObject scrollItem = trainingUI.m_pTraining.m_dbcScrollItem.gameObject;
			if (null == scrollItem)
			{
				return false;
			}
			// textTop puts the first line level with the top of a background twice its scale,
			// centred vertically. For example, a screen height of 1280 and a BG y-scale of 150
			// give -(1280 - 300) × 0.5 = -490.
			float textTop = -((global::appConfig.GetAppliedScreen().y - scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.y * 2f) * 0.5f);
			// The first area entry has zero size and shows neither box nor text. The three text
			// entries that follow come after it in the list.
			TutorialAreaData emptyArea = new TutorialAreaData();
			Vector3 emptySize = Vector3.zero;
			emptyArea.vSzie = emptySize;
			emptyArea.vPos = Vector3.zero;
			emptyArea.AreaScreenInit();
			emptyArea.bText = false;
			emptyArea.bBox = false;
			this.m_ListItemAreaData.Add(emptyArea);
			TutorialAreaData firstText = new TutorialAreaData();
			firstText.vSzie = emptySize;
			// Each text line starts at 10% of the screen width plus 2.5 × the BG x-scale, which
			// places it to the right of the enlarged card.
			firstText.vPos = new Vector3(global::appConfig.GetAppliedScreen().x * 0.1f + scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.x * 2.5f, textTop, 0f);
			firstText.AreaScreenInit();
			firstText.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_162");
			firstText.arrowDirection = UIWidget.Pivot.Left;
			firstText.vecArrowPosition = firstText.vPos;
			firstText.bBox = false;
			// Box, arrow and back panel are all turned off, so this entry shows only its text.
			firstText.bArrow = false;
			firstText.bBack = false;
			this.m_ListItemAreaData.Add(firstText);
			TutorialAreaData secondText = new TutorialAreaData();
			secondText.vSzie = emptySize;
			// The second line drops by a third of the doubled BG height. With a BG y-scale of 150,
			// that is 300 × 0.33 = 99 below textTop.
			secondText.vPos = new Vector3(global::appConfig.GetAppliedScreen().x * 0.1f + scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.x * 2.5f, textTop - scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.y * 2f * 0.33f, 0f);
			secondText.AreaScreenInit();
			secondText.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_163");
			secondText.arrowDirection = UIWidget.Pivot.Left;
			secondText.vecArrowPosition = secondText.vPos;
			secondText.bBox = false;
			secondText.bArrow = false;
			secondText.bBack = false;
			this.m_ListItemAreaData.Add(secondText);
			TutorialAreaData thirdText = new TutorialAreaData();
			thirdText.vSzie = emptySize;
			// The third line drops by two thirds, which is 198 in the same example, so the three
			// lines are spread down the card's height.
			thirdText.vPos = new Vector3(global::appConfig.GetAppliedScreen().x * 0.1f + scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.x * 2.5f, textTop - scrollItem.GetComponent<TrainingItem>().m_sprBG.transform.localScale.y * 2f * 0.66f, 0f);
			thirdText.AreaScreenInit();
			thirdText.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_167");
			thirdText.arrowDirection = UIWidget.Pivot.Left;
			thirdText.vecArrowPosition = thirdText.vPos;
			thirdText.bBox = false;
			thirdText.bArrow = false;
			thirdText.bBack = false;
			this.m_ListItemAreaData.Add(thirdText);
			// The layout is built before m_ItemList is read below. The card code needs at least
			// one item in it, and the icon loop uses items from index 1 upward.
			this.AllTargetAreaSet();
			// A copy of the scroll item is added as a child of the first list item and activated,
			// giving a sample card to annotate.
			GameObject cardObject = NGUITools.AddChild(this.m_ItemList[0].gameObject, scrollItem);
			cardObject.SetActive(true);
			TrainingItem trainingItem = cardObject.GetComponent<TrainingItem>();
			if (null == trainingItem)
			{
				return false;
			}
			// The sample player index comes from the config value "TutorialExamplePlayer" and is
			// narrowed to ushort. A result of 0 falls back to the built-in index 11521.
			ushort playerIndex = (ushort)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("TutorialExamplePlayer");
			global::appLog.Log("TutorialExamplePlayer : " + playerIndex);
			if (0 == playerIndex)
			{
				playerIndex = 11521;
			}
			// A missing license table row for the index ends the step, after the card copy has
			// already been added.
			global::contentsBase.T_stPlayerInfo playerInfo = global::UIDefineInfo.GetLicensePlayerTableDataToStructure(playerIndex);
			if (null == playerInfo)
			{
				return false;
			}
			// The price is computed and stored on the info before SetData, so the card shows it.
			playerInfo.m_nPrice = global::contentsBase.PlayerFunction.GetPlayerPrice(playerInfo);
			// The main table entry is read from the DataHouse with key 0. If it is absent, the
			// step stops before the card is filled.
			global::appCommon.appDataMain appDataMain = (global::appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
			if (null == appDataMain)
			{
				global::appLog.LogError("appDataMain 정보가 없습니다.");
				return false;
			}
			trainingItem.SetData(playerInfo);
			trainingItem.m_goPlayCard.transform.localScale = Vector3.one;
			// The card position and BG are doubled first. Position is then set outright to 10% of
			// the screen width and vertically centred for the doubled BG at z -20. For example, a
			// screen height of 1280 and a doubled BG y of 300 give y = -490.
			trainingItem.transform.localPosition = trainingItem.transform.localPosition * 2f;
			trainingItem.m_sprBG.transform.localScale = trainingItem.m_sprBG.transform.localScale * 2f;
			trainingItem.transform.localPosition = new Vector3(global::appConfig.GetAppliedScreen().x * 0.1f, -(global::appConfig.GetAppliedScreen().y - trainingItem.m_sprBG.transform.localScale.y) * 0.5f, -20f);
			// Stamina is shown as a fixed 100% on the sample card.
			trainingItem.m_lblPlayerStamina.text = "100%";
			// Items 1 to 3 each get a copy of the card's not-training icon with its own sprite
			// name. Any further items get a copy that keeps the template's sprite.
			for (int i = 1; i < this.m_ItemList.Count; i++)
			{
				GameObject iconObject = NGUITools.AddChild(this.m_ItemList[i].gameObject, trainingItem.m_sprNotTrainingAction.gameObject);
				UISprite iconSprite = iconObject.GetComponent<UISprite>();
				if (!(null == iconSprite))
				{
					switch (i)
					{
					case 1:
						iconSprite.spriteName = "Training_Icon_Impossible";
						break;
					case 2:
						iconSprite.spriteName = "Training_Icon_Impossible_exp";
						break;
					case 3:
						iconSprite.spriteName = "Training_Icon_Impossible_injury";
						break;
					}
					iconSprite.transform.localScale = trainingItem.m_sprNotTrainingAction.transform.localScale;
					// Each icon sits left of the item's star by its own width plus 15, and is
					// raised by half the star's height. It uses z -5 to draw in front.
					iconSprite.transform.localPosition = new Vector3(this.m_ItemList[i].spr_Star.transform.localPosition.x - iconSprite.transform.localScale.x - 15f, this.m_ItemList[i].spr_Star.transform.localPosition.y + this.m_ItemList[i].spr_Star.transform.localScale.y / 2f, -5f);
					// Update is called directly so the changed sprite name and transform are
					// applied now rather than on a later frame.
					iconSprite.Update();
					// Each annotated item's label may wrap to up to 5 lines.
					this.m_ItemList[i].lbl_Text.maxLineCount = 5;
				}
			}
			// The card's own not-training icon is shown, enlarged to 164 and placed at a fixed
			// local offset, with a different sprite from the list icons.
			trainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			trainingItem.m_sprNotTrainingAction.transform.localPosition = new Vector3(65f, -106f, -25f);
			trainingItem.m_sprNotTrainingAction.transform.localScale = new Vector3(164f, 164f, 1f);
			trainingItem.m_sprNotTrainingAction.spriteName = "Tutorial_Icon_Exp_Big";
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_PlayerCardAdd:
		{
			// Next is None here, so the manager is given no follow-up step by this case.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			TutorialAreaData scrollArea = new TutorialAreaData();
			// NGUI's clipRange holds centre x, centre y, width and height. The scroll area's size
			// and centre come straight from it, and unlike the other areas no half-size offset is
			// applied.
			scrollArea.vSzie = new Vector3(trainingUI.m_pTraining.m_pnlScroll.clipRange.z, trainingUI.m_pTraining.m_pnlScroll.clipRange.w, 1f);
			scrollArea.vPos = new Vector3(trainingUI.m_pTraining.m_pnlScroll.clipRange.x, trainingUI.m_pTraining.m_pnlScroll.clipRange.y, 1f);
			scrollArea.vPos.z = 0f;
			scrollArea.AreaScreenInit();
			scrollArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_44");
			scrollArea.arrowDirection = UIWidget.Pivot.BottomLeft;
			scrollArea.vecArrowPosition = scrollArea.vPos;
			// The arrow goes a third of the width left and half the height up from the clip
			// centre, pointing from the bottom-left.
			scrollArea.vecArrowPosition.x = scrollArea.vecArrowPosition.x - scrollArea.vSzie.x / 3f;
			scrollArea.vecArrowPosition.y = scrollArea.vecArrowPosition.y + scrollArea.vSzie.y / 2f;
			scrollArea.nTextLen = 0;
			// bBoxOffset is turned off for this area, as it is for some of the later highlights.
			scrollArea.bBoxOffset = false;
			this.m_ListItemAreaData.Add(scrollArea);
			Vector3 selectSize = Vector3.zero;
			Vector3 selectPosition = Vector3.zero;
			// The selector strip's width is the sum of all selector collider widths, while its
			// height and anchor come from the first selector only. Three selectors 120 wide and 60
			// high give 360×60.
			for (int i = 0; i < trainingUI.m_pTraining.m_pPositionSelect.Length; i++)
			{
				if (i == 0)
				{
					selectSize.y += trainingUI.m_pTraining.m_pPositionSelect[i].GetComponent<BoxCollider>().size.y;
					selectPosition = trainingUI.m_pTraining.m_pPositionSelect[i].transform.position;
				}
				selectSize.x += trainingUI.m_pTraining.m_pPositionSelect[i].GetComponent<BoxCollider>().size.x;
			}
			TutorialAreaData selectArea = new TutorialAreaData();
			selectArea.vSzie = selectSize;
			// The anchor is the first selector's world position, converted through gob_TargetPos
			// like the other targets.
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = selectPosition;
			selectArea.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			selectArea.vPos.z = 0f;
			selectArea.vPos.x = selectArea.vPos.x + selectArea.vSzie.x * 0.5f;
			selectArea.vPos.y = selectArea.vPos.y - selectArea.vSzie.y * 0.5f;
			selectArea.AreaScreenInit();
			selectArea.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_164");
			selectArea.arrowDirection = UIWidget.Pivot.BottomRight;
			selectArea.vecArrowPosition = selectArea.vPos;
			selectArea.vecArrowPosition.x = selectArea.vecArrowPosition.x - selectArea.vSzie.x / 3f;
			// The arrow rises by 80% of the strip height and moves a third of its width left.
			selectArea.vecArrowPosition.y = selectArea.vecArrowPosition.y + selectArea.vSzie.y * 0.8f;
			selectArea.nTextLen = 0;
			this.m_ListItemAreaData.Add(selectArea);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_Explain_TrainingPlayerCount:
		{
			// This explanation step uses the box again: it is shown with OnClick, and its click
			// leads to the run-training click step.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Training;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			this.gobBox.SetActive(true);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			GameObject playerCountBG = trainingUI.m_pTraining.m_gobPlayerCountRedBG;
			if (null == playerCountBG)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			// The highlight size comes from the red background's localScale rather than from a
			// collider.
			Vector3 size = playerCountBG.transform.localScale;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = playerCountBG.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_161");
			areaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			areaData.vecArrowPosition = areaData.vPos;
			// This arrow moves right rather than left, by 45% of the width, and up by 80% of the
			// height.
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x + areaData.vSzie.x * 0.45f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y * 0.8f;
			areaData.nTextLen = 0;
			areaData.bBoxOffset = false;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Training:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			// The run button's click is forwarded to OnClickCheck like the earlier menu buttons,
			// and the step waits on NoInput.
			SendMessage sendMessage = trainingUI.m_goTrainingRunBtn.gameObject.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = trainingUI.m_goTrainingRunBtn.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = trainingUI.m_goTrainingRunBtn.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_42");
			areaData.arrowDirection = UIWidget.Pivot.BottomRight;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y * 0.75f;
			areaData.nTextLen = 0;
			areaData.bBoxOffset = false;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_CoachPack:
		{
			// This step chains to using the coach pack.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_UseCoachPack;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			// A training type must already be selected. While the type is Invalid there is no pack
			// to point at.
			if (trainingUI.m_pTraining.m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Invalid)
			{
				return false;
			}
			GameObject coachObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Coach);
			if (null == coachObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
				return false;
			}
			Coach coach = coachObject.GetComponent<Coach>();
			if (null == coach)
			{
				global::appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
				return false;
			}
			// The Coach UI must be open in its Training mode.
			if (coach.CoachType != Coach.eCoachType.Training)
			{
				return false;
			}
			GameObject target = null;
			// Looks through the friends grid for the first list item whose data and item data are
			// both set and whose item index fits the selected training type: 600 for Att, Def or
			// GK, 700 for Phy, 800 for Men. Any other index is skipped.
			foreach (Transform child in coach.comTraining.comCoachFriends.gobFriendsListGrid.transform)
			{
				CoachFriendsListItem listItem = child.GetComponent<CoachFriendsListItem>();
				if (!(null == listItem))
				{
					if (!(listItem.m_pData == null))
					{
						if (!(listItem.m_pItemData == null))
						{
							global::appLog.Log("pCoachFriendsListItem.m_pItemData.m_hdItem.GetIndex() : " + listItem.m_pItemData.m_hdItem.GetIndex());
							global::appLog.Log("pTraining.m_pTraining.m_eTrainingType : " + trainingUI.m_pTraining.m_eTrainingType);
							global::appLog.Log(" pCoachFriendsListItem  : " + listItem.transform.localPosition);
							// Inside this switch, continue moves on to the next grid child. break
							// only leaves the switch, which lets the match be taken and the
							// foreach be exited below.
							switch (listItem.m_pItemData.m_hdItem.GetIndex())
							{
							case 600:
								if (trainingUI.m_pTraining.m_eTrainingType != contentsBase.ePlayerTrainigType.ePlayerTraining_Att && trainingUI.m_pTraining.m_eTrainingType != contentsBase.ePlayerTrainigType.ePlayerTraining_Def && trainingUI.m_pTraining.m_eTrainingType != contentsBase.ePlayerTrainigType.ePlayerTraining_GK)
								{
									continue;
								}
								break;
							case 700:
								if (trainingUI.m_pTraining.m_eTrainingType != contentsBase.ePlayerTrainigType.ePlayerTraining_Phy)
								{
									continue;
								}
								break;
							case 800:
								if (trainingUI.m_pTraining.m_eTrainingType != contentsBase.ePlayerTrainigType.ePlayerTraining_Men)
								{
									continue;
								}
								break;
							default:
								continue;
							}
							// The highlighted object is the matching item's selection background.
							target = listItem.comMainSelectBG.gameObject;
							break;
						}
					}
				}
			}
			if (null == target)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			// Size comes from the selection background's localScale.
			Vector3 size = target.transform.localScale;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = target.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_45");
			areaData.arrowDirection = UIWidget.Pivot.Right;
			areaData.vecArrowPosition = areaData.vPos;
			// The arrow is only moved left by half the width. Its y stays at vPos.
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x / 2f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_UseCoachPack:
		{
			// After the pack is applied, the chain continues to the OK click step.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_OK;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			if (trainingUI.m_pTraining.m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Invalid)
			{
				return false;
			}
			GameObject coachObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Coach);
			if (null == coachObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
				return false;
			}
			Coach coach = coachObject.GetComponent<Coach>();
			if (null == coach)
			{
				global::appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
				return false;
			}
			if (coach.CoachType != Coach.eCoachType.Training)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			GameObject target = null;
			// Each training type maps to one of five select slots in the coach training panel. Any
			// other type ends the step with false.
			switch (trainingUI.m_pTraining.m_eTrainingType)
			{
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
				target = coach.comTraining.comSelectSlot1.gameObject;
				break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:
				target = coach.comTraining.comSelectSlot2.gameObject;
				break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:
				target = coach.comTraining.comSelectSlot3.gameObject;
				break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:
				target = coach.comTraining.comSelectSlot4.gameObject;
				break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:
				target = coach.comTraining.comSelectSlot5.gameObject;
				break;
			default:
				return false;
			}
			if (null == target)
			{
				return false;
			}
			Vector3 size = target.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = target.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_45");
			areaData.arrowDirection = UIWidget.Pivot.TopLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			// The arrow sits 35% of the width left and 70% of the height below vPos, pointing from
			// the top-left.
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y - areaData.vSzie.y * 0.7f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_OK:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			// This step checks only the Coach UI in Training mode. It does not look up the
			// training screen.
			GameObject coachObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Coach);
			if (null == coachObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
				return false;
			}
			Coach coach = coachObject.GetComponent<Coach>();
			if (null == coach)
			{
				global::appLog.LogError("gobCoach.GetComponent<Coach>() 가 없음.");
				return false;
			}
			if (coach.CoachType != Coach.eCoachType.Training)
			{
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			// ibtnNext's click is forwarded to OnClickCheck, and the step waits on NoInput.
			SendMessage sendMessage = coach.comTraining.ibtnNext.AddComponent<SendMessage>();
			sendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
			sendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
			sendMessage.gobEventTarget = base.gameObject;
			sendMessage.strMethodName = "OnClickCheck";
			Vector3 size = coach.comTraining.ibtnNext.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = coach.comTraining.ibtnNext.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:Help_tooltip_Training_7");
			areaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y * 0.8f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Reward:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			// The mission popup is found by its instantiated object name, including the "(Clone)"
			// suffix. GameObject.Find returns only active objects, so the popup must be showing.
			GameObject missionPopupObject = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
			if (null == missionPopupObject)
			{
				global::appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			SponsorMissionPopup missionPopup = missionPopupObject.GetComponent<SponsorMissionPopup>();
			if (null == missionPopup)
			{
				global::appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}
			// No SendMessage is attached here. The OK button is only highlighted.
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = missionPopup.ibtnOK.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = missionPopup.ibtnOK.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_21");
			areaData.arrowDirection = UIWidget.Pivot.TopLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y - areaData.vSzie.y * 0.8f;
			areaData.nTextLen = 0;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_Action_Stay_1:
		{
			// A waiting step: it sets the step chain and overlay, but builds no highlight area.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Back_1:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = trainingUI.m_goBackBtn.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = trainingUI.m_goBackBtn.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
			areaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y * 0.8f;
			areaData.nTextLen = 0;
			areaData.bBoxOffset = false;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			// After the back-button highlight is built, the manager's m_bUseBackBtn flag is set to
			// true.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_ClickInduce_Back_2:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(true);
			GameObject trainingObject = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(global::appMgr.eUIType.Training);
			if (null == trainingObject)
			{
				global::appLog.LogError("appUIMgr.Instance.GetUI(eUIType.Squad) == null");
				return false;
			}
			RenewalTrainingUI trainingUI = trainingObject.GetComponent<RenewalTrainingUI>();
			if (null == trainingUI)
			{
				global::appLog.LogError("gobTraining.GetComponent<RenewalTrainingUI>() 가 없음.");
				return false;
			}
			TutorialAreaData areaData = new TutorialAreaData();
			Vector3 size = trainingUI.m_goBackBtn.GetComponent<BoxCollider>().size;
			areaData.vSzie = size;
			this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = trainingUI.m_goBackBtn.transform.position;
			areaData.vPos = this.m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			areaData.vPos.z = 0f;
			// The only difference from the first back step is an extra 1 unit on the area's x
			// position.
			areaData.vPos.x = areaData.vPos.x + areaData.vSzie.x / 2f + 1f;
			areaData.vPos.y = areaData.vPos.y - areaData.vSzie.y / 2f;
			areaData.AreaScreenInit();
			areaData.strText = string.Format("[FFE400]{0}", "$KeyString:UI_Sponsor_tutorial_70");
			areaData.arrowDirection = UIWidget.Pivot.BottomLeft;
			areaData.vecArrowPosition = areaData.vPos;
			areaData.vecArrowPosition.x = areaData.vecArrowPosition.x - areaData.vSzie.x * 0.35f;
			areaData.vecArrowPosition.y = areaData.vecArrowPosition.y + areaData.vSzie.y * 0.8f;
			areaData.nTextLen = 0;
			areaData.bBoxOffset = false;
			this.m_ListItemAreaData.Add(areaData);
			this.AllTargetAreaSet();
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = true;
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_Action_MissionLoad:
		{
			// Both box and background are hidden while the sponsor mission list is requested with
			// argument 1.
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			this.gobBox.SetActive(false);
			this.gobBG.SetActive(false);
			utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
			return true;
		}
		case UIRenewalTutorialMgr.Tutorial_Step.Training_Max:
			// The final step shows the box but sets its message type to None. It does not touch
			// the Next/Prev steps.
			this.gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
			this.gobBox.SetActive(true);
			this.gobBG.SetActive(false);
			return true;
		}
		// Any step not listed above is not handled by this part and returns false.
		return false;
	}
}
