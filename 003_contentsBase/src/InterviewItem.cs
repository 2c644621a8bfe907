/*
 * Shows one roster row for a player. Players whose status is invalid get an empty notice. All
 * others get a grade star, a name built from year and player name, and a satisfaction icon and
 * text, all dimmed when the player cannot be interviewed. Both paths fill the lineup location.
 */
using contentsBase;
using appCommon;
using appMgr;

using utilCommon;
using UnityEngine;


public class InterviewItem : MonoBehaviour
{
    public GameObject gobEmptyNotice;
    public GameObject gobCommon;
    public Lineup comLineup;
    public TotalAverageStar10 comTotalAverage;
    public UILabel comName;
    public UILabel comSatisfaction;
    public UISprite comEmoticon;

    /// <summary>
    /// Kept so the owning screen can read the player back after a click.
    /// </summary>
    public T_stPlayerInfo m_pPlayerInfo;


    public void SetData(T_stPlayerInfo pPlayerData)
    {
        m_pPlayerInfo = pPlayerData;

        eLocationPlayer location = UIDefineInfo.GetPlayerTacticsLocation(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
        
        // An invalid status marks an empty slot; only the location label is filled for it.
        if (pPlayerData.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Invalid)
        {
            SetEmpty(true);
            SetLineupData(pPlayerData);
        }
        else
        {
            SetEmpty(false);
            SetLineupData(pPlayerData);

            appLog.Log("name : " + pPlayerData.m_stPlayerInfoBasic.m_strPlayerName + "   : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility + "   : " + PlayerFunction.GetPlayerGrade(m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility));
            comTotalAverage.SetTotalAverage(PlayerFunction.GetPlayerGrade(m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility), false);

            UIDefineInfo.LicensePlayerCardGrade pLicensePlayerCardGrade = UIDefineInfo.GetPlayerCardGrade(pPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);
            // The name is always built with the Virtual grade. The real card grade from the line
            // above only sets the name colour in SetDisable.
            comName.text = UIDefineInfo.SetYearPlayerName(pPlayerData.m_wYear, pPlayerData.m_stPlayerInfoBasic.m_strPlayerName, null, UIDefineInfo.LicensePlayerCardGrade.Virtual);


            SetSatisfaction();

            SetDisable((UIDefineInfo.ePlayerMatchState.Disable == UIDefineInfo.GetPlayerInterviewState(pPlayerData)), pLicensePlayerCardGrade);
        }
    }

    

    public void SetSatisfaction()
    {
        hdPlayerSatisfactionGrade pData = UIDefineInfo.GetSatisfactionGrade(m_pPlayerInfo.m_bySatisfaction);

        comEmoticon.spriteName = pData.m_strEmotion;
        comSatisfaction.text = pData.m_strName;
    }

    public void SetLineupData(T_stPlayerInfo playerData)
    {
        comLineup.SetData(UIDefineInfo.GetStringLocation(playerData.m_stPlayerInfoBasic.m_eLocationPlayer), UIDefineInfo.GetColorLocationDot(playerData.m_stPlayerInfoBasic.m_eLocationPlayer));
    }

    /// <summary>
    /// The name colour comes from the card grade; Normal, Virtual and unlisted grades share the
    /// license colour. A disabled row keeps that colour at 0.5 alpha and passes the flag on to the
    /// grade star.
    /// </summary>
    void SetDisable(bool IsDisable, UIDefineInfo.LicensePlayerCardGrade eLicensePlayerCardGrade)
    {
        ColorPalette.E_ColorPalette eNameColor;

        switch (eLicensePlayerCardGrade)
        {
            case UIDefineInfo.LicensePlayerCardGrade.WorldNationCup:
                eNameColor = ColorPalette.E_ColorPalette.PLAYERGRADE_WORLDCUP;
                break;

            case UIDefineInfo.LicensePlayerCardGrade.Promotion:
                eNameColor = ColorPalette.E_ColorPalette.PLAYERGRADE_PROMOTION;
                break;

            case UIDefineInfo.LicensePlayerCardGrade.LiveHotIssue:
                eNameColor = ColorPalette.E_ColorPalette.PLAYERGRADE_LIVEHOTISSUE;
                break;

            case UIDefineInfo.LicensePlayerCardGrade.Normal:
            case UIDefineInfo.LicensePlayerCardGrade.Virtual:
            default:
                eNameColor = ColorPalette.E_ColorPalette.PLAYERGRADE_LICENSE;
                break;
        }

        Color color = ColorPalette.GetPalette(eNameColor);
        comName.color = new Color(color.r, color.g, color.b, (IsDisable == true) ? 0.5f : 1f);

        comTotalAverage.SetDisable(IsDisable);
    }

    /// <summary>
    /// For empty rows this also turns off short clicks on the parent's ItemEvent, when the parent
    /// has one.
    /// </summary>
    void SetEmpty(bool IsEmpty)
    {
        gobEmptyNotice.SetActive(IsEmpty);
        gobCommon.SetActive(!IsEmpty);
		ItemEvent pEvent = gameObject.transform.parent.GetComponent<ItemEvent>();
		if(null != pEvent)
		{
			pEvent.IsShortClickActive = !IsEmpty;
		}

    }
}
