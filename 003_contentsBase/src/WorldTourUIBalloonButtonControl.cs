/*
 * Shows the balloon for the selected league or team on the map. SetUI picks at most one entry
 * using the selection held on the shared WorldTourUI, then reuses or clones child balloons from a
 * hidden template and lays each out through SetData. It replays the bar, fade and slide tweens on
 * each balloon and destroys any surplus children.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using dataCommon;
using utilCommon;
using contentsBase;

public class WorldTourUIBalloonButtonControl : MonoBehaviour
{
	public GameObject BasicItem;

	public GameObject ListGroupObject;

	public WorldTourUIBalloonButtonControl()
	{
	}

	private void Awake()
	{
		// The template stays hidden so only the copies made in SetUI appear.
		this.BasicItem.SetActive(false);
	}

	public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
	{
		WorldTourUIBalloonButton worldTourUIBalloonButton = null;
		List<IBaseData> list = null;
		ushort usIndex = 0;
		List<IBaseData> listSelected = new List<IBaseData>();
		switch (eSceneType)
		{
		case WorldTourUI.SceneType.LeagueLevel:
			// League level resets the team selection to 1; m_DicDifficulty must hold eLevelType,
			// or the loop meets a null list.
			WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex = 1;
			WorldTourDataMgr.Instance.m_DicDifficulty.TryGetValue(eLevelType, out list);
			foreach (hdSingleTourLeague current in list)
			{
				if (current.GetIndex() == WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex)
				{
					listSelected.Add(current);
					break;
				}
			}
			list = listSelected;
			break;
		// Team level takes the level type from the shared UI rather than eLevelType and keeps only
		// the team matching the selected team index.
		case WorldTourUI.SceneType.TeamLevel:
			list = WorldTourDataMgr.Instance.GetListLeagueTeam((ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
			foreach (hdSingleTourTeam hdTeamData in list)
			{
				ushort usDifficulty;
				ushort usLeagueIndex;
				ushort usTeamIndex;
				WorldTourDataMgr.Instance.GetIndexTeamIndexData(hdTeamData, out usDifficulty, out usLeagueIndex, out usTeamIndex);
				if (WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex == usTeamIndex)
				{
					listSelected.Add(hdTeamData);
					break;
				}
			}
			list = listSelected;
			break;
		}
		// Children are matched by position: existing ones are reused and missing ones cloned from
		// the template.
		while (usIndex < list.Count)
		{
			if (this.ListGroupObject.transform.childCount <= usIndex)
			{
				GameObject gameObject = NGUITools.AddChild(this.ListGroupObject, this.BasicItem);
				worldTourUIBalloonButton = gameObject.GetComponent<WorldTourUIBalloonButton>();
			}
			else
			{
				worldTourUIBalloonButton = this.ListGroupObject.transform.GetChild(usIndex).GetComponent<WorldTourUIBalloonButton>();
			}
			worldTourUIBalloonButton.name = string.Format("item_{0}", usIndex);
			worldTourUIBalloonButton.transform.localPosition = new Vector3(200f, -200f, worldTourUIBalloonButton.transform.localPosition.z);
			// SetData replaces this fixed direction, bar height and offset with the balloon table
			// values.
			worldTourUIBalloonButton.SetData(eSceneType, eLevelType, list[usIndex], true, 50f, -1f, false);
			worldTourUIBalloonButton.gameObject.SetActive(true);
			// Tween components are added once and reused, so only the endpoints change per call.
			// The bar grows from zero to its laid-out scale after 0.25 s, over 0.25 s.
			TweenScale tweenScale = worldTourUIBalloonButton.BarSprite.gameObject.GetComponent<TweenScale>();
			if (null == tweenScale)
			{
				tweenScale = worldTourUIBalloonButton.BarSprite.gameObject.AddComponent<TweenScale>();
				tweenScale.method = UITweener.Method.EaseIn;
				tweenScale.delay = 0.25f;
				tweenScale.duration = 0.25f;
				tweenScale.from = Vector3.zero;
			}
			tweenScale.to = worldTourUIBalloonButton.BarSprite.transform.localScale;
			worldTourUIBalloonButton.BarSprite.transform.localScale = Vector3.zero;
			// BodyGroup is zeroed first so it slides up from 30 units below to the origin while
			// fading from 0 to 1 over 0.5 s.
			worldTourUIBalloonButton.BodyGroup.transform.localPosition = Vector3.zero;
			tweenScale.Reset();
			tweenScale.Play(true);
			TweenAlphaEx tweenAlphaEx = worldTourUIBalloonButton.BodyGroup.GetComponent<TweenAlphaEx>();
			if (null == tweenAlphaEx)
			{
				tweenAlphaEx = worldTourUIBalloonButton.BodyGroup.AddComponent<TweenAlphaEx>();
				tweenAlphaEx.method = UITweener.Method.EaseIn;
				tweenAlphaEx.duration = 0.5f;
			}
			tweenAlphaEx.IsStartAlphaZero = true;
			tweenAlphaEx.from = 0f;
			tweenAlphaEx.to = 1f;
			tweenAlphaEx.Reset();
			tweenAlphaEx.Play(true);
			TweenPosition tweenPosition = worldTourUIBalloonButton.BodyGroup.GetComponent<TweenPosition>();
			if (null == tweenPosition)
			{
				tweenPosition = worldTourUIBalloonButton.BodyGroup.AddComponent<TweenPosition>();
				tweenPosition.method = UITweener.Method.EaseOut;
				tweenPosition.duration = 0.5f;
			}
			tweenPosition.from = new Vector3(worldTourUIBalloonButton.BodyGroup.transform.localPosition.x, worldTourUIBalloonButton.BodyGroup.transform.localPosition.y - 30f, worldTourUIBalloonButton.BodyGroup.transform.localPosition.z);
			tweenPosition.to = worldTourUIBalloonButton.BodyGroup.transform.localPosition;
			tweenPosition.Reset();
			tweenPosition.Play(true);
			usIndex += 1;
		}
		// Destroy is deferred to the end of the frame, so childCount and the child indices stay
		// stable while the surplus is removed.
		while (usIndex < this.ListGroupObject.transform.childCount)
		{
			UnityEngine.Object.Destroy(this.ListGroupObject.transform.GetChild(usIndex).gameObject);
			usIndex += 1;
		}
	}

	/// <summary>
	/// Logs the tweened object's name, then destroys that object.
	/// </summary>
	private void OnDestroyItem(UITweener tw)
	{
		appLog.LogWarning(tw.gameObject.name);
		UnityEngine.Object.Destroy(tw.gameObject);
	}
}
