using UnityEngine;
using appMgr;
using appMatch;
using utilCommon;

/// <summary>
/// Script of the replay scene (sc_MatchReplayUI): the replay clock with pause and a control time.
/// With control time 0 the replay runs at normal speed; otherwise it moves by the control time for
/// every 1/60 second, forward when positive and backward when negative, never before the start nor
/// past the match's end. The saved replay's events are played up to the clock into teams and
/// records of the replay's own (the match result's are put back when it ends), which the top
/// menu's pages show. It opens over the match result, which waits until the back key leaves it.
/// EffectPanel holds the effects drawn over the pitch.
/// </summary>
public class MatchReplay : MonoBehaviour
{
    const float const_fControlStepsPerSecond = 60.0f;

    public GameObject EffectPanel;
    public MatchUITopMenu TopMenu;

    MatchResult         m_Result        = null;
    S_MatchTeam[]       m_arrResultTeam = null;
    S_RecordHistory     m_ResultRecord  = null;

    bool    m_bPause        = false;
    float   m_fControlTime  = 0.0f;
    float   m_fReplayTime   = 0.0f;

    public bool GetPause()
    {
        return m_bPause;
    }

    public void SetPause(bool bPause)
    {
        m_bPause = bPause;
    }

    public float GetControlTime()
    {
        return m_fControlTime;
    }

    public void SetControlTime(float fControlTime)
    {
        m_fControlTime = fControlTime;
    }

    /// <summary>
    /// Seconds of the match shown so far.
    /// </summary>
    public float GetReplayTime()
    {
        return m_fReplayTime;
    }

    void Start()
    {
        GameObject goResult = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MatchResult);
        if (null != goResult)
        {
            m_Result = goResult.GetComponent<MatchResult>();
            m_Result.enabled = false;
        }

        MatchDataMgr pMgr = utilSingleTon<MatchDataMgr>.Instance;
        m_arrResultTeam = pMgr.m_MatchTeam;
        m_ResultRecord = pMgr.m_RecordHistory;
        pMgr.LoadReplay();
        pMgr.StartPlay();
        pMgr.PlayEvents(0.0f);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(transform.parent.gameObject);
            return;
        }

        if (m_bPause)
            return;

        float fRate = (m_fControlTime != 0.0f) ? m_fControlTime * const_fControlStepsPerSecond : 1.0f;
        m_fReplayTime = Mathf.Clamp(m_fReplayTime + fRate * Time.deltaTime, 0.0f, MatchDefine.con_MatchTimeGeneralSecond);
        if (utilSingleTon<MatchDataMgr>.Instance.PlayEvents(m_fReplayTime) && null != TopMenu)
            TopMenu.SetRefreshPlayingSection();
    }

    void OnDestroy()
    {
        MatchDataMgr pMgr = utilSingleTon<MatchDataMgr>.Instance;
        pMgr.m_MatchTeam = m_arrResultTeam;
        pMgr.m_RecordHistory = m_ResultRecord;

        if (null != m_Result)
        {
            m_Result.enabled = true;
            m_Result.m_gobAnaylizingBlackPanel.SetActive(false);
        }
    }
}
