/*
 * Builds the lobby's upcoming-match list. SetNextGameLive destroys the previous rows and resets
 * the counters. It then clones one MainRobbyNextItem for every match whose status is PlayBegin or
 * LoadBegin, and finishes with SetPosition. When the separate featured next match is set, the
 * first entry of the match list is left out of the rows. SetPosition sizes both backgrounds from
 * the slot count and stacks the built rows, scaled by the parent's AutoRelocator height factor
 * when one is present.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System;
using UnityEngine;
using utilCommon;

public class MainRobbyNextList : MonoBehaviour
{
	public GameObject gobTop;

	public GameObject gobNextMatchGroup;

	public GameObject gobList;

	public GameObject gobBasicItem;

	public GameObject[] gobGameItemList;

	public UISprite sprBGLeft;

	public UISprite sprBGRight;

	public UILabel lblGameLiveCount;

	private int iGameItemListcount;

	public int iableGameListcount;

	public int iMatchLiveCount;

	private float fHeightExpansion;

	public MainRobbyNextList()
	{
	}

	public void SetNextGameLive()
	{
		appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (pDataMain == null)
		{
			return;
		}
		DateTime now = DateTime.Now;
		T_MINIDATETIME timeNow;
		T_MINIDATETIME.Datetime2Minidate(ref now, out timeNow);
		T_MINIDATETIME server = pDataMain.GetServer(timeNow);
		this.iMatchLiveCount = 0;
		this.iGameItemListcount = 0;
		this.iableGameListcount = 0;
		this.lblGameLiveCount.gameObject.SetActive(false);
		// Without an AutoRelocator on the parent, fHeightExpansion keeps its earlier value. Its
		// default of 0 means no scaling in SetPosition.
		AutoRelocator comAutoRelocator = base.gameObject.transform.parent.GetComponent<AutoRelocator>();
		if (null != comAutoRelocator)
		{
			this.fHeightExpansion = comAutoRelocator.m_fHeightExpansion;
		}
		if (this.gobGameItemList.Length > 0)
		{
			// Slots left null by a previous build are skipped.
			for (int i = 0; i < this.gobGameItemList.Length; i++)
			{
				if (null != this.gobGameItemList[i])
				{
					UnityEngine.Object.Destroy(this.gobGameItemList[i].gameObject);
				}
			}
		}
		if (utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count > 0)
		{
			// With no featured match, every entry is considered. The array is sized to the full
			// count, but entries with other statuses leave null slots, which SetPosition skips.
			if (utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch == null)
			{
				TweenPosition tweenPosition = this.gobNextMatchGroup.GetComponent<TweenPosition>();
				this.iGameItemListcount = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count;
				this.gobGameItemList = new GameObject[this.iGameItemListcount];
				this.gobBasicItem.SetActive(true);
				for (int j = 0; j < utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count; j++)
				{
					T_stMatchInfo_Next item = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch[j];
					if (item.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin || item.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin)
					{
						this.iableGameListcount++;
						this.iMatchLiveCount++;
						this.gobGameItemList[j] = NGUITools.AddChild(this.gobList, this.gobBasicItem);
						// Names here are zero-based (Item00, Item01...), while the branch below
						// names from Item01 because it uses k.
						this.gobGameItemList[j].name = string.Format("Item{0}", j.ToString("00"));
						this.gobGameItemList[j].GetComponent<MainRobbyNextItem>().SetData(utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch[j]);
					}
				}
				// The group tween restarts only when at least one row was built.
				if (null != tweenPosition && this.iableGameListcount > 0)
				{
					tweenPosition.Reset();
					tweenPosition.enabled = true;
				}
				this.gobBasicItem.SetActive(false);
			}
			else if (utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count > 1)
			{
				TweenPosition tweenPosition = this.gobNextMatchGroup.GetComponent<TweenPosition>();
				this.iGameItemListcount = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count - 1;
				this.gobGameItemList = new GameObject[this.iGameItemListcount];
				this.gobBasicItem.SetActive(true);
				for (int k = 1; k < utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Count; k++)
				{
					T_stMatchInfo_Next t_stMatchInfoNext = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch[k];
					if (t_stMatchInfoNext.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin || t_stMatchInfoNext.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin)
					{
						this.gobGameItemList[k - 1] = NGUITools.AddChild(this.gobList, this.gobBasicItem);
						this.gobGameItemList[k - 1].name = string.Format("Item{0}", k.ToString("00"));
						this.gobGameItemList[k - 1].GetComponent<MainRobbyNextItem>().SetData(utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch[k]);
						this.iableGameListcount++;
						this.iMatchLiveCount++;
					}
				}
				if (null != tweenPosition && this.iableGameListcount > 0)
				{
					tweenPosition.Reset();
					tweenPosition.enabled = true;
				}
				this.gobBasicItem.SetActive(false);
				// The extra increment also counts the skipped first entry, whatever its status.
				// For example, 4 entries with 2 eligible after the first give iMatchLiveCount 3.
				this.iMatchLiveCount++;
			}
			appLog.Log(string.Concat("iableGameListcount : ", this.iableGameListcount));
			appLog.Log(string.Concat("iMatchLiveCount : ", this.iMatchLiveCount));
			this.SetPosition();
		}
	}

	/// <summary>
	/// Background height is 150 plus 53 per slot, null slots included, so 3 slots give 309. The
	/// right background copies the left's x and z scale. x is half the left background's x plus 10.
	/// Only placed rows advance iPlacedCount, so skipped slots leave no gap.
	/// </summary>
	public void SetPosition()
	{
		float fItemY = 0f;
		float fItemX = 0f;
		int iPlacedCount = 0;
		float fBGHeight = 0f;
		fItemX = this.sprBGLeft.transform.localPosition.x / 2f + 10f;
		if (this.iGameItemListcount > 0)
		{
			fBGHeight = 150 + this.iGameItemListcount * 53;
			this.sprBGLeft.transform.localScale = new Vector3(this.sprBGLeft.transform.localScale.x, fBGHeight, this.sprBGLeft.transform.localScale.z);
			this.sprBGRight.transform.localScale = new Vector3(this.sprBGLeft.transform.localScale.x, fBGHeight, this.sprBGLeft.transform.localScale.z);
		}
		float fBaseY = this.gobBasicItem.transform.localPosition.y;
		for (int i = 0; i < this.iGameItemListcount; i++)
		{
			if (null == this.gobGameItemList[i])
			{
				continue;
			}
			if (this.fHeightExpansion != 0f)
			{
				// With a factor the whole offset is scaled. For example, base -20, second placed
				// row and factor 1.5 give (-20 + 53) * 1.5 = 49.5.
				fItemY = (fBaseY + iPlacedCount * 53) * this.fHeightExpansion;
			}
			else
			{
				fItemY = fBaseY + iPlacedCount * 53;
			}
			this.gobGameItemList[i].transform.localPosition = new Vector3(fItemX, fItemY, this.gobGameItemList[i].transform.localPosition.z);
			iPlacedCount++;
		}
	}
}
