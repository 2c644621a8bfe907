/*
 * Builds a vertical NGUI list of league schedule dates, then picks one date to highlight and
 * scroll to. SetScroll clears the old rows and makes one label per league-stage day from the
 * fixture start date. It clones the hidden template item once per label, or builds five rows when
 * there are fewer than five labels, or five blank rows when no season is in progress. It then
 * chooses a date: a match in the create reward state first, then a fallback match, then an earlier
 * click, then today or the last match date. It stores that day as m_FixtureLastDate and scrolls
 * with SetSpringPanel; rows report clicks through SelectDate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;

public class RenewalLeagueScheduleDateList : MonoBehaviour
{
	public UIGrid m_gd;	
	public UIPanel m_pnlScroll;
	public UIDraggablePanel m_dbpScroll;
	public UIDragPanelContents m_dbcScrollItem;

	/// <summary>
	/// Clones of the template row in grid order; null after ClearScroll, so GetScrollItemCount then
	/// returns 0.
	/// </summary>
	List<RenewalLeagueScheduleDateListItem> m_pScrollItem;
	List<string> m_sDate;
	Vector3 m_vScrollInitPos = Vector3.zero;
	Vector4 m_vScrollClipPos = Vector4.zero;
	/// <summary>
	/// Maps each date label to its T_MINIDATETIME; entries are only ever added here, so labels from
	/// earlier SetScroll calls stay.
	/// </summary>
	public Dictionary<string,T_MINIDATETIME> m_sDateTime = new Dictionary<string, T_MINIDATETIME>();
	string strMatchDay = string.Empty;
	public string m_szLastCliakDate;

	int nCount;
	/// <summary>
	/// First and last row index set by SetScroll; ClearScroll does not reset them, so
	/// nFirstGameOfDay stays 0 once a build has created rows.
	/// </summary>
	int nFirstGameOfDay = -1;
	int nLastGameOfDay = -1;
	/// <summary>
	/// Row of the selected date, used with the two fields above for the scroll offset; it keeps its
	/// previous value when no row matches.
	/// </summary>
	int iShowAbsoluteIndex;
	bool p_bClickDay = false; //날짜 버튼을 눌렀는지

	void Awake()
	{
		// Saved once so ResetScrollPos can restore the start position and clip range; the template
		// stays inactive except while rows are cloned from it.
		m_vScrollInitPos = m_dbpScroll.transform.localPosition;
		m_vScrollClipPos = m_pnlScroll.clipRange;
		m_dbcScrollItem.gameObject.SetActive(false);
	}

	public void SetScroll(List<T_stMatchInfoSchedule> infoMatch)
	{
		appLog.Log("RenewalLeagueScheduleDateList::SetScroll()");

		ClearScroll();
		
		appCommon.appDataMain data;
		// The current season decides the path: only a proceeding season builds real dates, and any
		// other state or null gives five blank rows.
		data = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

		T_stSeasonInfo pSeasonInfo = data.GetCurrentSeasonInfo();

		int endDay = 0;
		int startDay = 0;
		
		dataCommon.dataLinkBase pCompetitonTime;
		pCompetitonTime = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Stage_Time);


		List<dataCommon.IBaseData> listData = pCompetitonTime.GetLinked();
		// The first linked row of the match-schedule stage gives startDay and endDay; without one
		// they stay 0 and exactly one date is produced.
		foreach (hdCompetitonStageTime stageTime in listData)
		{
			if (stageTime.m_usStageType == (int)eStageType.eStage_League)
			{
				startDay = stageTime.m_usStartDay;
				endDay = stageTime.m_usEndDay;
				break;
			}
		}

		if(pSeasonInfo != null && pSeasonInfo.m_eStatusSeason == eStatusSeason.eSeason_Proceeding)
		{
            appLog.LogWarning("m_eStatusSeason   : " + pSeasonInfo.m_eStatusSeason);            

			m_sDate = new List<string>();

			// Inclusive range: with startDay 3 and endDay 9 the loop runs seven times, adding
			// offsets 3 through 9 to m_FixtureStartDate.
			for(int i = 0; i <= (endDay - startDay); i++)
			{
				T_MINIDATETIME curDate = T_MINIDATETIME.DateAdd(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_FixtureStartDate, i + startDay, 0, 0, 0, 0);
				// Labels are unpadded year-month-day, e.g. month 3 day 7 ends in -3-7; today's
				// label and match labels use the same format, so plain string equality works.
				strMatchDay = string.Format("{0}-{1}-{2}", curDate.nYear,curDate.nMonth,curDate.nDay);

				// Both branches add a label only when it is not yet in m_sDate, so each date
				// appears once; the dictionary guard keeps the first T_MINIDATETIME stored for a
				// label.
				if(m_sDate.Count == 0)
				{
					m_sDate.Add(strMatchDay);
					if(!m_sDateTime.ContainsKey(strMatchDay))
					{
						m_sDateTime.Add(strMatchDay, curDate);
					}					
				}
				else
				{
					bool bAlreadyListed = false;
					for( int j = 0; j < m_sDate.Count; j++)
					{
						if(m_sDate[j] == strMatchDay)
						{
							bAlreadyListed = true;
						}
					}

					if(!bAlreadyListed)
					{
						m_sDate.Add(strMatchDay);
						if(!m_sDateTime.ContainsKey(strMatchDay))
						{
							m_sDateTime.Add(strMatchDay, curDate);
						}
					}
				}
			}

			string today = string.Format("{0}-{1}-{2}", System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day);

			m_dbcScrollItem.gameObject.SetActive(true);
			m_pScrollItem = new List<RenewalLeagueScheduleDateListItem>();
			
			// selectDate is set only by a create-state match; firstCheck is set by that or by the
			// fallback match, and checkIndex is the fallback's row (0 if none).
			bool bRewardDayFound = false;
			string selectDate = string.Empty;
			bool bCheckFirst = false;
			string firstCheck = string.Empty;
			string day = string.Empty;

			int checkIndex = 0;

			//데이터가 없어 스크롤에 아무것도 없다!!
			if(m_sDate.Count == 0)
			{
				// 예외처리
				for(int i = 0; i < 5; i++)
				{
					m_pScrollItem.Add (NGUITools.AddChild (m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalLeagueScheduleDateListItem>());
					m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
					// Four-digit names keep name order equal to row order, e.g. item_0009 sorts
					// before item_0010.
					m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

					m_pScrollItem[i].m_lblDate.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
				}				
			}
			//스크롤에 데이터가 5일 미만이면 드래그 안 함
			else if(m_sDate.Count < 5 && m_sDate.Count != 0)
			{
				// Five rows are always built here; rows past the last date hide their label and
				// line, so nLastGameOfDay ends at 4 and dragging is turned off.
				for(int i = 0; i < 5; i++)
				{
					if(nFirstGameOfDay == -1)
					{
						nFirstGameOfDay = i;
					}
					nLastGameOfDay = i;
					m_pScrollItem.Add (NGUITools.AddChild (m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalLeagueScheduleDateListItem>());
					m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
					m_pScrollItem[i].name = string.Format("item_{0:D4}", i);
					
					m_dbpScroll.enabled = false;
	
					if(i < m_sDate.Count)
					{
						m_pScrollItem[i].m_lblDate.text = m_sDate[i];
						day = m_sDate [i];
					}
					else
					{
						m_pScrollItem[i].m_lblDate.gameObject.SetActive(false);
						m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
					}

					if(!bRewardDayFound)
					{
						// The scan does not depend on i, so its outcome is settled on row 0: the
						// first create-state match selects row 0 and sends its date, or else the
						// first other match becomes the fallback at row 0, and later rows change
						// nothing.
						for(int j = 0; j < infoMatch.Count; j++)
						{
							T_stMatchInfoSchedule stMatchInfo = infoMatch[j];
							strMatchDay = string.Format("{0}-{1}-{2}", stMatchInfo.m_timeMatchStart.GetnYear(),stMatchInfo.m_timeMatchStart.GetnMonth(),stMatchInfo.m_timeMatchStart.GetnDay());

							if(stMatchInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Create)
							{
								iShowAbsoluteIndex = i;

								// Sends the match date to the row's message target as
								// RecvInitScroll.
								m_pScrollItem[i].m_goSendMessage.SendMessage("RecvInitScroll", strMatchDay);
								
								bRewardDayFound = true;
								selectDate = strMatchDay;
								firstCheck = strMatchDay;
								break;
							}
							else 
							{ 
								if(!bCheckFirst )
								{
									bCheckFirst = true;
									firstCheck = strMatchDay;
									checkIndex = i;
								}
							}
						}
					}
				}
			}
			
			//일주일 보여 줄 스크롤
			else
			{
				for(int i = 0; i < m_sDate.Count; i++)
				{
					m_pScrollItem.Add (NGUITools.AddChild (m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalLeagueScheduleDateListItem>());
					m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
					m_pScrollItem[i].name = string.Format("item_{0:D4}", i);
					m_pScrollItem[i].m_lblDate.text = m_sDate[i];

					if(nFirstGameOfDay == -1)
					{
						nFirstGameOfDay = i;
					}
					nLastGameOfDay = i;

					if(i == 0)
					{
						day = m_sDate [i];
					}						

					if(!bRewardDayFound)
					{
						// Same row-0 scan as the short list, but here a fallback match must have
						// both its reward receive type and its match result invalid; if none does,
						// firstCheck stays empty.
						for(int j = 0; j < infoMatch.Count; j++)
						{
							T_stMatchInfoSchedule stMatchInfo = infoMatch[j];
							strMatchDay = string.Format("{0}-{1}-{2}", stMatchInfo.m_timeMatchStart.GetnYear(),stMatchInfo.m_timeMatchStart.GetnMonth(),stMatchInfo.m_timeMatchStart.GetnDay());

							if(stMatchInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Create)
							{
								iShowAbsoluteIndex = i;
								
								m_pScrollItem[i].m_goSendMessage.SendMessage("RecvInitScroll", strMatchDay);
								
								bRewardDayFound = true;
								selectDate = strMatchDay;
								firstCheck = strMatchDay;
								break;
							}
							else
							{ 
								if(!bCheckFirst && stMatchInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Invalid && stMatchInfo.m_eMatchResultType == eMatchResultType.eMatchResult_Invalid)
								{
									bCheckFirst = true;
									firstCheck = strMatchDay;
									checkIndex = i;
								}
							}
						}
					}
					// Lines start hidden; one of the passes below turns the selected row's line
					// on.
					m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
				}
			}

			if(!bRewardDayFound)
			{
                if(bCheckFirst)
                {
                    // The line at checkIndex is lit first, but the loop below resets every line by
                    // label, so only the row labelled firstCheck keeps one; if no label matches,
                    // all lines end off and iShowAbsoluteIndex keeps its value.
                    m_pScrollItem[checkIndex].m_sprLine.gameObject.SetActive(true);

                    // The fallback day is sent, not the date of the last match scanned.
                    m_pScrollItem[checkIndex].m_goSendMessage.SendMessage("RecvInitScroll", firstCheck);

					int iSelectedIndex = 0;
					for(int i = 0; i < m_pScrollItem.Count; i++)
					{
						if(m_pScrollItem[i].m_lblDate.text == firstCheck)
						{
							iShowAbsoluteIndex = i;

							m_pScrollItem[i].m_sprLine.gameObject.SetActive(true);
							iSelectedIndex = i;
						}
					    else
					    {
					        m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
					    }

					}
                    bCheckFirst = false;
                }
			}
			else
			{
				int iSelectedIndex = 0;
				for(int i = 0; i < m_pScrollItem.Count; i++)
				{
					// Selection goes by label text, so the highlighted row is the one whose date
					// equals the create-state match's date, which need not be the row where it was
					// found.
					if(m_pScrollItem[i].m_lblDate.text == selectDate)
					{
						iShowAbsoluteIndex = i;
						
						m_pScrollItem[i].m_sprLine.gameObject.SetActive(true);
						iSelectedIndex = i;
					}
				    else
				    {
				        m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
				    } 
				}
			}

			// Reached only when neither a create-state match nor a fallback match was found.
			if(string.Empty == firstCheck)
			{
				foreach(RenewalLeagueScheduleDateListItem pDateItem in m_pScrollItem)
				{
					// p_bClickDay is set by SelectDate and not cleared here, so a date clicked
					// before a rebuild takes precedence over today.
					if(p_bClickDay)
					{
						if(pDateItem.m_lblDate.text == ClickDay)
						{
							for(int i = 0; i < m_pScrollItem.Count; i++)
							{
								if(m_pScrollItem[i].m_lblDate.text == ClickDay)
								{
									iShowAbsoluteIndex = i;
								}
							}
							
							pDateItem.m_sprLine.gameObject.SetActive(true);
							
							pDateItem.m_goSendMessage.SendMessage("RecvInitScroll",ClickDay);
						}
						else
						{
							pDateItem.m_sprLine.gameObject.SetActive(false);
						}
					}
					else
					{
						// strMatchDay is the date of the last match scanned, or the last stage
						// date when infoMatch is empty; the first row labelled today or
						// strMatchDay gets the line and index, while the message always comes from
						// the strMatchDay row.
						if(pDateItem.m_lblDate.text == strMatchDay)
						{
							for(int i = 0; i < m_pScrollItem.Count; i++)
							{
								if(m_pScrollItem[i].m_lblDate.text == today)
								{
									m_pScrollItem[i].m_sprLine.gameObject.SetActive(true);
									
									iShowAbsoluteIndex = i;
									
									pDateItem.m_goSendMessage.SendMessage("RecvInitScroll", today);
									
									break;
								}
								else if(m_pScrollItem[i].m_lblDate.text == strMatchDay)
								{
									iShowAbsoluteIndex = i;
									
									m_pScrollItem[i].m_sprLine.gameObject.SetActive(true);
									
									pDateItem.m_goSendMessage.SendMessage("RecvInitScroll",strMatchDay);
									
									break;
								}
							}
						}
						else
						{
							pDateItem.m_sprLine.gameObject.SetActive(false);
						}
					}
				}
			}

			foreach(KeyValuePair<string,T_MINIDATETIME> pairDate in m_sDateTime)
			{
				// Takes the first entry keyed today or strMatchDay, in dictionary order, and
				// stores it with its time fields zeroed, i.e. midnight of that day.
				if(pairDate.Key == today || pairDate.Key == strMatchDay)
				{
					T_MINIDATETIME dateTime = new T_MINIDATETIME();
					if(pairDate.Key == today)
					{
						dateTime = pairDate.Value;
					}
					else if(pairDate.Key == strMatchDay)
					{
						dateTime = pairDate.Value;
					}
					dateTime.nHour = 0;
					dateTime.nMinute = 0;
					dateTime.nSecond = 0;
					dateTime.nMileSecond = 0;

					utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_FixtureLastDate = dateTime;
							
					break;
				}
			}
		
			// The template is hidden again after cloning, then Reposition lays out the new rows.
			m_dbcScrollItem.gameObject.SetActive(false);		
			m_gd.Reposition ();

			int showIndex = iShowAbsoluteIndex;
			// Keeps five rows in view: for rows 0-9 with row 8 selected, last = 1, so showIndex =
			// 8 - 3 = 5 and rows 5-9 show; row 2 gives last = 7 and stays 2. The clamp below stops
			// it going above the first row.
			int last = nLastGameOfDay - iShowAbsoluteIndex;
			
			if(last < 4)
			{
				showIndex -= 4 - last;
			}			
			
			if(showIndex < nFirstGameOfDay)
			{	
				showIndex = nFirstGameOfDay;
			}
            
			appLog.Log(string.Format("절대좌표 : {0}, iShowIndex {1}, 오늘의 첫번째경기 {2}, 오늘의 마지막경기 {3} ", iShowAbsoluteIndex, showIndex, nFirstGameOfDay, nLastGameOfDay));
			// Converts the index to one relative to the first row.
			showIndex -= nFirstGameOfDay;			
			
			SetSpringPanel(showIndex);
		}
		else
		{
			// No season, or a season not in progress: five blank rows are built and no scroll is
			// applied.
			appLog.LogError("경기 일정정보가 없다!!!   : " + (pSeasonInfo != null ? pSeasonInfo.m_eStatusSeason.ToString() : "null"));
			m_dbcScrollItem.gameObject.SetActive(true);
			m_pScrollItem = new List<RenewalLeagueScheduleDateListItem>();

			// 예외처리
			for(int i = 0; i < 5; i++)
			{
				m_pScrollItem.Add (NGUITools.AddChild (m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalLeagueScheduleDateListItem>());
				m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
				m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

				m_pScrollItem[i].m_lblDate.gameObject.SetActive(false);
				m_pScrollItem[i].m_sprLine.gameObject.SetActive(false);
			}	

			m_dbcScrollItem.gameObject.SetActive(false);		
			m_gd.Reposition ();
		}
	}

	public void ClearScroll()
	{
		appLog.Log("RenewalLeagueScheduleDateList::ClearScroll()");
		// Destroys rows from last to first so a removal never shifts an index still to be visited;
		// a null or empty list is skipped.
		if(null != m_pScrollItem && m_pScrollItem.Count > 0)
		{
			for(int i = m_pScrollItem.Count - 1 ; i >= 0; --i)
			{
				NGUITools.Destroy(m_pScrollItem[i].gameObject);
				m_pScrollItem.Remove(m_pScrollItem[i]);
			}
			m_pScrollItem.Clear();
		}		
		
		m_pScrollItem = null;
	}
	
	void ResetScrollPos()
	{
		appLog.Log("RenewalLeagueScheduleDateList::ResetScrollPos()");
		// Restores the values captured in Awake.
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}
	
	public int GetScrollItemCount()
	{
		if(null == m_pScrollItem) return 0;
		return m_pScrollItem.Count;
	}

	string ClickDay = string.Empty;
	/// <summary>
	/// Reached through SendMessage from a clicked row. Every line is hidden except on the row whose
	/// label equals str; ClickDay changes only when such a row exists and is reused by the next
	/// SetScroll.
	/// </summary>
	void SelectDate(string str)
	{
		appLog.LogWarning("SelectDate()      str: " + str);
		p_bClickDay = true;
		foreach(RenewalLeagueScheduleDateListItem pDateItem in m_pScrollItem)
		{
			if(pDateItem.m_lblDate.text == str)
			{
				ClickDay = str;
				pDateItem.m_sprLine.gameObject.SetActive(true);
			}
			else
			{
				pDateItem.m_sprLine.gameObject.SetActive(false);
			}
		}
	}
	void SetSpringPanel(int nIndex)
	{
		appLog.Log("SetSpringPanel : " + nIndex);
		
		// A SpringPanel is added on first use and reused after that.
		SpringPanel sPanel = m_pnlScroll.gameObject.GetComponent<SpringPanel>();
		
		if(null == sPanel)
		{
			sPanel = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
		}
		
		// Index 0 means the top: an active spring is retargeted to the origin, otherwise the panel
		// is moved there at once.
		if(nIndex == 0)
		{
			// Pos계산은 y가 플러스방향이며 CELLSIZE * INDEX로 한다.이상하지만 그렇게 되어있다.
			if(sPanel.enabled)
			{
				sPanel.target = new Vector3(0, 0, 0);
			}
			else
			{
				Vector3 vOldPos = m_pnlScroll.gameObject.transform.localPosition;
				
				m_pnlScroll.gameObject.transform.localPosition = new Vector3(0, 0, 0);
				Vector3 vNewPos = m_pnlScroll.gameObject.transform.localPosition;
				
				// The clip range is shifted by the opposite of the move, so the clip stays put
				// while the content moves; e.g. going from y = 120 to 0 gives a move of -120, and
				// clip.y grows by 120.
				Vector3 vMove = vNewPos - vOldPos;
				
				UIPanel pnlScroll = m_pnlScroll.GetComponent<UIPanel>();			
				Vector4 clip = pnlScroll.clipRange;
				
				clip.x -= vMove.x;
				clip.y -= vMove.y;
				
				pnlScroll.clipRange = clip;
			}			
			return ;
		}

		// Up to five dates fit without scrolling, so the panel is pinned at y = 0 and dragging is
		// disabled.
		if(m_sDate.Count < 6)
		{			
			m_pnlScroll.transform.localPosition = new Vector3(m_pnlScroll.transform.localPosition.x, 0, m_pnlScroll.transform.localPosition.z);
			m_dbpScroll.enabled = false;
		}
		else
		{
			sPanel.strength = 8;
			// Target y is cellHeight times the row index, e.g. cellHeight 60 and index 5 give 300.
			float y = m_gd.cellHeight * nIndex;
			sPanel.target = new Vector3(0, y, 0);
			sPanel.enabled = true;
			appLog.Log(string.Format("SetSprintPanel : m_sData {0}, index {1}, y {2}", m_sDate[nIndex], nIndex, y));
		}		
	}
}
