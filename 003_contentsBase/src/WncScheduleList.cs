/*
 * Shows one day's match schedule in a recycled scrolling list, keyed by the date string
 * m_strCurrentDataTmTime. SetData looks that key up in WncMgr and shows the no-record object when
 * rows are missing. When rows exist, it sets the list's start index near the first match that
 * hasn't started by server time. For each visible slot, SetReusableItem fills the item from the
 * schedule entry and the betting dictionaries. When a slot shows the first or last row loaded so
 * far, it also asks the date list to fetch the neighbouring block of rows. UpdateData redraws
 * after more rows arrive, ClearData empties the view, and LoadBettingInfo sends the match serials
 * of an index range to the lobby server as XML.
 */
using netCommon;
using contentsBase;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using appMgr;
using appCommon;
using utilCommon;

public class WncScheduleList : MonoReusableItemSetter
{
    public enum eSchedulePageInfo
    {
        PageLoadScheduleHalf = 10,
        PageLoadSchedule = 20,
        PageLoadScheduleView = 7
    }

    public WncSchedule m_WncSchedule = null;

    public int nMaxPage = 0;
    public int m_nScheduleCurrPage = 0;
    public int m_nScheduleUpPage = 0;
    public int m_nScheduleDownPage = 0;
    public GameObject gobNorecord = null;
    public WncSceduleBettingPopup pBettingPopup = null;

    /// <summary>
    /// The list object stored in WncMgr under the current key. SetData fills it and ClearData nulls
    /// it; SetReusableItem and InitializeFinished return early while it is null.
    /// </summary>
    public List<T_stWorldcupSchedule> m_CurrentSchedule = null;
    public T_MINIDATETIME m_CurrentDataTmTime = new T_MINIDATETIME();

    /// <summary>
    /// Set by SetData when the first match not yet started sits among the last two entries or no
    /// match is upcoming. With 10 entries, j = 8 gives 7 &lt; 8, so it is true.
    /// </summary>
    public bool bListFinishedStart = false;

    /// <summary>
    /// Key into WncMgr's schedule and row dictionaries. It is also parsed back into a date in
    /// SetReusableItem, so it must keep the AsString() form.
    /// </summary>
    public string m_strCurrentDataTmTime = string.Empty;

    public GameObject gobGrid = null;
    public UIPanel pnlMain = null;

    #region SetReusableItem
    /// <summary>
    /// Returns false when no list is loaded or the index is past the loaded entries; otherwise it
    /// names, pages and fills the item and returns true.
    /// </summary>
    public override bool    SetReusableItem              (GameObject gob, int iIndex)                    
    {
        appLog.Log("SetReusableItem() - " + iIndex + ", gob =" + gob.name + ": " + gob.transform.localPosition);

        if (m_CurrentSchedule == null)
        {
            appLog.Log("날짜에 해당하는 스케쥴 정보를 찾을수 없음.");
            return false;
        }

        if (iIndex >= m_CurrentSchedule.Count)
        {
            appLog.Log("iIndex >= m_CurrentSchedule.Count");
            return false;
        }

        gob.layer = this.gameObject.layer;
        // Index 7 gives the name "flag_007".
        gob.name = String.Format("flag_{0:D3}", iIndex);

        T_MATCHKEY MatchKey = m_CurrentSchedule[iIndex].m_keyMatch;

        // Paging only runs while fewer rows are held than the date's total. The row dictionary
        // indexer throws if the key is absent; SetData checks the key before items are built.
        if ( m_CurrentSchedule.Count < WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usTotalRows)
        {
            if (m_CurrentSchedule[iIndex].m_usRowNumber == WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastUpRows
                 && WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usUpRows > 1
                 && WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastUpRows >= WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usUpRows)
            {
                // Reaching the top loaded row requests from ten rows earlier, floored at 1. With
                // last-up row 25 the request starts at 15, and with 5 it starts at 1. m_usUpRows
                // takes the same start, so it can't fire again until a new block moves the last-up
                // row.
                m_WncSchedule.m_DateList.LoadDateToList(new T_MINIDATETIME( m_strCurrentDataTmTime),
                                                        (ushort)Mathf.Max(WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastUpRows - 10,
                                                        1));
                WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usUpRows = (ushort)Mathf.Max(WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastUpRows - 10, 1);
                appLog.Log("위로 스크롤 요청 : iIndex : " + iIndex + "   a " + WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usUpRows);
            }
            else if (m_CurrentSchedule[iIndex].m_usRowNumber == WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastDownRows
                    && WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usDownRows < WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usTotalRows
                    && WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastDownRows <= WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usDownRows)
            {
                appLog.Log("아래로 스크롤 요청  " + WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usDownRows);
                // Reaching the bottom loaded row requests from the next row, capped at the total.
                // m_usDownRows moves ten ahead. With last-down 20 and total 45, the request starts
                // at 21 and m_usDownRows becomes 30.
                m_WncSchedule.m_DateList.LoadDateToList(new T_MINIDATETIME(m_strCurrentDataTmTime),
                                                        (ushort)Mathf.Min(WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastDownRows + 1,
                                                        WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usTotalRows));
                WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usDownRows = (ushort)Mathf.Min(WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usLastDownRows + 10,WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usTotalRows);
            }
        }
        // Betting info comes first from the main list. Only when it is absent is the new list
        // searched, and a hit there sets bCurrMatch. Both may miss, leaving pMatchBetting null.
        T_stMatchBettingInfo pMatchBetting = null;
        foreach (KeyValuePair<T_MATCHKEY, T_stMatchBettingInfo> pair in WncMgr.Instance.m_DicWncMatchBettingList)
        {
            if (m_CurrentSchedule[iIndex].m_keyMatch == pair.Key)
            {
                pMatchBetting = pair.Value;
                break;
            }
        }

        bool bCurrMatch = false;
        if (pMatchBetting == null)
        {
            foreach (KeyValuePair<T_MATCHKEY, T_stMatchBettingInfo> pair in WncMgr.Instance.m_DicWncNewMatchBettingList)
            {
                if (m_CurrentSchedule[iIndex].m_keyMatch == pair.Key)
                {
                    pMatchBetting = pair.Value;
                    bCurrMatch = true;
                    break;
                }
            }
        }

        // Match-side betting data; stays null when no key matches.
        T_stMatchBettingInfoMatchs pMatchBettingMatch = null;
        foreach (KeyValuePair<T_MATCHKEY, T_stMatchBettingInfoMatchs> pair in WncMgr.Instance.m_DicWncMatchBettingMatchList)
        {
            if (m_CurrentSchedule[iIndex].m_keyMatch == pair.Key)
            {
                pMatchBettingMatch = pair.Value;
                break;
            }
        }




        UIPanel panel = gob.GetComponent<UIPanel>();
        if (null != panel)
        {
            appLog.Log("Destroy Gob");
            // Unity defers Destroy to the end of the frame, so the panel still exists while
            // SetData below runs.
            Destroy(panel);
        }


        gob.GetComponent<WncScheduleListItem>().SetData(MatchKey, m_CurrentSchedule[iIndex], pMatchBetting, pMatchBettingMatch, bCurrMatch);

        return true;
    }

