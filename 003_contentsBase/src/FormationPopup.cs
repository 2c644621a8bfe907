/*
 * Shows a formation picker for one chosen squad player. SetData takes the clicked team member row
 * and remembers its player info. It then calls CreateFormationPopupItems, which clones one starter
 * or substitute marker per player onto a fixed screen grid. Markers report clicks back through
 * FormationPopupItemClicked, which swaps the chosen player with the clicked one in the tactics
 * data and in the SquadUI line-up, swaps the two markers' name labels, then starts the fade-out.
 * DestroyAnimation is the exit path for both a swap and the back key, and the m_IsAnimate flag
 * keeps it from starting twice.
 */
using UnityEngine;
using System;
using System.Linq;
using contentsBase;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;

public class FormationPopup : MonoBehaviour
{
	public GameObject gobBasicParent;
	public GameObject gobCenterParent;
	public GameObject gobTop11BasicItem;
	public GameObject gobSubBasicItem;
	/// <summary>
	/// Marker of the player the popup was opened for; it is highlighted when created and gets the
	/// other player's name after a swap.
	/// </summary>
	public FormationPopupItemBase comSelectPopupItem;

	/// <summary>
	/// Player info read from the row passed to SetData; every click is compared with this player
	/// and swapped against it.
	/// </summary>
	private T_stPlayerInfo m_SelectItemInfo;
	/// <summary>
	/// Set when the fade-out starts, so that any later call to DestroyAnimation returns at once.
	/// </summary>
	private bool m_IsAnimate = false;

