/*
 * Fills the pre-match popup for a world tour fixture and wires its buttons. SetData finds the
 * other team in the stored team info packet and shows both emblems and names. It writes the money
 * and experience rewards for a win, draw and loss, sets the league title, and calls SetButton.
 * SetButton enables kick-off only when the current team is unlocked and both live-match checks on
 * WorldTourDataMgr return null. It colours the button's labels red or grey to match, and
 * RefreshButton reruns it. The other buttons open the formation popup, switch to the tactics
 * scene, or return to the map.
 */
using contentsBase;
using UnityEngine;
using utilCommon;

public class WorldTourUIPopupTeamInfo : MonoBehaviour
{
    public UILabel TitleLabel;
    public TextureFromBundle MyTeamEmblem;
    public UILabel MyTeamLabel;
    public TextureFromBundle TourTeamEmblem;
    public UILabel TourTeamLabel;
    public UILabel WinnerMoneyLabel;
    public UILabel WinnerExpLabel;
    public UILabel DrawMoneyLabel;
    public UILabel DrawExpLabel;
    public UILabel LoseMoneyLabel;
    public UILabel LoseExpLabel;
    public GameObject DetailButton;
    public GameObject FormationButton;
    public GameObject KickOffButton;
    public GameObject CloseButton;

    public void SetData()
    {
        T_stTeamInfoDetail enemyTeamInfo = null;
        // Same rule as the formation popup: the first team whose serial is not the logged-in
        // team's.
        for (int i = 0; i < utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail.Length(); i++)
        {
            T_stTeamInfoDetail teamInfo = (T_stTeamInfoDetail)utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail[i];
            if (teamInfo.m_stTeamInfoBasic.m_serialTeam != utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam)
            {
                enemyTeamInfo = teamInfo;
                break;
            }
        }

        // 팀 정보 엠블럼
        MyTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_indexEmblem));
        MyTeamLabel.text = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName;

        // The own team is always drawn. Without another team, the rest of the popup is skipped,
        // including the button setup.
        if (null == enemyTeamInfo)
        {
            return;
        }
        TourTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(enemyTeamInfo.m_stTeamInfoBasic.m_indexEmblem));
        TourTeamLabel.text = WorldTourUI.GetStringTourTeamNameFix(enemyTeamInfo.m_stTeamInfoBasic.m_strTeamName);

        ushort usTourLevel = (ushort)utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType;
        ushort usLeagueIndex = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        ushort usTeamIndex = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;


        long nMoney;
        int nExp;
        // The same nMoney and nExp are refilled for each result code in turn, so each pair of
        // labels is written before the next call.
        utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usTourLevel, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_WIN, out nMoney, out nExp);
        WinnerMoneyLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(nMoney,true));
        // Experience goes through the same GetUIMoney formatter and gets a "+" prefix.
        WinnerExpLabel.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(nExp, true));
        utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usTourLevel, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_DRAW, out nMoney, out nExp);
        DrawMoneyLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(nMoney, true));
        DrawExpLabel.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(nExp, true));
        utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usTourLevel, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_LOSE, out nMoney, out nExp);
        LoseMoneyLabel.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(nMoney, true));
        LoseExpLabel.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(nExp, true));

        hdSingleTourLeague hdLeague = (hdSingleTourLeague)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_SingleTour_League, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
        if (null != hdLeague)
        {
            TitleLabel.text = hdLeague.m_szLeagueName;
        }

        SetButton();
    }

    private void SetButton()
    {
        UIEventListener.Get(DetailButton).onClick = OnClickDetailButton;
        UIEventListener.Get(FormationButton).onClick = OnClickFormationButton;
        UIEventListener.Get(CloseButton).onClick = OnClickCloseButton;

        ushort usTourLevel;
        ushort usLeagueIndex;
        ushort usTeamIndex;
        // The kick-off state uses WorldTourDataMgr's current indices, not the selection the
        // rewards above were read for.
        utilSingleTon<WorldTourDataMgr>.Instance.GetCurrentIndex(out usTourLevel, out usLeagueIndex, out usTeamIndex);
        hdSingleTourTeam hdTeam = utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueTeam(usTourLevel, usLeagueIndex, usTeamIndex);

        // Unlocked only if GetCheckUnlockTeam passes and both live-match lookups return null. The
        // first failing check skips the later ones.
        bool unlock = true;
        unlock = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUnlockTeam(hdTeam);
        if (unlock)
        {
            unlock = null == utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLiveFromMatchInfo();
            if (unlock)
            {
                unlock = null == utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLiveFromPlayTeamInfo();
            }
        }

        for (int i = 0; i < KickOffButton.transform.childCount; i++)
        {
            UILabel label = KickOffButton.transform.GetChild(i).GetComponent<UILabel>();
            if (null != label)
            {
                label.text = string.Format("{0}", UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_28"));
                // Red marks an available kick-off and grey a locked one; the label text is the
                // same either way.
                label.color = unlock ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.RED) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.GRAY_150);
            }
        }

        // When locked, the whole UIEventListener is destroyed, which drops any handler an earlier
        // unlocked call set. The test uses Unity's object-to-bool conversion, so it holds only
        // when the listener exists.
        if (unlock)
        {
            UIEventListener.Get(KickOffButton).onClick = OnClickKickOffButton;
        }
        else if (true == KickOffButton.GetComponent<UIEventListener>())
        {
            Destroy(KickOffButton.GetComponent<UIEventListener>());
        }
    }

    public void RefreshButton()
    {
        SetButton();
    }

    private void OnClickDetailButton(GameObject go)
    {
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.PopupFormation);
    }

    private void OnClickFormationButton(GameObject go)
    {
        // The flag on the data manager is set before the tactics scene is loaded through a
        // ChangeScene_T component added to this object.
        utilSingleTon<WorldTourDataMgr>.Instance.m_bWorldTourToTactics = true;
        ChangeScene_T comp_change = this.transform.gameObject.AddComponent<ChangeScene_T>();
        comp_change.ChangeSceneWithLoadingPage(appMgr.eUIType.Tactics);
    }

    private void OnClickKickOffButton(GameObject go)
    {
        // Kick-off is handed to OnSendPacketPlayerList on the shared WorldTourUI.
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.OnSendPacketPlayerList();
    }

    private void OnClickCloseButton(GameObject go)
    {
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.Map);
    }
}
