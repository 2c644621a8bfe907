/*
 * Builds and fills the post-match team record panel, where ten buttons switch between a
 * side-by-side team comparison (index 0) and per-position records, and a separate mode shows
 * possession split into three zones. MatchUIRecordTeam chooses which child view is active and
 * follows the order SetData then OnShow, so each bar animation starts only after its target has
 * been set. MatchUIRecordTeamCompare and MatchUIRecordTeamDetailPossession clone a template item
 * into rows at startup and remove the template. They then read the shared
 * MatchDataMgr.Instance.m_RecordHistory, where team index 0 is home and 1 is away. Each comparison
 * row turns its two values into bar lengths and animates them with NGUI TweenScale.
 */
using UnityEngine;
using System;
using netCommon;
using utilCommon;
using appCommon;
using appMatch;

/// <summary>
/// Switches between the comparison, possession and position record views and owns the record
/// selection buttons.
/// </summary>
public class MatchUIRecordTeam : MonoBehaviour {

    /// <summary>
    /// Decides which child view SetData and OnShow activate; the position views are reached only
    /// through DrawRecord.
    /// </summary>
    public enum E_TeamRecordType {
        Compare = 0,
        Possession,
    }

    /// <summary>
    /// Vertical step between buttons; it is negative so each button sits below the previous one,
    /// e.g. button 3 lands at y = -61 + 3 * -64 = -253.
    /// </summary>
    const float m_con_fSubsPositionSpaceHeight = -64.0f;
    /// <summary>
    /// Local position of button 0 inside ListGroup.
    /// </summary>
    private Vector2 m_vec2SubsPosition = new Vector2( 13.0f, -61.0f );

    public E_TeamRecordType m_eTeamRecordType;

    public MatchUIRecordTeamCompare CompareScript;
    public MatchUIRecordTeamDetailPossession DetailPossessionScript;
    public MatchUIRecordPositon PositionScript;

    /// <summary>
    /// Chooses the team passed to PositionScript: true maps to m_MatchTeam index 0, false to index
    /// 1; SetRecordChange recomputes it.
    /// </summary>
    public bool bHome = true;
    public UILabel ListLabel;
    public UnityEngine.GameObject BasicItem;
    public UnityEngine.GameObject ListGroup;

    public UnityEngine.GameObject m_objBtm;
    public UILabel m_lblMatchInfo;

    /// <summary>
    /// Set only when InitializeUI finds the match result data, so a missing entry makes each later
    /// SetData or DrawRecord call retry the initialisation.
    /// </summary>
    private bool m_bInitialized = false;

    /// <summary>
    /// Last record index drawn: 0 is the comparison view, any other value is cast to a position
    /// record type, and DrawRecord(-1) reuses it.
    /// </summary>
    private int m_iIdx;

    /// <summary>
    /// Buttons are built once here; MakeButton destroys the BasicItem template when it finishes.
    /// </summary>
    void Start() {
        MakeButton();
    }

    /// <summary>
    /// Runs the one-time UI setup if needed, hides both views, then shows and fills only the view
    /// matching m_eTeamRecordType; in possession mode m_objBtm is left as it is.
    /// </summary>
    public void SetData() {
        if(!m_bInitialized) {
            InitializeUI();
        }

        // Both views are hidden first so switching the record type never leaves the other view
        // visible.
        CompareScript.gameObject.SetActive(false);
        DetailPossessionScript.gameObject.SetActive(false);


        switch(m_eTeamRecordType) {
            case E_TeamRecordType.Compare:
                if( null != m_objBtm ) {
                    m_objBtm.SetActive(false);
                }

                CompareScript.gameObject.SetActive(true);
                CompareScript.SetData();
                break;
            case E_TeamRecordType.Possession:
                DetailPossessionScript.gameObject.SetActive(true);
                DetailPossessionScript.SetData();
                break;
        }
    }