    /// <summary>
    /// Runs after the reusable list is built. It returns when there are no rows; otherwise it
    /// redraws items and widens the clip area.
    /// </summary>
    public override void InitializeFinished()
    {
        if (m_CurrentSchedule == null)
        {
            appLog.Log("날짜에 해당하는 스케쥴 정보를 찾을수 없음.");
            return;
        }

        if (m_CurrentSchedule == null || m_CurrentSchedule.Count == 0)
        {
            return;
        }

        ReusableItemList scr = gameObject.GetComponent<ReusableItemList>();
        scr.Invalidate();

        Vector4 cliprange = pnlMain.clipRange;
        // In NGUI's clipRange the w component is the clip height; x and y are the centre.
        cliprange.w = 458f;
        pnlMain.clipRange = cliprange;

       

        appLog.Log("InitializeFinishedaaaaaa");
    }
    #endregion

    public void            SetData                      ()                                              
    {
        // The list is cleared and the panel reset before the lookup, so a date without rows shows
        // an empty list under the no-record object.
        ReusableItemList scr = gameObject.GetComponent<ReusableItemList>();
        scr.Clear();
        
        Vector3 vPanelPos = pnlMain.transform.localPosition;
        // The same -126 panel y and -229 clip centre are used in ClearData and UpdateData; all
        // three must change together.
        vPanelPos.y = -126f;
        pnlMain.transform.localPosition = vPanelPos;

        Vector4 cliprange = pnlMain.clipRange;
        cliprange.y = -229f;
        pnlMain.clipRange = cliprange;
        
        // Any of the three checks failing shows gobNorecord and leaves the start index as it was.
        if (WncMgr.Instance.m_DicDateInScheduleList.TryGetValue(m_strCurrentDataTmTime, out m_CurrentSchedule) == false)
        {
            gobNorecord.SetActive(true);
            return;
        }

        if (m_CurrentSchedule == null || m_CurrentSchedule.Count == 0)
        {
            gobNorecord.SetActive(true);
            return;
        }

        if (WncMgr.Instance.m_DicDateInScheduleRowList.ContainsKey(m_strCurrentDataTmTime) == false)
        {
            gobNorecord.SetActive(true);
            return;
        }


        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pMainData != null)
        {
            appLog.Log("1ㅁㅁㅁㄴㅋUpdateData : ");
            T_MINIDATETIME currTime = pMainData.GetServerMinidate();
            T_stWorldcupSchedule stLastSchedule = null;
            // Ends with j at the first match starting after server time, or at Count when every
            // match has started.
            int j = 0;
            for (; j < m_CurrentSchedule.Count; j++)
            {
                stLastSchedule = m_CurrentSchedule[j];
                if (m_CurrentSchedule[j].m_timeMatchStart > currTime)
                {
                    appLog.LogWarning(m_CurrentSchedule[j].m_timeMatchStart.AsString());
                    break;
                }
            }
            appLog.Log("3ㅁㅁㅁㄴㅋUpdateData : " + j);


            if (stLastSchedule != null)
            {
                // The start is pulled back so up to five rows follow it. With 12 entries, j = 4
                // starts at 4 and j = 11 starts at 7. With 3 entries, j = 1 gives -2, raised to 0.
                int nStart = Mathf.Min(j, m_CurrentSchedule.Count - 5);
                bListFinishedStart = m_CurrentSchedule.Count - 3 < j;
                nStart = Mathf.Max(nStart,0);
                appLog.Log("ㅁㅁㅁㄴㅋUpdateData : " + WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usRowCount);
                appLog.LogWarning("ㅁㅁㅁdssdsdsdsdsdsdsdㄴㅋnStart : " + nStart);
                scr.SetStartItemIndex(nStart);
                WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_PrevAdd = false;
            }
        }

