/*
 * Wires a team line-up bottom menu's controls to an event receiver according to which menu type it
 * stands for. Init stores the type, then hands the receiver only to the list menus and SendMessage
 * components that type uses. For TeamMembers it also calls SetViewType and points the recovery
 * button at the receiver's parent. Both methods read the app UI manager's World Nations Cup flag,
 * so the wired view list and the visible one come from the same check.
 */
using UnityEngine;

public class TeamLineUpBottomMenuItem : MonoBehaviour
{
	public enum eTeamLineUpBottomMenuType
	{
		Invalid,
		TeamMembers,
		Formation,
		Strategy,
		PlayerSelect,
		TeamColor
	}

	private TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType m_eTeamLineUpBottomMenuType;

	public SendMessage comBacknumberChange;

	public FoundationUIListMenu comPlayerKindType;

	public FoundationUIListMenu comViewType;

	public FoundationUIListMenu comViewTypeWnc;

	public FoundationUIListMenu comForamtionType;

	public FoundationUIListMenu comStrategyType;

	public SendMessage comPlayerSelectAuto;

	public GameObject m_pRecoveryBtn;

	public void Init(GameObject gobEventRecv, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType type)
	{
		this.m_eTeamLineUpBottomMenuType = type;
		switch (type)
		{
		case TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamMembers:
			this.comPlayerKindType.GetEventObjtect = gobEventRecv;
			// Only one of the two view-type lists gets the receiver, the same one SetViewType
			// leaves active for this flag value.
			if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				this.comViewTypeWnc.GetEventObjtect = gobEventRecv;
			}
			else
			{
				this.comViewType.GetEventObjtect = gobEventRecv;
			}
			this.SetViewType();
			// The recovery goes to the screen the bottom menu sits on.
			this.m_pRecoveryBtn.GetComponent<SendMessage>().gobEventTarget = gobEventRecv.transform.parent.gameObject;
			break;
		case TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Formation:
			this.comForamtionType.GetEventObjtect = gobEventRecv;
			break;
		case TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Strategy:
			this.comStrategyType.GetEventObjtect = gobEventRecv;
			break;
		case TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.PlayerSelect:
			// The back-number button is hidden in both branches, and only the non-cup branch also
			// sets its event target.
			if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				this.comBacknumberChange.gameObject.SetActive(false);
			}
			else
			{
				this.comBacknumberChange.gameObject.SetActive(false);
				this.comBacknumberChange.gobEventTarget = gobEventRecv;
			}
			this.comPlayerKindType.GetEventObjtect = gobEventRecv;
			this.comPlayerSelectAuto.gobEventTarget = gobEventRecv;
			break;
		case TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamColor:
			break;
		// Invalid and any value not listed above land here and are only logged, so no component
		// gets a receiver.
		default:
			appLog.Log("하단메뉴 아이템 초기화 에러 : " + type);
			break;
		}
	}

	/// <summary>
	/// The flag is read again on each call, so calling this after the flag changes brings the two
	/// lists and the recovery button back in line with it.
	/// </summary>
	public void SetViewType()
	{
		if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			this.comViewType.gameObject.SetActive(false);
			this.comViewTypeWnc.gameObject.SetActive(true);
			this.m_pRecoveryBtn.SetActive(false);
		}
		else
		{
			this.comViewType.gameObject.SetActive(true);
			this.comViewTypeWnc.gameObject.SetActive(false);
			this.m_pRecoveryBtn.SetActive(true);
		}
	}
}
