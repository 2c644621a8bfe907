/*
 * Animates a shot-zone chart for both teams on a replay analysis screen. Each side gets three
 * overlapping colored boxes (outside the box, 18-yard area, 6-yard box) that grow from zero to a
 * fixed size, and a label beside each box counts up to that zone's shot count or percentage.
 * SetData must be called first: it builds the boxes and labels once through InitializeUI, resets
 * them with ResetUI, then loads per-zone figures from the MatchDataMgr singleton into
 * m_arriZonePercent. Update then drives the animation from the parent MatchUIReplayAnalysis_Team's
 * elapsed time. It reveals one zone per phase, from the outermost inward, until phase_End stops
 * it.
 */
using UnityEngine;

public class MatchUIReplayAnalysis_TeamShotZone : MonoBehaviour {
    #region member variable
    /// <summary>
    /// Template for the zone labels; it is cloned once per side and zone, then destroyed at the end
    /// of InitializeUI.
    /// </summary>
    public GameObject m_objZonePrefab;
    /// <summary>
    /// Found two levels up the hierarchy; supplies the atlas, the team colors and the elapsed
    /// animation time.
    /// </summary>
    private MatchUIReplayAnalysis_Team m_objParent; 
    /// <summary>
    /// Guards InitializeUI, which must run only once because it destroys the label prefab.
    /// </summary>
    private bool m_bInitialized;

    /// <summary>
    /// Indexed [home/away, zone] with zone order matching eBOX; the same indices address
    /// m_objLabelZone and the zone tables below.
    /// </summary>
    private GameObject[,] m_objColorBox = new GameObject[(int)UIDefineInfo.eHomeAway.MAX_COUNT, (int)appMatch.eReplay_ShotZoneType.End];      // [ 홈/원정, 페널티박스/18야드 지역/그 이외 지역 ]
    private GameObject[,] m_objLabelZone = new GameObject[(int)UIDefineInfo.eHomeAway.MAX_COUNT, (int)appMatch.eReplay_ShotZoneType.End];     // [ 홈/원정, 페널티박스/18야드 지역/그 이외 지역 ]

    // 애니메이션 단계= 0 나머지지역 => 1 18지역 => 2 페널티박스 순서로 진행됨    
    private eAnimPhase m_eAnimPhase = eAnimPhase.phase_End;
    #region const data

    /// <summary>
    /// Cumulative end time of each phase, indexed by eAnimPhase. Phase n runs from entry n-1 (or 0
    /// for the first) to entry n, so the 18-yard phase spans 0.5 to 0.8.
    /// </summary>
    private float[] m_arrfAnimEndtime = new float[]
    {
        0.5f,       // 나머지 구역
        0.8f,       // 18지역
        1.0f,       // 페널티박스
    };
    
    /// <summary>
    /// Full-size scale of each zone's color box, filled in InitializeUI; Update multiplies it by
    /// the phase progress. m_arriZonePercent below holds raw shot counts rather than percentages
    /// when m_bPrintPercent is false.
    /// </summary>
    private Vector3[] m_arrVecZoneScale = new Vector3[(int)appMatch.eReplay_ShotZoneType.End];
    // 페널티박스,18지역,나머지 지역 합의 퍼센테이지   
    private int[,] m_arriZonePercent = new int[(int)UIDefineInfo.eHomeAway.MAX_COUNT, (int)appMatch.eReplay_ShotZoneType.End];

    /// <summary>
    /// When true, the away team's boxes all start at x=824 and are mirrored to grow leftward,
    /// replacing the per-zone away positions.
    /// </summary>
    private bool const_bReverse = true;
    //디버그용.. 퍼센트로 할지 아닐지 선택
    private static bool m_bPrintPercent = false;
    #endregion

    #endregion