	/// <summary>
	/// Maps a line-up slot to the local position of its marker. Starting slots form a grid: x picks
	/// the line, from 178 for the LOC_D slots to 594 for the LOC_F slots, and y picks the lane,
	/// from -99 to -427 in steps of 82. LOC_START sits alone at (80, -263), so LOC_MCR lands at
	/// (386, -345). Substitutes share x 740 and step down by 60 from -135, so SUB_4 lands at (740,
	/// -315).
	/// </summary>
	private Vector3 GetLoctionPos(eLocationPlayer type)
	{
		Vector3 result;

		switch (type)
		{
		case eLocationPlayer.LOC_START: result = new Vector3(80, -263, 0); break;
		case eLocationPlayer.LOC_DL: result = new Vector3(178, -99, 0); break;
		case eLocationPlayer.LOC_DCL: result = new Vector3(178, -181, 0); break;
		case eLocationPlayer.LOC_DCC: result = new Vector3(178, -263, 0); break;
		case eLocationPlayer.LOC_DCR: result = new Vector3(178, -345, 0); break;
		case eLocationPlayer.LOC_DR: result = new Vector3(178, -427, 0); break;
		case eLocationPlayer.LOC_DML: result = new Vector3(282, -99, 0); break;
		case eLocationPlayer.LOC_DMCL: result = new Vector3(282, -181, 0); break;
		case eLocationPlayer.LOC_DMCC: result = new Vector3(282, -263, 0); break;
		case eLocationPlayer.LOC_DMCR: result = new Vector3(282, -345, 0); break;
		case eLocationPlayer.LOC_DMR: result = new Vector3(282, -427, 0); break;
		case eLocationPlayer.LOC_ML: result = new Vector3(386, -99, 0); break;
		case eLocationPlayer.LOC_MCL: result = new Vector3(386, -181, 0); break;
		case eLocationPlayer.LOC_MCC: result = new Vector3(386, -263, 0); break;
		case eLocationPlayer.LOC_MCR: result = new Vector3(386, -345, 0); break;
		case eLocationPlayer.LOC_MR: result = new Vector3(386, -427, 0); break;
		case eLocationPlayer.LOC_AML: result = new Vector3(490, -99, 0); break;
		case eLocationPlayer.LOC_AMCL: result = new Vector3(490, -181, 0); break;
		case eLocationPlayer.LOC_AMCC: result = new Vector3(490, -263, 0); break;
		case eLocationPlayer.LOC_AMCR: result = new Vector3(490, -345, 0); break;
		case eLocationPlayer.LOC_AMR: result = new Vector3(490, -427, 0); break;
		case eLocationPlayer.LOC_FL: result = new Vector3(594, -99, 0); break;
		case eLocationPlayer.LOC_FCL: result = new Vector3(594, -181, 0); break;
		case eLocationPlayer.LOC_FCC: result = new Vector3(594, -263, 0); break;
		case eLocationPlayer.LOC_FCR: result = new Vector3(594, -345, 0); break;
		case eLocationPlayer.LOC_FR: result = new Vector3(594, -427, 0); break;
		case eLocationPlayer.SUB_1: result = new Vector3(740, -135, 0); break;
		case eLocationPlayer.SUB_2: result = new Vector3(740, -195, 0); break;
		case eLocationPlayer.SUB_3: result = new Vector3(740, -255, 0); break;
		case eLocationPlayer.SUB_4: result = new Vector3(740, -315, 0); break;
		case eLocationPlayer.SUB_5: result = new Vector3(740, -375, 0); break;
		case eLocationPlayer.SUB_6: result = new Vector3(740, -435, 0); break;
		case eLocationPlayer.SUB_7: result = new Vector3(740, -495, 0); break;
		// Any other value logs an error and puts the marker at the parent's origin.
		default:
			{
				appLog.LogError("eLocationPlayer 값이 잘못됬습니다.  : " + type);
				result = new Vector3(0, 0, 0);
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// Entry point. gob must be a row whose first child holds a TeamMembersItem, or the lookup
	/// throws. The popup is moved to z -300 before the markers are built, and the tutorial step is
	/// shown last.
	/// </summary>
	public void SetData(GameObject gob)
	{
		if (null == gob)
		{
			appLog.LogError("선택된 TeamMemberItem을 찾을 수 없습니다.");
			return;
		}

		m_SelectItemInfo = gob.transform.GetChild(0).GetComponent<TeamMembersItem>().m_pPlayerInfo;
		gameObject.transform.localPosition = new Vector3(0, 0, -300);

		CreateFormationPopupItems();

		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_03_06_PlayerManage_Position_Change);
	}

	/// <summary>
	/// Builds one marker per player in the player table. Each player's slot comes from its serial,
	/// and SquadUI decides whether that slot counts as starting eleven or substitute. Starters are
	/// cloned from gobTop11BasicItem under gobBasicParent, substitutes from gobSubBasicItem under
	/// gobCenterParent, and players in any other slot get no marker.
	/// </summary>
	private void CreateFormationPopupItems()
	{
		appDataPlayer AppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Player, 0);

		// Returning here skips both the line-up and the template cleanup at the end, so the
		// templates stay in the scene.
		if (null == AppDataPlayer.DicPlayerInfo)
		{
			appLog.LogError("appDataPlayer 정보가 없습니다.");
			return;
		}

		if (appUIMgr.Instance.m_flagWorldNationsCup)
		{
			SquadUI TeamLineUp = appUIMgr.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>();

			foreach (var item in AppDataPlayer.DicPlayerInfo.Values.ToList())
			{
				eLocationPlayer eLocation = UIDefineInfo.GetPlayerTacticsLocation(item.m_stPlayerInfoBasic.m_serialPlayer);
				SquadUI.E_LocationType eLocationType = TeamLineUp.GetLocationType(eLocation);
				if (SquadUI.E_LocationType.TOP11 == eLocationType)
				{
					GameObject gobItem = NGUITools.AddChild(gobBasicParent, gobTop11BasicItem);
					gobItem.transform.localPosition = GetLoctionPos(eLocation);
					gobItem.GetComponent<FormationPopupTop11Item>().SetData(item);

					// The marker for the player the popup was opened for is highlighted and kept
					// as comSelectPopupItem.
					if (m_SelectItemInfo == item)
					{
						SetSelectPopupItem(gobItem.GetComponent<FormationPopupItemBase>());
					}
				}
				else if (SquadUI.E_LocationType.SUB == eLocationType)
				{
					GameObject gobItem = NGUITools.AddChild(gobCenterParent, gobSubBasicItem);
					gobItem.transform.localPosition = GetLoctionPos(eLocation);
					FormationPopupSubItem subItem = gobItem.GetComponent<FormationPopupSubItem>();
					subItem.SetData(item);

					if (m_SelectItemInfo == item)
					{
						SetSelectPopupItem(gobItem.GetComponent<FormationPopupItemBase>());
					}
				}
				else
				{
					continue;
				}
			}
		}
		else
		{
			SquadUI TeamLineUp = appUIMgr.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>();

			foreach (var item in AppDataPlayer.DicPlayerInfo.Values.ToList())
			{
				eLocationPlayer eLocation = UIDefineInfo.GetPlayerTacticsLocation(item.m_stPlayerInfoBasic.m_serialPlayer);
				SquadUI.E_LocationType eLocationType = TeamLineUp.GetLocationType(eLocation);
				if (SquadUI.E_LocationType.TOP11 == eLocationType)
				{
					GameObject gobItem = NGUITools.AddChild(gobBasicParent, gobTop11BasicItem);
					gobItem.transform.localPosition = GetLoctionPos(eLocation);
					gobItem.GetComponent<FormationPopupTop11Item>().SetData(item);

					if (m_SelectItemInfo == item)
					{
						SetSelectPopupItem(gobItem.GetComponent<FormationPopupItemBase>());
					}
				}
				else if (SquadUI.E_LocationType.SUB == eLocationType)
				{
					GameObject gobItem = NGUITools.AddChild(gobCenterParent, gobSubBasicItem);
					gobItem.transform.localPosition = GetLoctionPos(eLocation);
					FormationPopupSubItem subItem = gobItem.GetComponent<FormationPopupSubItem>();
					subItem.SetData(item);

					if (m_SelectItemInfo == item)
					{
						SetSelectPopupItem(gobItem.GetComponent<FormationPopupItemBase>());
					}
				}
				else
				{
					continue;
				}
			}
		}

		// The templates are destroyed once all clones exist, so this method can build markers only
		// once per popup; a second run would clone destroyed objects.
		DestroyImmediate(gobTop11BasicItem);
		DestroyImmediate(gobSubBasicItem);
	}

	public void SetSelectPopupItem(FormationPopupItemBase com)
	{
		comSelectPopupItem = com;
		comSelectPopupItem.SelectItemOn(true);
	}

	/// <summary>
	/// Receives the clicked marker through SendMessage from FormationPopupItemBase.OnClick.
	/// Clicking the chosen player's own marker does nothing.
	/// </summary>
	private void FormationPopupItemClicked(System.Object val)
	{
		appLog.Log(val);

		FormationPopupItemBase FPItem = (FormationPopupItemBase)val;

		eLocationPlayer emSelectLocationPlayer = UIDefineInfo.GetPlayerTacticsLocation(m_SelectItemInfo.m_stPlayerInfoBasic.m_serialPlayer);

		if (m_SelectItemInfo.m_stPlayerInfoBasic.m_serialPlayer == FPItem.m_pPlayerData.m_stPlayerInfoBasic.m_serialPlayer)
		{
			appLog.Log("자기 자신을 선택했으요");
			return;
		}

		appDataPlayer AppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Player, 0);

		if (null == AppDataPlayer)
		{
			appLog.LogError("전술 선수 정보에러 에러");
			return;
		}

		long SelectPlayerSerial = m_SelectItemInfo.m_stPlayerInfoBasic.m_serialPlayer;
		long ChangePlayerSerial = FPItem.m_pPlayerData.m_stPlayerInfoBasic.m_serialPlayer;

		// The tactics table is swapped first; SquadUI then gets the same pair of serials and
		// refreshes its team-work display.
		UIDefineInfo.PlayerTacticsSwap(SelectPlayerSerial, ChangePlayerSerial);

		if (appUIMgr.Instance.m_flagWorldNationsCup)
		{
			SquadUI TeamLineUp = appUIMgr.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>();
			TeamLineUp.PlayerSwap(SelectPlayerSerial, ChangePlayerSerial);
			TeamLineUp.UpdateUI_TeamWork();
		}
		else
		{
			SquadUI TeamLineUp = appUIMgr.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>();
			TeamLineUp.PlayerSwap(SelectPlayerSerial, ChangePlayerSerial);
			TeamLineUp.UpdateUI_TeamWork();
		}


		// Only the name labels trade places; each marker keeps its m_pPlayerData and position. The
		// clicked marker now shows the chosen player in red, and the original marker shows the
		// clicked player in white.
		FPItem.comName.text = m_SelectItemInfo.m_stPlayerInfoBasic.m_strPlayerName;
		FPItem.SelectItemOn(true);

		if (null != comSelectPopupItem)
		{
			comSelectPopupItem.comName.text = FPItem.m_pPlayerData.m_stPlayerInfoBasic.m_strPlayerName;
			comSelectPopupItem.SelectItemOn(false);
		}

		// Every completed swap ends by starting the fade-out.
		DestroyAnimation();
	}

