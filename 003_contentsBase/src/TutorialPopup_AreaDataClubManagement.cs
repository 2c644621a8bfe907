/*
 * Builds the highlight boxes, arrows and message text for the club-management part of the
 * tutorial. SetTutorial_ClubManagment handles each step in the same way. It records the next and
 * previous step on the UIRenewalTutorialMgr singleton, toggles the gobBox and gobBG overlays, and
 * finds the on-screen control to point at. It converts that control's world position into
 * tutorial-local space by moving gob_TargetPos there and reading back its localPosition. The
 * resulting TutorialAreaData is filled in, passed through AreaScreenInit to derive its rectangles,
 * appended to m_ListItemAreaData, and then AllTargetAreaSet runs. Steps that wait for a real
 * button press attach a SendMessage to that button, aimed at OnClickCheck on this object.
 */
using UnityEngine;


/// <summary>
/// 튜토리얼 팝업 출력에 필요한 데이터
/// </summary>
public class TutorialAreaData
{
	/// <summary>
	/// Centre of the highlighted area; AreaScreenInit spreads vSzie equally around it on both axes.
	/// </summary>
	public Vector3 vPos;
	/// <summary>
	/// Width in x and height in y; AreaScreenInit reads only these two components.
	/// </summary>
	public Vector3 vSzie;
	/// <summary>
	/// AreaScreenInit stores this as (left, bottom, right, top) in x, y, z, w, which is not the
	/// same order as vScreen.
	/// </summary>
	public Vector4 v4range;

	public string msg;

	/// <summary>
	/// Each step below builds this with string.Format and NGUI colour tags. The constructor's
	/// placeholder remains only in areas whose step leaves it unset and turns bText off.
	/// </summary>
	public string strText; //실제 나온넘
	public UIWidget.Pivot arrowDirection;
	/// <summary>
	/// Depending on the step, this starts either from vPos after its shifts or from gob_TargetPos's
	/// unshifted localPosition, and is then nudged by fractions of vSzie.
	/// </summary>
	public Vector3 vecArrowPosition;
	/// <summary>
	/// Only ever 99999, set by AreaScreenInit, or 0, set by each step in this file that shows text.
	/// </summary>
	public int		nTextLen;
	
	/// <summary>
	/// AreaScreenInit forces bText and bBox back to true and bBoxMax to false, so a step that wants
	/// any of them changed must assign it after that call.
	/// </summary>
	public bool	bText;
	public bool bBox;
	public bool	bBoxMax;

	public int		AreaStep;
	public int		CurrentLocationStep;
	
	public int		cntHandSign;
	public bool		bFindTarget;

	/// <summary>
	/// Unlike bBox and bText, AreaScreenInit does not touch this, so a value set before or after
	/// that call stays; the Save step clears it for the confirm-button area.
	/// </summary>
	public bool bBoxOffset;
	public bool bArrow;
	public bool bBack;
	public Vector4 vScreen;
	public Vector3  OffSetArrow;
	public Vector3	Handsignoffset;
	public string     targetSprite;
	public bool bSpit;
	public int nSpitSize;
	public GameObject UseForceEventTarget;
	public string UseForceEventFuction;
	public int		slot;
	public bool bSpitMax;

	/// <summary>
	/// Everything is on by default and the direction is Center, which draws no arrow.
	/// </summary>
	public TutorialAreaData()
	{
		// AreaScreenInit sets bBox and bText to true again, while bBoxOffset, bArrow and bBack
		// keep these values unless a step changes them.
		bBox = true;
		bBoxOffset = true;
		bText = true;
		bArrow = true;
		bBack = true;
		// Placeholder that is shown only if no step overwrites strText.
		strText = "Text!!!";
		arrowDirection = UIWidget.Pivot.Center;
	}