    /// <summary>
    /// Hides every zone label, collapses every color box to zero size and restarts the animation at
    /// the first phase. Both arrays must already be filled by InitializeUI.
    /// </summary>
    void ResetUI()
    {
        m_eAnimPhase = eAnimPhase.phase_Start;

        for (int iType = 0; iType < (int)UIDefineInfo.eHomeAway.MAX_COUNT; iType++)
        {
            for (int iBox = 0; iBox < (int)appMatch.eReplay_ShotZoneType.End; iBox++)
            {
                m_objLabelZone[iType, iBox].SetActive(false);
                m_objColorBox[iType, iBox].transform.localScale = new Vector3(0, 0, 1);
            }
        }
    }
    /// <summary>
    /// Creates one label and one color box per side and zone as children of this object, places
    /// them at fixed local coordinates and stores them in the two lookup arrays. The object two
    /// levels up must carry MatchUIReplayAnalysis_Team.
    /// </summary>
    void InitializeUI()
    {
        m_objParent = transform.parent.parent.GetComponent<MatchUIReplayAnalysis_Team>();
        // Full box sizes: the 6-yard box is the smallest and the outside area the largest.
        m_arrVecZoneScale[(int)appMatch.eReplay_ShotZoneType.a6YardBox] = new Vector3(46f,129f, 1);
        m_arrVecZoneScale[(int)appMatch.eReplay_ShotZoneType.a18YardBox] = new Vector3(117f, 270f, 1);
        m_arrVecZoneScale[(int)appMatch.eReplay_ShotZoneType.OutOfBox] = new Vector3(347f, 443f, 1);
        for (int iType = 0; iType < (int)UIDefineInfo.eHomeAway.MAX_COUNT ; iType++)
        {
            for (int iBox = 0; iBox < (int)appMatch.eReplay_ShotZoneType.End; iBox++)
            {
                //////////////
                // 존 텍스트 /
                //////////////
                GameObject objZone = m_objLabelZone[iType, iBox] = NGUITools.AddChild(gameObject, m_objZonePrefab);
                
                // Clones take this object's layer and stay hidden until their phase is reached.
                objZone.layer = gameObject.layer;
                objZone.SetActive(false);
                objZone.name = "objLableZone_" + iType + ":" + iBox;

                
                // 서브 텍스
                GameObject objZone_Sub = objZone.transform.FindChild("lbl_Zone").gameObject;
                
                // The lbl_Zone child holds the zone caption; Update and SetData write the shot
                // figure to the label on child 0.
                UILabel lblPart_Sub = objZone_Sub.GetComponent<UILabel>();
                
                switch ((appMatch.eReplay_ShotZoneType)iBox)
                {
                    case appMatch.eReplay_ShotZoneType.a6YardBox:
                        {
                            // Home labels sit to the left, away labels to the right.
                            objZone.transform.localPosition = new Vector3((iType == (int)UIDefineInfo.eHomeAway.Home) ? 186 : 774, -317,0);
                          
                            lblPart_Sub.text = "$KeyString:UI_MatchAnalysis_team_7";

                            break;
                        }
                    case appMatch.eReplay_ShotZoneType.a18YardBox:
                        {
                            objZone.transform.localPosition = new Vector3((iType == (int)UIDefineInfo.eHomeAway.Home) ? 251 : 708, -226,0);
                            lblPart_Sub.text = "$KeyString:UI_MatchAnalysis_team_6";
                            break;
                        }
                    case appMatch.eReplay_ShotZoneType.OutOfBox:
                        {
                            objZone.transform.localPosition = new Vector3((iType == (int)UIDefineInfo.eHomeAway.Home) ? 380 : 597, -151, 0);
                            lblPart_Sub.text = "$KeyString:UI_MatchAnalysis_team_5";
                            break;
                        }
                }

                ///////////
                // 색상 //
                /////////
                GameObject objBox = m_objColorBox[iType, iBox] = new GameObject();

                // A sliced sprite from the parent's atlas, pivoted top-left, so scaling grows it
                // out from its fixed corner position.
                UISprite spriteColorbox = objBox.AddComponent<UISprite>();
                Transform trans = objBox.transform;

                objBox.layer = gameObject.layer;
                objBox.name = "objColorBox_" + iType + ":" + iBox;

                trans.parent = gameObject.transform;
                spriteColorbox.atlas = transform.parent.parent.GetComponent<MatchUIReplayAnalysis_Team>().m_Atlas;
                spriteColorbox.spriteName = "Result_Team_ColorBox";
                
                spriteColorbox.depth = 5;
                spriteColorbox.pivot = UIWidget.Pivot.TopLeft;
                spriteColorbox.type = UISprite.Type.Sliced;

                // Starts at zero size; Update scales it up during its phase.
                trans.localScale = new Vector3(0, 0, 1);
                switch ((appMatch.eReplay_ShotZoneType)iBox)
                {
                    case appMatch.eReplay_ShotZoneType.a6YardBox:
                        {
                            trans.localPosition = (iType == (int)UIDefineInfo.eHomeAway.Home) ? new Vector3(136, -258, 0) : new Vector3(778, -258, 0);
                            break;
                        }
                    case appMatch.eReplay_ShotZoneType.a18YardBox:
                        {
                            trans.localPosition = (iType == (int)UIDefineInfo.eHomeAway.Home) ? new Vector3(136, -188, 0) : new Vector3(707, -188, 0);
                            break;
                        }
                    case appMatch.eReplay_ShotZoneType.OutOfBox:
                        {
                            trans.localPosition = (iType == (int)UIDefineInfo.eHomeAway.Home) ? new Vector3(136, -102, 0) : new Vector3(478, -102, 0);
                            break;
                        }
                }
                //원정팀 방향뒤집기
                if (const_bReverse && iType == (int)UIDefineInfo.eHomeAway.Away)
                {
                    // Every away box shares x=824. The 180-degree turn about y mirrors it so it
                    // grows leftward, overriding the x chosen in the switch above.
                    trans.localPosition = new Vector3(824, trans.localPosition.y, trans.localPosition.z);
                    trans.Rotate(new Vector3(0, 1, 0), 180);
                }
            }
        }
        // After this the label clones cannot be recreated, which is why m_bInitialized limits this
        // method to one run.
        DestroyObject(m_objZonePrefab);

        m_bInitialized = true;
    }

