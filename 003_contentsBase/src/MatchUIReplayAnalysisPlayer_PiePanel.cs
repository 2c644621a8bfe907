/*
 * Fills one pie-analysis panel for the analysis type, team and optional selected player held by
 * the grandparent MatchUIReplayAnalysisPlayer. SetData lazily resolves its summary and graph
 * children. It then picks per-category counts from either the selected player's result or the team
 * result, feeds them to both children and starts the graph animation. After that it sets the
 * titles and the team name and places the nation flag after that name. Emblem indexes are resolved
 * once and kept in fields across calls; a World Cup competition switches the panel to a
 * nation-only layout.
 */
using UnityEngine;
using appMatch;
using netCommon;
using utilCommon;

public class MatchUIReplayAnalysisPlayer_PiePanel : MonoBehaviour
{
    public UILabel                                  m_lblPieBGPanel_AnalysisTitle1  = null;
    public UILabel                                  m_lblPieBGPanel_AnalysisTitle2  = null;
    public UILabel                                  m_lblPieBGPanel_TeamHonor       = null;
    public UILabel                                  m_lblPieBGPanel_TeamName        = null;
    public TextureFromBundle                        m_sprEmblem             = null;
	public TextureFromBundle						m_sprNation				= null;
    public UISprite                                 m_sprTitle              = null;
	public UISprite									m_sprFame				= null;

    /// <summary>
    /// Source of the team index, analysis type, selected player and all string and color tables
    /// used below.
    /// </summary>
    MatchUIReplayAnalysisPlayer                     m_objParent             = null;
    appCommon.appDataMatchResult                    m_infoMatchResult       = null;
    MatchUIReplayAnalysisPlayer_PielPanelSummary    m_scriptSummary         = null;
    MatchUIReplayAnalysisPlayer_PieGraph            m_scriptGraph           = null;

    /// <summary>
    /// Guards the lazy lookup in InitializeUI, which runs on the first SetData.
    /// </summary>
    bool                                            m_bInitialized          = false;

    /// <summary>
    /// Depends on the hierarchy: the grandparent carries MatchUIReplayAnalysisPlayer, and the
    /// children are named obj_Summary and obj_Graph. Match result row 0 is cached here and read
    /// directly later for the fame and nation indexes.
    /// </summary>
    void InitializeUI()
    {
        m_bInitialized          = true;

        m_objParent             = transform.parent.parent.GetComponent<MatchUIReplayAnalysisPlayer>();
        m_scriptSummary         = transform.FindChild("obj_Summary").gameObject.GetComponent<MatchUIReplayAnalysisPlayer_PielPanelSummary>();
        m_scriptGraph           = transform.FindChild("obj_Graph").gameObject.GetComponent<MatchUIReplayAnalysisPlayer_PieGraph>();
        m_infoMatchResult       = (appCommon.appDataMatchResult)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);

