/*
 * Fills the scroll list of candidate players that can be picked for a training type. Callers fill
 * m_KindPlayerList with ClearData and AddData, then call SetList or UpdateList to rebuild the
 * ReusableItemList. SetReusableItem then binds each TrainingItem to a player, re-enables its
 * collider, fills the stat indicators through TrainingMgr, and marks players whose position does
 * not suit m_eTrainingType. Those markings are what TrainingItem.OnClick later reads to decide
 * whether a tap can add the player.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TraningStandByList : MonoReusableItemSetter
{
    /// <summary>
    /// 리스트 형식
    /// </summary>
    public RenewalTrainingUI.PLAYERPOSITIONTYPE m_ePlayerListType;

    /// <summary>
    /// 선수 리스트
    /// </summary>
    private List<contentsBase.T_stPlayerInfo> m_KindPlayerList = new List<contentsBase.T_stPlayerInfo>();

    /// <summary>
    /// 훈련 타입
    /// </summary>
    public contentsBase.ePlayerTrainigType m_eTrainingType = contentsBase.ePlayerTrainigType.ePlayerTraining_Att;


    /// <summary>
    /// The reusable list is cleared when the scene starts, so no slots are shown until data is
    /// added and a list update is requested.
    /// </summary>
    void Start()
    {
        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        pReusableItemList.Clear();
    }

    /// <summary>
    /// 스크롤에 데이터 설정
    /// </summary>
    /// <param name="gob">재사용 아이템 프리팹 인스턴스</param>
    /// <param name="iIndex">list index</param>
    public override bool SetReusableItem(GameObject gob, int iIndex)
    {
        // One slot is drawn per stored player. Indexes past the end return false.
        if (iIndex >= m_KindPlayerList.Count)
        {
            return false;
        }

        // 서버에서 받은 플레이어 리스트
        appCommon.appDataMain pPlayerListData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

        // Without the main data table, the injury and contract indicators cannot be filled, so the
        // slot is refused.
        if (null == pPlayerListData)
        {
            return false;
        }

        gob.layer = base.gameObject.layer;
        gob.name = string.Format("flag_{0:D3}", iIndex);


        // 대기열 선수 리스트의 콜라이더 확보
        BoxCollider pBoxCollider = gob.GetComponent<BoxCollider>();

        // 콜라이더 활성화
        if (null != pBoxCollider)
        {
            // TrainingItem.OnClick disables this collider after sending a player. Turning it back
            // on here lets a recycled slot be tapped again.
            pBoxCollider.enabled = true;
        }
        
        
        // 선수 또는 후보 선수 리스트
        TrainingItem pItemComp = gob.GetComponent<TrainingItem>();

        pItemComp.SetData(m_KindPlayerList[iIndex]);

        // Each slot starts as trainable. The switch below marks it otherwise, so a recycled slot
        // does not keep a marker from an earlier player.
        pItemComp.m_sprNotTrainingAction.gameObject.SetActive(false);
        pItemComp.m_flagAbleTraining = true;

        

        // 선수 스텟
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerStamina( pItemComp, m_eTrainingType);
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerInjury(pPlayerListData, pItemComp);
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerExp(pItemComp);
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerTransferMarket(pItemComp);
        utilCommon.utilSingleTon<TrainingMgr>.Instance.SetPlayerContract(pPlayerListData, pItemComp);
        pItemComp.m_tPlayerInfo = m_KindPlayerList[iIndex];

        UIDefineInfo.PositionType ePosition = UIDefineInfo.ConvertBestPosition(m_KindPlayerList[iIndex].m_stPosition);
        UIDefineInfo.PositionCate ePosCate = UIDefineInfo.GetPositionCategory(ePosition);

        appLog.Log("        m_eTrainingType : " + m_eTrainingType + " pPosCate : " + ePosCate);
        // Attack and defence training mark goalkeepers as untrainable. Goalkeeper training marks
        // every non-GK category. Physical and mental training accept every position.
        switch (m_eTrainingType)
        {
            case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:
                if (UIDefineInfo.PositionCate.GK == ePosCate)
                {
                    pItemComp.m_sprNotTrainingAction.gameObject.SetActive(true);
                    pItemComp.m_flagAbleTraining = false;
                }
             break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:
                if (UIDefineInfo.PositionCate.GK == ePosCate)
                {
                    pItemComp.m_sprNotTrainingAction.gameObject.SetActive(true);
                    pItemComp.m_flagAbleTraining = false;
                }
            break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:
            break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:
            break;

            case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:
                // 골키퍼 훈련은 골키퍼만 가능하다.
                if (UIDefineInfo.PositionCate.GK != ePosCate)
                {
                    pItemComp.m_sprNotTrainingAction.gameObject.SetActive(true);
                    pItemComp.m_flagAbleTraining = false;
                }
            break;
        }

        return true;
    }

    /// <summary>
    /// 선수 리스트 데이터 지우기
    /// </summary>
    public void ClearData()
    {
        m_KindPlayerList.Clear();
    }

    /// <summary>
    /// 선수 리스트 데이터 추가
    /// </summary>
    /// <param name="pPlayerInfo">
    /// 선수 정보
    /// </param>
    public void AddData(contentsBase.T_stPlayerInfo pPlayerInfo)
    {
        // Players are appended with no duplicate check. The list is emptied only by ClearData.
        m_KindPlayerList.Add(pPlayerInfo);
    }

    /// <summary>
    /// 선수 리스트 설정
    /// </summary>
    /// <param name="ePlayerListType">
    /// 선수 리스트 타입
    /// </param>
    public void SetList(RenewalTrainingUI.PLAYERPOSITIONTYPE ePlayerListType, contentsBase.ePlayerTrainigType eTrainingType)
    {
        appLog.Log("TraningStandByList - SetList");

        // The training type is stored before the list is cleared, so slots rebuilt afterward are
        // marked for the new type.
        m_eTrainingType = eTrainingType;
        m_ePlayerListType = ePlayerListType;

        // 무조건 바꿔
        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        pReusableItemList.Clear();
    }

    public void UpdateList(contentsBase.ePlayerTrainigType eTrainingType)
    {
        appLog.Log("TraningStandByList - UpdateList");

        m_eTrainingType = eTrainingType;

        ReusableItemList pReusableItemList = base.gameObject.GetComponent<ReusableItemList>();

        // A non-empty list is invalidated, so existing slots are redrawn with the new type. An
        // empty list is cleared, so no slots remain.
        if (0 < m_KindPlayerList.Count)
        {
            pReusableItemList.Invalidate();
        }
        else
        { 
            pReusableItemList.Clear();
        }
    }
}