    /// <summary>
    /// Starts the animations of the view selected by m_eTeamRecordType; SetData must run first so
    /// the tweens have their targets.
    /// </summary>
    public void OnShow() {
        switch( m_eTeamRecordType ) {
            case E_TeamRecordType.Compare:
                if( null != m_objBtm ) {
                    m_objBtm.SetActive( false );
                }
                CompareScript.OnShow();
                break;
            case E_TeamRecordType.Possession:
                DetailPossessionScript.OnShow();
                break;
        }
    }


    /// <summary>
    /// bHome is true only when ListLabel holds exactly that key string; any other text selects the
    /// away team.
    /// </summary>
    public void SetRecordChange() {
        string sConvert = "$KeyString:UI_BoradCasting_BA_30";
        bHome = (sConvert == ListLabel.text) ? true : false;

        appLog.Log(string.Format("SetRecordChange() : m_iIdx {0}, bHome {1}", m_iIdx, bHome));

        // Index 0 is the comparison view, which already shows both teams, so only position views
        // are redrawn with the new team.
        if(m_iIdx != 0) {
            DrawRecord(m_iIdx);
        }
    }

    /// <summary>
    /// Clones BasicItem ten times under ListGroup, names the clones Btn_0 to Btn_9 and routes each
    /// click to OnRecordButtonEvent on this object; the name suffix is the index that handler
    /// parses back, so names and indexes must stay in step.
    /// </summary>
    public void MakeButton() {
        for(int i = 0; i < 10; i++) {
            UnityEngine.GameObject child = NGUITools.AddChild(ListGroup, BasicItem);
            // Example: button 0 at (13, -61), button 9 at (13, -61 + 9 * -64) = (13, -637).
            child.transform.localPosition = new Vector3(m_vec2SubsPosition.x, m_vec2SubsPosition.y + (i * m_con_fSubsPositionSpaceHeight), 0);
            // The clone takes the template's layer, not the parent's.
            child.layer = BasicItem.layer;

            child.name = string.Format("Btn_{0}", i);

            // The template must contain a UILabel and a SendMessage component, otherwise the lines
            // below throw on null.
            UILabel label = child.GetComponentInChildren<UILabel>();

            SendMessage sendMessage = child.GetComponent<SendMessage>();
            sendMessage.strMethodName = "OnRecordButtonEvent";
            sendMessage.gobEventTarget = gameObject;

            // Buttons 1 to 9 each get their own key string; button 0 opens the comparison view.
            if(i == 0) {
                label.text = "$KeyString:UI_reward_Gameend_25";
            } else {
                switch(i) {
                    case 1:
                        label.text = "$KeyString:UI_reward_Gameend_27";
                        break;
                    case 2:
                        label.text = "$KeyString:UI_reward_Gameend_28";
                        break;
                    case 3:
                        label.text = "$KeyString:UI_reward_Gameend_29";
                        break;
                    case 4:
                        label.text = "$KeyString:UI_reward_Gameend_30";
                        break;
                    case 5:
                        label.text = "$KeyString:UI_reward_Gameend_31";
                        break;
                    case 6:
                        label.text = "$KeyString:UI_reward_Gameend_32";
                        break;
                    case 7:
                        label.text = "$KeyString:UI_reward_Gameend_33";
                        break;
                    case 8:
                        label.text = "$KeyString:UI_reward_Gameend_34";
                        break;
                    case 9:
                        label.text = "$KeyString:UI_reward_Gameend_35";
                        break;
                }
            }
        }

        // Removing the template leaves only the ten clones as buttons.
        GameObject.Destroy( BasicItem );
    }

    /// <summary>
    /// The handler drops the first four characters of the clicked object's name and parses the
    /// rest, e.g. "Btn_7" becomes 7 and calls DrawRecord(7); only the prefix length is used, so the
    /// letter case of the prefix has no effect. Convert.ToInt32 throws FormatException if the
    /// remainder is not a number.
    /// </summary>
    void OnRecordButtonEvent(object obj) {
        
        GameObject goNameOBJ = (GameObject)obj;
        int i_Number = Convert.ToInt32(goNameOBJ.name.Substring( "btn_".Length, goNameOBJ.name.Length - "btn_".Length));

        DrawRecord( i_Number );

    }
    /// <summary>
    /// Reads entry 0 of the match result table; when it is missing it logs and returns without
    /// setting m_bInitialized. Otherwise it hides the bottom bar, enables its child
    /// btn_RecordChange and shows the game type text.
    /// </summary>
    private void InitializeUI() {
        theManagerThirdParty pThirdParty = utilCommon.utilSingleTon<theManagerThirdParty>.Instance;

        appDataMatchResult dataMatchResult = (appDataMatchResult)pThirdParty.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);

