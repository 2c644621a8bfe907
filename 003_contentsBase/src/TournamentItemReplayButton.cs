using UnityEngine;

/// <summary>
/// Score button of a schedule row. It shows the score once the match is over and tells how the
/// result may be opened: Uncheckeded (reward not yet seen) and Finished open the match result on a
/// click, FinishedNoAction (no game or forfeit) shows the score but does nothing, Unfinished and
/// None show "VS".
/// </summary>
public class TournamentItemReplayButton : MonoBehaviour
{
    public enum ReplayButtonType
    {
        None = 0,
        Unfinished,
        Uncheckeded,
        Finished,
        FinishedNoAction,
    }

    public UILabel      comScoreLabel       = null;
    public UISprite     comButtonSprite     = null;
    public GameObject   comNewMark          = null;

    /// <summary>
    /// Receives functionName on a click; the ScheduleItem above this button when left empty.
    /// </summary>
    public GameObject   eventReceiver       = null;
    public string       functionName        = "RewardButtonClicked";

    public string       strSpriteFinished   = "League_Btn_Score";
    public string       strSpriteUnchecked  = "League_Btn_Score_New";
    public string       strSpriteUnfinished = "League_Btn_VS";

    ReplayButtonType    m_eType             = ReplayButtonType.None;

    public ReplayButtonType GetButtonType()
    {
        return m_eType;
    }

    public void SetData(ushort usGoalsHome, ushort usGoalsAway, ReplayButtonType eType)
    {
        m_eType = eType;

        bool bShowScore = (eType == ReplayButtonType.Finished || eType == ReplayButtonType.FinishedNoAction || eType == ReplayButtonType.Uncheckeded);

        if (comScoreLabel != null)
            comScoreLabel.text = bShowScore ? string.Format("{0} : {1}", usGoalsHome, usGoalsAway) : "VS";

        if (comNewMark != null)
            comNewMark.SetActive(eType == ReplayButtonType.Uncheckeded);

        if (comButtonSprite != null)
        {
            switch (eType)
            {
                case ReplayButtonType.Uncheckeded:
                    comButtonSprite.spriteName = strSpriteUnchecked;
                    break;
                case ReplayButtonType.Finished:
                case ReplayButtonType.FinishedNoAction:
                    comButtonSprite.spriteName = strSpriteFinished;
                    break;
                default:
                    comButtonSprite.spriteName = strSpriteUnfinished;
                    break;
            }
        }

        Collider col = GetComponent<Collider>();
        if (col != null)
            col.enabled = (eType == ReplayButtonType.Finished || eType == ReplayButtonType.Uncheckeded);
    }

    void OnClick()
    {
        if (m_eType != ReplayButtonType.Finished && m_eType != ReplayButtonType.Uncheckeded)
            return;

        GameObject target = eventReceiver;
        if (target == null)
        {
            ScheduleItem item = NGUITools.FindInParents<ScheduleItem>(gameObject);
            if (item != null)
                target = item.gameObject;
        }

        if (target != null && !string.IsNullOrEmpty(functionName))
            target.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
    }
}