        m_sprEmblem.gameObject.SetActive( true );
		m_sprNation.gameObject.SetActive( true );
        m_sprTitle.gameObject.SetActive( false );
		m_sprFame.gameObject.SetActive( true );
    }

    void Update()
    {

    }

    public void SetData()
    {
        if ( m_bInitialized == false )
            InitializeUI();

        int                                         iTeam                   = m_objParent.m_iTeam;
        MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType 
                                                    eType                   = m_objParent.m_eType;
        MatchReplayAnalysis_TeamPlayerResult        teamResult              = utilSingleTon<MatchDataMgr>.Instance.m_replayAnalysis.m_Result[iTeam];
        MatchReplayAnalysis_PlayerResult            playerResult            = null;
        bool                                        bPlayerSelected         = false;

        // A selection counts only from 0 to MAXPLAYERCOUNT - 1; -1 or any other value falls back
        // to team totals.
        if ( m_objParent.m_iSelectedPlayer >= 0 && m_objParent.m_iSelectedPlayer < (int)MatchUIReplayAnalysisPlayer.E_Constant.MAXPLAYERCOUNT )
        {
            playerResult = utilSingleTon<MatchDataMgr>.Instance.m_replayAnalysis.m_Result[iTeam].m_arrPlayerResult[ m_objParent.m_iSelectedPlayer ];
            bPlayerSelected = true;
        }

        // Both children are emptied first so items from a previous type do not carry over into
        // this one.
        m_scriptSummary.Clear();
        m_scriptGraph.Clear();

        int                     iSumValue               = 0;
        int                     iUseCount               = 0;
        // Fetched again here and null-checked below, unlike the cached m_infoMatchResult.
        appCommon.appDataMatchResult infoMatchResult    = (appCommon.appDataMatchResult)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);

        int[]       iPlayerLocalPercent                 = null;

        bool        bThirdTypeAnalysis                  = false;
        
        // Each case chooses the count array, the total shown in the titles, the number of slices
        // and the title icon. Heading leaves the previous icon in place. PlayingSection always
        // uses the team's third percentages, even when a player is selected, and leaves the total
        // at 0.
        switch( eType )
        {
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.Shoot:
                iPlayerLocalPercent = ( bPlayerSelected == true ) ? playerResult.m_SumShootResult : teamResult.m_iShootType;
                iSumValue           = ( bPlayerSelected == true ) ? playerResult.m_iSumShoot : teamResult.m_iSumShot;
                iUseCount           = 4;
                m_sprTitle.spriteName = "Result_Player_Analyze_TitIcon_Shots";
                break;
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.Pass:
                iPlayerLocalPercent = ( bPlayerSelected == true ) ? playerResult.m_SumPassResult : teamResult.m_iPassType;
                iSumValue           = ( bPlayerSelected == true ) ? playerResult.m_iSumPass : teamResult.m_iSumPass;
                iUseCount           = 4;
                m_sprTitle.spriteName = "Result_Player_Analyze_TitIcon_Pass";
                break;
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.Tackle:
                iPlayerLocalPercent = ( bPlayerSelected == true ) ? playerResult.m_SumTackleResult : teamResult.m_iTackleType;
                iSumValue           = ( bPlayerSelected == true ) ? playerResult.m_iSumTackle : teamResult.m_iSumTackle;
                iUseCount           = 3;
                m_sprTitle.spriteName = "Result_Player_Analyze_TitIcon_Tackle";
                break;
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.Heading:
                iPlayerLocalPercent = ( bPlayerSelected == true ) ? playerResult.m_SumHeadingResult : teamResult.m_iHeadingType;
                iSumValue           = ( bPlayerSelected == true ) ? playerResult.m_iSumHeading : teamResult.m_iSumHeading;
                iUseCount           = 2;
                break;
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.PlayingSection:
                m_sprTitle.spriteName = "Result_Player_Analyze_TitIcon_Activity";
                iPlayerLocalPercent = teamResult.m_iThirdPercent;
                iUseCount = 3;
                bThirdTypeAnalysis = true;
                break;
            case MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.GK:
                iPlayerLocalPercent = ( bPlayerSelected == true ) ? playerResult.m_SumGKResult : teamResult.m_iShootDefenceType;
                iSumValue           = ( bPlayerSelected == true ) ? playerResult.m_iSumGK : teamResult.m_iSumGK;
                iUseCount           = 4;
                m_sprTitle.spriteName = "Result_Player_Analyze_TitIcon_Gk";
                break;

            // No array is chosen here, so the else branch below hides the titles.
            default:
                m_lblPieBGPanel_AnalysisTitle1.text = string.Empty;
                break;
        }
        
        if ( iPlayerLocalPercent != null )
        {
            // iUseCount must not exceed the count array, the color table or the graph's four
            // sprite slots.
            for( int i = 0; i < iUseCount; i++ )
            {
                m_scriptSummary.AddItem( m_objParent.const_strAnalysisItem[(int)eType][i], iPlayerLocalPercent[i], m_objParent.const_PieColor[i], bThirdTypeAnalysis );
                m_scriptGraph.AddItem( iPlayerLocalPercent[i] );
            }
            
            m_scriptSummary.SetTitle( m_objParent.const_SummaryTitle[ (int)eType ], iSumValue );
            m_scriptGraph.SetTitle( m_objParent.const_strAnalysisTitle[ (int)eType ], m_objParent.const_PieTitle2, iSumValue );
        }
        else
        {
            m_scriptSummary.SetTitle( string.Empty, -1 );
            m_scriptGraph.SetTitle( string.Empty, string.Empty, -1 );
        }

        // PlayingSection overrides the titles set above with hidden ones and hides the summary's
        // line.
        if ( eType == MatchUIReplayAnalysisPlayer.E_PlayerAnalysisType.PlayingSection )
        {
            m_scriptSummary.SetTitle( string.Empty, -1 );
            m_scriptGraph.SetTitle( string.Empty, string.Empty, -1 );
            m_scriptSummary.SetLineActive( false );
        }
        else
        {
            m_scriptSummary.SetLineActive( true );
        }

        // Must come after the AddItem calls, since it computes the slice fractions from them and
        // starts the animation.
        m_scriptGraph.SetData();

        m_lblPieBGPanel_AnalysisTitle1.text = m_objParent.const_strAnalysisTitle[ (int)eType ];
        m_lblPieBGPanel_AnalysisTitle2.text = m_objParent.const_AnalysisTitle2;

		m_lblPieBGPanel_TeamName.text = UIDefineInfo.GetLocalString( m_objParent.m_EventSetupInfo.m_Team[ iTeam ].m_szTeamName );

		m_lblPieBGPanel_TeamHonor.text = m_infoMatchResult.m_Reward.m_nFame_Home.ToString();
		m_lblPieBGPanel_TeamHonor.gameObject.SetActive(true);
		m_lblPieBGPanel_TeamName.gameObject.SetActive(true);

		// A zero line width lets the label size to its text. The flag then sits 10 units past the
		// label's right edge: a label at x 100 with relative width 5 and scale 20 ends at 200, so
		// the flag goes to 210.
		m_lblPieBGPanel_TeamName.lineWidth = 0;
		int localLineWidth = 10 + (int)(m_lblPieBGPanel_TeamName.transform.localPosition.x + m_lblPieBGPanel_TeamName.relativeSize.x * m_lblPieBGPanel_TeamName.transform.localScale.x);
		m_sprNation.transform.localPosition = new Vector3( localLineWidth, m_sprNation.transform.localPosition.y, m_sprNation.transform.localPosition.z );

		int			iLocalNation = ( iTeam == 0 ) ? m_infoMatchResult.m_Reward.m_indexNation_Home : m_infoMatchResult.m_Reward.m_indexNation_Away;

        // Runs only while a cached emblem index is still -1, usually on the first call. Without a
        // match result, both indexes fall back to fixed values and a warning is logged. In the
        // Windows editor, when both reward emblems are 0, the same fallback applies and a nation
        // of 0 is replaced per team. Otherwise the reward's emblems are copied.
        if (iEmblemHome == -1 || iEmblemAway == -1)
        {
            if (infoMatchResult == null)
            {
                appLog.LogWarning("���÷��̺м�_��_�����������;���");
                iEmblemHome = 5;
                iEmblemAway = 2;
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor && infoMatchResult.m_Reward.m_indexEmblem_Home == infoMatchResult.m_Reward.m_indexEmblem_Away && infoMatchResult.m_Reward.m_indexEmblem_Away == 0)
            {
                iEmblemHome = 5;
                iEmblemAway = 2;
                if (iLocalNation == 0)
                    iLocalNation = (iTeam == 0) ? 7 : 12;
            }
            else
            {
                iEmblemHome = infoMatchResult.m_Reward.m_indexEmblem_Home;
                iEmblemAway = infoMatchResult.m_Reward.m_indexEmblem_Away;
            }
        }

		m_sprEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage( iTeam == 0 ? iEmblemHome : iEmblemAway ) );
        // In the Windows editor the flag is chosen by team alone, ignoring iLocalNation.
        if (Application.platform == RuntimePlatform.WindowsEditor)
            m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(iTeam == 0 ? 7 : 12));
        else
            m_sprNation.SetTextureRuntime( UIDefineInfo.GetNation( iLocalNation ) );

        // The World Cup layout squashes the emblem to 48 by 34 and shows the nation's full English
        // name instead of the team name. It also hides the honor label, the fame sprite and the
        // flag. The honor label is shown again at the start of each call.
        if (infoMatchResult != null && infoMatchResult.m_Reward.m_indexCompetition == (int)contentsBase.eGameType.eGameType_WorldCup)
        {
			m_sprEmblem.gameObject.transform.localScale = new Vector3( 48, 34, 1 );
			m_lblPieBGPanel_TeamName.text = UIDefineInfo.GetNationFullEnglishName( iLocalNation );
			m_lblPieBGPanel_TeamHonor.gameObject.SetActive(false);
			m_sprFame.gameObject.SetActive(false);
			m_sprNation.gameObject.SetActive(false);
		}
		else
		{
			m_sprEmblem.gameObject.transform.localScale = new Vector3( 48, 48, 1 );
			m_sprNation.gameObject.SetActive(true);
		}
    }    

    /// <summary>
    /// Cached emblem indexes; -1 means not yet resolved.
    /// </summary>
    int iEmblemHome = -1;
    int iEmblemAway = -1;
}
