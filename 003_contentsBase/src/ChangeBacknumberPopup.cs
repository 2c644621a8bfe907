/*
 * Builds a popup listing uniform numbers 0 to 99 and applies the chosen change to the team data
 * and to the ChangeBacknumber screen. SetData creates one BacknumberPopupItem per number, filled
 * from appDataPlayer.m_dicPlayerInfoBacknumber, which maps a number to the player wearing it, and
 * makes this popup every cell's message receiver. A click arrives in BacknumberPopupItemClick,
 * which handles picking the player's own number, a free number, or another player's number, keeps
 * ChangeBacknumber.m_dicPlayerUniform (keyed by player serial) in step, refreshes that screen and
 * fades the popup out. SetData must run before any click, since the handler reads
 * m_pSelectPlayerData.
 */
using UnityEngine;
using appMgr;
using utilCommon;
using appCommon;
using netCommon;
using contentsBase;

public class ChangeBacknumberPopup : MonoBehaviour
{
    public GameObject gobBacknumberPopupListGrid;

    /// <summary>
    /// Player whose number is being changed; set by SetData and read by every click.
    /// </summary>
    T_stPlayerInfo m_pSelectPlayerData = null;
    /// <summary>
    /// Set once the fade starts, so later calls to DestroyAnimation do nothing.
    /// </summary>
    bool m_IsAnimate = false;