	/// <summary>
	/// Derives v4range and vScreen from vPos and vSzie, so both must be assigned before the call.
	/// It also resets nTextLen and the text and box flags. Example on a 1280x720 applied screen
	/// (half 640x360), with vPos (100, 50) and vSzie (200, 90): left 0, right 200, bottom 5, top
	/// 95, and vScreen becomes (0, 95, 200, 5).
	/// </summary>
	public void AreaScreenInit()
	{
		Vector2 ScreenWorldSize;
		GameObject gobScrollView;
		ScreenWorldSize = appConfig.GetAppliedScreen();

		// Reset on every call, so a step's own nTextLen value has to be written after this method
		// returns.
		nTextLen = 99999;

		bText = true;
		bBox = true;
		bBoxMax = false;

		// Looked up by object name across the whole scene; when it is found, the computed range
		// below is replaced.
		gobScrollView = UnityEngine.GameObject.Find("pnl_Scroll View");

		// An edge takes the screen-half value only when the centre itself lies beyond that half.
		// Otherwise it is the centre plus or minus half the size, so a box whose centre is on
		// screen but whose edge overhangs keeps the overhang. Example: width 1280, vPos.x 600 and
		// vSzie.x 200 give a right edge of 700, past 640.
		if(vPos.x > ScreenWorldSize.x/2)
			v4range.z = ScreenWorldSize.x/2;
		else
			v4range.z = vPos.x + vSzie.x / 2;

		if(vPos.x < -(ScreenWorldSize.x/2))
			v4range.x = -(ScreenWorldSize.x/2 );
		else
			v4range.x = vPos.x - vSzie.x / 2;

		if(vPos.y > ScreenWorldSize.y/2)
			v4range.w = ScreenWorldSize.y/2;
		else
			v4range.w = vPos.y + vSzie.y / 2;

		// A centre below minus half the screen height pins the bottom edge there.
		// Explain_SelectSkill places its centre 20 below that line, so on a 720-high screen its
		// bottom becomes -360.
		if(vPos.y < -(ScreenWorldSize.y/2))
			v4range.y = -(ScreenWorldSize.y/2 );
		else
			v4range.y = vPos.y - vSzie.y / 2;

		// vScreen is the unclamped (left, top, right, bottom) rectangle that AllTargetAreaSet and
		// TutorialItem.SetData_Area read.
		vScreen = new Vector4(vPos.x - vSzie.x / 2f, vPos.y + vSzie.y / 2f, vPos.x + vSzie.x / 2f, vPos.y - vSzie.y / 2f);

		//double miniscrollview
		if(null != gobScrollView)
		{
			// When that scroll view exists, the range becomes (0, 0, full width, full height)
			// taken from appConfig.GetScreen, replacing the clamped values; vScreen keeps the
			// unclamped rectangle computed above.
			v4range.x = 0;
			v4range.y = 0;
			v4range.z = appConfig.GetScreen().x;
			v4range.w = appConfig.GetScreen().y;
		}

	}

}
public partial class TutorialPopup : MonoBehaviour 
{
	/// <summary>
	/// Returns true when the step was handled and its visuals set up. Returns false when the step
	/// has no case here, or when a control it needs is missing, inactive or finds no matching
	/// mission. Most cases write NextTutorialStep and PrevTutorialStep and toggle the overlays
	/// before any lookup, so those changes stay in place even when false is returned.
	/// </summary>
	bool	SetTutorial_ClubManagment(UIRenewalTutorialMgr.Tutorial_Step Step)//클럽 경영
	{
		switch( Step )
		{
		// If the sponsor mission screen is not open, remembers it in NextUIType and shows a popup
		// whose two buttons both call GotoUI on this object. If the screen is already open, calls
		// OnClickBox at once; no area is added in either path.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_1:
		{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_MissionPageExplain_1;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(true);
				gobBG.SetActive(false);
				
				GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
				if(null == ui)
				{
					NextUIType = appMgr.eUIType.SponsorMission_Mission;
					appMgr.appUIMgr.Instance.AttachPopupUI(null,"$KeyString:UI_Pop_title_3","$KeyString:UI_Sponsor_tutorial_155", this.gameObject,"GotoUI",this.gameObject,"GotoUI",appMgr.E_EffectSoundType.AlertAlarm);
				}
				else
				{
					OnClickBox();
				}


				
				return true;
		}
		// Points at the first child of the season mission list, using a fixed 200x90 box rather
		// than a measured size.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_MissionPageExplain_1:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_MissionPageExplain_2;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			// With OnClick the box's SendMessage fires on a click, and NextTutorialStep already
			// names the follow-up step. Steps that wait on a real button hide the box instead.
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(true);
			

			GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
			if(null == ui)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
				return false;
			}

			Sponsor pSponsor = ui.GetComponent<Sponsor>();
			if(null == pSponsor)
			{
				appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
				return false;
			}

			SponsorMissionInfo pSponsorMissionInfo = pSponsor.m_pSponsorMission.m_pSponsorMissionInfo;

			TutorialAreaData TutorialArea = new TutorialAreaData();


			Vector3 vecSize = new Vector3(200,90,0);
			TutorialArea.vSzie = vecSize;
			
			// gob_TargetPos is shared scratch space. Setting its world position and then reading
			// localPosition converts the point into the tutorial's local space, and each case
			// overwrites it.
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionInfo.gobSeasonMissionList.transform.GetChild(0).gameObject.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;



			// Only x and y feed the rectangles, so depth is zeroed.
			TutorialArea.vPos.z = 0;
		
			TutorialArea.AreaScreenInit();
			
			// Three lines: the first is tinted FFE400 and the other two are white; the $KeyString
			// values are handed on unchanged by this method.
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}\n{2}","$KeyString:UI_Sponsor_tutorial_6","$KeyString:UI_Sponsor_tutorial_7","$KeyString:UI_Sponsor_tutorial_8");
			TutorialArea.arrowDirection = UIWidget.Pivot.Left;

			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			// The arrow sits right of and above the centre; with the 200x90 size it moves +120 in
			// x and +27 in y.
			TutorialArea.vecArrowPosition.x += TutorialArea.vSzie.x * 0.6f;
			