    /// <summary>
    /// Progress fT is the fraction of the current phase's time window that has passed, clamped to
    /// 1. For example, at elapsed 0.65 in the 18-yard phase, fT = (0.65-0.5)/(0.8-0.5) = 0.5. A
    /// count of 8 then shows 4, and the box is 58.5 by 135.
    /// </summary>
    void Update()
    {
        // Skips until SetData has initialized and reset the chart; phase_End means the animation
        // is done.
        if (m_eAnimPhase == eAnimPhase.phase_End || m_bInitialized == false )
            return;

        float fTime = m_objParent.GetUpdateElpasedTime();
        // 이전 단계가 끝난 시간
        float fBeforeAnimEndTime = (m_eAnimPhase == eAnimPhase.phase_Start) ? 0.0f : m_arrfAnimEndtime[(int)m_eAnimPhase - 1];
        // 현재 단계가 끝나는 시간
        float fCurAnimEndTime = m_arrfAnimEndtime[(int)m_eAnimPhase];

        float fT = (fTime - fBeforeAnimEndTime) / (fCurAnimEndTime - fBeforeAnimEndTime);
        // 시간이 다 되면 멈추게...
        bool bAnimEnd = fT > 1.0f;
        // Clamping makes the last frame of a phase show the exact full value and size before the
        // phase advances.
        fT = (bAnimEnd) ? 1.0f : fT;
        
        for (int iType = 0; iType < (int)UIDefineInfo.eHomeAway.MAX_COUNT ; ++iType)
        {
            int iCurBox;
            // Maps the phase to the zone it reveals. phase_Start shares the value 0 with
            // phase_OutOfBox, so the outer zone comes first.
            switch (m_eAnimPhase)
            {
                case eAnimPhase.phase_Start :
                    {
                        iCurBox = (int)appMatch.eReplay_ShotZoneType.OutOfBox ;
                        break;
                    }
                case eAnimPhase.phase_18Yardbox :
                    {
                        iCurBox = (int)appMatch.eReplay_ShotZoneType.a18YardBox;
                        break;
                    }
                case eAnimPhase.phase_6YardBox :
                    {
                        iCurBox = (int)appMatch.eReplay_ShotZoneType.a6YardBox;
                        break;
                    }
                default:
                    {
                        iCurBox = (int)appMatch.eReplay_ShotZoneType.a6YardBox;
                        appLog.LogError("알수 없는 에니월드마스터 " + m_eAnimPhase.ToString());
                        break;
                    }
            }
            // Labels from earlier phases stay visible with their final value, because only the
            // current zone is rewritten.
            if (false == m_objLabelZone[iType, iCurBox].activeSelf)
            {
                m_objLabelZone[iType, iCurBox].SetActive(true);
            }
            UILabel lblPart = m_objLabelZone[iType, iCurBox].transform.FindChild("lbl_Shots").gameObject.GetComponent<UILabel>();
            UILabel lblPart_Sub = m_objLabelZone[iType , iCurBox].transform.FindChild("lbl_Zone").gameObject.GetComponent<UILabel>();
            // The int cast truncates, so the label reaches its full value only when fT reaches 1.
            if (m_bPrintPercent)
                m_objLabelZone[iType, iCurBox].transform.GetChild(0).gameObject.GetComponent<UILabel>().text =
                    (( (int)( fT * m_arriZonePercent[iType, iCurBox]))).ToString() + "%";
            else
                m_objLabelZone[iType, iCurBox].transform.GetChild(0).gameObject.GetComponent<UILabel>().text =
                    ((int)(fT * m_arriZonePercent[iType, iCurBox])).ToString();
            m_objColorBox[iType, iCurBox].transform.localScale = new Vector3(m_arrVecZoneScale[iCurBox].x * fT , m_arrVecZoneScale[iCurBox].y * fT , 1);
            
        }

        if (bAnimEnd)
        {
            // Advances one step per frame; after the 6-yard phase this reaches phase_End and
            // Update stops.
            m_eAnimPhase = (eAnimPhase)((int)m_eAnimPhase + 1);
        }
    }

