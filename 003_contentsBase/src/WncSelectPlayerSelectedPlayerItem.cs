/*
 * A row in the selected list that holds its player serial and best-position type. Clicking it asks
 * WncMgr.RemoveSelectedPlayer to drop that player, passing along the selected list's info
 * dictionary and its row dictionary.
 */
using UnityEngine;

public class WncSelectPlayerSelectedPlayerItem : MonoBehaviour {

        public long m_lSerialPlaer;
        public UIDefineInfo.PositionType m_ePT;

        public TotalAverageStar10 m_pTotalAverageStar10;
        public UILabel m_ulNumber;
        public UILabel m_ulName;
        public UISprite m_spLine;
        public GameObject m_pNew;

        public void OnClick()
        {
                appLog.Log("WncSelectPlayerSelectedPlayerItem OnClick");
                utilCommon.utilSingleTon<WncMgr>.Instance.RemoveSelectedPlayer(m_lSerialPlaer, m_ePT, utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSelectedList.m_mpSelectedPlayerInfo,
                 utilCommon.utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSelectedList.m_mpSelectedPlayerShowItem);
        }
}