        if( dataMatchResult == null ) {
            appLog.LogError( "appDataMatchResult�� ã�� �� �����ϴ�." );
            return;
        }

        if( null != m_objBtm ) {
            m_objBtm.SetActive( false );
            // Transform.FindChild looks only at direct children of the bottom bar.
            Transform trfChange = m_objBtm.transform.FindChild( "btn_RecordChange" );
            if( null != trfChange ) {
                trfChange.gameObject.SetActive( true );
            }
        }

        m_lblMatchInfo.text = MatchResultGeneral.GetStringGameType( dataMatchResult.m_Reward.m_indexCompetition );

        m_bInitialized = true;
    }

    /// <summary>
    /// Shows record iIdx: 0 rebuilds and replays the comparison, any other value fills
    /// PositionScript with the team chosen by bHome and the record type cast from iIdx. The bottom
    /// bar appears only for position records.
    /// </summary>
    public void DrawRecord(int iIdx) {

        if(!m_bInitialized) {
            InitializeUI();
        }

        // -1 means redraw whatever was shown last, which SetRecordChange does not use but other
        // callers may.
        if(iIdx == -1) {
            iIdx = m_iIdx;
        }

        m_iIdx = iIdx;

        // Only the comparison and position views are hidden here; DetailPossessionScript is left
        // unchanged.
        CompareScript.gameObject.SetActive(false);
        PositionScript.gameObject.SetActive(false);

        if(iIdx == 0) {
            if(null != m_objBtm) {
                m_objBtm.SetActive( false );
            }
            // SetData runs before activation and OnShow, so the enabled tweens play toward the
            // freshly computed bar widths.
            CompareScript.SetData();
            CompareScript.gameObject.SetActive(true);
            CompareScript.OnShow();
        } else {
            if(null != m_objBtm) {
                m_objBtm.SetActive(true);
            }
            PositionScript.gameObject.SetActive(true);
            int idx = bHome ? 0 : 1;
            PositionScript.SetData( MatchDataMgr.Instance.m_MatchTeam[ idx ], MatchDataMgr.Instance.m_RecordHistory, (MatchUIRecordPositon.E_PositionRecordType)iIdx);
        }
    }
}


/// <summary>
/// Header with both teams' emblems, names and scores, followed by fourteen comparison rows filled
/// from the shared record history.
/// </summary>
public class MatchUIRecordTeamCompare : MonoBehaviour {

    public UnityEngine.GameObject CompareItemObject;
    public UnityEngine.GameObject ItemListObject;
    public TextureFromBundle HomeEmblemSprite;
    public UILabel HomeNameLabel;
    public UILabel HomeScore;
    public TextureFromBundle AwayEmblemSprite;
    public UILabel AwayNameLabel;
    public UILabel AwayScore;

    void Awake() {
        // Rows are placed 50 units apart from y = -225, so row 13 sits at -225 - 650 = -875; names
        // run itm_00 to itm_13 and z is copied from the template.
        for(int i = 0; i < 14; i++) {
            UnityEngine.GameObject child = NGUITools.AddChild(ItemListObject, CompareItemObject);
            child.transform.localPosition = new Vector3(102.0f, -225 + (-i * 50), CompareItemObject.transform.localPosition.z);
            child.layer = CompareItemObject.layer;
            child.name = string.Format("itm_{0:D2}", i);
        }
        // Removes the template after cloning so only the rows remain.
        DestroyObject( CompareItemObject );
    }

