/*
 * Fills the match result reward screen from the match result record at index 0 of the shared data
 * house. SetData writes the money total, fame change and experience change into their labels. It
 * then rebuilds the reward rows: it destroys the rows from the last call, clones the hidden
 * template once per money reward, stacks the clones downward, and labels each one with a reward
 * name and amount. m_listItem is the only record of the clones.
 */
using UnityEngine;
using appCommon;
using utilCommon;

/// <summary>
/// Reward page of the match result: the money total and one row per money reward, and the fame
/// and team experience the match gave.
/// </summary>
public class MatchResultReward : MonoBehaviour
{
    public UILabel      m_lblTotalFund      = null;
    public UILabel      m_lblTeamFame       = null;
    public UILabel      m_lblTeamExp        = null;
    /// <summary>
    /// Hidden row template with the labels lbl_Title and lbl_Value; rows go under m_gobList.
    /// </summary>
    public GameObject   m_gobList           = null;
    public GameObject   m_gobItemPrefab     = null;
    /// <summary>
    /// Vertical step between rows. Row n sits n times this far below the template, so with 40 the
    /// third row (n = 2) is 80 units lower.
    /// </summary>
    public float        m_fItemHeight       = 40.0f;

    // Names of the money reward kinds by their index (win, lose, draw, admission, ...).
    static readonly string[] const_strRewardName = new string[]
    {
        string.Empty, "Win", "Lose", "Draw", "Admission", "Additional Facilities", "Hat-trick", "Super Sub", "Assist", "Spy", "Yellow Card", "Red Card", "Tackle",
    };

    System.Collections.Generic.List<GameObject> m_listItem = new System.Collections.Generic.List<GameObject>();

    public void SetData()
    {
        appDataMatchResult pMatchResult = (appDataMatchResult)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
        if (pMatchResult == null)
        {
            appLog.LogError("appDataMatchResult is null");
            return;
        }

        CRewardData reward = pMatchResult.m_Reward;

        // "N0" groups thousands and drops decimals, so 1234567 shows as 1,234,567 under a culture
        // that uses commas.
        if (m_lblTotalFund != null)
            m_lblTotalFund.text = reward.m_RewardMoney.m_totalFund.ToString("N0");
        if (m_lblTeamFame != null)
            m_lblTeamFame.text = reward.m_RewardTeamFame.m_deltaTeamFame.ToString();
        if (m_lblTeamExp != null)
            m_lblTeamExp.text = reward.m_RewardTeamExp.m_deltaTeamExp.ToString();

        if (m_gobList == null || m_gobItemPrefab == null)
            return;

        // Hiding the template on every call keeps it out of view even if the scene left it active.
        m_gobItemPrefab.SetActive(false);
        foreach (GameObject gobOld in m_listItem)
            DestroyObject(gobOld);
        m_listItem.Clear();

        int iRow = 0;
        foreach (CRewardMoney.S_Fund fund in reward.m_RewardMoney.m_listReward)
        {
            GameObject gobItem = NGUITools.AddChild(m_gobList, m_gobItemPrefab);
            gobItem.name = string.Format("itm_{0:D2}", iRow);
            gobItem.transform.localPosition = m_gobItemPrefab.transform.localPosition + new Vector3(0f, -m_fItemHeight * iRow, 0f);
            gobItem.SetActive(true);
            m_listItem.Add(gobItem);

            Transform trTitle = gobItem.transform.FindChild("lbl_Title");
            Transform trValue = gobItem.transform.FindChild("lbl_Value");
            // Index 0 maps to the empty first name, so its title is blank. An index outside 0 to
            // 12 shows the raw number, so 20 shows "20".
            if (trTitle != null)
                trTitle.GetComponent<UILabel>().text = (fund.n64Index >= 0 && fund.n64Index < const_strRewardName.Length) ? const_strRewardName[fund.n64Index] : fund.n64Index.ToString();
            if (trValue != null)
                trValue.GetComponent<UILabel>().text = fund.n64Fund.ToString("N0");
            ++iRow;
        }
    }
}