    /// <summary>
    /// Builds the UI on first use, restarts the animation, then fills m_arriZonePercent and colors
    /// every box. If the replay analysis is null, it logs and returns right after the reset,
    /// leaving m_arriZonePercent with its earlier values.
    /// </summary>
    public void SetData()
    {
        if( m_bInitialized == false )
            InitializeUI();

        // Resetting before loading lets a repeated call replay the animation from zero.
        ResetUI();
        ////////////////
        // 데이터 세팅
        /////////////
        var mgr = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance;
        appMatch.MatchReplayAnalysis repAnalysis = mgr.m_replayAnalysis;
        if (repAnalysis == null)
        {
            appLog.LogError("오류: 리플레이 분석 [팀슈팅존] 에서 리플레이 분석 객체가 null");
            return;
        }

        // 총 슛수량 얻기 ..
        int[] iTotalShotZoneCount = new int[(int)UIDefineInfo.eHomeAway.MAX_COUNT]; // 총 슛수
        // Total shots per side over all zones; this is the divisor in percent mode.
        for (int iType = 0; iType < (int)UIDefineInfo.eHomeAway.MAX_COUNT; ++iType)
        {
            for (int iShotZone = 0; iShotZone < (int)appMatch.eReplay_ShotZoneType.End; iShotZone++)
            {
                iTotalShotZoneCount[iType] += repAnalysis.m_Result[iType].m_iShotZone[iShotZone];
            }
        }
        

        
        int[] iZonePercentSum = new int[(int)UIDefineInfo.eHomeAway.MAX_COUNT];
        for (int iType = 0; iType < (int)UIDefineInfo.eHomeAway.MAX_COUNT; ++iType)
        {
            for (int iBox = 0; iBox < (int)appMatch.eReplay_ShotZoneType.End; iBox++)
            {
                UILabel lblPart_Sub = m_objLabelZone[iType, iBox].transform.GetChild(0).gameObject.GetComponent<UILabel>();
                lblPart_Sub.text = string.Empty;
                // In count mode the label target is the raw shot count; the sum is collected but
                // only used in percent mode.
                if (false == m_bPrintPercent)
                {
                    iZonePercentSum[iType] += m_arriZonePercent[iType, iBox] = repAnalysis.m_Result[iType].m_iShotZone[iBox];
                    
                }
                else if (iTotalShotZoneCount[iType] == 0)
                    m_arriZonePercent[iType, iBox] = 0;
                else
                {
                    // Adding 0.4999 before truncating rounds to nearest: 2 of 3 shots gives
                    // 66.67+0.4999, which becomes 67.
                    iZonePercentSum[iType] += m_arriZonePercent[iType, iBox] = (int)(100f * repAnalysis.m_Result[iType].m_iShotZone[iBox] / iTotalShotZoneCount[iType] + 0.4999f);
                }

                // 색상 변경
                UISprite sprite = m_objColorBox[iType, iBox].GetComponent<UISprite>();
                // Box color follows the team; alpha then differs per zone.
                sprite.color = (UIDefineInfo.eHomeAway)iType == UIDefineInfo.eHomeAway.Home ? m_objParent.m_ColorHome : m_objParent.m_ColorAway;
                // setting 투명도
                switch ((appMatch.eReplay_ShotZoneType)iBox)
	            {
                    // The 6-yard box is nearly opaque and the wider zones fainter, so the smaller
                    // boxes stand out where they overlap the larger ones.
                    case appMatch.eReplay_ShotZoneType.a6YardBox:
                        sprite.alpha = 0.9f;
                        break;
                    case appMatch.eReplay_ShotZoneType.a18YardBox:
                        sprite.alpha = 0.3f;
                        break;
                    case appMatch.eReplay_ShotZoneType.OutOfBox:
                        sprite.alpha = 0.2f;
                        break;
	            }
                
            }

            if (m_bPrintPercent)
            {
                // Rounding can leave the sum off 100, and the difference goes to the 6-yard box.
                // For example, shots of 1, 1 and 1 round to 33 each for a sum of 99, so the 6-yard
                // box becomes 34.
                int iDiff = 100 - iZonePercentSum[iType];
                if (iZonePercentSum[iType] != 100)
                    m_arriZonePercent[iType, (int)appMatch.eReplay_ShotZoneType.a6YardBox] += iDiff;

            }
        }
    }
    /// <summary>
    /// Animation steps in reveal order; each value indexes m_arrfAnimEndtime. phase_End equals that
    /// array's length, so Update stops before reading past it.
    /// </summary>
    private enum eAnimPhase
    {
        phase_Start = 0,    // 시작
        phase_OutOfBox = 0, // 페널티박스 밖..
        phase_18Yardbox = 1, 
        phase_6YardBox = 2 ,
        phase_End = 3,      // 끝

    }
    

}