    /// <summary>
    /// Refreshes the header, then walks the rows in child order, picks one statistic per row index
    /// and passes it to the row with its title, unit and scale.
    /// </summary>
    public void SetData() {
        BroadcastInfo();

        S_RecordHistory rhData = MatchDataMgr.Instance.m_RecordHistory;

        // With no record history the rows keep their previous values.
        if( rhData == null ) {
            return;
        }

        for( int iIdx = 0; iIdx < ItemListObject.transform.childCount; iIdx++ ) {
            float fHome = 0.0f;
            float fAway = 0.0f;

            string sTitle = string.Empty;
            // iMax 0 makes the row split its bars by the two teams' sum; a nonzero iMax scales
            // each bar as value / iMax. A null sUnit shows the number with no suffix.
            int iMax = 0;
            string sUnit = null;

            switch(iIdx) {
                case 0:
                    sTitle = "$KeyString:UI_BoradCasting_BA_13";
                    fHome = rhData.m_Team[0].m_iRunDistance;
                    fAway = rhData.m_Team[1].m_iRunDistance;

                    // Distance is scaled by 0.01 and cut to one decimal, e.g. 1234 becomes 12.34
                    // and then 12.3 Km.
                    fHome = fHome * 0.01f;
                    fAway = fAway * 0.01f;

                    fHome = (float)ToRoundDown( fHome, 1 );
                    fAway = (float)ToRoundDown(fAway, 1);

                    sUnit = "Km";
                    break;
                case 1:
                    sTitle = "$KeyString:UI_BoradCasting_BA_14";
                    fHome = rhData.m_Team[0].m_iRating;
                    fAway = rhData.m_Team[1].m_iRating;

                    // Rating is scaled by 0.1 and measured out of 10, e.g. 73 becomes 7.3 and
                    // fills 0.73 of the bar.
                    fHome = fHome * 0.1f;
                    fAway = fAway * 0.1f;

                    fHome = (float)ToRoundDown(fHome, 1);
                    fAway = (float)ToRoundDown(fAway, 1);

                    iMax = 10;
                    break;
                case 2:
                    sTitle = "$KeyString:UI_BoradCasting_BA_15";
                    fHome = rhData.m_Team[0].m_iShoot;
                    fAway = rhData.m_Team[1].m_iShoot;
                    break;
                case 3:
                    sTitle = "$KeyString:UI_BoradCasting_BA_16";
                    fHome = rhData.m_Team[0].m_iShootOnTarget;
                    fAway = rhData.m_Team[1].m_iShootOnTarget;
                    break;
                case 4:
                    sTitle = "$KeyString:UI_BoradCasting_BA_17";
                    fHome = 0;
                    fAway = 0;
                    break;
                case 5:
                    sTitle = "$KeyString:UI_BoradCasting_BA_18";
                    fHome = rhData.m_Team[0].m_iPassTry;
                    fAway = rhData.m_Team[1].m_iPassTry;
                    break;
                case 6:
                    sTitle = "$KeyString:UI_BoradCasting_BA_19";

                    fHome = rhData.m_Team[0].m_iPassSuccess;
                    fAway = rhData.m_Team[1].m_iPassSuccess;

                    // Success rate in percent, e.g. 45 of 60 gives 75.0; zero attempts give 0
                    // instead of a division by zero.
                    if( rhData.m_Team[0].m_iPassTry != 0 ) {
                        fHome = ((float)rhData.m_Team[0].m_iPassSuccess / rhData.m_Team[0].m_iPassTry * 100);
                    } else {
                        fHome = 0;
                    }

                    if(rhData.m_Team[1].m_iPassTry != 0) {
                        fAway = ((float)rhData.m_Team[1].m_iPassSuccess / rhData.m_Team[1].m_iPassTry * 100);
                    } else {
                        fAway = 0;
                    }

                    appLog.Log(""+rhData.m_Team[0].m_iPassSuccess + " " + rhData.m_Team[0].m_iPassTry);
                    appLog.Log("" + rhData.m_Team[1].m_iPassSuccess + " " + rhData.m_Team[1].m_iPassTry);

                    fHome = (float)ToRoundDown(fHome, 1);
                    fAway = (float)ToRoundDown(fAway, 1);

                    // Capped at 100 so the bar, measured against iMax 100, never exceeds full
                    // width.
                    if(fHome > 100) { 
                        fHome = 100; 
                    }
                    if(fAway > 100) {
                        fAway = 100;
                    }

                    iMax = 100;
                    sUnit = "%";
                    break;
                case 7:
                    sTitle = "$KeyString:UI_BoradCasting_BA_20";
                    fHome = rhData.m_Team[0].m_iStreal;
                    fAway = rhData.m_Team[1].m_iStreal;
                    break;
                case 8:
                    sTitle = "$KeyString:UI_BoradCasting_BA_21";
                    fHome = rhData.m_Team[0].m_iIntercept;
                    fAway = rhData.m_Team[1].m_iIntercept;
                    break;
                case 9:
                    sTitle = "$KeyString:UI_BoradCasting_BA_22";
                    fHome = rhData.m_Player[0,0].m_iBlocking;
                    fAway = rhData.m_Player[1, 0].m_iBlocking;
                    break;
                case 10:
                    sTitle = "$KeyString:UI_BoradCasting_BA_23";
                    fHome = rhData.m_Team[0].m_iCornerKick;
                    fAway = rhData.m_Team[1].m_iCornerKick;
                    break;
                case 11:
                    sTitle = "$KeyString:UI_BoradCasting_BA_24";
                    fHome = rhData.m_Team[0].m_iFreeKick;
                    fAway = rhData.m_Team[1].m_iFreeKick;
                    break;
                case 12:
                    sTitle = "$KeyString:UI_BoradCasting_BA_25";
                    fHome = rhData.m_Team[0].m_iFoul;
                    fAway = rhData.m_Team[1].m_iFoul;
                    break;
                case 13:
                    sTitle = "$KeyString:UI_BoradCasting_BA_26";
                    fHome = rhData.m_Team[0].m_iYellowCard;
                    fAway = rhData.m_Team[1].m_iYellowCard;
                    break;
                case 14:
                    sTitle = "$KeyString:UI_BoradCasting_BA_27";
                    fHome = rhData.m_Team[0].m_iRedCard;
                    fAway = rhData.m_Team[1].m_iRedCard;
                    break;
            }
            
            // Each row is found by child position and must carry a MatchUIRecordTeamCompareItem.
            MatchUIRecordTeamCompareItem teamCompare = ItemListObject.transform.GetChild( iIdx ).GetComponent<MatchUIRecordTeamCompareItem>();
            
            teamCompare.SetData( sTitle, fHome, fAway, sUnit, iMax );

        }
    }

