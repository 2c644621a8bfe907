/*
 * Shows one team's league standing as a table row. SetData keeps the given team record in
 * m_TeamInfo and writes each numeric column from it. It loads the emblem and nation textures by
 * index, sets the grid background from the caller's flag, and shows the own-team marker when the
 * logged-in team's serial matches.
 */
using UnityEngine;
using appCommon;

/// <summary>
/// One team row of a league table: rank, emblem, nation, name, matches played, wins, draws, losses,
/// goals for and against, goal difference and points. The player's own team is highlighted.
/// </summary>
public class NormalItem : MonoBehaviour
{
    public UILabel comRank = null;
    public TextureFromBundle comEmblem = null;
    public TextureFromBundle comNation = null;
    public UILabel comTeamName = null;
    public UILabel comPlayed = null;
    public UILabel comWins = null;
    public UILabel comDraws = null;
    public UILabel comLoses = null;
    public UILabel comGoals = null;
    public UILabel comConcs = null;
    public UILabel comDiffGoals = null;
    public UILabel comScore = null;
    public GameObject gobMyTeam = null;
    /// <summary>
    /// Background shown on the taller rows of the regular league table.
    /// </summary>
    public GameObject gobNormalGridBG = null;

    public matchLeagueRank_Team m_TeamInfo = null;

    public void SetData(TeamRankInGame data, matchLeagueRank_Team teamInfo, bool bNormalGrid)
    {
        m_TeamInfo = teamInfo;

        // Each label is optional; a null reference skips only that column.
        if (comRank != null)        comRank.text = teamInfo.m_nRank.ToString();
        if (comTeamName != null)    comTeamName.text = teamInfo.m_strTeamName;
        // Played is derived, not stored: 10 wins, 3 draws and 2 losses show 15. The ushort values
        // add as int, so the sum cannot wrap at 65535.
        if (comPlayed != null)      comPlayed.text = (teamInfo.m_usWins + teamInfo.m_usDraws + teamInfo.m_usLoses).ToString();
        if (comWins != null)        comWins.text = teamInfo.m_usWins.ToString();
        if (comDraws != null)       comDraws.text = teamInfo.m_usDraws.ToString();
        if (comLoses != null)       comLoses.text = teamInfo.m_usLoses.ToString();
        if (comGoals != null)       comGoals.text = teamInfo.m_usGoals.ToString();
        if (comConcs != null)       comConcs.text = teamInfo.m_usConcs.ToString();
        if (comDiffGoals != null)   comDiffGoals.text = teamInfo.GetDiffGoals().ToString();
        if (comScore != null)       comScore.text = teamInfo.GetScore().ToString();

        if (comEmblem != null)
            comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(teamInfo.m_indexEmblem));
        if (comNation != null)
            comNation.SetTextureRuntime(UIDefineInfo.GetNation(teamInfo.m_indexNation));

        // bNormalGrid sets visibility on every call, so a reused row drops a background that an
        // earlier call turned on.
        if (gobNormalGridBG != null)
            gobNormalGridBG.SetActive(bNormalGrid);

        if (gobMyTeam != null)
        {
            appDataLogin pLogin = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            // The marker stays hidden when no login record exists, so a row is only marked as the
            // player's team when the serials match.
            gobMyTeam.SetActive(pLogin != null && pLogin.m_serialTeam == teamInfo.m_serialTeam);
        }
    }
}
