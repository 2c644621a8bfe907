/*
 * Root of the coach panel, which shows one of four sub-panels (scouts, trade, player, training)
 * chosen by eCoachType. SetData activates the matching panel, deactivates the other three and
 * calls that panel's SetData; Contract, Injury, Stamina and Satisfaction all share comPlayer and
 * pass it a matching mode. The object registers itself as eUIType.Coach in Awake and unregisters
 * in OnDestroy, which also clears the coach data table. Every close path shown ends in Destroy, so
 * that cleanup runs each time the panel closes.
 */
using UnityEngine;
using appMgr;
using appCommon;
using utilCommon;
using contentsBase;
using netCommon;

public class Coach : MonoBehaviour
{
    /// <summary>
    /// None is 0 and the rest count up from 1; None and any unlisted value reach the default case,
    /// which only logs and leaves all panels as they were.
    /// </summary>
    public enum eCoachType
    {
        None     = 0,
        Tryout,
        Scouts,
        Contract,
        Injury,
        Stamina,
        Satisfaction,
        Training,
    };

    public eCoachType CoachType;
    public CoachScouts comScouts;
    public CoachTrade comTrade;
    public CoachPlayer comPlayer;
    public CoachTraining comTraining;   //010. 코치 - 캠페인(구 훈련 기능)

    public void SetData(eCoachType type)
    {
        CoachType = type;
        switch (type)
        {
            // Tryout is served by comTrade, not by a panel of the same name.
            case eCoachType.Tryout:
                {
                    comScouts.gameObject.SetActive(false);
                    comTrade.gameObject.SetActive(true);
                    comPlayer.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comTrade.SetData();
                }
                break;
            case eCoachType.Scouts:
                {
                    comScouts.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comScouts.SetData();
                }
                break;
            // Contract, Injury, Stamina and Satisfaction differ only in the mode handed to the
            // shared comPlayer.
            case eCoachType.Contract:
                {
                    comScouts.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comPlayer.SetData(CoachPlayer.eCoachPlayerType.Contract);
                }
                break;
            case eCoachType.Injury:
                {
                    comScouts.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comPlayer.SetData(CoachPlayer.eCoachPlayerType.Injury);
                }
                break;
            case eCoachType.Stamina:
                {
                    comScouts.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comPlayer.SetData(CoachPlayer.eCoachPlayerType.Stamina);
                }
                break;
            case eCoachType.Satisfaction:
                {
                    comScouts.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(false);

                    comPlayer.SetData(CoachPlayer.eCoachPlayerType.Satisfaction);
                }
                break;
            case eCoachType.Training:
                {
                    comScouts.gameObject.SetActive(false);
                    comTraining.gameObject.SetActive(true);
                    comTrade.gameObject.SetActive(false);
                    comPlayer.gameObject.SetActive(false);

                    comTraining.SetData();  //010. 코치 - 캠페인(구 훈련 기능)
                }
                break;
            default:
                {
                    appLog.LogError("eCoachType 가 올바르지 않습니다.");
                }
                break;
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////////
    //서치프로 탭 상점 버튼 클릭 이벤트
    void ShopBtnClicked()
    {
        // The network loading indicator is shown before either branch.
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);

        appDataMain phDataManager = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        // The shop tab value is written to the main data before either branch, so it is in place
        // whichever way the shop opens.
        phDataManager.m_nShopMoveSaveTab = 3;

        // If the owned-item list has not arrived, it is requested with this object and
        // "CloseButtonClicked" as the target and method name; otherwise the shop prefab is
        // attached and the panel closes at once.
        if (!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
        {
            utilSingleTon<appUIMgr>.Instance.SendPacketItemList(gameObject, "CloseButtonClicked");           
        }
        else
        {            
            utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");

            CloseButtonClicked();
        }        
    }

    void OnClick()
    {
        // A click on the panel's own collider closes it.
        CloseButtonClicked();
    }

    public void CloseButtonClicked()
    {
        appLog.LogWarning("CloseButtonClicked !! ");
        // Destroying the object triggers OnDestroy, which clears coach data and unregisters the
        // UI.
        Destroy(gameObject);
    }

    void Awake()
    {
        // Registration is what lets other code find this panel through GetUI(eUIType.Coach).
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Coach, gameObject, false, true);
    }

    void OnDestroy()
    {
        appDataCoach phDataCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
        if (null == phDataCoach)
        {
            appLog.LogError("appDataNextMatch 정보가 없습니다.");
            return;
        }
        // When the coach table exists it is cleared on each destroy, so the next opening starts
        // without the old coach data.
        phDataCoach.ClearAll();

        appLog.Log("PlayerDetailInfo - OnDestroy");

        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Coach);
    }

}