    /// <summary>
    /// Sets emblems, team names and scores. Single-tour games pass the away name through
    /// WorldTourUI. World Cup games replace names with nation names and use a 36x25 emblem scale
    /// instead of 36x36.
    /// </summary>
    void BroadcastInfo() {
        theManagerThirdParty pThirdParty = utilCommon.utilSingleTon<theManagerThirdParty>.Instance;

        appDataMatchResult dataMatchResult = (appDataMatchResult)pThirdParty.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);

        if( dataMatchResult == null ) {
            appLog.LogError( "appDataMatchResult�� ã�� �� �����ϴ�." );
            return;
        }

        HomeEmblemSprite.SetTextureRuntime( UIDefineInfo.GetEmblemImage( dataMatchResult.m_Reward.m_indexEmblem_Home ) );
        AwayEmblemSprite.SetTextureRuntime( UIDefineInfo.GetEmblemImage( dataMatchResult.m_Reward.m_indexEmblem_Away ) );
        HomeNameLabel.text = UIDefineInfo.GetLocalString( MatchDataMgr.Instance.m_MatchTeam[ 0 ].m_szTeamName );
        AwayNameLabel.text = UIDefineInfo.GetLocalString( MatchDataMgr.Instance.m_MatchTeam[ 1 ].m_szTeamName );

        if( MatchDataMgr.Instance.m_stMatchBasicInfo != null && MatchDataMgr.Instance.m_stMatchBasicInfo.m_indexCompetition == (int)contentsBase.eGameType.eGameType_SingleTour ) {
            AwayNameLabel.text = WorldTourUI.GetStringTourTeamNameFix( AwayNameLabel.text );
        }

