using UnityEngine;
using System;
using System.Collections.Generic;
using dataCommon;
using utilCommon;
using contentsBase;

/// <summary>
/// Builds balloon buttons for the selected entry only, reusing existing children and destroying
/// extras.
/// </summary>
public class WorldTourUIBalloonButtonControl : MonoBehaviour
{
	public GameObject BasicItem;

	public GameObject ListGroupObject;

	public WorldTourUIBalloonButtonControl()
	{
	}

	private void Awake()
	{
		this.BasicItem.SetActive(false);
	}

	public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
	{
		WorldTourUIBalloonButton worldTourUIBalloonButton = null;
		List<IBaseData> list = null;
		ushort num = 0;
		List<IBaseData> list2 = new List<IBaseData>();
		switch (eSceneType)
		{
		case WorldTourUI.SceneType.LeagueLevel:
			// Entering league level resets the team selection to index 1.
			WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex = 1;
			WorldTourDataMgr.Instance.m_DicDifficulty.TryGetValue(eLevelType, out list);
			// Throws if no league list exists for this difficulty, since TryGetValue leaves the
			// list null.
			foreach (hdSingleTourLeague current in list)
			{
				if (current.GetIndex() == WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex)
				{
					list2.Add(current);
					break;
				}
			}
			list = list2;
			break;
		case WorldTourUI.SceneType.TeamLevel:
			list = WorldTourDataMgr.Instance.GetListLeagueTeam((ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
			foreach (hdSingleTourTeam current2 in list)
			{
				ushort num2;
				ushort num3;
				ushort num4;
				WorldTourDataMgr.Instance.GetIndexTeamIndexData(current2, out num2, out num3, out num4);
				if (WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex == num4)
				{
					list2.Add(current2);
					break;
				}
			}
			list = list2;
			break;
		}
		while ((int)num < list.Count)
		{
			if (this.ListGroupObject.transform.childCount <= (int)num)
			{
				// Creates children only when reuse runs out; the template is kept inactive from
				// Awake.
				GameObject gameObject = NGUITools.AddChild(this.ListGroupObject, this.BasicItem);
				worldTourUIBalloonButton = gameObject.GetComponent<WorldTourUIBalloonButton>();
			}
			else
			{
				worldTourUIBalloonButton = this.ListGroupObject.transform.GetChild((int)num).GetComponent<WorldTourUIBalloonButton>();
			}
			worldTourUIBalloonButton.name = string.Format("item_{0}", num);
			worldTourUIBalloonButton.transform.localPosition = new Vector3(200f, -200f, worldTourUIBalloonButton.transform.localPosition.z);
			worldTourUIBalloonButton.SetData(eSceneType, eLevelType, list[(int)num], true, 50f, -1f, false);
			worldTourUIBalloonButton.gameObject.SetActive(true);
			TweenScale tweenScale = worldTourUIBalloonButton.BarSprite.gameObject.GetComponent<TweenScale>();
			if (null == tweenScale)
			{
				tweenScale = worldTourUIBalloonButton.BarSprite.gameObject.AddComponent<TweenScale>();
				tweenScale.method = UITweener.Method.EaseIn;
				tweenScale.delay = 0.25f;
				tweenScale.duration = 0.25f;
				tweenScale.from = Vector3.zero;
			}
			// The target is read after SetData sized the bar, then the bar is zeroed so it grows
			// from nothing.
			tweenScale.to = worldTourUIBalloonButton.BarSprite.transform.localScale;
			worldTourUIBalloonButton.BarSprite.transform.localScale = Vector3.zero;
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
			// The body rises 30 units into place while fading in.
			tweenPosition.from = new Vector3(worldTourUIBalloonButton.BodyGroup.transform.localPosition.x, worldTourUIBalloonButton.BodyGroup.transform.localPosition.y - 30f, worldTourUIBalloonButton.BodyGroup.transform.localPosition.z);
			tweenPosition.to = worldTourUIBalloonButton.BodyGroup.transform.localPosition;
			tweenPosition.Reset();
			tweenPosition.Play(true);
			num += 1;
		}
		while ((int)num < this.ListGroupObject.transform.childCount)
		{
			// Destroy is deferred to frame end, so childCount does not drop inside this loop.
			UnityEngine.Object.Destroy(this.ListGroupObject.transform.GetChild((int)num).gameObject);
			num += 1;
		}
	}

	private void OnDestroyItem(UITweener tw)
	{
		appLog.LogWarning(tw.gameObject.name);
		UnityEngine.Object.Destroy(tw.gameObject);
	}
}
