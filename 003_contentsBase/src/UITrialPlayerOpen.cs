/*
 * Opens a trial player card: the first click on a given trial player plays the card reveal, and
 * its OnAnimationEnd callback hides the secret cover group and the animation. OnOkayBuy starts a
 * contract offer through a temporary UITrialBtnEvent.
 */
using UnityEngine;
using appMgr;
using utilCommon;
using contentsBase;

public class UITrialPlayerOpen : MonoBehaviour 
{
    public TrialPlayerInfoUI TrialPlayerinfoScript;
    
    public GameObject SecretCardGroup;

    public UITrialCardAnimation m_scriptCardAnim = null;

    public GameObject gobTarget;

	void Awake()
	{
		// Replaces any inspector value, so SetData below passes this object as the receiver of
		// OnAnimationEnd.
		gobTarget = this.gameObject;
	}
	
    public void OnAnimationEnd()
    {
        SetSecretCardVisible(false);

        m_scriptCardAnim.gameObject.SetActive(false);
    }
    

    public void SetSecretCardVisible(bool bVisible)
    {
        SecretCardGroup.SetActive(bVisible);
    }

    private void OnClick()
    {
        // Looks up the shown trial player in the trade data. The PlayerPrefs key joins the config
        // value for this cover slot (JoinedOpenCard_01 plus the cover index) with the
        // advertisement index and stores the serial last revealed there; a missing key reads as
        // "0", so the reveal plays once per serial per slot.
        for( int i = 0; i < appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length() ; ++i )
        {
            T_stPlayerTrial ptrial = (T_stPlayerTrial)appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial[i];
            if (ptrial == TrialPlayerinfoScript.m_pTrialPlayerInfo)
            {
                appConfig.E_ConfigType eConfigType = (appConfig.E_ConfigType)((int)appConfig.E_ConfigType.JoinedOpenCard_01
                    + TrialPlayerinfoScript.m_iSecretCoverIndex);

                bool bSeenBefore = ptrial.m_stPlayerInfoBasic.m_serialPlayer
                    == System.Convert.ToInt64(PlayerPrefs.GetString(
                    string.Format("{0}_{1}", appConfig.Get(eConfigType), ptrial.m_indexAdvertisement), "0"));
              
                appLog.Log("UITrialPlayerOpen - OnClick " + bSeenBefore);

                if (!bSeenBefore) // 최초 1회 본 경우라면 연출 진행.
                {
                    PlayerPrefs.SetString(
                        string.Format("{0}_{1}", appConfig.Get(eConfigType), ptrial.m_indexAdvertisement),
                        ptrial.m_stPlayerInfoBasic.m_serialPlayer.ToString());
                    
                    m_scriptCardAnim.SetData(TrialPlayerinfoScript.m_pTrialPlayerInfo, gobTarget);
                }

                return;
            }
        }
    }

    private void OnOkayBuy()
    {
        appLog.Log("계약을 한다");
        // The component is added only to run its OnClick as an Offer on the current trial UI, then
        // destroyed; the tryout-OK flag is set afterwards.
        UITrialBtnEvent pBtn = gameObject.AddComponent<UITrialBtnEvent>();
;       pBtn.m_eEventType = UITrialBtnEvent.E_EventType.Offer;
        pBtn.TrialPlayerInfoUIScprit = TrialPlayerinfoScript;
        var goTradeTrial = appUIMgr.Instance.GetUI(eUIType.TradeTrial);
        var pTrialUI = goTradeTrial.GetComponentInChildren<TrialUI>();

        pBtn.TrailUIScript = pTrialUI ;
        
        pBtn.OnClick();
        Destroy(pBtn);

        pTrialUI.m_flagTryOutOk = true;
    }
}
