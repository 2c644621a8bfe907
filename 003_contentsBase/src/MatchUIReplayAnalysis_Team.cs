using UnityEngine;

/// <summary>
/// Team analysis page of the match result. It holds the atlas and the home and away colours its
/// panels draw with, and the clock of their animation: SetData analyses the saved replay (once) and
/// restarts every panel below it, and
/// GetUpdateElpasedTime tells how far the animation has come, 1.0 being the end.
/// </summary>
public class MatchUIReplayAnalysis_Team : MonoBehaviour
{
    public UIAtlas  m_Atlas             = null;
    public Color    m_ColorHome         = new Color(0.20f, 0.60f, 1.00f);
    public Color    m_ColorAway         = new Color(1.00f, 0.35f, 0.30f);
    /// <summary>
    /// Seconds the whole animation takes.
    /// </summary>
    public float    m_fAnimationTime    = 1.0f;

    float           m_fStartTime        = 0.0f;

    public void SetData()
    {
        m_fStartTime = Time.time;
        utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.LoadReplay();

        foreach (MatchUIReplayAnalysis_TeamShotZone shotZone in GetComponentsInChildren<MatchUIReplayAnalysis_TeamShotZone>())
            shotZone.SetData();
    }

    public float GetUpdateElpasedTime()
    {
        if (m_fAnimationTime <= 0.0f)
            return 1.0f;

        return (Time.time - m_fStartTime) / m_fAnimationTime;
    }
}
