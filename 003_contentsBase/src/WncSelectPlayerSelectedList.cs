/*
 * Shows the selected players grouped by best position, with one collapsible header per position
 * type. InitUI rebuilds everything from the player table: it fills m_mpSelectedPlayerInfo, creates
 * the headers and counts players per position. Opening a header in SetPositionGroup spawns its
 * player rows and pushes the later headers down. AddSelectedPlayerInfoUI and
 * RemoveSelectedPlayerInfoUI change the data dictionary, patch the open group or open the affected
 * one, then recount. Headers and rows are placed by hand with fixed steps (64 per header, 50 per
 * row), so m_fCurSelectedPlayerPosY and the header positions must stay in step with the rows on
 * screen. SetCount keeps the total against a limit of 50 and switches the searched list's buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using utilCommon;
using appCommon;
using contentsBase;

/// <summary>
/// The search-entry shape plus a New flag. The flag turns on the New marker of a row until
/// SetPositionGroupOffNew clears it.
/// </summary>
public class WncSelectPlayerSelectedInfo : T_stWorldcupSearchedPlayer
{
        /// <summary>
        /// True for a player added by AddSelectedPlayerInfoUI; false for players loaded by InitUI.
        /// </summary>
        public bool m_flagNew; // 방금 새로 추가되었는지 체크
}

[AddComponentMenu("Scripts/WndContents/Worldcup/WncSelectPlayerSelectedList")]
public class WncSelectPlayerSelectedList : MonoBehaviour  {

        public UIPanel m_pUIPanel;
        public UIGrid m_pUIGrid_Selected;
        public SpringPanel m_pSpringPanel;

        public GameObject m_pSelectedPlayerItemPrefab;
        public GameObject m_pSelectedPositionGroup;

        /// <summary>
        /// InitUI keys this dictionary by the player table's key, while add and remove use
        /// m_serialPlayer. The two must match for a removal to find the entry loaded at start.
        /// </summary>
        public Dictionary<long, WncSelectPlayerSelectedInfo> m_mpSelectedPlayerInfo = new Dictionary<long, WncSelectPlayerSelectedInfo>();
        /// <summary>
        /// Holds only the rows currently spawned, which belong to the open group, keyed by player
        /// serial.
        /// </summary>
        public Dictionary<long, WncSelectPlayerSelectedPlayerItem> m_mpSelectedPlayerShowItem = new Dictionary<long, WncSelectPlayerSelectedPlayerItem>();

        public UILabel m_ulSelectedCount;

        /// <summary>
        /// Local y for the next row inside the open group. It starts at -85 below the header and
        /// drops 50 per row, giving -85, -135, -185 and so on.
        /// </summary>
        private float m_fCurSelectedPlayerPosY = -85f;

        /// <summary>
        /// The header that is open now, or null when every group is closed.
        /// </summary>
        private WncSelectPlayerSelectedPositionGroup m_pCurSelectedPositionGroup;

        /// <summary>
        /// Player count per position type, indexed by enum value. It is rebuilt by
        /// InitSelectedPositionGroupInfo and summed by SetCount.
        /// </summary>
        private int[] m_nArrPositionGroupCount = new int[(int)UIDefineInfo.PositionType.POSEND];

        /// <summary>
        /// One header per position type, indexed by enum value. SetPositionGroup and the shifting
        /// loops index it by position type.
        /// </summary>
        private WncSelectPlayerSelectedPositionGroup[] m_pArrSelectedPostionGroup = new WncSelectPlayerSelectedPositionGroup[(int)UIDefineInfo.PositionType.POSEND];

        /// <summary>
        /// After SetCount, this holds the sum of the per-position counts.
        /// </summary>
        public int m_nPlayerCount;
        
        void Start()
        {
                appLog.Log(this + " OnEnable");
                InitUI();
        }

        /// <summary>
        /// Unity's Destroy takes effect at the end of the frame. The array slots keep pointing at
        /// the old headers until InitSelectedPositionGroupObj overwrites every slot with new ones.
        /// </summary>
        public void InitUI()
        {
                // 이미 만들어진 UI 요소 모두 삭제
                foreach (KeyValuePair<long, WncSelectPlayerSelectedPlayerItem> pItem in m_mpSelectedPlayerShowItem)
                {
                        Destroy(pItem.Value.gameObject);
                }
                m_mpSelectedPlayerShowItem.Clear();

                foreach (WncSelectPlayerSelectedPositionGroup pGroup in m_pArrSelectedPostionGroup)
                {
                        if (pGroup != null)
                                Destroy(pGroup.gameObject);
                }

                // 데이타 리셋
                m_mpSelectedPlayerInfo.Clear();

                // 선수 데이타 가져와서 리스트에 뿌림
                appDataPlayer pOldPlayerInfoData = (appDataPlayer)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

                // Each entry in the player table becomes one selected-info record, with m_flagNew
                // false so no loaded player shows the New marker.
                foreach (KeyValuePair<long, T_stPlayerInfo> item in pOldPlayerInfoData.DicPlayerInfo)
                {
                        WncSelectPlayerSelectedInfo pInfo = new WncSelectPlayerSelectedInfo();
                        pInfo.m_byCurrentPlayerAge = item.Value.m_stPlayerInfoBasic.m_byAge;
                        pInfo.m_fCurrentAvgAbility = item.Value.m_stPlayerInfoBasic.m_fAvgAbility;
                        pInfo.m_indexLicensePlayer = item.Value.m_stPlayerInfoBasic.m_indexLicensePlayer;
                        pInfo.m_serialPlayer = item.Value.m_stPlayerInfoBasic.m_serialPlayer;
                        pInfo.m_serialTeam = item.Value.m_stPlayerInfoBasic.m_serialTeam;
                        pInfo.m_stgrPlayerName = item.Value.m_stPlayerInfoBasic.m_strPlayerName;
                        pInfo.m_stPlayerPosition = item.Value.m_stPosition;
                        pInfo.m_flagNew = false;

                        //결과 값에 중복되는 선수가 존재하면 또 등록됨
                        if (m_mpSelectedPlayerInfo.ContainsKey(item.Key) == false)
                        {
                                // When a key repeats, the first record is kept and later ones are
                                // ignored.
                                m_mpSelectedPlayerInfo.Add(item.Key, pInfo);
                        }
                }

                // 포지션 그룹 만들기
                InitSelectedPositionGroupObj();

                // 포지션 그룹에 데이타 매칭 시키기
                InitSelectedPositionGroupInfo();

                utilSingleTon<appUIMgr>.Instance.ResetListVerti(m_pUIPanel, 0f,  -367.58f);
              
        }

        // ========================================================================================================
        // Init Group
        // ========================================================================================================

        private void InitSelectedPositionGroupObj()
        {
                // Header y starts at 0 and drops 64 per type, so the header for enum value 3 sits
                // at -192. SetPositionGroup relies on this spacing for its scroll target.
                float fPosY = 0f;
                for (int i = 0; i < (int)UIDefineInfo.PositionType.POSEND; ++i)
                {
                        GameObject pObj = NGUITools.AddChild(m_pUIGrid_Selected.gameObject, m_pSelectedPositionGroup.gameObject);
                        pObj.SetActive(true);
                        WncSelectPlayerSelectedPositionGroup pItem = pObj.GetComponent<WncSelectPlayerSelectedPositionGroup>();
                        
                        // The strip colour depends on the position band. Goalkeeper, defenders
                        // with wing backs, midfielders, and forwards each get their own colour.
                        // Any type not listed keeps the prefab's colour.
                        switch ((UIDefineInfo.PositionType)i)
                        {
                                case UIDefineInfo.PositionType.GK:
                                        {
                                                pItem.m_spPositionColor.color = UIDefineInfo.GetUIColor(255, 198, 0, -1);
                                        }
                                        break;

                                case UIDefineInfo.PositionType.DL:
                                case UIDefineInfo.PositionType.DC:
                                case UIDefineInfo.PositionType.DR:
                                case UIDefineInfo.PositionType.WBL:
                                case UIDefineInfo.PositionType.WBR:
                                        {
                                                pItem.m_spPositionColor.color = UIDefineInfo.GetUIColor(0, 90, 255, -1);
                                        }
                                        break;

                                case UIDefineInfo.PositionType.DM:
                                case UIDefineInfo.PositionType.ML:
                                case UIDefineInfo.PositionType.MC:
                                case UIDefineInfo.PositionType.MR:
                                case UIDefineInfo.PositionType.AML:
                                case UIDefineInfo.PositionType.AMC:
                                case UIDefineInfo.PositionType.AMR:
                                        {
                                                pItem.m_spPositionColor.color = UIDefineInfo.GetUIColor(0, 203, 76, -1);
                                        }
                                        break;

                                case UIDefineInfo.PositionType.LWF:
                                case UIDefineInfo.PositionType.ST:
                                case UIDefineInfo.PositionType.RWF:
                                        {
                                                pItem.m_spPositionColor.color = UIDefineInfo.GetUIColor(220, 0, 0, -1);
                                        }
                                        break;
                        }

                         
                        
                        pItem.m_ePT = (UIDefineInfo.PositionType)i;
                        pItem.m_ulPosition.text = ((UIDefineInfo.PositionType)i).ToString();
                        // The object name is the zero-padded index plus the enum name, so index 3
                        // gives "03_" followed by that type's name.
                        pItem.gameObject.name = i.ToString("00") + "_" + pItem.m_ulPosition.text;
                        // SetClose parses the count label, so the prefab's count label must
                        // already hold an integer when this runs.
                        pItem.SetClose();

                        pItem.transform.localPosition = new Vector3(0f, fPosY, 0);
                        fPosY -= 64f;

                        m_pArrSelectedPostionGroup[i] = pItem;
                        //포지션 그룹에 버튼 기능 추가.
                        AddPositionGroupButtonFunc(pItem.gameObject);
                }

        }

        /// <summary>
        /// Recounts players by best position and refreshes every header. The count label is written
        /// before SetClose, because SetClose and IsExistPlayer read their count back from that
        /// text.
        /// </summary>
        private void InitSelectedPositionGroupInfo()
        {
                // 초기화
                for (int i = 0; i < m_nArrPositionGroupCount.Length; i++)
                {
                        m_nArrPositionGroupCount[i] = 0;
                }
                foreach (KeyValuePair<long, WncSelectPlayerSelectedInfo> item in m_mpSelectedPlayerInfo)
                {
                        UIDefineInfo.PositionType ePT =  UIDefineInfo.ConvertBestPosition(item.Value.m_stPlayerPosition);
                        m_nArrPositionGroupCount[(int)ePT]++;
                }

                for (int i = 0; i < m_pArrSelectedPostionGroup.Length; i++ )
                {
                        // The header's count text is the stored count that IsExistPlayer later
                        // reads to accept or ignore a click.
                        m_pArrSelectedPostionGroup[i].m_ulCount.text = m_nArrPositionGroupCount[i].ToString();
                        // 카운트가 0이면 닫아 줌
                        if (m_nArrPositionGroupCount[i] == 0)
                        {
                                // Any group whose count drops to zero is closed, even if it was
                                // the open one.
                                m_pArrSelectedPostionGroup[i].SetClose();
                        }
                        else // 0 이 아니면 >로 바꾸어 줌 
                        {
                                // Pure white undoes the dark tint that SetClose gives the arrow of
                                // an empty group. Non-empty groups are not closed here, so an open
                                // group stays open.
                                m_pArrSelectedPostionGroup[i].m_spArrowClose.color = new Color(1f, 1f, 1f);
                        }
                }

                SetCount();
        }

        /// <summary>
        /// flagFull records whether the count from the previous call had reached 50 before the
        /// recount. A total of exactly 50 disables the searched list's buttons. A total below 50
        /// after having been full re-enables them. For example, going from 50 to 49 calls
        /// SetListBtnEnable, and going from 49 to 50 calls SetListBtnDisable.
        /// </summary>
        private void SetCount()
        {
                // 인원수와 리스트 버튼을 관리하는 곳입니다.
                int nMyMaxPlayer = 50;
                bool flagFull = false;

                if (m_nPlayerCount >= nMyMaxPlayer)
                {
                        m_nPlayerCount = 50;
                        flagFull = true;
                }

                m_nPlayerCount = 0;
                for (int i = 0; i < m_nArrPositionGroupCount.Length; i++)
                {
                        m_nPlayerCount += m_nArrPositionGroupCount[i];
                }

                // The label shows the recounted total against the limit, e.g. "12/50".
                m_ulSelectedCount.text = m_nPlayerCount + "/" + nMyMaxPlayer;

                if (m_nPlayerCount == nMyMaxPlayer)
                {
                        utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.SetListBtnDisable();
                }
                else
                {
                        if (flagFull == true)
                        {
                                utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.SetListBtnEnable();
                        }
                }
        }

        /// <summary>
        /// The order follows dictionary enumeration order, which becomes the row order and
        /// numbering in SetPositionGroup.
        /// </summary>
        private List<WncSelectPlayerSelectedInfo> GetSelectedPlayer(UIDefineInfo.PositionType ePT)
        {
                List<WncSelectPlayerSelectedInfo> lsReturn = new List<WncSelectPlayerSelectedInfo>();

                foreach (KeyValuePair<long, WncSelectPlayerSelectedInfo> item in m_mpSelectedPlayerInfo)
                {
                        if (UIDefineInfo.ConvertBestPosition(item.Value.m_stPlayerPosition) == ePT)
                        {
                                lsReturn.Add(item.Value);
                        }
                }

                return lsReturn;
        }

        //추가
        public void AddSelectedPlayerInfoUI(WncSelectPlayerSelectedInfo pWncSelectPlayerSelectedInfo)
        {
                // The flag is set before insertion, so the New marker appears on the row built
                // from this record.
                pWncSelectPlayerSelectedInfo.m_flagNew = true;

                if (m_mpSelectedPlayerInfo.ContainsKey(pWncSelectPlayerSelectedInfo.m_serialPlayer) == false)
                {
                        m_mpSelectedPlayerInfo.Add(pWncSelectPlayerSelectedInfo.m_serialPlayer, pWncSelectPlayerSelectedInfo);
                }

                // If the player's group is already open, one row is appended. Otherwise that group
                // is opened, which rebuilds its rows from the dictionary, so the new player shows
                // up either way.
                if (m_pCurSelectedPositionGroup != null && m_pCurSelectedPositionGroup.m_ePT == UIDefineInfo.ConvertBestPosition(pWncSelectPlayerSelectedInfo.m_stPlayerPosition))
                {
                        appLog.Log("AddSelectedPlayerInfoUI : " + pWncSelectPlayerSelectedInfo.m_stgrPlayerName + " " + m_pCurSelectedPositionGroup.m_ePT + " " + UIDefineInfo.ConvertBestPosition(pWncSelectPlayerSelectedInfo.m_stPlayerPosition));
                        AddPositionGroup(pWncSelectPlayerSelectedInfo);
                }
                else
                {
                        SetPositionGroup(m_pArrSelectedPostionGroup[(int)UIDefineInfo.ConvertBestPosition( pWncSelectPlayerSelectedInfo.m_stPlayerPosition) ],
                                UIDefineInfo.ConvertBestPosition(pWncSelectPlayerSelectedInfo.m_stPlayerPosition));
                }

                // The recount runs after the dictionary change so the counts and the 50 limit see
                // the new player.
                InitSelectedPositionGroupInfo();
        }

        //삭제
        public void RemoveSelectedPlayerInfoUI(WncSelectPlayerSelectedPlayerItem pSelectedPlayerItem)
        {
                appLog.Log("RemoveSelectedPlayerInfoUI : " + pSelectedPlayerItem.m_ulName.text);
                m_mpSelectedPlayerInfo.Remove(pSelectedPlayerItem.m_lSerialPlaer);

                if (m_pCurSelectedPositionGroup != null && m_pCurSelectedPositionGroup.m_ePT == pSelectedPlayerItem.m_ePT)
                {
                        RemovePositionGroup(pSelectedPlayerItem);
                }

                InitSelectedPositionGroupInfo();
        }

        /// <summary>
        /// Clears every New flag and hides the marker on rows now visible. Rows not spawned yet
        /// pick up the cleared flag the next time SetPositionGroup builds them.
        /// </summary>
        public void SetPositionGroupOffNew()
        {
                foreach (KeyValuePair<long, WncSelectPlayerSelectedInfo> item in m_mpSelectedPlayerInfo)
                {
                        if (item.Value.m_flagNew == true)
                        {
                                item.Value.m_flagNew = false;

                                if (m_mpSelectedPlayerShowItem.ContainsKey(item.Key) == true)
                                {
                                        m_mpSelectedPlayerShowItem[item.Key].m_pNew.SetActive(false);
                                }
                        }
                }
        }


        //상세 리스트 OnClick
        private void SetPositionGroup(WncSelectPlayerSelectedPositionGroup pSelectedPosition, UIDefineInfo.PositionType ePT)
        {
                appLog.Log("SetPositionGroup : " + ePT);

                // 이미 리스트에 올라가 있는 그룹 정보 모두 제거 : 사라지는 애니매이션은 없음
                foreach (KeyValuePair<long, WncSelectPlayerSelectedPlayerItem> pItem in m_mpSelectedPlayerShowItem)
                {
                        Destroy(pItem.Value.gameObject);
                }
                m_mpSelectedPlayerShowItem.Clear();
                m_pUIGrid_Selected.Reposition();

                appLog.Log("이전 값 : " + pSelectedPosition.m_ulPosition.text + " " + pSelectedPosition.m_flagOpen);

                if (pSelectedPosition.m_flagOpen == false)
                {
                        if (m_pCurSelectedPositionGroup != null)
                                m_pCurSelectedPositionGroup.SetClose();

                        m_pCurSelectedPositionGroup = pSelectedPosition;

                        pSelectedPosition.SetOpen();

                        // 포지션 그룹 내에 선수 정보 
                        List<WncSelectPlayerSelectedInfo> lsSelectedPlayer = GetSelectedPlayer(ePT);
                        // Rows are laid out again from the top of the group, so the row position
                        // resets to -85 for each opening.
                        m_fCurSelectedPlayerPosY = -85f;

                        for (int i = 0; i < lsSelectedPlayer.Count; ++i)
                        {
                                WncSelectPlayerSelectedInfo pInfo = lsSelectedPlayer[i];

                                GameObject pObj = NGUITools.AddChild(m_pArrSelectedPostionGroup[(int)ePT].gameObject, m_pSelectedPlayerItemPrefab.gameObject);
                                pObj.SetActive(true);
                                WncSelectPlayerSelectedPlayerItem pItem = pObj.GetComponent<WncSelectPlayerSelectedPlayerItem>();
                                if (pItem != null)
                                {
                                        pItem.m_lSerialPlaer = pInfo.m_serialPlayer;
                                        pItem.m_ePT = UIDefineInfo.ConvertBestPosition(pInfo.m_stPlayerPosition);
                                        pItem.m_pTotalAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(pInfo.m_fCurrentAvgAbility), false);
                                        pItem.m_ulName.text = pInfo.m_stgrPlayerName;
                                        // Rows are numbered 1, 2, 3 in build order.
                                        // RemovePositionGroup parses these numbers to find which
                                        // rows lie below the one removed.
                                        pItem.m_ulNumber.text = (m_mpSelectedPlayerShowItem.Count + 1).ToString();

                                        if (i == 0)
                                        {
                                                //그룹 내 첫번쨰 요소에서는 Line을 표시 안함
                                                pItem.m_spLine.gameObject.SetActive(false);
                                        }
                                        if (pInfo.m_flagNew == true)
                                        {
                                                pItem.m_pNew.SetActive(true);
                                        }
                                        else
                                        {
                                                pItem.m_pNew.SetActive(false);
                                        }

                                        // Each row sits 50 below the previous one. With three rows
                                        // they sit at -85, -135 and -185, and
                                        // m_fCurSelectedPlayerPosY ends at -235, ready for
                                        // AddPositionGroup.
                                        pItem.transform.localPosition = new Vector3(0f, m_fCurSelectedPlayerPosY, 0);
                                        m_fCurSelectedPlayerPosY -= 50f;

                                        if (m_mpSelectedPlayerShowItem.ContainsKey(pItem.m_lSerialPlaer) == false)
                                        {
                                                m_mpSelectedPlayerShowItem.Add(pItem.m_lSerialPlaer, pItem);
                                        }
                                }
                        }

                        // The target y is the positive of the header's y set in
                        // InitSelectedPositionGroupObj, so the spring panel scrolls this header to
                        // the top. For enum value 5 the target is 320.
                        Vector3 vTarget = new Vector3(0f, (int)ePT * 64, 0);
                        m_pSpringPanel.target = vTarget;
                        m_pSpringPanel.enabled = true;

                        for (int j = (int)ePT + 1; j < (int)UIDefineInfo.PositionType.POSEND; ++j)
                        {
                                Vector3 vPosition = m_pArrSelectedPostionGroup[j].transform.localPosition;
                                // Later headers move down by the rows' height plus a 10 gap. With
                                // three rows that is 3 * 50 + 10 = 160.
                                vPosition.y -= m_mpSelectedPlayerShowItem.Count * 50 + 10;
                                m_pArrSelectedPostionGroup[j].transform.localPosition = vPosition;
                        }
                }
                else
                {
                        // Clicking the open header closes it. Its rows were already destroyed
                        // above.
                        m_pCurSelectedPositionGroup = null;
                        pSelectedPosition.SetClose();
                }

                appLog.Log("나중 값 : " + pSelectedPosition.m_ulPosition.text + " " + pSelectedPosition.m_flagOpen);
        }

        //버튼에서 추가 했을때 
        private void AddPositionGroup(WncSelectPlayerSelectedInfo item)
        {
                appLog.Log("AddPositionGroup : " + item.m_stgrPlayerName);

                UIDefineInfo.PositionType ePT = UIDefineInfo.ConvertBestPosition(item.m_stPlayerPosition);

                GameObject pObj = NGUITools.AddChild(m_pArrSelectedPostionGroup[(int)ePT].gameObject, m_pSelectedPlayerItemPrefab.gameObject);
                pObj.SetActive(true);
                WncSelectPlayerSelectedPlayerItem pItem = pObj.GetComponent<WncSelectPlayerSelectedPlayerItem>();
                if (pItem != null)
                {
                        pItem.m_lSerialPlaer = item.m_serialPlayer;
                        pItem.m_ePT = UIDefineInfo.ConvertBestPosition(item.m_stPlayerPosition);
                        pItem.m_pTotalAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(item.m_fCurrentAvgAbility), false);
                        pItem.m_ulName.text = item.m_stgrPlayerName;
                        pItem.m_ulNumber.text = (m_mpSelectedPlayerShowItem.Count + 1).ToString();

                        pItem.m_spLine.gameObject.SetActive(true);

                        if (item.m_flagNew == true)
                        {
                                pItem.m_pNew.SetActive(true);
                        }
                        else
                        {
                                pItem.m_pNew.SetActive(false);
                        }

                        pItem.transform.localPosition = new Vector3(0f, m_fCurSelectedPlayerPosY, 0);
                        m_fCurSelectedPlayerPosY -= 50f;

                        if (m_mpSelectedPlayerShowItem.ContainsKey(pItem.m_lSerialPlaer) == false)
                        {
                                m_mpSelectedPlayerShowItem.Add(pItem.m_lSerialPlaer, pItem);
                        }
                }

                for (int j = (int)ePT + 1; j < (int)UIDefineInfo.PositionType.POSEND; ++j)
                {
                        Vector3 vPosition = m_pArrSelectedPostionGroup[j].transform.localPosition;
                        vPosition.y -= 50f;
                        m_pArrSelectedPostionGroup[j].transform.localPosition = vPosition;
                }
        }

        /// <summary>
        /// Destroys the row, moves the later headers up 50 and moves up every row whose number is
        /// higher than the removed one. The remaining rows keep their number labels; only their
        /// positions change.
        /// </summary>
        private void RemovePositionGroup(WncSelectPlayerSelectedPlayerItem pSelectedPlayerItem)
        {
                appLog.Log("RemovePositionGroup : " + pSelectedPlayerItem.m_ulName.text);

                // 선수 정보에 있는 item 없앰
                if (m_mpSelectedPlayerShowItem.ContainsKey(pSelectedPlayerItem.m_lSerialPlaer) == true)
                {
                        Destroy(m_mpSelectedPlayerShowItem[pSelectedPlayerItem.m_lSerialPlaer].gameObject);
                        m_mpSelectedPlayerShowItem.Remove(pSelectedPlayerItem.m_lSerialPlaer);
                }

                UIDefineInfo.PositionType ePT = pSelectedPlayerItem.m_ePT;

                // 나머지 포지션 그룹 위치 바꾸기
                for (int j = (int)ePT + 1; j < (int)UIDefineInfo.PositionType.POSEND; ++j)
                {
                        Vector3 vPosition = m_pArrSelectedPostionGroup[j].transform.localPosition;
                        vPosition.y += 50f;
                        m_pArrSelectedPostionGroup[j].transform.localPosition = vPosition;
                }

                // 포지션 그룹 내 순서 숫자 다시 매기기
                int nNumber = int.Parse(pSelectedPlayerItem.m_ulNumber.text);
                foreach (KeyValuePair<long, WncSelectPlayerSelectedPlayerItem> pItem in m_mpSelectedPlayerShowItem)
                {
                        int nItemNumber = int.Parse( pItem.Value.m_ulNumber.text);
                        if (nNumber < nItemNumber)
                        {
                                Vector3 vPosition = pItem.Value.transform.localPosition;
                                vPosition.y += 50f;
                                pItem.Value.transform.localPosition = vPosition;
                        }
                }

                // The next appended row moves up by one slot to fill the gap left by the removal.
                m_fCurSelectedPlayerPosY += 50f;
        }

        #region RegionOnClick
        //포지션 그룹 버튼 추가 및 탭 기능 
        public void AddPositionGroupButtonFunc(GameObject pObj)
        {
                // The handler is assigned, not added, so it replaces any earlier click delegate on
                // the header.
                UIEventListener.Get(pObj).onClick = OnClickPositionGroupButton;
        }

        public void OnClickPositionGroupButton(GameObject pGO)
        {
                appLog.Log("OnClickSelectedButton : " + pGO.name);

                WncSelectPlayerSelectedPositionGroup pPositionGroup = pGO.GetComponent<WncSelectPlayerSelectedPositionGroup>();

                // IsExistPlayer reads the count label, so clicks on a header whose group has no
                // players are ignored.
                if (pPositionGroup.IsExistPlayer() == true)
                {
                        UIDefineInfo.PositionType ePT = pPositionGroup.m_ePT;

                        if (pPositionGroup != null)
                        {
                                SetPositionGroup(pPositionGroup, ePT);
                        }
                }
        }
        #endregion
}
