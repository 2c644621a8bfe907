/*
 * Lays out the side page for the advertisement currently selected in the trial UI. SetPage keeps
 * only the trade data's player-trial entries whose advertisement index matches the selection. It
 * uses the matching team trial's hold end date to decide whether the player column shows, then
 * resizes the drag panel's clip window, fills the rows through SetPlayers and springs the page
 * sideways. UpdateUIPlayersTimer then refreshes a countdown label once per second from
 * m_vecPlayers, which SetPage fills, so SetPage should run first.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class UIADSettingPage : MonoBehaviour
{
    // inspector var.

    // UI transform value.
    const float con_fTrialPlayerInfoPosX = 226.0f;

    public TrialUI TrailUIScript;
    public UILabel TrialPlayersTimerLabel;
    public GameObject BasicItem;
    public GameObject PlayersGroup;
    public UIPanel DragPanel;

    // class member variable
    private Vector4 vec4Clip;
    private SpringPanel springPanel;
    private utilCommon.packetVector m_vecPlayers = new utilCommon.packetVector(
        "T_stPlayerTrial");
    
    // default override method.

    void Awake()
    {
        springPanel = GetComponent<SpringPanel>();

        BasicItem.SetActive( false );
        vec4Clip = DragPanel.clipRange;

        transform.localPosition = Vector3.zero;
    }

    // public override.

    public void SetPage()
    {
        // Without a selected ad the page keeps whatever it showed before.
        if ( null == TrailUIScript.SelectAdItem ) return;

        var pTradeData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData;
        if ( null == pTradeData.m_packetTrialList) 
            return;

        m_vecPlayers.Clear();
        for ( int j = 0; 
                  j < pTradeData.m_packetTrialList.m_vecPlayerTrial.Length();
                ++j ) 
        {
            var adItem  = 
                TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
            var playerInfo 
                = (contentsBase.T_stPlayerTrial)pTradeData.m_packetTrialList.m_vecPlayerTrial[j];
            if ( adItem.GetIndex() != playerInfo.m_indexAdvertisement ) 
                continue;

            m_vecPlayers.Add( playerInfo );
        }

        // Players show only if at least one matches and, when a team trial for the same ad exists,
        // the first such trial's hold end date is still ahead; with no matching team trial the
        // player count alone decides.
        bool displayPlayers = 0 < m_vecPlayers.Length();
        for ( int j = 0; 
                  j < pTradeData.m_packetTrialList.m_vecTeamTrial.Length();
                ++j ) 
        {
            var adItem  = 
                TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
            var teamInfo = 
                (contentsBase.T_stTeamTrial)pTradeData.m_packetTrialList.m_vecTeamTrial[j];
            if (adItem.GetIndex() == teamInfo.m_indexAdvertisement)
            {
                if ( displayPlayers ) 
                {
                    var ts = TrialUI.GetRemainTime( teamInfo.m_datePlayerHoldEndDate );
                    displayPlayers = 0 < ts.Ticks;
                }
                break;
            }
        }

        var appliedScreen = (Vector3)appConfig.GetAppliedScreen();
        
        float clipPosX = displayPlayers ? con_fTrialPlayerInfoPosX : 0.0f;
        // Example: an applied width of 1280 with players shown gives 1280 - 12 - 226 = 1042, a
        // clip 1042 wide centred at 521; without players it is 1268 wide centred at 634.
        float clipWindowWidth = appliedScreen.x - 12.0f - clipPosX;
        DragPanel.clipRange = new Vector4( 
                clipWindowWidth / 2.0f, vec4Clip.y, clipWindowWidth, vec4Clip.w );
        DragPanel.transform.localPosition = new Vector3( 12.0f, -120, -4.0f );
        // The drag panel is sprung back to its rest position, adding a SpringPanel first if it has
        // none.
        SpringPanel spPanel = DragPanel.GetComponent<SpringPanel>();
        if ( null == spPanel ) 
        {
            spPanel = DragPanel.gameObject.AddComponent<SpringPanel>();
        }
        spPanel.target = new Vector3( 12.0f, -120, -4.0f );
        spPanel.enabled = true;

        SetPlayers(m_vecPlayers);

        springPanel.target = displayPlayers ? 
            new Vector3(con_fTrialPlayerInfoPosX, 0.0f, 0.0f) : Vector3.zero;
        springPanel.enabled = true;
    }

    // private methods

    private void SetPlayers( utilCommon.packetVector vecPlayers )
    {
        // Existing children are reused by index and only missing rows are cloned from the
        // template; rows step 123 units down, so j = 0 sits at y -121 and j = 2 at -367.
        for (int j = 0; j < vecPlayers.Length(); ++j)
        {
            GameObject playerItem = null;
            if ( j < PlayersGroup.transform.childCount )
            {
                playerItem = PlayersGroup.transform.GetChild(j).gameObject;
            }
            else
            {
                playerItem = NGUITools.AddChild( PlayersGroup, BasicItem );
                playerItem.layer = BasicItem.layer;
            }
    
            playerItem.transform.localPosition = new Vector3( 35.0f, -121.0f - j * 123.0f, 0.0f );
            // The config type is JoinedOpenCard_01 plus the row index, so the enum needs
            // consecutive members for every row.
            playerItem.GetComponent<UITrialSidePlayerItem>().m_eConfigType = (appConfig.E_ConfigType)((int)appConfig.E_ConfigType.JoinedOpenCard_01 + j);
            playerItem.GetComponent<UITrialSidePlayerItem>().SetData( (contentsBase.T_stPlayerTrial)vecPlayers[j] );
            playerItem.SetActive( true );
        }
        
        // Extra children are destroyed; Unity defers this to the end of the frame, so childCount
        // does not shrink while this loop runs.
        for (int j = vecPlayers.Length(); j < PlayersGroup.transform.childCount; ++j) 
        {
            GameObject.Destroy( PlayersGroup.transform.GetChild(j).gameObject );
        }
    }
    
    public void UpdateUIPlayersTimer()
    {
        // Each call starts its own chain; a chain already running is not stopped.
        StartCoroutine( TrialPlayersTimer() );
    }
    
    private IEnumerator TrialPlayersTimer()
    {
        yield return new WaitForSeconds(1.0f);
        
        // The chain ends when no players are listed, when no team trial matches the ad (ts stays
        // zero) or when time runs out; otherwise it updates the label and schedules itself again a
        // second later.
        if (m_vecPlayers.Length() > 0) 
        {
            var ts = TimeSpan.Zero;
            for ( int j = 0; 
                      j < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length();
                    ++j ) 
            {
                var adInfo = 
                    TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
                var pTeamTrial 
                    = (contentsBase.T_stTeamTrial)utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[j];

                if ( adInfo.GetIndex() == pTeamTrial.m_indexAdvertisement ) 
                {
                    ts = TrialUI.GetRemainTime( pTeamTrial.m_datePlayerHoldEndDate );
                    break;
                }
            }
            if ( 0 < ts.Ticks ) 
            {
                TrialPlayersTimerLabel.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours , ts.Minutes , ts.Seconds );
                StartCoroutine( TrialPlayersTimer() );
            }
            else 
            {
                GameObject trialUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.TradeTrial );
                TrialUI trialScript = trialUI.GetComponentInChildren<TrialUI>();
            }
        }
    }
}
