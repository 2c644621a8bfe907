/*
 * Runs the horizontal strip of players already assigned to a training type. It has five fixed
 * slots, and empty slots are shown when fewer players are assigned. pTrainingList is not a private
 * copy: SetScroll, AddScroll and DeleteScroll point it at one of the five per-type lists owned by
 * RenewalTrainingUI on m_goSceneObject. Adds and removes therefore change that shared list
 * directly. After each change, the ReusableItemList is cleared, and SetReusableItem rebuilds each
 * slot by finding the player's full record in TrainingMgr by serial. The panel position is reset
 * once on the first Update and again on every SetScroll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TrainingSelectPlayer : MonoReusableItemSetter
{

    /// <summary>
    /// 그리드Comp
    /// </summary>
    public UIGrid m_gd = null;

    /// <summary>
    /// 패널Comp
    /// </summary>
    public UIPanel m_pnlScroll = null;

    /// <summary>
    /// 드래그패널Comp
    /// </summary>
    public UIDraggablePanel m_dbpScroll = null;

    /// <summary>
    /// 아이템 Comp
    /// </summary>
    public UIDragPanelContents m_dbcScrollItem = null;

    /// <summary>
    /// 자동화된 스크롤 처리를 하기 위한 초기위치값
    /// </summary>
    public Vector3 m_vScrollInitPos = Vector3.zero;
    /// <summary>
    /// Clip range of the scroll panel, captured in Start next to m_vScrollInitPos.
    /// </summary>
    public Vector4 m_vScrollClipPos = Vector4.zero;

    /// <summary>
    /// 자신이 속한 씬의 게임 오브젝트
    /// </summary>
    public GameObject m_goSceneObject = null;

    /// <summary>
    /// 선수 페이지가 이동할 Time
    /// </summary>
    public float m_fMoveTime = 0.0f;

    /// <summary>
    /// 선수 페이지가 이동하기전 대기 Time
    /// </summary>
    public float m_fDelayTime = 0.0f;

    /// <summary>
    /// 한 번만 호출
    /// </summary>
    bool m_flagOnce = false;

    /// <summary>
    /// 서버 입력 변수 부분
    /// </summary>
    private List<contentsBase.T_stPlayerTraining> pTrainingList = new List<contentsBase.T_stPlayerTraining>();

    /// <summary>
    /// The template scroll item is hidden at wake-up, so only the instances created by
    /// ReusableItemList appear.
    /// </summary>
    void Awake()
    {
        m_dbcScrollItem.gameObject.SetActive(false);

        // Links the drag panel's drag-finished callback to OnDragFinished.
        m_dbpScroll.onDragFinished = OnDragFinished;


    }

    /// <summary>
    /// Start runs after Awake, so the panel's position and clip range are recorded before any list
    /// rebuild.
    /// </summary>
    void Start()
    {
        m_vScrollInitPos = m_pnlScroll.transform.localPosition;
        m_vScrollClipPos = m_pnlScroll.clipRange;
        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        pReusableItemList.Clear();

        // Each list rebuild sets the cell size to 150 by 220 after Clear, and AddScroll, SetScroll
        // and ClearScroll repeat this.
        pReusableItemList.m_Grid_CellSize = new Vector3(150.000f, 220.000f, 0.000f);

    }

    /// <summary>
    /// The panel reset is deferred to the first Update, so it runs after every Start in the scene.
    /// m_flagOnce keeps it from running on later frames.
    /// </summary>
    void Update()
    {
        if (false == m_flagOnce)
        {
            ResetTrainingPlayerPanelPos();
            m_flagOnce = true;
        }
    }

    /// <summary>
    /// 스크롤 세팅
    /// </summary>
    /// <param name="eTrainingType">
    /// 훈련 타입
    /// </param>
    public void SetScroll(contentsBase.ePlayerTrainigType eTrainingType)
    {
        appLog.Log("TrainingSelectPlayer::SetScroll()");


        // The panel position is reset before the list is switched, so each new training type opens
        // at the start of the strip.
        ResetTrainingPlayerPanelPos();

        // pTrainingList is pointed at the scene's list for this type. Later reads and removals
        // here use that same list object, not a copy. A type outside these five cases leaves
        // pTrainingList unchanged.
        switch (eTrainingType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck;

                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence;

                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical;

                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingMental;

                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill;

                break;
        }

        GameObject goUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training);

        if (null != goUI)
        {
            RenewalTrainingUI pRenewalTrainingUI = goUI.GetComponent<RenewalTrainingUI>();
            if (null != pRenewalTrainingUI)
            {
                // All five per-type lists are checked on every call, not only the selected one.
                // They are passed by ref, so CheckPlayerState can change them in place.
                pRenewalTrainingUI.CheckPlayerState(ref pRenewalTrainingUI.m_ltTrainingAttck);
                pRenewalTrainingUI.CheckPlayerState(ref pRenewalTrainingUI.m_ltTrainingDefence);
                pRenewalTrainingUI.CheckPlayerState(ref pRenewalTrainingUI.m_ltTrainingPhysical);
                pRenewalTrainingUI.CheckPlayerState(ref pRenewalTrainingUI.m_ltTrainingMental);
                pRenewalTrainingUI.CheckPlayerState(ref pRenewalTrainingUI.m_ltTrainingGKSkill);
            }
        }

        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        // Clearing the reusable list makes SetReusableItem rebuild every slot from the newly
        // selected list.
        pReusableItemList.Clear();

        pReusableItemList.m_Grid_CellSize = new Vector3(150.000f, 220.000f, 0.000f);
    }

    /// <summary>
    /// 스크롤 노드 추가
    /// </summary>
    /// <param name="pInfo">
    /// 선수 정보
    /// </param>
    public void AddScroll(contentsBase.ePlayerTrainigType eTrainingType, contentsBase.T_stPlayerInfo pInfo)
    {
        appLog.Log("TrainingSelectPlayer::AddScroll()");


        // A serial already in the type's list is logged as an error and not added a second time,
        // so each list holds a serial at most once. In either case pTrainingList ends up pointing
        // at that type's list.
        switch (eTrainingType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
                // 이미 타입별 리스트에 있다면 추가하지 않는다.
                if (m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Find(obj => obj.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer) == null)
                {
                    m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Add(GetTrainingInfo(contentsBase.ePlayerTrainigType.ePlayerTraining_Att, pInfo.m_stPlayerInfoBasic.m_serialPlayer));
                }
                else
                {
                    appLog.LogError("중뷁 이미 훈련에 추가햇음.");
                }

                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:

                // 이미 타입별 리스트에 있다면 추가하지 않는다.
                if (m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Find(obj => obj.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer) == null)
                {
                    m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Add(GetTrainingInfo(contentsBase.ePlayerTrainigType.ePlayerTraining_Def, pInfo.m_stPlayerInfoBasic.m_serialPlayer));
                }
                else
                {
                    appLog.LogError("중뷁 이미 훈련에 추가햇음.");
                }


                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:

                // 이미 타입별 리스트에 있다면 추가하지 않는다.
                if (m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Find(obj => obj.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer) == null)
                {
                    m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Add(GetTrainingInfo(contentsBase.ePlayerTrainigType.ePlayerTraining_Phy, pInfo.m_stPlayerInfoBasic.m_serialPlayer));
                }
                else
                {
                    appLog.LogError("중뷁 이미 훈련에 추가햇음.");
                }


                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:

                // 이미 타입별 리스트에 있다면 추가하지 않는다.
                if (m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Find(obj => obj.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer) == null)
                {
                    m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Add(GetTrainingInfo(contentsBase.ePlayerTrainigType.ePlayerTraining_Men, pInfo.m_stPlayerInfoBasic.m_serialPlayer));
                }
                else
                {
                    appLog.LogError("중뷁 이미 훈련에 추가햇음.");
                }


                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingMental;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:

                // 이미 타입별 리스트에 있다면 추가하지 않는다.
                if (m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Find(obj => obj.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer) == null)
                {
                    m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Add(GetTrainingInfo(contentsBase.ePlayerTrainigType.ePlayerTraining_GK, pInfo.m_stPlayerInfoBasic.m_serialPlayer));
                }
                else
                {
                    appLog.LogError("중뷁 이미 훈련에 추가햇음.");
                }


                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill;
                break;
        }

        appLog.Log("AddScroll pData : " + pTrainingList.Count);

        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        // The slots are rebuilt after the add, so the new player appears in the next free slot.
        pReusableItemList.Clear();

        pReusableItemList.m_Grid_CellSize = new Vector3(150.000f, 220.000f, 0.000f);

        


    }

    /// <summary>
    /// 스크롤 노드 삭제
    /// </summary>
    public void DeleteScroll(contentsBase.ePlayerTrainigType eTrainingType, contentsBase.T_stPlayerInfo pInfo)
    {
        // The player to remove is matched by serial, not by record identity, in the list for the
        // given type.
        switch (eTrainingType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:
                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:
                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:
                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingMental;
                break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:
                pTrainingList = m_goSceneObject.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill;
                break;
        }

        contentsBase.T_stPlayerTraining pData = null;

        // Only the first entry with a matching serial is taken. Because AddScroll prevents
        // duplicates, that should be the only one.
        for (int iCnt = 0; iCnt < pTrainingList.Count; ++iCnt)
        {
            contentsBase.T_stPlayerTraining pInfoData = pTrainingList[iCnt];

            if (pInfoData.m_serialPlayer == pInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pData = pInfoData;
                break;
            }
        }

        // When no serial matches, pData stays null and Remove is called with null. The list then
        // keeps all of its entries unless it holds a null entry.
        pTrainingList.Remove(pData);




        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        // Unlike the other rebuilds, this one does not set the cell size again. It relies on the
        // value kept from earlier calls.
        pReusableItemList.Clear();
    }

    /// <summary>
    /// 스크롤 리스트 모두 삭제
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("TrainingSelectPlayer::ClearScroll()");
        // pTrainingList refers to a list held by RenewalTrainingUI, so Clear empties that shared
        // per-type list, not only this view of it.
        pTrainingList.Clear();
        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();
        pReusableItemList.Clear();
        pReusableItemList.m_Grid_CellSize = new Vector3(150.000f, 220.000f, 0.000f);
    }

    /// <summary>
    /// 스크롤 위치 초기화
    /// </summary>
    private void ResetScrollPos()
    {
        appLog.Log("TrainingSelectPlayer::ResetScrollPos()");
    }

    /// <summary>
    /// Returns the number of players in the type list selected last, not the number of slots drawn.
    /// There are at least five slots, so the two can differ.
    /// </summary>
    public int GetScrollItemCount()
    {
        return pTrainingList.Count;
    }

    /// <summary>
    /// Builds a new training entry holding just the serial and the type. AddScroll appends it to
    /// the scene's list.
    /// </summary>
    private contentsBase.T_stPlayerTraining GetTrainingInfo(contentsBase.ePlayerTrainigType eType, long serialPlayer)
    {
        contentsBase.T_stPlayerTraining pTrainingInfo = new contentsBase.T_stPlayerTraining() { m_serialPlayer = serialPlayer, m_ePlayerTrainigType = eType };

        return pTrainingInfo;
    }

    #region EventListener

    #region 드래그 이벤트
    /// <summary>
    /// The drag-end callback only writes a log line.
    /// </summary>
    void OnDragFinished()
    {
        appLog.Log("OnDragFinished()");
    }
    #endregion

    /// <summary>
    /// 코루틴 테스트용 - 실제로는 안쓴다.
    /// </summary>
    IEnumerator Test()
    {
        yield return new WaitForSeconds(2.0f);
    }
    #endregion

    /// <summary>
    /// 훈련 선수 패널 포지션 리포지션
    /// </summary>
    private void ResetTrainingPlayerPanelPos()
    {
        appLog.LogWarning("    ResetTrainingPlayerPanelPos ");

        // With no AutoRelocator on the panel, the offset stays 0. With a width expansion of 1.2,
        // it becomes 337 × 1.2 = 404.4.
        float fValue = 0.0f;
        AutoRelocator pAutoRelocator = m_pnlScroll.GetComponent<AutoRelocator>();
        if (pAutoRelocator)
        {
            fValue = 337.0f * pAutoRelocator.m_fWidthExpansion;
            appLog.LogWarning("fValue : " + fValue + " pAutoRelocator.m_fWidthExpansion : " + pAutoRelocator.m_fWidthExpansion);
        }

        // The panel, a value of 10 and the computed offset are passed to the UI manager, which
        // does the horizontal reset.
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ResetListHori(m_pnlScroll, 10.0f, fValue);
    }

    #region 재사용 아이템 인터페이스 구현
    /// <summary>
    /// 재사용 아이템 설정
    /// </summary>
    /// <param name="gob">재사용 아이템 프리팹 인스턴스</param>
    /// <param name="iIndex">list index</param>
    public override bool SetReusableItem(GameObject gob, int iIndex)
    {
        appLog.LogError("t SetReusableItem");

        // An index is rejected only when it is past the list end and also 5 or more. With 2
        // players, index 3 still gets a slot (shown empty) while index 6 returns false. With 7
        // players, index 6 gets a full card.
        if (iIndex >= pTrainingList.Count && iIndex >= 5)
        {
            return false;
        }

        gob.layer = base.gameObject.layer;
        // The slot name is built from a zero-padded index, so index 7 becomes "flag_007".
        gob.name = string.Format("flag_{0:D3}", iIndex);

        TrainingSelectPlayerItem pItemComp = gob.GetComponent<TrainingSelectPlayerItem>();

        // A recycled slot may still show the untrainable marker from an earlier use, so the marker
        // is hidden first.
        pItemComp.m_sprNotTrainingAction.gameObject.SetActive(false);

        // Indexes past the list end are placeholders. The card is hidden and true is returned, so
        // the slot still takes space in the strip.
        if (iIndex >= pTrainingList.Count)
        {
            pItemComp.m_goPlayCard.SetActive(false);

            return true;
        }

        // The training entry holds only a serial, so the full player record is found by a linear
        // search of TrainingMgr's player list.
        for (int iCnt = 0; iCnt < utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers.Count; ++iCnt)
        {
            if (pTrainingList[iIndex].m_serialPlayer == utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt].m_stPlayerInfoBasic.m_serialPlayer)
            {
                pItemComp.m_goBlink.SetActive(false);

                pItemComp.m_pPlayCard.SetData(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt], true);
                pItemComp.m_tPlayerInfo = utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt];
                pItemComp.m_sprNotTrainingAction.gameObject.SetActive(false);

                appLog.LogWarning("TrainingSelectPlayer Addscroll 이름 : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt].m_stPlayerInfoBasic.m_strPlayerName + " 체력 그냥 : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt].m_stPlayerInfoBasic.m_byStamina);
                appLog.LogWarning("TrainingSelectPlayer Addscroll 이름 : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt].m_stPlayerInfoBasic.m_strPlayerName + " 체력 겟스태미너 : " + UIDefineInfo.GetPlayerStamina(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[iCnt]));

            
                
                
                // The main data table is fetched only after a match is found. It feeds the injury
                // and contract setters below.
                appCommon.appDataMain dataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

                // The stamina shown depends on the training type stored in the entry, not on the
                // type last passed to SetScroll.
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerStamina(pItemComp, pTrainingList[iIndex].m_ePlayerTrainigType);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerInjury(dataMain, pItemComp);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerExp(pItemComp);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerTransferMarket(pItemComp);
                utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerContract(dataMain, pItemComp);

                break;
            }
        }

        // True is also returned when no player in TrainingMgr matches the serial. In that case the
        // slot keeps whatever card content the recycled object already had.
        return true;

    }
    #endregion
}
