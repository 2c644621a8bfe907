using UnityEngine;
using appMatch;

/// <summary>
/// One player row of the tactics screen's side list: back number, name and remaining stamina.
/// A click selects the player, so the personal strategy rows show his options.
/// </summary>
public class MatchUIQuickChangeSubsListItem : MonoBehaviour
{
    public UILabel m_lblBackNumber = null;
    public UILabel m_lblName = null;
    public UILabel m_lblStamina = null;

    public MatchUITacticsChange m_scriptTacticsChange = null;

    public int m_iOriginalIndex = -1;
    public int m_iLiveIndex = -1;

    public void SetData(S_MatchPlayerInfo infoPlayer, S_RecordBroadcast record, int iOriginalIndex, S_MatchTeam matchTeam)
    {
        m_iOriginalIndex = iOriginalIndex;

        // The live slot is where the team's live-to-original map holds this player.
        m_iLiveIndex = -1;
        for (int i = 0; i < matchTeam.m_arrOriginalIndexByLiveIndex.Length; ++i)
        {
            if (matchTeam.m_arrOriginalIndexByLiveIndex[i] == iOriginalIndex)
            {
                m_iLiveIndex = i;
                break;
            }
        }

        if (null != m_lblBackNumber)
            m_lblBackNumber.text = infoPlayer.m_byBackNumber.ToString();
        if (null != m_lblName)
            m_lblName.text = UIDefineInfo.GetLocalString(infoPlayer.m_szPlayerName);
        if (null != m_lblStamina)
            m_lblStamina.text = (null != record) ? record.m_iStamina.ToString() : "-";
    }

    void OnClick()
    {
        if (null != m_scriptTacticsChange && m_iLiveIndex >= 0)
            m_scriptTacticsChange.SideMenu_PlayerClicked(m_iLiveIndex);
    }
}
