/*
 * Fills a window's labels and level sprite for one advertisement, looking up each component by
 * GetComponent on every call, while GetData returns the last record passed to SetData.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using netCommon;

public class UITrialADWindow : MonoBehaviour
{
    public GameObject AdNameLabel;
    public GameObject PaidMoneyLabel;
    public GameObject LevelSprite;
    public GameObject RemainTimeLabel;
    public GameObject OkayButton;
    public GameObject AdResetButton;

    private contentsBase.hdAdvertisement m_AdvertiseInfo;
    
    // accessor
    public contentsBase.hdAdvertisement GetData()
    {
        return m_AdvertiseInfo;
    }
    
    // public interface
    public void SetData( contentsBase.hdAdvertisement adertiseInfo )
    {
        m_AdvertiseInfo = adertiseInfo;
        
        AdNameLabel.GetComponent<UILabel>().text = m_AdvertiseInfo.m_stAdvertisement;
        // The "$0" format puts a literal dollar sign before the whole number, so 1500 shows
        // "$1500".
        PaidMoneyLabel.GetComponent<UILabel>().text = m_AdvertiseInfo.m_nMoney.ToString("$0");
        if (utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_packetTrialList != null && utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length() > 0) {
            System.TimeSpan ts = new System.TimeSpan(); 
            if (ts.Ticks >= 0) {
                string strRemainTime = string.Format( "{0:D2} : {1:D2}", ts.Hours, ts.Minutes );
                RemainTimeLabel.GetComponent<UILabel>().text = strRemainTime;
            } else {
                RemainTimeLabel.GetComponent<UILabel>().text = m_AdvertiseInfo.m_nCoolTime.ToString("0Min");
            }

        } else {
            // With no trial list or no player trials, the cool time shows in minutes, e.g. 30 as
            // "30Min".
            RemainTimeLabel.GetComponent<UILabel>().text = m_AdvertiseInfo.m_nCoolTime.ToString("0Min");
        }
        
        LevelSprite.GetComponent<UISprite>().spriteName = m_AdvertiseInfo.m_nTeamLevel.ToString();
        // The sprite name is the level as digits, such as "7", and MakePixelPerfect resizes the
        // sprite to its source size.
        LevelSprite.GetComponent<UISprite>().MakePixelPerfect();
    }

}