        HomeScore.text = MatchDataMgr.Instance.m_RecordHistory.m_Team[ 0 ].m_iScore.ToString();
        AwayScore.text = MatchDataMgr.Instance.m_RecordHistory.m_Team[ 1 ].m_iScore.ToString();

        if( dataMatchResult.m_Reward.m_indexCompetition == (int)contentsBase.eGameType.eGameType_WorldCup ) {
            // Writes into the shared MatchDataMgr, so later readers of m_szTeamName get the result
            // names as UTF-16 little-endian bytes (Encoding.Unicode).
            MatchDataMgr.Instance.m_MatchTeam[ 0 ].m_szTeamName = System.Text.Encoding.Unicode.GetBytes( dataMatchResult.m_Reward.m_strTeamName_Home );
            MatchDataMgr.Instance.m_MatchTeam[ 1 ].m_szTeamName = System.Text.Encoding.Unicode.GetBytes( dataMatchResult.m_Reward.m_strTeamName_Away );

            HomeNameLabel.gameObject.GetComponent<UILabel>().text = UIDefineInfo.GetNationFullEnglishName( dataMatchResult.m_Reward.m_indexNation_Home );
            AwayNameLabel.gameObject.GetComponent<UILabel>().text = UIDefineInfo.GetNationFullEnglishName( dataMatchResult.m_Reward.m_indexNation_Away );

            HomeEmblemSprite.gameObject.transform.localScale = new Vector3( 36, 25, 1 );
            AwayEmblemSprite.gameObject.transform.localScale = new Vector3( 36, 25, 1 );
        }
        else 
        {
            HomeEmblemSprite.gameObject.transform.localScale = new Vector3( 36, 36, 1 );
            AwayEmblemSprite.gameObject.transform.localScale = new Vector3( 36, 36, 1 );
        }
    }

    /// <summary>
    /// Enables each row's tweens so the bars grow toward the targets set in SetData.
    /// </summary>
    public void OnShow() {
        for( int iIdx = 0; iIdx < ItemListObject.transform.childCount; iIdx++ )
        {
            MatchUIRecordTeamCompareItem teamCompareItem = ItemListObject.transform.GetChild( iIdx ).GetComponent<MatchUIRecordTeamCompareItem>();

            teamCompareItem.OnShow();

        }
    }


    /// <summary>
    /// Rounds half away from zero to iDigits decimals, e.g. 1.25 with 1 digit gives floor(12.5 +
    /// 0.5) / 10 = 1.3, and -1.25 gives -1.3.
    /// </summary>
    public static double ToHalfAdjust( double dValue, int iDigits )
    {
        double dCoef = System.Math.Pow( 10, iDigits );

        return dValue > 0 ? System.Math.Floor( ( dValue * dCoef ) + 0.5 ) / dCoef :
                            System.Math.Ceiling( ( dValue * dCoef ) - 0.5 ) / dCoef;
    }

    /// <summary>
    /// Rounds away from zero, e.g. 1.21 with 1 digit gives ceiling(12.1) / 10 = 1.3, and -1.21
    /// gives -1.3.
    /// </summary>
    public static double ToRoundUp( double dValue, int iDigits )
    {
        double dCoef = System.Math.Pow( 10, iDigits );

        return dValue > 0 ? System.Math.Ceiling( dValue * dCoef ) / dCoef :
                            System.Math.Floor( dValue * dCoef ) / dCoef;
    }

    /// <summary>
    /// Rounds toward zero, e.g. 12.34 with 1 digit gives floor(123.4) / 10 = 12.3, and -12.34 gives
    /// -12.3; zero takes the Ceiling branch and stays 0.
    /// </summary>
    public static double ToRoundDown( double dValue, int iDigits )
    {
        double dCoef = System.Math.Pow( 10, iDigits );

        return dValue > 0 ? System.Math.Floor( dValue * dCoef ) / dCoef :
                            System.Math.Ceiling( dValue * dCoef ) / dCoef;
    }
}

/// <summary>
/// One comparison row with a title, two value labels and two bars whose widths are animated by
/// TweenScale.
/// </summary>
public class MatchUIRecordTeamCompareItem : MonoBehaviour {