			TutorialArea.vecArrowPosition.y += TutorialArea.vSzie.y * 0.3f;
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			// Runs only after the new area is in m_ListItemAreaData; the same order holds in every
			// case below.
			AllTargetAreaSet();

			
			return true;
		}

		// Explains a daily mission item in the mission list; a box click advances to
		// ClickInduce_MissionDetailInfo.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_MissionPageExplain_2:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_MissionDetailInfo;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(true);

			
			GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
			if(null == ui)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
				return false;
			}
			
			Sponsor sponsor = ui.GetComponent<Sponsor>();
			if(null == sponsor)
			{
				appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
				return false;
			}

			GameObject gobCheck = null;
			SponsorMissionList pSponsorMissionList = sponsor.m_pSponsorMission.m_pSponsorMissionList;
			// Picks the first child of the reusable list root that has a SponsorMissionItem, is a
			// DAILY mission and has reward state INCOMPLETE. If none qualifies, the step returns
			// false after the overlays were already toggled, and no area is added.
			for(int i=0; i<pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; ++i)
			{
				SponsorMissionItem pSponsorMissionItem = pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
				if(null == pSponsorMissionItem)
					continue;
				if(pSponsorMissionItem.m_byMissionType != (byte)SPONSOR_MISSION_TYPE.DAILY)
					continue;
				if(pSponsorMissionItem.m_stSponsorMission.m_isReward != (byte)SPONSOR_REWARD_TYPE.INCOMPLETE)
					continue;

				gobCheck = pSponsorMissionItem.gameObject;
				break;
			}

			if(null == gobCheck)
				return false;

		
			TutorialAreaData TutorialArea = new TutorialAreaData();
			
			// The size comes from the block background's localScale, not from a collider.
			Vector3 vecSize = gobCheck.GetComponent<SponsorMissionItem>().gobBlockBg.transform.localScale;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobCheck.transform.position;

			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;



			TutorialArea.vPos.z = 0;
			// Moves vPos half a size right and down. Because AreaScreenInit spreads vSzie around
			// vPos, the item's own position becomes the box's top-left corner.
			TutorialArea.vPos.x += TutorialArea.vSzie.x/2;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}","$KeyString:UI_Sponsor_tutorial_9","$KeyString:UI_Sponsor_tutorial_10");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopLeft;
			// The arrow is anchored to the item's unshifted position, then moved right by a
			// twelfth of the width and down by a full height.
			TutorialArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vecArrowPosition.z = 0;
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x/12);
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y*1);
		
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
		}
		// Highlights the active button of the first daily incomplete mission, using the same
		// search as MissionPageExplain_2. The box is hidden and NextTutorialStep is NoInput, so
		// this setup sets no follow-up step itself.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_MissionDetailInfo:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(true);

			GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
			if(null == ui)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
				return false;
			}
			
			Sponsor pSponsor = ui.GetComponent<Sponsor>();
			if(null == pSponsor)
			{
				appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
				return false;
			}

			GameObject gobCheck = null;
			SponsorMissionList pSponsorMissionList = pSponsor.m_pSponsorMission.m_pSponsorMissionList;
			for(int i=0; i<pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; ++i)
			{
				SponsorMissionItem pSponsorMissionItem = pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
				if(null == pSponsorMissionItem)
					continue;
				if(pSponsorMissionItem.m_byMissionType != (byte)SPONSOR_MISSION_TYPE.DAILY)
					continue;
				if(pSponsorMissionItem.m_stSponsorMission.m_isReward != (byte)SPONSOR_REWARD_TYPE.INCOMPLETE)
					continue;

				gobCheck = pSponsorMissionItem.ibtnActive.gameObject;
				break;
			}

			if(null == gobCheck)
				return false;


			TutorialAreaData TutorialArea = new TutorialAreaData();
			// Routes the real button's OnClick to OnClickCheck on this object, with value type
			// ThisGameObject. The component is added each time this step is set up.
			SendMessage pSendMessage = gobCheck.AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";

			// The BoxCollider size gives the clickable area; here vPos stays at the button's own
			// position, with no half-size shift.
			Vector3 vecSize = gobCheck.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobCheck.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
	
			TutorialArea.vPos.z = 0;

			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_11");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopRight;
			
			TutorialArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vecArrowPosition.z = 0;
			// Arrow offsets from the button's position: -40% of the width in x and -80% of the
			// height in y.
			TutorialArea.vecArrowPosition.x -= (TutorialArea.vSzie.x*0.4f );
			
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y*0.8f);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
		}
		// Waits on the GoTo button of the sponsor mission popup, found by its instantiated object
		// name. The overlays are toggled before the search, so a failed search leaves them that
		// way.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_GoTo_1:
		{
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

			GameObject obBtn = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
			if(null == obBtn)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			SponsorMissionPopup pSponsorMissionPopup = obBtn.GetComponent<SponsorMissionPopup>();
			if(null == pSponsorMissionPopup)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}


			TutorialAreaData TutorialArea = new TutorialAreaData();
		
			SendMessage pSendMessage = pSponsorMissionPopup.ibtnGoTo.gameObject.AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";
			
			Vector3 vecSize = pSponsorMissionPopup.ibtnGoTo.gameObject.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnGoTo.gameObject.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

			TutorialArea.vPos.z = 0;
			// Same half-size shift as MissionPageExplain_2: the button's position becomes the
			// top-left of the box.
			TutorialArea.vPos.x += TutorialArea.vSzie.x/2;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			


			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}","$KeyString:UI_Sponsor_tutorial_12","$KeyString:UI_Sponsor_tutorial_13");
			TutorialArea.arrowDirection = UIWidget.Pivot.BottomLeft;
			TutorialArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vecArrowPosition.z = 0;
			// Arrow offsets from the unshifted button position: +40% of the width and +20% of the
			// height.
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x*0.4f );
			
			TutorialArea.vecArrowPosition.y += (TutorialArea.vSzie.y*0.2f);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
		}
		
		// Highlights the first child of the lobby's club-management group that has a UIButton.
		// Children without one are skipped, and finding none returns false.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_ClubManagment_1:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.SetActive(false);
			gobBG.SetActive(true);

			GameObject gobMainRobby = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby);
			if(null == gobMainRobby)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
				return false;
			}
			RenewalMainRobby pRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
			if(null == pRobby)
			{
				appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
				return false;
			}
			
			GameObject gobBtn = null;
			
			for(int iLoop = 0; iLoop<pRobby.gobClubManagement.transform.childCount; ++iLoop)
			{
				if(null != pRobby.gobClubManagement.transform.GetChild(iLoop).GetComponent<UIButton>())
				{
					gobBtn = pRobby.gobClubManagement.transform.GetChild(iLoop).gameObject;
					break;
				}
			}
			
			if(null == gobBtn)
			{
				appLog.LogError(" null == gobBtn ");
				return false;
			}

			TutorialAreaData TutorialArea = new TutorialAreaData();
		
			SendMessage pSendMessage = gobBtn.AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";
			
			Vector3 vecSize = gobBtn.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBtn.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			
			
			TutorialArea.vPos.z = 0;
			// Moves the centre left by half the width less 40. Example: width 160 shifts x by -40,
			// while width 80 leaves it unchanged.
			TutorialArea.vPos.x -= (TutorialArea.vSzie.x/2)-40;
			
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_70");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopLeft;
			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			// The arrow starts from the shifted centre: +30% of the width in x and a full height
			// down.
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x*0.3f);
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y*1);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
		// Searches the Clubmanagement menu's MenuList for the entry whose data has m_byScene equal
		// to FormationList. Entries without a UIMenuSubItem are skipped.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_ClubManagment_2:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			
			GameObject gobMainRobby = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Clubmanagement);
			if(null == gobMainRobby)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
				return false;
			}
			UIMenuSub pRobby = gobMainRobby.GetComponent<UIMenuSub>();
			if(null == pRobby)
			{
				appLog.LogError("gobMainRobby.GetComponent<RenewalMainRobby>() 가 없음.");
				return false;
			}
			
			GameObject gobBtn = null;
			
			for(int iLoop = 0; iLoop<pRobby.MenuList.Length; ++iLoop)
			{
				UIMenuSubItem subitem = pRobby.MenuList[iLoop].GetComponent<UIMenuSubItem>();
				if(null == subitem)
					continue;
				if(subitem.GetData().m_byScene == (byte)appMgr.eUIType.FormationList)
				{
					gobBtn = subitem.gameObject;
					break;
				}
			
			}
			
			if(null == gobBtn)
			{
				appLog.LogError(" null == gobOriItem ");
				return false;
			}
			
			TutorialAreaData TutorialArea = new TutorialAreaData();
			
			SendMessage pSendMessage = gobBtn.AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";
			
			Vector3 vecSize = gobBtn.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobBtn.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			
			
			TutorialArea.vPos.z = 0;
			// Same half-size shift as the other button steps, so the menu entry's position is the
			// box's top-left.
			TutorialArea.vPos.x += TutorialArea.vSzie.x/2;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_14");
			TutorialArea.arrowDirection = UIWidget.Pivot.Left;
			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x*0.55f);
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y*0.2f);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
		// A text-only explanation whose area has zero size; a box click advances to
		// ClubManagment_SelectSkill.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Explain_SelectSkill:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_SelectSkill;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(false);

			
			TutorialAreaData TutorialArea = new TutorialAreaData();
			TutorialArea.vSzie = new Vector3(0,0,0);
			// Example on a 1280x720 applied screen: vPos is (641, -380). AreaScreenInit then gives
			// v4range (641, -360, 640, -380), and the arrow point below is (641, -400).
			TutorialArea.vPos = new Vector3(appConfig.GetAppliedScreen().x/2 + 1,-appConfig.GetAppliedScreen().y/2-20,0);
			
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}","$KeyString:UI_Sponsor_tutorial_15","$KeyString:UI_Sponsor_tutorial_16");
			TutorialArea.arrowDirection = UIWidget.Pivot.Center;
			TutorialArea.vecArrowPosition = new Vector3(TutorialArea.vPos.x,TutorialArea.vPos.y - TutorialArea.vSzie.y-20,0);
			
			TutorialArea.nTextLen = 0;

			// Cleared after AreaScreenInit; cleared before it, the flag would be set back to true.
			TutorialArea.bBox = false;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
		}
		// Outlines the skill choices in comCreate with no text; the step fails when comCreate is
		// inactive.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_SelectSkill:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

			gobBox.SetActive(false);
			gobBG.SetActive(true);

			GameObject gobPanel = GameObject.Find("pnl_TeamInfoMe(Clone)");
			if(null == gobPanel)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			TeamInfoMe pMgr = gobPanel.GetComponent<TeamInfoMe>();
			if(null == pMgr)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}

			if(!pMgr.comCreate.gameObject.activeSelf)
				return false;

			TutorialAreaData TutorialArea = new TutorialAreaData();

			// The width is 23.2% of the applied screen width per item, and the height is the first
			// item's collider height plus 20. Example: 1280 wide with 3 items gives a width of
			// 890.88.
			Vector3 vecSize = new Vector3(appConfig.GetAppliedScreen().x * 0.232f * pMgr.comCreate.m_ItemList.Count,pMgr.comCreate.m_ItemList[0].GetComponent<BoxCollider>().size.y+20,1);
			TutorialArea.vSzie = vecSize;

			TutorialArea.vPos = new Vector3(appConfig.GetAppliedScreen().x/2,-appConfig.GetAppliedScreen().y/2-20,0);
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMgr.comCreate.m_ItemList[0].transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vPos.z = 0;
			// x is pinned to half the applied screen width, and y comes from the first item
			// lowered by half its collider height. Example: width 890.88 at x 640 gives left
			// 194.56 and right 1085.44, because 640 is not greater than 640.
			TutorialArea.vPos.x = appConfig.GetAppliedScreen().x/2;
			TutorialArea.vPos.y -= pMgr.comCreate.m_ItemList[0].GetComponent<BoxCollider>().size.y/2;
			

			
			TutorialArea.AreaScreenInit();

			// Set after AreaScreenInit for the same reason as bBox in Explain_SelectSkill.
			TutorialArea.bText = false;
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
		// Parks the tutorial: NextTutorialStep becomes None, the box is shown but sends no
		// message, and no area is added.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Stay_1:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
			gobBox.SetActive(true);
			gobBG.SetActive(false);
			
			return true;
		}
		// Covers the row of skill items in comBase; the step fails when comBase is inactive or its
		// skill list is empty.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_InvestSkill:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			

			gobBox.SetActive(false);
			gobBG.SetActive(true);
			
			GameObject gobPanel = GameObject.Find("pnl_TeamInfoMe(Clone)");
			if(null == gobPanel)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			TeamInfoMe pMgr = gobPanel.GetComponent<TeamInfoMe>();
			if(null == pMgr)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}

			if(!pMgr.comBase.gameObject.activeSelf)
				return false;

			if(0 >= pMgr.comBase.comInfo.m_listComSkillItem.Count)
				return false;

			
			TutorialAreaData TutorialArea = new TutorialAreaData();

			// The width is one item's collider width times the item count, and the height is one
			// item's collider height.
			Vector3 vecSize = new Vector3(pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.x *pMgr.comBase.comInfo.m_listComSkillItem.Count,pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.y,1);
			TutorialArea.vSzie = vecSize;
			


			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMgr.comBase.comInfo.m_listComSkillItem[0].transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			



			TutorialArea.vPos.z = 0;
			// Moves the centre from the first item to the middle of the row, less 5. Example: 4
			// items 100 wide give a size of 400 and x += 195.
			TutorialArea.vPos.x += pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.x/2*pMgr.comBase.comInfo.m_listComSkillItem.Count-5;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}","$KeyString:UI_Sponsor_tutorial_17","$KeyString:UI_Sponsor_tutorial_18");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopRight;
			
			// The arrow uses the first item's unshifted position: +20% of the width in x and a
			// full height down.
			TutorialArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vecArrowPosition.z = 0;
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x/5);
			
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y * 1);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
		// Explains the reset button in comBase.comInfo; a box click advances to
		// ClubManagment_Save, and the step fails when comBottom.gobBase is inactive.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Explain_InvestCancel:
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Save;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.OnClick;
			gobBox.SetActive(true);
			gobBG.SetActive(true);
			
			GameObject gobPanel = GameObject.Find("pnl_TeamInfoMe(Clone)");
			if(null == gobPanel)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			TeamInfoMe pMgr = gobPanel.GetComponent<TeamInfoMe>();
			if(null == pMgr)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}

			if(!pMgr.comBottom.gobBase.activeSelf)
				return false;
			
			
			TutorialAreaData TutorialArea = new TutorialAreaData();
			
			Vector3 vecSize = pMgr.comBase.comInfo.gobResetBtn.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMgr.comBase.comInfo.gobResetBtn.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

			TutorialArea.vPos.z = 0;
			TutorialArea.vPos.x += (TutorialArea.vSzie.y*0.5f);
			TutorialArea.vPos.y -= TutorialArea.vSzie.y*0.5f;
	
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_165");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopRight;
			
			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			// Arrow offsets from the shifted centre: -30% of the width and -80% of the height.
			TutorialArea.vecArrowPosition.x -= (TutorialArea.vSzie.x*0.3f);
			
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y * 0.8f);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
		// Adds two areas. The first is a box with text on the confirm button, taken from
		// comBottom's ObjectData. The second is a text-free box over the skill list and reset
		// button. Both buttons route their clicks to OnClickCheck.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Save:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			
			GameObject gobPanel = GameObject.Find("pnl_TeamInfoMe(Clone)");
			if(null == gobPanel)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}
			TeamInfoMe pMgr = gobPanel.GetComponent<TeamInfoMe>();
			if(null == pMgr)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}

			if(!pMgr.comBottom.gobBase.activeSelf)
				return false;

			
			TutorialAreaData TutorialArea = new TutorialAreaData();
			
			SendMessage pSendMessage = pMgr.comBottom.gobBase.GetComponent<ObjectData>().GetObject((int)TeamInfoMe.BOTTOM_LIST.BUTTON_CHECK).AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";
			

			Vector3 vecSize = pMgr.comBottom.gobBase.GetComponent<ObjectData>().GetObject((int)TeamInfoMe.BOTTOM_LIST.BUTTON_CHECK).GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			

			// The arrow below reads gob_TargetPos before it is moved to comInfo for the second
			// area, so these reads must keep this order.
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMgr.comBottom.gobBase.GetComponent<ObjectData>().GetObject((int)TeamInfoMe.BOTTOM_LIST.BUTTON_CHECK).transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vPos.x += TutorialArea.vSzie.x/2;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_19");
			TutorialArea.arrowDirection = UIWidget.Pivot.BottomRight;
			
			TutorialArea.vecArrowPosition = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			TutorialArea.vecArrowPosition.z = 0;
			// Only x is offset here; the arrow's y stays at the button's position.
			TutorialArea.vecArrowPosition.x += (TutorialArea.vSzie.x/5);
			
			TutorialArea.nTextLen = 0;


			// AreaScreenInit leaves bBoxOffset alone, so clearing it after the call takes effect.
			TutorialArea.bBoxOffset= false;
			
			m_ListItemAreaData.Add(TutorialArea);


			TutorialAreaData TutorialArea2 = new TutorialAreaData();
					
			// The width is three skill-item widths whatever the list's count, and the height is
			// one item's height plus the reset button's height.
			Vector3 vecSkillListSize = new Vector3(pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.x *3,pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.y +pMgr.comBase.comInfo.gobResetBtn.GetComponent<BoxCollider>().size.y,1);
			TutorialArea2.vSzie = vecSkillListSize;
						
						
						
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pMgr.comBase.comInfo.transform.position;
			TutorialArea2.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
						
						
						
						
			TutorialArea2.vPos.z = 0;
			// Shifts x to the middle of those three items, less 5; items 100 wide give +145.
			TutorialArea2.vPos.x += pMgr.comBase.comInfo.m_listComSkillItem[0].GetComponent<BoxCollider>().size.x/2*3-5;
			TutorialArea2.vPos.y -= TutorialArea2.vSzie.y/2;
					
			TutorialArea2.AreaScreenInit();
						
			// Turned off after AreaScreenInit, so this area draws its box without text.
			TutorialArea2.bText = false;
			
			m_ListItemAreaData.Add(TutorialArea2);
			SendMessage pSendMessage2 = pMgr.comBase.comInfo.gobResetBtn.AddComponent<SendMessage>();
			pSendMessage2.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage2.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage2.gobEventTarget = this.gameObject;
			pSendMessage2.strMethodName = "OnClickCheck";


			AllTargetAreaSet();
			
			return true;
			
		}
		// Same GoTo button setup as ClickInduce_GoTo_1, with different text and arrow offsets.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_ClickInduce_GoTo_2:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.NoInput;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			
			GameObject obBtn = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
			if(null == obBtn)
			{
				appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
				return false;
			}

			SponsorMissionPopup pSponsorMissionPopup = obBtn.GetComponent<SponsorMissionPopup>();
			if(null == pSponsorMissionPopup)
			{
				appLog.LogError("pSponsorMissionPopup == null 없음");
				return false;
			}

			
			TutorialAreaData TutorialArea = new TutorialAreaData();

			SendMessage pSendMessage = pSponsorMissionPopup.ibtnGoTo.gameObject.AddComponent<SendMessage>();
			pSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
			pSendMessage.enumMesageValueType = SendMessage.eSendMessageValueType.ThisGameObject;
			pSendMessage.gobEventTarget = this.gameObject;
			pSendMessage.strMethodName = "OnClickCheck";
			
			Vector3 vecSize = pSponsorMissionPopup.ibtnGoTo.gameObject.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pSponsorMissionPopup.ibtnGoTo.gameObject.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;



			TutorialArea.vPos.z = 0;
			
			TutorialArea.vPos.x += TutorialArea.vSzie.x/2;
			TutorialArea.vPos.y -= TutorialArea.vSzie.y/2;
			
			
			
			TutorialArea.AreaScreenInit();
			
			TutorialArea.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}","$KeyString:UI_Sponsor_tutorial_20","$KeyString:UI_Sponsor_tutorial_22");
			TutorialArea.arrowDirection = UIWidget.Pivot.BottomLeft;
			
			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			// Arrow offsets from the shifted centre: -35% of the width and +80% of the height.
			TutorialArea.vecArrowPosition.x -= (TutorialArea.vSzie.x*0.35f );

			TutorialArea.vecArrowPosition.y += TutorialArea.vSzie.y*0.8f;
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}
	// Same open-or-continue logic as LocationIdentify_SponsorMission_1, but both overlays are
	// hidden and the next step is ClubManagment_GetReward.
	case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_2:
	{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_GetReward;
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
				
				gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
				gobBox.SetActive(false);
				gobBG.SetActive(false);
				
				GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
				if(null == ui)
				{
					NextUIType = appMgr.eUIType.SponsorMission_Mission;
					appMgr.appUIMgr.Instance.AttachPopupUI(null,"$KeyString:UI_Pop_title_3","$KeyString:UI_Sponsor_tutorial_155", this.gameObject,"GotoUI",this.gameObject,"GotoUI",appMgr.E_EffectSoundType.AlertAlarm);
				}
				else
				{
					OnClickBox();
				}
				
				return true;
	}

	// Finds the active button of the first daily incomplete mission, as
	// ClickInduce_MissionDetailInfo does, but attaches no SendMessage and sets NextTutorialStep to
	// None.
	case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_GetReward:
		{	
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;
			
			gobBox.SetActive(false);
			gobBG.SetActive(true);

			GameObject ui = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
			if(null == ui)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Mission) == null");
				return false;
			}
			
			Sponsor pSponsor = ui.GetComponent<Sponsor>();
			if(null == pSponsor)
			{
				appLog.LogError("gobSponsor.GetComponent<Sponsor>() 가 없음.");
				return false;
			}
			
			GameObject gobCheck = null;
			SponsorMissionList pSponsorMissionList = pSponsor.m_pSponsorMission.m_pSponsorMissionList;
			for(int i=0; i<pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.childCount; ++i)
			{
				SponsorMissionItem pSponsorMissionItem = pSponsorMissionList.GetComponent<ReusableItemList>().m_gobListRoot.transform.GetChild(i).GetComponent<SponsorMissionItem>();
				if(null == pSponsorMissionItem)
					continue;
				if(pSponsorMissionItem.m_byMissionType != (byte)SPONSOR_MISSION_TYPE.DAILY)
					continue;
				if(pSponsorMissionItem.m_stSponsorMission.m_isReward != (byte)SPONSOR_REWARD_TYPE.INCOMPLETE)
					continue;

				gobCheck = pSponsorMissionItem.ibtnActive.gameObject;
				break;
			}

			if(null == gobCheck)
				return false;

			TutorialAreaData TutorialArea = new TutorialAreaData();
			
			
			Vector3 vecSize = gobCheck.GetComponent<BoxCollider>().size;
			TutorialArea.vSzie = vecSize;
			// The box grows by 10 in each dimension, and its centre then moves 5 left and 5 up.
			// Example: a 100x40 button at (0, 0) becomes 110x50 with edges at x -60 and 50 and y
			// -20 and 30.
			TutorialArea.vSzie.x += 10;
			TutorialArea.vSzie.y += 10;

			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = gobCheck.transform.position;
			TutorialArea.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;

			TutorialArea.vPos.z = 0;
			TutorialArea.vPos.x -= 5;
			TutorialArea.vPos.y += 5;
		
			TutorialArea.AreaScreenInit();
			
			
			TutorialArea.strText = string.Format("[FFE400]{0}","$KeyString:UI_Sponsor_tutorial_23");
			TutorialArea.arrowDirection = UIWidget.Pivot.TopRight;
			
			TutorialArea.vecArrowPosition = TutorialArea.vPos;
			TutorialArea.vecArrowPosition.x -= (TutorialArea.vSzie.x*0.3f);
			
			TutorialArea.vecArrowPosition.y -= (TutorialArea.vSzie.y*0.8f);
			
			TutorialArea.nTextLen = 0;
			
			
			m_ListItemAreaData.Add(TutorialArea);
			
			
			AllTargetAreaSet();
			
			return true;
			
		}

		// Hides both overlays and returns true without changing the recorded steps or adding an
		// area.
		case UIRenewalTutorialMgr.Tutorial_Step.ClubManagment_Max:
		{
			gobBox.GetComponent<SendMessage>().enumMesageType = SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			
			return true;

		}
		}
				
				// Any step without a case here returns false, with no overlay or step changed.
				return false;
	}

}
