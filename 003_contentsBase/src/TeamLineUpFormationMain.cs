/*
 * Builds and animates the formation screen's slide-out player panel. GetFormationPickItem creates
 * one pick item under the pick panel on first use and returns the cached object after that, while
 * AddFormationBase adds a new base panel on every call. Start sets team-colour visibility from the
 * World Nations Cup flag and starts a coroutine that records the side panel's resting position.
 * ShowPlayers and HidePlayers tween between that position and 200 units to its left, and
 * EndHidePlayersAni snaps the panel back and clears the flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeamLineUpFormationMain : MonoBehaviour
{
	public UILabel comTeamWork;

	public GameObject gobForamtionBasePanel;

	public FormationTop11 comFormationTop11Object;

	public FormationSub comFormationSubObject;

	public GameObject gobFormationPickPanel;

	public GameObject gobFormationPickItem;

	public GameObject m_pTeamColor;

	public PlayerInfoSmall m_pCurPlayerInfoSmall;

	public GameObject m_pHelpGK;

	public GameObject gobFormationSide;

	public GameObject gobShowPlayers;

	public UISprite sprStateIcon;

	public bool isShowPlyers;

	public bool isClickShow;

	public Vector3 oriPosition = new Vector3(0f, 0f, 0f);

	public GameObject GetFormationPickItem()
	{
		// Unity's null comparison also counts a destroyed object as null, so a destroyed pick item
		// is rebuilt from the prefab on the next call.
		if (null == this.gobFormationPickItem)
		{
			GameObject original = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_PlayerInfoSmall", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			this.gobFormationPickItem = NGUITools.AddChild(this.gobFormationPickPanel, original);
			if (null != this.gobFormationPickItem.GetComponent<UIPanel>())
			{
				// Destroy is deferred to the end of the frame, so the UIPanel still exists for the
				// rest of this call.
				UnityEngine.Object.Destroy(this.gobFormationPickItem.GetComponent<UIPanel>());
			}
			this.gobFormationPickItem.AddComponent<PickItem>();
			// NGUI sends touch events through colliders, so with this off the pick item takes no
			// clicks.
			this.gobFormationPickItem.GetComponent<BoxCollider>().enabled = false;
			this.gobFormationPickItem.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
			// Only z is changed. The x and y values set by AddChild are kept.
			this.gobFormationPickItem.transform.localPosition = new Vector3(this.gobFormationPickItem.transform.localPosition.x, this.gobFormationPickItem.transform.localPosition.y, -100f);
		}
		return this.gobFormationPickItem;
	}

	public GameObject AddFormationBase()
	{
		GameObject original = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_FormationBase", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		// Each call overwrites the field with the new child. A panel added earlier stays in the
		// hierarchy.
		this.gobForamtionBasePanel = NGUITools.AddChild(base.gameObject, original);
		this.gobForamtionBasePanel.transform.localPosition = new Vector3(0f, 0f, -1f);
		return this.gobForamtionBasePanel;
	}

	private void Start()
	{
		if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			this.m_pTeamColor.SetActive(false);
		}
		else
		{
			this.m_pTeamColor.SetActive(true);
		}
		base.StartCoroutine("OnEnableAutoRelocator");
	}

	private IEnumerator OnEnableAutoRelocator()
	{
		// oriPosition stays at the zero vector until this frame ends. A ShowPlayers call before
		// then would tween from (0,0,0) to (-200,0,0) rather than from the panel's real position.
		yield return new WaitForEndOfFrame();
		this.oriPosition = new Vector3(this.gobFormationSide.transform.localPosition.x, this.gobFormationSide.transform.localPosition.y, this.gobFormationSide.transform.localPosition.z);
		yield break;
	}

	private void ReserveClick()
	{
		// Both flags always flip together here, so one click opens the panel and the next closes
		// it.
		if (!this.isShowPlyers)
		{
			this.isShowPlyers = true;
			this.isClickShow = true;
			this.ShowPlayers();
		}
		else
		{
			this.isShowPlyers = false;
			this.isClickShow = false;
			this.HidePlayers();
		}
	}

	public void ShowPlayers()
	{
		this.sprStateIcon.spriteName = "Btn_Close";
		TweenPosition tweenSide = this.gobFormationSide.GetComponent<TweenPosition>();
		this.gobShowPlayers.SetActive(true);
		tweenSide.from = new Vector3(this.oriPosition.x, this.oriPosition.y, this.oriPosition.z);
		// Example: a rest position of (320,40,0) slides to (120,40,0).
		tweenSide.to = new Vector3(this.oriPosition.x - 200f, this.oriPosition.y, this.oriPosition.z);
		// With the callback name cleared, the tween calls nothing when it finishes.
		tweenSide.callWhenFinished = string.Empty;
		// Reset puts the tween back to its start, so enabling it replays the slide from `from`
		// even if an earlier tween was still running.
		tweenSide.Reset();
		tweenSide.enabled = true;
		if (null != this.gobShowPlayers.GetComponent<FormationPlayers>().gobBasic && this.gobShowPlayers.GetComponent<FormationPlayers>().gobBasic.activeSelf)
		{
			this.gobShowPlayers.GetComponent<FormationPlayers>().gobBasic.SetActive(false);
		}
	}

	public void HidePlayers()
	{
		this.sprStateIcon.spriteName = "Btn_SeeMore";
		TweenPosition tweenSide = this.gobFormationSide.GetComponent<TweenPosition>();
		// This is the reverse of ShowPlayers. gobShowPlayers stays active and isShowPlyers is left
		// unchanged here.
		tweenSide.from = new Vector3(this.oriPosition.x - 200f, this.oriPosition.y, this.oriPosition.z);
		tweenSide.to = new Vector3(this.oriPosition.x, this.oriPosition.y, this.oriPosition.z);
		tweenSide.callWhenFinished = string.Empty;
		tweenSide.Reset();
		tweenSide.enabled = true;
	}

	public void EndHidePlayersAni()
	{
		this.sprStateIcon.spriteName = "Btn_SeeMore";
		this.isShowPlyers = false;
		this.isClickShow = false;
		// Snaps straight to the recorded rest position whatever point the tween has reached.
		this.gobFormationSide.transform.localPosition = new Vector3(this.oriPosition.x, this.oriPosition.y, this.oriPosition.z);
		this.gobShowPlayers.SetActive(false);
	}
}
