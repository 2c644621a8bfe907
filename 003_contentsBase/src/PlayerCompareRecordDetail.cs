/*
 * Builds a side-by-side record comparison for two player ids by cloning a section template once
 * per record type and stacking the copies downward. For each section, AddToList fills the row
 * titles and left values from the left player, then the right values, and AddToListBigger yields
 * one -1/0/1 marker per row. The four parallel lists then go to that section's
 * PlayerCompareRecordDetailParent. Both helpers read the same Record table and substitute an empty
 * record, after logging, when a player id is missing. The goalkeeper flag swaps the last three
 * rows of the Current and Total sections and shortens the Award section.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using utilCommon;

public class PlayerCompareRecordDetail : MonoBehaviour {

	public GameObject gobBasicParentItem;

	/// <summary>
	/// Holds each created section in creation order; SetData never clears it, so a second call
	/// appends new sections after the existing ones.
	/// </summary>
	public List<PlayerCompareRecordDetailParent>	listComStatsParent = new List<PlayerCompareRecordDetailParent>();

	/// <summary>
	/// Current and Total rows read season statistics and get comparison markers, while Award rows
	/// read top-rank counts and get none.
	/// </summary>
	public enum eRecordDetailType
	{
		Current = 0,
		Total,
		Award,
	}

	public void	SetData(long n64LeftPlayer, long n64RightPlayer, bool bGK)
	{
		// Section index; it also multiplies the 269-unit vertical step, so sections land at 0,
		// -269 and -538 relative to the template.
		int nCount = 0;
		AddDetalParentItem(nCount, "$KeyString:UI_PlayerInformation_info_17", n64LeftPlayer, n64RightPlayer, eRecordDetailType.Current, bGK);
		++nCount;
		AddDetalParentItem(nCount, "$KeyString:UI_PlayerInformation_info_16", n64LeftPlayer, n64RightPlayer, eRecordDetailType.Total, bGK);
		++nCount;

		// While this flag is set, only the Current and Total sections are built.
		if(!appUIMgr.Instance.m_flagWorldNationsCup)
		{
			AddDetalParentItem(nCount, "$KeyString:UI_PlayerInformation_info_19", n64LeftPlayer, n64RightPlayer, eRecordDetailType.Award, bGK);
			++nCount;
		}

		// Hidden only after all clones exist, so the clones are copied from an active template and
		// stay visible.
		gobBasicParentItem.SetActive(false);
	}

	/// <summary>
	/// Collects four parallel lists for one section and hands them to a new clone of the section
	/// template. Row i of each list must describe the same statistic, so AddToList and
	/// AddToListBigger have to emit rows in the same order.
	/// </summary>
	void	AddDetalParentItem(int nCount, string strTitle, long n64LeftPlayer, long n64RightPlayer, eRecordDetailType type, bool bGK)
	{
		List<string> listTitle			= new List<string>();
		List<string> listLeftVal		= new List<string>();
		List<string> listRightVal		= new List<string>();
		List<short> listBiggerVal		= new List<short>();

		AddToList(listTitle, listLeftVal, n64LeftPlayer, type, bGK);
		// Passing null for the titles keeps them from being added a second time by the right
		// player's call.
		AddToList(null, listRightVal, n64RightPlayer, type, bGK);
		// For the Award type this list stays empty.
		AddToListBigger(listBiggerVal, n64LeftPlayer, n64RightPlayer, type, bGK);

		GameObject gob = NGUITools.AddChild(this.gameObject, gobBasicParentItem);
		PlayerCompareRecordDetailParent parent = gob.GetComponent<PlayerCompareRecordDetailParent>();
		parent.SetData(strTitle, listTitle, listLeftVal, listRightVal, listBiggerVal, type);

		Vector3 vPos = gobBasicParentItem.transform.localPosition;
		// Offset from the template's own position, not from the previous section, so order follows
		// nCount alone.
		vPos.y -= 269*nCount;
		gob.transform.localPosition = vPos;

		listComStatsParent.Add(parent);


		// The parent only reads these lists inside SetData and keeps no reference to them, so
		// clearing them here leaves the built rows unchanged.
		listBiggerVal.Clear();
		listRightVal.Clear();
		listLeftVal.Clear();
		listTitle.Clear();
	}

	/// <summary>
	/// Appends one display string per row for a single player, plus title keys when listTitle is
	/// non-null. Current and Total each give 7 rows, and Award gives 4 rows for outfield players or
	/// 2 for goalkeepers.
	/// </summary>
	void	AddToList(List<string> listTitle, List<string> listValue, long n64Player, eRecordDetailType type, bool bGK)
	{
		appDataRecord		pRecord				= (appDataRecord)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0L);

		PlayerInfoRecord pPlayerRecord;
		// A missing id is logged and replaced with a default-constructed record, so the section
		// still builds with default values.
		if(false == pRecord.m_dicPlayerRecord.TryGetValue (n64Player, out pPlayerRecord))
		{
			appLog.LogError(n64Player.ToString() + ":: 선수 정보를 DWH에서 찾을 수 없습니다." );
			pPlayerRecord = new PlayerInfoRecord();
		}

		switch(type)
		{
		case eRecordDetailType.Current:
			{
				if(null != listTitle)
				{
					listTitle.Add("$KeyString:UI_PlayerInformation_info_9");
					listTitle.Add("$KeyString:UI_PlayerInformation_info_10");
					listTitle.Add("$KeyString:standing_regular_playerrecord_4");
					listTitle.Add("$KeyString:UI_BoradCasting_BA_27");

					if(false == bGK)
					{
						listTitle.Add("$KeyString:UI_TeamInformation_record_9");
						listTitle.Add("$KeyString:UI_TeamInformation_record_10");
						listTitle.Add("$KeyString:UI_BoradCasting_BA_21");
					}
					else
					{
						listTitle.Add("$KeyString:UI_BoradCasting_BA_22");
						listTitle.Add("$KeyString:UI_PlyerList_menu_16");
						listTitle.Add("$KeyString:UI_TeamInformation_record_8");
					}
				}

				// 게임수(출장/결장)
				string strValue = string.Format("{0}({1})", pPlayerRecord.m_currSeasonRecord.m_usMatchs, pPlayerRecord.m_currSeasonRecord.m_usSubstitution_Ins);
				// Matches with substitute appearances in parentheses; 20 matches and 3 substitute
				// appearances show as "20(3)".
				listValue.Add(strValue);
				// 평점
				float fValue = pPlayerRecord.m_currSeasonRecord.m_usMatchs != 0 ? pPlayerRecord.m_currSeasonRecord.m_fRatings / pPlayerRecord.m_currSeasonRecord.m_usMatchs : 0F;
				// The average rating is the summed ratings divided by matches and is 0 when there
				// are no matches; for example, 150.0 over 20 matches shows "7.5".
				listValue.Add(fValue.ToString("0.0"));
				// MOM
				listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usManOfMatchs.ToString());
				// 퇴장
				listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usRedCards.ToString());

				if(false == bGK)
				{
					// 골
					listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usGoals.ToString());
					// 어시스트
					listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usAssists.ToString());
					// 인터셉트
					listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usIntercepts.ToString());
				}
				else
				{
					// 선방
					listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usGoodDefences.ToString());
					// 실점
					listValue.Add(pPlayerRecord.m_currSeasonRecord.m_usGKConceed.ToString());
					// 경기당실점
					float fGKScore = pPlayerRecord.m_currSeasonRecord.m_usMatchs != 0 ? (float)pPlayerRecord.m_currSeasonRecord.m_usGKConceed / pPlayerRecord.m_currSeasonRecord.m_usMatchs : 0F;
					// Goals conceded per match are rounded to one decimal through decimal, whose
					// default rounding sends midpoints to even; 25 over 20 matches is 1.25, which
					// becomes 1.2. A value that is already zero skips the rounding.
					fGKScore = fGKScore != 0? (float)System.Decimal.Round((decimal)fGKScore, 1) : 0F;
					listValue.Add(fGKScore.ToString("0.0"));
				}
			}	
			break;
		// Same rows and order as Current, read from the all-seasons record instead.
		case eRecordDetailType.Total:
			{
				if(null != listTitle)
				{
					listTitle.Add("$KeyString:UI_PlayerInformation_info_9");
					listTitle.Add("$KeyString:UI_PlayerInformation_info_10");
					listTitle.Add("$KeyString:standing_regular_playerrecord_4");
					listTitle.Add("$KeyString:UI_BoradCasting_BA_27");

					if(false == bGK)
					{
						listTitle.Add("$KeyString:UI_TeamInformation_record_9");
						listTitle.Add("$KeyString:UI_TeamInformation_record_10");
						listTitle.Add("$KeyString:UI_BoradCasting_BA_21");
					}
					else
					{
						listTitle.Add("$KeyString:UI_BoradCasting_BA_22");
						listTitle.Add("$KeyString:UI_PlyerList_menu_16");
						listTitle.Add("$KeyString:UI_TeamInformation_record_8");
					}
				}


				// 게임수(출장/결장)
				string strValue = string.Format("{0}({1})", pPlayerRecord.m_totalSeasonRecord.m_usMatchs, pPlayerRecord.m_totalSeasonRecord.m_usSubstitution_Ins);
				// Same matches(substitute appearances) format as the Current case.
				listValue.Add(strValue);
				// 평점
				float fValue = pPlayerRecord.m_totalSeasonRecord.m_usMatchs != 0 ? pPlayerRecord.m_totalSeasonRecord.m_fRatings / pPlayerRecord.m_totalSeasonRecord.m_usMatchs : 0F;
				listValue.Add(fValue.ToString("0.0"));
				// MOM
				listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usManOfMatchs.ToString());
				// 퇴장
				listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usRedCards.ToString());

				if(false == bGK)
				{
					// 골
					listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usGoals.ToString());
					// 어시스트
					listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usAssists.ToString());
					// 인터셉트
					listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usIntercepts.ToString());
				}
				else
				{
					// 선방
					listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usGoodDefences.ToString());
					// 실점
					listValue.Add(pPlayerRecord.m_totalSeasonRecord.m_usGKConceed.ToString());
					// 경기당실점
					float fGKScore = pPlayerRecord.m_totalSeasonRecord.m_usMatchs != 0 ? (float)pPlayerRecord.m_totalSeasonRecord.m_usGKConceed / pPlayerRecord.m_totalSeasonRecord.m_usMatchs : 0F;
					// Same per-match rounding as in the Current case, so 1.25 also shows as 1.2
					// here.
					fGKScore = fGKScore != 0? (float)System.Decimal.Round((decimal)fGKScore, 1) : 0F;
					listValue.Add(fGKScore.ToString("0.0"));
				}
			}
			break;
		// Titles here are plain codes rather than localization keys, because
		// PlayerCompareRecordDetailParent matches these exact strings to pick each award's rank
		// category.
		case eRecordDetailType.Award:
			{
				if(null != listTitle)
				{
					listTitle.Add("MOM");
					if(false == bGK)
					{
						listTitle.Add("GOAL");
						listTitle.Add("ASSIST");
						listTitle.Add("INTERCEPT");
					}else{
						listTitle.Add("GOODDEFENCES");
					}
				}

				// MOM
				listValue.Add(pPlayerRecord.m_TopRanks.nManOfMatch.ToString());

				if(false == bGK)
				{
					//골
					listValue.Add(pPlayerRecord.m_TopRanks.nGoal.ToString());
					//어시스트
					listValue.Add(pPlayerRecord.m_TopRanks.nAssist.ToString());
					//인터셉트
					listValue.Add(pPlayerRecord.m_TopRanks.nIntercept.ToString());
				}else{
					//선방
					listValue.Add(pPlayerRecord.m_TopRanks.nGoodDefense.ToString());
				}
			}
			break;
		}
	}

	/// <summary>
	/// Adds one marker per Current or Total row, in the same order as AddToList: -1 when the left
	/// value is larger, 1 when the right is larger, and 0 when they are equal. Award sections get
	/// no markers.
	/// </summary>
	void	AddToListBigger(List<short> listBigger, long n64LeftPlayer, long n64RightPlayer, eRecordDetailType type, bool bGK)
	{
		if(type != eRecordDetailType.Award)
		{
			// Looks up both players again with the same empty-record fallback, so marker count
			// still matches row count when an id is missing.
			appDataRecord		pRecord				= (appDataRecord)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0L);

			PlayerInfoRecord pLeftPlayerRecord;
			if(false == pRecord.m_dicPlayerRecord.TryGetValue (n64LeftPlayer, out pLeftPlayerRecord))
			{
				appLog.LogError(n64LeftPlayer.ToString() + ":: 선수 정보를 DWH에서 찾을 수 없습니다." );
				pLeftPlayerRecord = new PlayerInfoRecord();
			}
			PlayerInfoRecord pRightPlayerRecord;
			if(false == pRecord.m_dicPlayerRecord.TryGetValue (n64RightPlayer, out pRightPlayerRecord))
			{
				appLog.LogError(n64RightPlayer.ToString() + ":: 선수 정보를 DWH에서 찾을 수 없습니다." );
				pRightPlayerRecord = new PlayerInfoRecord();
			}

			T_stStatistics_PlayerRecord stLeftStatistics;
			T_stStatistics_PlayerRecord stRightStatistics;

			if(eRecordDetailType.Current == type)
			{
				stLeftStatistics = pLeftPlayerRecord.m_currSeasonRecord;
				stRightStatistics = pRightPlayerRecord.m_currSeasonRecord;
			}else{
				stLeftStatistics = pLeftPlayerRecord.m_totalSeasonRecord;
				stRightStatistics = pRightPlayerRecord.m_totalSeasonRecord;
			}

			// Compares the sum of matches and substitute appearances, although the row shows them
			// separately; 20+3 against 22+0 gives 23 against 22, so the marker is -1.
			BiggerCompare(listBigger,  stLeftStatistics.m_usMatchs + stLeftStatistics.m_usSubstitution_Ins,  stRightStatistics.m_usMatchs + stRightStatistics.m_usSubstitution_Ins);
			// Compares the summed ratings, not the per-match averages shown in this row.
			BiggerCompare(listBigger,  stLeftStatistics.m_fRatings,  stRightStatistics.m_fRatings);
			BiggerCompare(listBigger,  stLeftStatistics.m_usManOfMatchs,  stRightStatistics.m_usManOfMatchs);
			// Every statistic uses the same direction, so a larger red-card count also earns -1
			// for the left side.
			BiggerCompare(listBigger,  stLeftStatistics.m_usRedCards,  stRightStatistics.m_usRedCards);

			if(false == bGK)
			{
				BiggerCompare(listBigger,  stLeftStatistics.m_usGoals,  stRightStatistics.m_usGoals);
				BiggerCompare(listBigger,  stLeftStatistics.m_usAssists,  stRightStatistics.m_usAssists);
				BiggerCompare(listBigger,  stLeftStatistics.m_usIntercepts,  stRightStatistics.m_usIntercepts);
			}
			else
			{
				BiggerCompare(listBigger,  stLeftStatistics.m_usGoodDefences,  stRightStatistics.m_usGoodDefences);

				// Uses the same rounding as the displayed per-match value, so the marker agrees
				// with the shown text.
				float fGKScoreL = stLeftStatistics.m_usMatchs != 0 ? (float)stLeftStatistics.m_usGKConceed / stLeftStatistics.m_usMatchs : 0F;
				fGKScoreL = fGKScoreL != 0? (float)System.Decimal.Round((decimal)fGKScoreL, 1) : 0F;

				float fGKScoreR = stRightStatistics.m_usMatchs != 0 ? (float)stRightStatistics.m_usGKConceed / stRightStatistics.m_usMatchs : 0F;
				fGKScoreR = fGKScoreR != 0? (float)System.Decimal.Round((decimal)fGKScoreR, 1) : 0F;

				// The order here (good defences, conceded, per-match conceded) matches the
				// goalkeeper titles and values.
				BiggerCompare(listBigger,  stLeftStatistics.m_usGKConceed,  stRightStatistics.m_usGKConceed);
				BiggerCompare(listBigger,  fGKScoreL, fGKScoreR);
			}
		}
	}

	/// <summary>
	/// Integer counts widen implicitly to float. If either value is NaN, no branch matches and 0 is
	/// added.
	/// </summary>
	void BiggerCompare(List<short> listBigger, float fLeftValue, float fRightValue)
	{
		short nValue = 0;

		if(fLeftValue == fRightValue)
		{
			nValue = 0;
		}else if(fLeftValue > fRightValue){
			nValue = -1;
		}else if(fLeftValue < fRightValue){
			nValue = 1;
		}

		listBigger.Add(nValue);
	}
}