        // Also reached when the main data table is missing; the rows then show from the list's
        // existing start index.
        gobNorecord.SetActive(false);
    }

    /// <summary>
    /// Resets the panel the same way as SetData and drops the key and rows, so a later SetData
    /// needs the key set again.
    /// </summary>
    public void            ClearData                      ()                                              
    {
        ReusableItemList scr = gameObject.GetComponent<ReusableItemList>();
        scr.Clear();

        Vector3 vPanelPos = pnlMain.transform.localPosition;
        vPanelPos.y = -126f;
        pnlMain.transform.localPosition = vPanelPos;

        Vector4 cliprange = pnlMain.clipRange;
        cliprange.y = -229f;
        pnlMain.clipRange = cliprange;

        m_strCurrentDataTmTime = String.Empty;
        m_CurrentSchedule = null;
    }


    /// <summary>
    /// After a load with IsStart set and m_PrevAdd raised, the list is rebuilt starting one past
    /// m_usRowCount, and the flag is cleared so the jump happens once. In every other case it only
    /// redraws. IsStart requires the current key to be in the row dictionary.
    /// </summary>
    public void            UpdateData                  (bool IsStart = false)
    {
        ReusableItemList scr = gameObject.GetComponent<ReusableItemList>();
        if (IsStart)
        {
            appLog.Log("ㅁㅁㅁㄴㅋUpdateData: " + WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_PrevAdd);
            if ( WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_PrevAdd == true)
            {
                appLog.Log("ㅁㅁㅁㄴㅋUpdateData : " + WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usRowCount);
                scr.Clear();

                Vector3 vPanelPos = pnlMain.transform.localPosition;
                vPanelPos.y = -126f;
                pnlMain.transform.localPosition = vPanelPos;

                Vector4 cliprange = pnlMain.clipRange;
                cliprange.y = -229f;
                pnlMain.clipRange = cliprange;

                scr.SetStartItemIndex(WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_usRowCount + 1);
                WncMgr.Instance.m_DicDateInScheduleRowList[m_strCurrentDataTmTime].m_PrevAdd = false;
            }
            else
                scr.Invalidate();
        }
        else
        {
            scr.Invalidate();
        }

    }

    /// <summary>
    /// Covers indices nStart up to but not including nEnd. Equal bounds send nothing, and indices
    /// past the stored list throw.
    /// </summary>
    public void            LoadBettingInfo         (int nStart , int nEnd)
    {
        if (nStart == nEnd)
            return;

        CPT_MATCH_UB_RQ_MATCH_BETTING_INFO packet = new CPT_MATCH_UB_RQ_MATCH_BETTING_INFO();
        packet.m_keyRoute    = appDataMgr.Instance.m_pLoginData.m_serialUser;
        packet.m_serialTeam = appDataMgr.Instance.m_pLoginData.m_serialTeam;
            

        // Starting from an empty root element gives DocumentElement a node to append each entry
        // to.
        String xml = "<root/>";
        XmlDocument pXdoc = new XmlDocument();
        if (pXdoc == null) return;

        pXdoc.Load(new XmlTextReader(new StringReader(xml)));


        for (int i = nStart; i < nEnd; i++)
        {
            T_stWorldcupSchedule stSchedule = WncMgr.Instance.m_DicDateInScheduleList[m_strCurrentDataTmTime][i];

            XmlElement pXmlElement = pXdoc.CreateElement("b");
            pXmlElement.SetAttribute("g", stSchedule.m_keyMatch.GetGameSerial().ToString());
            pXmlElement.SetAttribute("m", stSchedule.m_keyMatch.GetMatchSerial().ToString());
            pXdoc.DocumentElement.AppendChild(pXmlElement);
        }

        // InnerXml serialises the tree, giving something like <root><b g="12" m="3" /></root> for
        // one match.
        packet.m_xmlBettingMatchs = pXdoc.InnerXml;
        appLog.Log("Length : " + packet.m_xmlBettingMatchs.Length);
        appLog.Log(packet.m_xmlBettingMatchs);

        
        appLog.Log("nStartIdx : " + nStart + ", nEndIdx : " + nEnd);
        // A loading page is added before the request is sent.
        UIDefineInfo.AddLoadingPage();
        appLog.Log("CPT_MATCH_UB_RQ_MATCH_BETTING_INFO 보냄");
        theAppMain.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
    }
}
