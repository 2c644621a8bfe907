/*
 * Shows pending friend requests in two grids: received requests, which carry the Accept join type,
 * and sent requests, which carry the Offer type. SetData rebuilds both grids from the coach
 * request list, pads each to four rows and publishes a count to TradeMgr. UpdateList removes one
 * team's request from both grids and the data list, recounting and re-padding each grid. Whenever
 * a rebuild or a grid ends up with no real rows, RequestFriendMessage is sent to m_goSendObject.
 * Start hooks TweenEnd onto the tween so the tutorial can advance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class FriendRequest : MonoBehaviour
{
    /// <summary>
    /// Set true at the start of SetData, even when the coach data then turns out to be missing.
    /// </summary>
    public bool IsInit;
    public UILabel comRecvCount;
    public UILabel comSendCount;
    public UIPanel comRecvPanel;
    public UIPanel comSendPanel;
    public GameObject gobRecvGrid;
    public GameObject gobSendGrid;
    /// <summary>
    /// Receiver of RequestFriendMessage; it must be assigned before any list can become empty,
    /// because SendMessage is called on it directly.
    /// </summary>
    public GameObject m_goSendObject = null;

    /// <summary>
    /// Overwritten in UpdateList with the panels' positions at call time, then used as the spring
    /// targets.
    /// </summary>
    Vector3 m_vRecvPanel_StartPos;
    Vector3 m_vSendPanel_StartPos;

    /// <summary>
    /// Clears both grids and rebuilds them from the coach request list. Offer entries go to the
    /// send grid and Accept entries to the receive grid; any other type is logged and skipped. It
    /// then updates both count labels and TradeMgr, and pads each grid to four rows.
    /// </summary>
    public void SetData()
    {
        appLog.Log("FriendRequest SetData");
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.None;

        IsInit = true;
        appCommon.appDataCoach pDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
        if(pDataCoach == null)
        {
            appLog.LogError("appDataNextMatch 정보가 없습니다.");
            return;
        }
            
        UIDefineInfo.ClearChild(this.gobRecvGrid);
        UIDefineInfo.ClearChild(this.gobSendGrid);

        GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        int nCount;
        int i64RecvCount = 0;
        int i64SendCount = 0;
        // Becomes true once any received (Accept) request produces a row; it decides what goes
        // into TradeMgr.
        bool bIsAccept = false;
        appLog.Log("FriendRequest SetData " + pDataCoach.m_listCoachFriendRequest.Count);
        for (nCount = 0; nCount < pDataCoach.m_listCoachFriendRequest.Count; ++nCount)
        {
            GameObject gobTargetGrid;
            if (contentsBase.eFriendJoinType.eFriendJoinType_Offer == pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType)
            {
                ++i64SendCount;
                gobTargetGrid = this.gobSendGrid;
            }
            else if (contentsBase.eFriendJoinType.eFriendJoinType_Accept == pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType)
            {
                ++i64RecvCount;
                gobTargetGrid = this.gobRecvGrid;
            }
            else
            {
                // Entries with another join type get no row and are not counted in either label.
                appLog.LogError("m_listCoachFriendRequest의 m_eFriendJoinType값이 비정상적입니다. : " + pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType);
                continue;
            }

            GameObject gobFriendItem = NGUITools.AddChild(gobTargetGrid, pItemObject);
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());
            gobFriendItem.SetActive(true);
            appLog.Log(nCount + " FriendRequest SetData " + pDataCoach.m_listCoachFriendRequest.Count + " pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType : " + pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType);
            // The join type is checked again to pick the row mode and name prefix: A_ for received
            // and B_ for sent.
            if (contentsBase.eFriendJoinType.eFriendJoinType_Accept == pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType)
            {
                bIsAccept = true;
                gobFriendItem.GetComponent<FriendItem>().SetData(pDataCoach.m_listCoachFriendRequest[nCount], FriendItem.eFriendItem.FreindRequest_Accept);
                // The index is the position in the whole request list, so the second entry overall
                // becomes "A_00001" even if it is the first received row.
                gobFriendItem.name = nCount.ToString("A_00000"); // 친구요청의 경우 A 받은요청만
            }
            else if (contentsBase.eFriendJoinType.eFriendJoinType_Offer == pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType)
            {
                gobFriendItem.GetComponent<FriendItem>().SetData(pDataCoach.m_listCoachFriendRequest[nCount], FriendItem.eFriendItem.FreindRequest_Wait);
                gobFriendItem.name = nCount.ToString("B_00000"); // 친구요청의 경우 B 보낸요청만
            }
            else
            {
                appLog.LogError("알수없는 타입  m_eFriendJoinType : " + pDataCoach.m_listCoachFriendRequest[nCount].m_infoFriend.m_eFriendJoinType);

                gobFriendItem.GetComponent<FriendItem>().SetData(pDataCoach.m_listCoachFriendRequest[nCount], FriendItem.eFriendItem.Empty);
                gobFriendItem.name = nCount.ToString("C_00000");
            }
        }

        this.comRecvCount.text = i64RecvCount.ToString();
        this.comSendCount.text = i64SendCount.ToString();

        // With any received request the total list length is stored, sent ones included: 2
        // received plus 1 sent gives 3. Otherwise 0 is stored.
        if (bIsAccept)
        {
            utilCommon.utilSingleTon<TradeMgr>.Instance.m_nFriendCount = nCount;
        }
        else
        {
            utilCommon.utilSingleTon<TradeMgr>.Instance.m_nFriendCount = 0;
        }
        
        // nCount equals the full list length here, so this fires only when the request list is
        // empty.
        if(nCount == 0)
        {
            m_goSendObject.SendMessage("RequestFriendMessage", SendMessageOptions.DontRequireReceiver);
        }

        // item 빈공간
        AddEmptyItem(this.gobRecvGrid, pItemObject, i64RecvCount, 4);
        // Each grid is padded independently to four rows: one received request adds three fillers.
        AddEmptyItem(this.gobSendGrid, pItemObject, i64SendCount, 4);

        UIGrid pRecvGrid = this.gobRecvGrid.GetComponent<UIGrid>();
        pRecvGrid.repositionNow = true;
        // Both grids need repositioning because both may have gained or lost rows.
        UIGrid pSendGrid = this.gobSendGrid.GetComponent<UIGrid>();
        pSendGrid.repositionNow = true;

    }

    /// <summary>
    /// Captures the current panel positions as spring targets, then processes the receive grid and
    /// then the send grid. Both passes write TradeMgr's count, so the send-grid pass sets the value
    /// that remains.
    /// </summary>
    public void UpdateList(long n64SerialTeam)
    {
        m_vRecvPanel_StartPos = this.comRecvPanel.transform.localPosition;
        m_vSendPanel_StartPos = this.comSendPanel.transform.localPosition;

        UpdateList_Select(true, n64SerialTeam);
        UpdateList_Select(false, n64SerialTeam);
    }

    /// <summary>
    /// Counts the rows in one grid and removes the row whose team serial matches. It then updates
    /// that grid's label and TradeMgr, and re-pads the grid to four rows.
    /// </summary>
    private void UpdateList_Select(bool IsRecv, long n64SerialTeam)
    {
        UIPanel comPanel;
        Vector3 vStartPos;
        GameObject gobGrid;
        if(IsRecv == true)
        {
            comPanel = this.comRecvPanel;
            vStartPos = m_vRecvPanel_StartPos;
            gobGrid = this.gobRecvGrid;
        }
        else
        {
            comPanel = this.comSendPanel;
            vStartPos = m_vSendPanel_StartPos;
            gobGrid = this.gobSendGrid;
        }

        SpringPanel.Begin(comPanel.gameObject.gameObject, vStartPos, 13f);
        appLog.LogWarning("gobMainGrid.transform.childCount : " + gobGrid.transform.childCount);

        FriendItem pTargetFriendItem = null;
        int i64Real = 0;
        int i64Empty = 0;
        bool bIsAccept = false;
        for (int nCount = 0; nCount < gobGrid.transform.childCount; ++nCount)
        {
            FriendItem pFriendItem = gobGrid.transform.GetChild(nCount).GetComponent<FriendItem>();

            // Filler rows have no friend data and are only counted as empty.
            if (null == pFriendItem.m_pCoachFriend)
            {
                ++i64Empty;
                continue;
            }

            // Any real row of Accept type sets the flag, including the row about to be removed.
            if (contentsBase.eFriendJoinType.eFriendJoinType_Accept == pFriendItem.m_pCoachFriend.m_infoFriend.m_eFriendJoinType)
            {
                bIsAccept = true;
            }

            if (n64SerialTeam == pFriendItem.m_pCoachFriend.m_infoFriend.m_serialTeam)
                pTargetFriendItem = pFriendItem;
            else
                ++i64Real;
        }


        // Nothing is removed when no row matched.
        if (null != pTargetFriendItem)
        {
            appCommon.appDataCoach pDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
            if (pDataCoach == null)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                // Returning here skips the label, TradeMgr and padding updates for this grid.
                return;
            }

            // Removing from the shared request list keeps SetData from rebuilding the row later.
            pDataCoach.m_listCoachFriendRequest.Remove(pTargetFriendItem.m_pCoachFriend);
            DestroyImmediate(pTargetFriendItem.gameObject);
        }

        // Only the label of the grid being processed is changed.
        if (true == IsRecv)
            this.comRecvCount.text = i64Real.ToString();
        else
            this.comSendCount.text = i64Real.ToString();

        if (bIsAccept)
        {
            utilCommon.utilSingleTon<TradeMgr>.Instance.m_nFriendCount = i64Real;
        }
        else
        {
            utilCommon.utilSingleTon<TradeMgr>.Instance.m_nFriendCount = 0;
        }

        // Fires per grid, so an empty receive grid and an empty send grid can each send the
        // message during one UpdateList.
        if (i64Real == 0)
        {
            m_goSendObject.SendMessage("RequestFriendMessage", SendMessageOptions.DontRequireReceiver);
        }

        // Counts are taken before removal: 2 real plus 2 empty minus one removed gives 1 + 2 = 3,
        // so one filler is added.
        AddEmptyItem(gobGrid, null, i64Real + i64Empty, 4);

        UIGrid pGrid = gobGrid.GetComponent<UIGrid>();
        pGrid.repositionNow = true;
    }

    /// <summary>
    /// Same padding as in the friend list but into a caller-chosen grid; it loads the prefab itself
    /// when given null.
    /// </summary>
    private void AddEmptyItem(GameObject gobGrid, GameObject gobPrefab, int from, int to)
    {
        if (null == gobPrefab)
        {
            gobPrefab = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        }

        for (; from < to; ++from)
        {
            GameObject gobFriendItem = NGUITools.AddChild(gobGrid, gobPrefab);
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());
            gobFriendItem.SetActive(true);
            gobFriendItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.Empty);
            gobFriendItem.name = from.ToString("Z_00000");
        }
    }

	/// <summary>
	/// Only during a tutorial sponsor is TweenEnd registered as the finish callback of this
	/// object's TweenPosition.
	/// </summary>
	void Start()
	{
        if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            this.gameObject.GetComponent<TweenPosition>().eventReceiver = this.gameObject;
            this.gameObject.GetComponent<TweenPosition>().callWhenFinished = "TweenEnd";
        }
	}

	/// <summary>
	/// Checks the sponsor again before advancing the tutorial one step.
	/// </summary>
	void TweenEnd()
	{
		if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}
}