    public void SetData(T_stPlayerInfo pSelectPlayerData)
    {
        m_pSelectPlayerData = pSelectPlayerData;

        appDataPlayer phDataManager = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if (null == phDataManager)
        {
            appLog.LogError("팀의 선수 데이터터 오류");
            return;
        }

        GameObject pfbBacknumberPopupItem = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_BacknumberPopupItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        T_stPlayerInfo pPlayerInfo = null;
        // The byte index stops at 99, well below the byte limit of 255, and each call adds 100 new
        // cells.
        for (byte byIdx = 0; byIdx < 100; ++byIdx)
        {
            bool IsSelected = false;
            GameObject goItem = NGUITools.AddChild(gobBacknumberPopupListGrid, pfbBacknumberPopupItem);
            // The suffix pads the index to four digits, e.g. 5 gives "0005", so child names sort
            // in numeric order.
            goItem.name = goItem.name + byIdx.ToString("0000");

            BacknumberPopupItem comItem = goItem.GetComponent<BacknumberPopupItem>();
            // Cells send their click message to gobRecvEvent, so pointing it here routes clicks to
            // BacknumberPopupItemClick.
            comItem.gobRecvEvent = gameObject;

            T_stPlayerUniformNumber stPlayerUniformNumber = new T_stPlayerUniformNumber();

            string strName = string.Empty;
            // Only numbers present in the dictionary get a player serial and name; the rest keep
            // the serial from the new object, which the cell compares with 0 to show a free
            // number.
            if (phDataManager.m_dicPlayerInfoBacknumber.TryGetValue(byIdx, out pPlayerInfo))
            {
                stPlayerUniformNumber.m_serialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
                strName = pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
                // The selected player's own current number is the one highlighted.
                if (pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer)
                {
                    IsSelected = true;
                }
            }
            stPlayerUniformNumber.m_byUniformNumber = byIdx;

            comItem.SetData(byIdx, stPlayerUniformNumber, strName, IsSelected);
        }
        // Asks the grid to lay out the 100 new children.
        gobBacknumberPopupListGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void BacknumberPopupItemClick(object val)
    {
        // val is the object the cell stored in SetData.
        T_stPlayerUniformNumber pPlayerUniformNumber = (T_stPlayerUniformNumber)val;
        appLog.LogWarning("백넘버 : " + pPlayerUniformNumber.m_byUniformNumber + ", " + pPlayerUniformNumber.m_serialPlayer);

        // Picking the player's own number closes the popup with no change.
        if (m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer == pPlayerUniformNumber.m_serialPlayer)
        {
            appLog.Log("자기 자신 선택");
            DestroyAnimation();           
            return;
        }

        ChangeBacknumber comChangeBacknumber = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ChangeBacknumber).GetComponent<ChangeBacknumber>();
        // Serial 0 means the picked number is free, so only the selected player moves.
        if (pPlayerUniformNumber.m_serialPlayer == 0)
        {
            appLog.Log("빈칸 선택");
            appLog.Log("현   선수 = m_byUniformNumber :" + m_pSelectPlayerData.m_byUniformNumber + ", m_serialPlayer : " + m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
            appLog.Log("선택 선수 = m_byUniformNumber :" + pPlayerUniformNumber.m_byUniformNumber + ", m_serialPlayer : " + pPlayerUniformNumber.m_serialPlayer);
            
            appDataPlayer phDataManager = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (null == phDataManager)
            {
                appLog.LogError("팀의 선수 데이터터 오류");
                return;
            }

            T_stPlayerInfo pPlayerInfo = null;
            // The record is found by the player's current number and re-keyed: removed under the
            // old number, its number updated, then added under the new one. Example: a player at 7
            // picks free 23, so key 7 is removed and the record is added at 23. Removing first
            // keeps one entry per player.
            if (! phDataManager.m_dicPlayerInfoBacknumber.TryGetValue(m_pSelectPlayerData.m_byUniformNumber, out pPlayerInfo))
            {
                appLog.LogError(pPlayerUniformNumber.m_byUniformNumber + "백 데이터가 없어있습니다.");
            }
            else
            {
                phDataManager.m_dicPlayerInfoBacknumber.Remove(m_pSelectPlayerData.m_byUniformNumber);
                pPlayerInfo.m_byUniformNumber = pPlayerUniformNumber.m_byUniformNumber;
                phDataManager.m_dicPlayerInfoBacknumber.Add(pPlayerInfo.m_byUniformNumber, pPlayerInfo);
            }

            // Creates the player's entry on the first change and overwrites it on later ones, so
            // the screen's map keeps one pending number per serial.
            T_stPlayerUniformNumber pPlayerUniformNumberCurrent = null;
            if (!comChangeBacknumber.m_dicPlayerUniform.TryGetValue(m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out pPlayerUniformNumberCurrent))
            {
                pPlayerUniformNumberCurrent = new T_stPlayerUniformNumber();
                pPlayerUniformNumberCurrent.m_byUniformNumber = pPlayerUniformNumber.m_byUniformNumber;
                pPlayerUniformNumberCurrent.m_serialPlayer = m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer;
                comChangeBacknumber.m_dicPlayerUniform.Add(pPlayerUniformNumberCurrent.m_serialPlayer, pPlayerUniformNumberCurrent);
            }
            else
            {
                pPlayerUniformNumberCurrent.m_byUniformNumber = pPlayerUniformNumber.m_byUniformNumber;
            }            
        }
        else
        {
            appLog.Log("교체 선택");
            appLog.Log("현   선수 = m_byUniformNumber :" + m_pSelectPlayerData.m_byUniformNumber + ", m_serialPlayer : " + m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
            appLog.Log("선택 선수 = m_byUniformNumber :" + pPlayerUniformNumber.m_byUniformNumber + ", m_serialPlayer : " + pPlayerUniformNumber.m_serialPlayer);


            // Both numbers are captured before either record is rewritten below.
            byte byCurrentNumber = m_pSelectPlayerData.m_byUniformNumber;
            byte bySelectNumber = pPlayerUniformNumber.m_byUniformNumber;

            appDataPlayer phDataManager = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (null == phDataManager)
            {
                appLog.LogError("팀의 선수 데이터터 오류");
                return;
            }

            T_stPlayerInfo pPlayerInfoCurrent = null;
            if (!phDataManager.m_dicPlayerInfoBacknumber.TryGetValue(byCurrentNumber, out pPlayerInfoCurrent))
            {
                appLog.LogError(pPlayerUniformNumber.m_byUniformNumber + "백 데이터가 없어있습니다.");
            }
            else
            {
                // Both keys are removed before either Add, since adding under a key still in use
                // throws a duplicate-key exception. Example: players at 7 and 10 swap; 7 and 10
                // are removed, the current player is added at 10, the other at 7.
                phDataManager.m_dicPlayerInfoBacknumber.Remove(byCurrentNumber);
            }

            T_stPlayerInfo pPlayerInfoSelect = null;
            if (!phDataManager.m_dicPlayerInfoBacknumber.TryGetValue(bySelectNumber, out pPlayerInfoSelect))
            {
                appLog.LogError(pPlayerUniformNumber.m_byUniformNumber + "백 데이터가 없어있습니다.");
            }
            else
            {
                phDataManager.m_dicPlayerInfoBacknumber.Remove(bySelectNumber);
            }

            pPlayerInfoCurrent.m_byUniformNumber = bySelectNumber;
            phDataManager.m_dicPlayerInfoBacknumber.Add(pPlayerInfoCurrent.m_byUniformNumber, pPlayerInfoCurrent);

            pPlayerInfoSelect.m_byUniformNumber = byCurrentNumber;
            phDataManager.m_dicPlayerInfoBacknumber.Add(pPlayerInfoSelect.m_byUniformNumber, pPlayerInfoSelect);


            // Both players get an entry, new or updated, so the swap is recorded for each serial.
            T_stPlayerUniformNumber pPlayerUniformNumberCurrent = null;
            if (!comChangeBacknumber.m_dicPlayerUniform.TryGetValue(m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out pPlayerUniformNumberCurrent))
            {
                pPlayerUniformNumberCurrent = new T_stPlayerUniformNumber();
                pPlayerUniformNumberCurrent.m_byUniformNumber = bySelectNumber;
                pPlayerUniformNumberCurrent.m_serialPlayer = m_pSelectPlayerData.m_stPlayerInfoBasic.m_serialPlayer;
                comChangeBacknumber.m_dicPlayerUniform.Add(pPlayerUniformNumberCurrent.m_serialPlayer, pPlayerUniformNumberCurrent);
            }
            else
            {
                pPlayerUniformNumberCurrent.m_byUniformNumber = bySelectNumber;
            }
            
            T_stPlayerUniformNumber pPlayerUniformNumberSelect = null;
            if (!comChangeBacknumber.m_dicPlayerUniform.TryGetValue(pPlayerUniformNumber.m_serialPlayer, out pPlayerUniformNumberSelect))
            {
                pPlayerUniformNumberSelect = new T_stPlayerUniformNumber();
                pPlayerUniformNumberSelect.m_byUniformNumber = byCurrentNumber;
                pPlayerUniformNumberSelect.m_serialPlayer = pPlayerUniformNumber.m_serialPlayer;
                comChangeBacknumber.m_dicPlayerUniform.Add(pPlayerUniformNumberSelect.m_serialPlayer, pPlayerUniformNumberSelect);
            }
            else
            {
                pPlayerUniformNumberSelect.m_byUniformNumber = byCurrentNumber;
            }
        }

        // Every path that reaches here refreshes the ChangeBacknumber list before the popup fades.
        comChangeBacknumber.BacknumberListUpdate();
        DestroyAnimation();
    }

    /// <summary>
    /// Fades the popup from opaque to transparent after a 0.2 s delay over 0.3 s and names
    /// "EndTweenAlphaDestroy" as the finish callback; the guard makes repeat calls no-ops.
    /// </summary>
    void DestroyAnimation()
    {
        if (m_IsAnimate)
        {
            return;
        }

        Vector3 vLocalPos = gameObject.GetComponent<BoxCollider>().center;
        vLocalPos.z = -100.0f;
        gameObject.GetComponent<BoxCollider>().center = vLocalPos;

        m_IsAnimate = true;
        TweenAlphaEx tweenAlpha = gameObject.GetComponent<TweenAlphaEx>();
        if (null == tweenAlpha)
        {
            // A TweenAlphaEx is added only when the popup has none.
            tweenAlpha = gameObject.AddComponent<TweenAlphaEx>();
        }

        tweenAlpha.IsStartAlphaZero = false;
        tweenAlpha.from = 1.0f;
        tweenAlpha.to = 0.0f;
        tweenAlpha.delay = 0.2f;
        tweenAlpha.duration = 0.3f;
        // from, to, delay and duration are all set before Reset and Play, so this run uses them.
        tweenAlpha.Reset();
        tweenAlpha.Play(true);
        tweenAlpha.callWhenFinished = "EndTweenAlphaDestroy";
    }
}
