using UnityEngine;

/// <summary>
/// Script of the replay scene (sc_MatchReplayUI): the replay clock with pause and a control time.
/// With control time 0 the replay runs at normal speed; otherwise it moves by the control time for
/// every 1/60 second, forward when positive and backward when negative, never before the start.
/// EffectPanel holds the effects drawn over the pitch.
/// </summary>
public class MatchReplay : MonoBehaviour
{
    const float const_fControlStepsPerSecond = 60.0f;

    public GameObject EffectPanel;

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

    void Update()
    {
        if (m_bPause)
            return;

        float fRate = (m_fControlTime != 0.0f) ? m_fControlTime * const_fControlStepsPerSecond : 1.0f;
        m_fReplayTime = Mathf.Max(0.0f, m_fReplayTime + fRate * Time.deltaTime);
    }
}
