/*
 * Fills one row of a player list with a position tag, grade, name and uniform number, or shows an
 * empty notice when the player's status is Invalid. SetData keeps the record and the match flag so
 * UpdateUI can replay it. SetEmpty also turns short clicks off on the parent's ItemEvent for empty
 * rows. Players whose match state is Disable get a grey name and a disabled grade display.
 */
using UnityEngine;
using contentsBase;

public class BacknumberPlayerListItem : MonoBehaviour
{
    public GameObject gobEmptyNotice;
    public GameObject gobInfo;
    public Lineup comLineup;
    public TotalAverageStar10 comTotalAverage;
    public UILabel comName;
    public UILabel comBacknumber;
    public GameObject gobSelectBG;

    public T_stPlayerInfo m_pPlayerInfo = null;
    /// <summary>
    /// Kept so UpdateUI can call SetData again with the same arguments.
    /// </summary>
    private bool m_bMatchLive = false;

    public void UpdateUI()
    {
        this.SetData(m_pPlayerInfo, m_bMatchLive);
    }

    public void SetData(T_stPlayerInfo pPlayerData, bool bMatchLive = false)
    {
        // pPlayerData must not be null, since it is read here before any check; the name is obj_
        // plus the four-digit uniform number, e.g. 23 gives obj_0023.
        this.gameObject.name = string.Format("{0}{1}", "obj_", pPlayerData.m_byUniformNumber.ToString("0000"));

        m_pPlayerInfo = pPlayerData;
        m_bMatchLive = bMatchLive;

        if (pPlayerData.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Invalid)
        {
            SetEmpty(true);
            // An empty row still shows its position tag, so lineup data is set before the early
            // return.
            SetLineupData(pPlayerData);
            return;
        }

        SetEmpty(false);
        SetLineupData(pPlayerData);

        comTotalAverage.SetTotalAverage(PlayerFunction.GetPlayerGrade(pPlayerData.m_stPlayerInfoBasic.m_fAvgAbility), false);
        comName.text = pPlayerData.m_stPlayerInfoBasic.m_strPlayerName;
        comBacknumber.text = pPlayerData.m_byUniformNumber.ToString();

        if (UIDefineInfo.GetPlayerMatchState(pPlayerData) == UIDefineInfo.ePlayerMatchState.Disable)
        {
            SetDisable(true);
        }
        else
        {
            SetDisable(false);
        }
    }

    private void SetEmpty(bool IsEmpty)
    {
        gobEmptyNotice.SetActive(IsEmpty);
        gobInfo.SetActive(!IsEmpty);
        // The object needs a parent; if that parent has an ItemEvent, short clicks are switched
        // off for empty rows and back on for filled ones.
        ItemEvent comParentItemEvent = this.gameObject.transform.parent.GetComponent<ItemEvent>();
        if (null != comParentItemEvent)
            comParentItemEvent.IsShortClickActive = !IsEmpty;
    }

    public void SetLineupData(T_stPlayerInfo playerData)
    {
        // The location comes from the player serial, and both the label text and the dot colour
        // are derived from that one value.
        eLocationPlayer eType = UIDefineInfo.GetPlayerTacticsLocation(playerData.m_stPlayerInfoBasic.m_serialPlayer);
        comLineup.SetData(UIDefineInfo.GetStringLocation(eType), UIDefineInfo.GetColorLocationDot(eType));
    }

    private void SetDisable(bool IsDisable)
    {
        if (IsDisable)
        {
            // A disabled player is shown with a grey name, and the grade widget is switched to its
            // own disabled look.
            comName.color = UIDefineInfo.GetUIColor(128, 128, 128, -1);
            comTotalAverage.SetDisable(true);
        }
        else
        {
            comName.color = new Color(255, 255, 255);
            comTotalAverage.SetDisable(false);
        }
    }

    public void SelectOnOff(bool IsOn)
    {
        if (IsOn)
        {
            gobSelectBG.SetActive(true);
        }
        else
        {
            gobSelectBG.SetActive(false);
        }
    }
}