    public UILabel TitleLabel;
    public UILabel HomeLabel;
    public UILabel AwayLabel;
    public UISprite HomeBarSprite;
    public UISprite AwayBarSprite;

    private TweenScale tsHome;
    private TweenScale tsAway;
    /// <summary>
    /// Full bar width in scale units; each bar's width is this value times its fraction.
    /// </summary>
    private float m_fbarWidth = 177.0f;
    private float m_fbarHeight = 13.0f;

    void Awake() {
        // Bars start at near-zero width until SetData gives them targets.
        HomeBarSprite.transform.localScale = new Vector3( 0.0001f, m_fbarHeight, 1 );
        AwayBarSprite.transform.localScale = new Vector3( 0.0001f, m_fbarHeight, 1 );

        tsHome = HomeBarSprite.GetComponent<TweenScale>();
        tsAway = AwayBarSprite.GetComponent<TweenScale>();

        // NGUI calls these methods by name on this object when each tween finishes.
        tsHome.eventReceiver = gameObject;
        tsAway.eventReceiver = gameObject;

        tsHome.callWhenFinished = "EndHomeEffect";
        tsAway.callWhenFinished = "EndAwayEffect";
    }

    /// <summary>
    /// Writes the labels, turns both values into fractions and hands the target scales to
    /// SetEffect. An empty title keeps the current text. Example without iMax: home 6, away 2 give
    /// 0.75 and 0.25, i.e. widths 132.75 and 44.25; both zero give two empty bars. With iMax 100,
    /// 75% gives 0.75.
    /// </summary>
    public virtual void SetData( string strTitle, float fHomeValue, float fAwayValue, string strUnit = null, int iMax = 0 ) {
        if(string.Empty != strTitle) {
            TitleLabel.text = strTitle;
        }

        if( strUnit != null ) {
            string str = string.Format( "{0}{1}", fHomeValue, strUnit );
            HomeLabel.text = str;

            str = string.Format( "{0}{1}", fAwayValue, strUnit );
            AwayLabel.text = str;
        } else {
            HomeLabel.text = fHomeValue.ToString();
            AwayLabel.text = fAwayValue.ToString();
        }

        if( iMax != 0 ) {
            fHomeValue = fHomeValue / iMax;
            fAwayValue = fAwayValue / iMax;
        } else {
            float ftotal = fHomeValue + fAwayValue;

            fHomeValue = ftotal == 0 ? 0 : fHomeValue / ftotal;
            fAwayValue = ftotal == 0 ? 0 : fAwayValue / ftotal;
        }

        // Bars are re-enabled because an earlier tween end may have hidden one that had zero
        // width.
        HomeBarSprite.gameObject.SetActive( true );
        AwayBarSprite.gameObject.SetActive( true );

        Vector3 vHomeTo = HomeBarSprite.transform.localScale;
        vHomeTo = new Vector3( m_fbarWidth * fHomeValue, vHomeTo.y, vHomeTo.z );

        Vector3 vAwayTo = AwayBarSprite.transform.localScale;
        vAwayTo = new Vector3( m_fbarWidth * fAwayValue, vHomeTo.y, vHomeTo.z );

        SetEffect( vHomeTo, vAwayTo );
    }

    /// <summary>
    /// Sets up each tween to grow from near-zero width to its target, keeping the target's y and z;
    /// it calls Awake itself when SetData runs before Unity has. Playback starts only when OnShow
    /// enables the tweens.
    /// </summary>
    public void SetEffect( Vector3 vHomeTo, Vector3 vAwayTo ) {
        if( null == tsHome ) {
            Awake();
        }

        tsHome.from = vHomeTo;
        tsHome.from = new Vector3( 0.0001f, tsHome.from.y, tsHome.from.z );
        tsHome.Reset();

        tsAway.from = vAwayTo;
        tsAway.from = new Vector3( 0.0001f, tsAway.from.y, tsAway.from.z );
        tsAway.Reset();

        tsHome.to = vHomeTo;
        tsAway.to = vAwayTo;
    }