	/// <summary>
	/// Starts a one-time fade of the popup: after 0.2 s its alpha goes from 1 to 0 over 0.3 s, then
	/// the tween calls EndTweenAlphaDestroy on this object. An existing TweenAlphaEx is reused, or
	/// else one is added. Reset runs before Play so that a reused tween starts again from alpha 1.
	/// </summary>
	void DestroyAnimation()
	{
		if (m_IsAnimate)
		{
			return;
		}

		Vector3 vec = gameObject.GetComponent<BoxCollider>().center;
		vec.z = -100;
		gameObject.GetComponent<BoxCollider>().center = vec;

		m_IsAnimate = true;

		TweenAlphaEx tw = gameObject.GetComponent<TweenAlphaEx>();
		if (null == tw)
		{
			tw = gameObject.AddComponent<TweenAlphaEx>();
		}

		tw.IsStartAlphaZero = false;
		tw.from = 1;
		tw.to = 0;
		tw.delay = 0.2f;
		tw.duration = 0.3f;
		tw.Reset();
		tw.Play(true);

		tw.eventReceiver = gameObject;
		tw.callWhenFinished = "EndTweenAlphaDestroy";
	}

	void Update()
	{
		// Repeated presses during the fade are ignored by the m_IsAnimate check in
		// DestroyAnimation.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			/// 백버튼 체크
			if (appUIMgr.Instance.OnCheckBackBtn())
			{
				DestroyAnimation();
			}
		}
	}

	/// <summary>
	/// Finish callback named in DestroyAnimation; it only moves the tutorial on to the save step.
	/// </summary>
	void EndTweenAlphaDestroy()
	{
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_03_07_PlayerManage_Save);
	}
}
