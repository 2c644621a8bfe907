/*
 * Builds the row of player cards for the selected advertisement. SetData clears the previous cards
 * and copies the trade data's player-trial entries for the selected ad index into m_vecPlayers. It
 * then clones one card per entry from the hidden template, spaced evenly across the applied screen
 * width. Last, it sets the one-more button's visibility and cash price.
 */
using UnityEngine;

public class UIPlayerTrialPage : MonoBehaviour
{
    public TrialUI TrailUIScript;
    public GameObject VirtualPlayerPanel;
    public TrialPlayerInfoUI BasicItem;
    public GameObject PlayerGroup;
    public GameObject OneMoreButton;
    public UILabel OneMoreCashLabel;
    public GameObject m_scriptCardAmination;

    private utilCommon.packetVector m_vecPlayers = new utilCommon.packetVector(
            "T_stPlayerTrial");
    
    // default override method.
    
    void Start()
    {
        BasicItem.gameObject.SetActive( false );
        m_scriptCardAmination.gameObject.SetActive( false );
    }
    
    // public override.

    public void SetData()
    {
        // Old cards go first, before the selection check, so with no selected ad the group ends up
        // empty.
        for (int j = 0; j < PlayerGroup.transform.childCount; ++j)
        {
            GameObject.Destroy( PlayerGroup.transform.GetChild(j).gameObject );
        }

        if ( null == TrailUIScript.SelectAdItem ) return;

        appCommon.appDataTrade pTradeData = 
            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData;

        m_vecPlayers.Clear();
        var adInfo = TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
        for ( int j = 0; j < pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); ++j ) 
        {
            var player = (contentsBase.T_stPlayerTrial)pTradeData.m_packetTrialList.m_vecPlayerTrial[j];
            if ( adInfo.GetIndex() != player.m_indexAdvertisement ) 
                continue;
            m_vecPlayers.Add( player );
        }
        appLog.Log( m_vecPlayers.Length() );

        bool bVirtual = 2 < m_vecPlayers.Length();
        var appliedScreen = (Vector3)appConfig.GetAppliedScreen();
        float PlayerCardWidth = 272.7f;
        // Gaps are equal at both ends and between cards: width 1280 with three cards gives (1280 -
        // 3 × 272.7) / 4 = 115.475, so cards start at x 115.475, 503.65 and 891.825.
        float PlayerCardGapX = appliedScreen.x - PlayerCardWidth * m_vecPlayers.Length();
        PlayerCardGapX /= (m_vecPlayers.Length() + 1);

        for (int j = 0; j < m_vecPlayers.Length(); ++j)
        {
            var info = (contentsBase.T_stPlayerTrial)m_vecPlayers[j];

            if ( null == info ) continue;

            GameObject trialPlayerObj = NGUITools.AddChild( PlayerGroup, BasicItem.gameObject );
            trialPlayerObj.GetComponent<TrialPlayerInfoUI>().SetData( info, j );
            
            trialPlayerObj.transform.localPosition = new Vector3(
                    PlayerCardGapX + j * PlayerCardGapX + j * PlayerCardWidth
                    , BasicItem.transform.localPosition.y
                    , BasicItem.transform.localPosition.z ); 
            
            trialPlayerObj.name = string.Format("itm_Card_{0:D2}", j);

            trialPlayerObj.SetActive(true);
        }
        
        // The price is looked up for the one-more cash use with the selected ad's index; the
        // button shows only when the trade data's m_bCreate flag is set.
        int playerRetryCash = UIDefineInfo.GetCashUse(
                contentsBase.eCashUseType.eCashUseType_PlayerTrial_OneMore,
                adInfo.GetIndex(), 0f, 0f, 0f);
        OneMoreButton.SetActive(
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bCreate);
        OneMoreCashLabel.text = UIDefineInfo.GetUIMoney(playerRetryCash, true);
    }
}