    /// <summary>
    /// Hides the home bar after its tween if its final width is zero or less.
    /// </summary>
    private void EndHomeEffect() {
        appLog.Log( "EndAwayEffect " + gameObject.name + ": " + HomeBarSprite.transform.localScale.x );
        if( 0 >= HomeBarSprite.transform.localScale.x ) {
            HomeBarSprite.gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// Hides the away bar after its tween if its final width is zero or less.
    /// </summary>
    private void EndAwayEffect() {
        appLog.Log( "EndAwayEffect " + gameObject.name + ": " + AwayBarSprite.transform.localScale.x );
        if( 0 >= AwayBarSprite.transform.localScale.x ) {
            AwayBarSprite.gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// Enabling the tweens plays them from the values prepared in SetEffect.
    /// </summary>
    public void OnShow()
    {
        tsHome.enabled = true;
        tsAway.enabled = true;
    }
}


/// <summary>
/// Three possession graphs, one per pitch zone, filled from the shared record history.
/// </summary>
public class MatchUIRecordTeamDetailPossession : MonoBehaviour {

    public UnityEngine.GameObject GraphItemObject;
    public UnityEngine.GameObject ItemListObject;

    void Start() {
        // Graphs are spaced 246.5 apart from x = 111, giving 111, 357.5 and 604; y and z come from
        // the template.
        for( int i = 0; i < 3; i++ ) {
            UnityEngine.GameObject child = NGUITools.AddChild( ItemListObject, GraphItemObject );
            child.transform.localPosition = new Vector3( 111.0f + (i * 246.5f), GraphItemObject.transform.localPosition.y, GraphItemObject.transform.localPosition.z );
            child.layer = GraphItemObject.layer;
            child.name = string.Format( "itm_Graph_{0:D2}", i );
        }
        DestroyObject( GraphItemObject );
    }

    /// <summary>
    /// Sums all six zone possession values into one total shared by every graph, then gives each
    /// graph a home and away pair: home defence with away attack, middle with middle, and home
    /// attack with away defence.
    /// </summary>
    public void SetData() {
        S_RecordHistory rhData = MatchDataMgr.Instance.m_RecordHistory;

        if( rhData == null ) {
            return;
        }

        int total = rhData.m_Team[0].m_iPossessionRateDefence +
                    rhData.m_Team[0].m_iPossessionRateMiddle +
                    rhData.m_Team[0].m_iPossessionRateAttack + 
                    rhData.m_Team[1].m_iPossessionRateAttack +
                    rhData.m_Team[1].m_iPossessionRateMiddle +
                    rhData.m_Team[1].m_iPossessionRateDefence;

        for( int iIdx = 0; iIdx < ItemListObject.transform.childCount; iIdx++ ) {
            int iHome = 0;
            int iAway = 0;

            switch( iIdx ) {
                case 0:
                    iHome = rhData.m_Team[ 0 ].m_iPossessionRateDefence;
                    iAway = rhData.m_Team[ 1 ].m_iPossessionRateAttack;
                    break;
                case 1:
                    iHome = rhData.m_Team[ 0 ].m_iPossessionRateMiddle;
                    iAway = rhData.m_Team[ 1 ].m_iPossessionRateMiddle;
                    break;
                case 2:
                    iHome = rhData.m_Team[ 0 ].m_iPossessionRateAttack;
                    iAway = rhData.m_Team[ 1 ].m_iPossessionRateDefence;
                    break;
            }

            ItemListObject.transform.GetChild( iIdx ).GetComponent<MatchUIRecordTeamDetailPossessionItem>().SetData( iHome, iAway, total );

        }
    }

    /// <summary>
    /// Starts each graph's display in child order; SetData should run first.
    /// </summary>
    public void OnShow() {
        for( int iIdx = 0; iIdx < ItemListObject.transform.childCount; iIdx++ ) {
            MatchUIRecordTeamDetailPossessionItem teamRecordData = ItemListObject.transform.GetChild( iIdx ).GetComponent<MatchUIRecordTeamDetailPossessionItem>();
            teamRecordData.OnShow();
        }
    }
}
