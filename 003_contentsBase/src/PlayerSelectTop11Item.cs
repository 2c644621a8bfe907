/*
 * Shows one player row in a lineup selection list. SetData hands the player to the embedded
 * PlayerInfoSmall component in its formation mode. UpdateUI then shows or hides the row, fills two
 * title/value label pairs picked by the selection type, and refreshes that component. The side
 * labels read the player held by comPlayerInfoSmall, so SetData has to run before UpdateUI for the
 * numbers to match that player.
 */
using UnityEngine;

public class PlayerSelectTop11Item : MonoBehaviour
{
    public GameObject gobSideInfo;
    public UILabel comTitle01;
    public UILabel comTitle02;
    public UILabel comValue01;
    public UILabel comValue02;

    public PlayerInfoSmall comPlayerInfoSmall;

    public PlayerSelectTop11Item()
    {
    }


    /// <summary>
    /// Only the small info view receives the player here; this row's title and value labels stay as
    /// they were until UpdateUI is called.
    /// </summary>
    public void SetData(contentsBase.T_stPlayerInfo pPlayerInfo)
    {
        {
            comPlayerInfoSmall.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
        }
    }

    public void UpdateUI_SideInfo(TeamLineUpPlayerSelectMain.ePlayerSelectType type)
    {
        // Without a player, the row and its info view are both deactivated and no labels are
        // written.
        if (null == comPlayerInfoSmall || null == comPlayerInfoSmall.m_pPlayerInfo)
        {
            this.gameObject.SetActive(false);

            comPlayerInfoSmall.gameObject.SetActive(false);
            return;
        }
        else
        {
            this.gameObject.SetActive(true);

            comPlayerInfoSmall.gameObject.SetActive(true);
        }

        // This exact mix (status and foot both Invalid, kind ePlayerKind_1) returns with the row
        // active but skips the switch. Titles and values from any earlier call stay on screen.
        if (comPlayerInfoSmall.m_pPlayerInfo.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Invalid &&
            comPlayerInfoSmall.m_pPlayerInfo.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_1 &&
            comPlayerInfoSmall.m_pPlayerInfo.m_eFoot == contentsBase.ePlayerFoot.ePlayerFoot_Invalid)
        {
            return;
        }

        this.gameObject.SetActive(true);
        // Each listed type writes two fixed title keys and two ability values as plain ToString
        // text. For example, Penaltykick puts ab_att_Shoot beside ab_men_Decision. A type with no
        // case leaves all four labels unchanged.
        switch (type)
        {
            case TeamLineUpPlayerSelectMain.ePlayerSelectType.Start:
                {
                    this.comTitle01.text = "$KeyString:UI_Acronym_Ability_24";
                    this.comTitle02.text = "$KeyString:UI_Acronym_Ability_22";

                    this.comValue01.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_men_Influence.ToString();
                    this.comValue02.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_men_Decision.ToString();
                }
                break;
            case TeamLineUpPlayerSelectMain.ePlayerSelectType.Penaltykick:
                {
                    this.comTitle01.text = "$KeyString:UI_Acronym_Ability_3";
                    this.comTitle02.text = "$KeyString:UI_Acronym_Ability_22";

                    this.comValue01.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_att_Shoot.ToString();
                    this.comValue02.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_men_Decision.ToString();
                }
                break;
            case TeamLineUpPlayerSelectMain.ePlayerSelectType.Freekick:
                {
                    this.comTitle01.text = "$KeyString:UI_Acronym_Ability_3";
                    this.comTitle02.text = "$KeyString:UI_Acronym_Ability_1";

                    this.comValue01.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_att_Shoot.ToString();
                    this.comValue02.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_att_Pass.ToString();
                }
                break;
            case TeamLineUpPlayerSelectMain.ePlayerSelectType.Cornerkick:
                {
                    this.comTitle01.text = "$KeyString:UI_Acronym_Ability_2";
                    this.comTitle02.text = "$KeyString:UI_Acronym_Ability_20";

                    this.comValue01.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_att_Cross.ToString();
                    this.comValue02.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_men_Vision.ToString();
                }
                break;
            case TeamLineUpPlayerSelectMain.ePlayerSelectType.Throwin:
                {
                    this.comTitle01.text = "$KeyString:UI_Acronym_Ability_12";
                    this.comTitle02.text = "$KeyString:UI_Acronym_Ability_1";

                    this.comValue01.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_def_Concentration.ToString();
                    this.comValue02.text = comPlayerInfoSmall.m_pPlayerInfo.m_stAbility.ab_att_Pass.ToString();
                }
                break;
        }
    }

    public void UpdateUI(TeamLineUpPlayerSelectMain.ePlayerSelectType type)
    {
        // The side info runs first because it decides whether the row is shown at all. The
        // embedded component then refreshes its own display.
        UpdateUI_SideInfo(type);

        comPlayerInfoSmall.UpdateUI();
    }
}
