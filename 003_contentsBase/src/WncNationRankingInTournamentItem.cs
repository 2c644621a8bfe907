/*
 * Draws one knockout match card, with the home side on the left and the away side on the right.
 * The card shows either a VS mark or the final score, plus a shootout score when penalties were
 * taken. SetData reads the stage's group 1 data in the WncMgr singleton: the match result by match
 * serial, each side's result by seed, each side's team by seed, and its coach team by nation
 * index. Items are recycled by the reusable list, so each call resets the cached lookups and
 * rewrites most widget states. OnNationInfoShow uses the cached teams to respond to taps on either
 * side.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using System;

/* 토너먼트형 순위표 아이템  */
[Serializable]
public class ItemNationObj {
    public UILabel lblNationName;
    public UILabel lblTeamName;
    public UILabel lblScore;
    public TextureFromBundle tfbEmblem;
    public TextureFromBundle tfbNationflag;
}

public class WncNationRankingInTournamentItem : MonoBehaviour {
    #region variable
    /// <summary>
    /// The left object holds the home side and the right object the away side. Each groups its name
    /// labels, score label, flag and emblem.
    /// </summary>
    public ItemNationObj m_LeftNation;
    public ItemNationObj m_RightNation;

    public GameObject gobScore;
    public GameObject gobMatchVS;

    /** [PenaltyShootout] */
    public GameObject gobScore2;    //승부차기
    public UILabel lblLScore;
    public UILabel lblRScore;

    /// <summary>
    /// Shown when the nation of either team is the player's own.
    /// </summary>
    public GameObject gobMyMatchHighlight;

    /// <summary>
    /// Cached by SetData and read again by OnNationInfoShow. The coach fields stay null when no
    /// coach team exists for that nation.
    /// </summary>
    T_stMatchInfoRank_TornStyleSchedule m_TornStyleSchedule = null;
    T_stWorldcupTeam m_HomeTeamInfo = null;
    T_stWorldcupCoachTeam m_HomeCoachInfo = null;
    T_stWorldcupTeam m_AwayTeamInfo = null;
    T_stWorldcupCoachTeam m_AwayCoachInfo = null;
    T_stMatchInfoRank_TornStyleResult m_HomeSeedResult = null;
    T_stMatchInfoRank_TornStyleResult m_AwaySeedResult = null;
    #endregion

    /// <summary>
    /// usIndex is the stage key. The stage and its group 1 are indexed directly, so both must exist
    /// in m_DicStandingGameStageRank before this is called, which
    /// WncNationRankingInTournament.SetData checks.
    /// </summary>
    public void SetData(T_stMatchInfoRank_TornStyleSchedule TornStyleSchedule, ushort usIndex) {

        T_stMatchInfoRank_TornStyleResult pTornStyleResult = null;
        // A miss leaves pTornStyleResult null, and then no score text is written for a finished
        // match.
        utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[usIndex].GetData(1).m_dicMatchInfoRank_TornStyleResult.TryGetValue(TornStyleSchedule.m_serialMatch, out pTornStyleResult);

        // Per-side results are keyed by seed and carry each side's goals and shootout goals. The
        // out parameters replace the previous match's values on every call.
        if (utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[usIndex].GetData(1).m_dicMatchInfoRank_TornStyleResult_seed.TryGetValue(TornStyleSchedule.m_usHomeSeed, out m_HomeSeedResult)) {
            appLog.Log("m_usHomeSeed 데이터가 없음.");
        }
        if (utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[usIndex].GetData(1).m_dicMatchInfoRank_TornStyleResult_seed.TryGetValue(TornStyleSchedule.m_usAwaySeed, out m_AwaySeedResult)) {
            appLog.Log("m_usAwaySeed 데이터가 없음.");
        }

        // The coach fields must be cleared here because they are only looked up when the team is
        // found. Without this, a recycled card whose team is now missing would keep the previous
        // match's coach.
        m_HomeTeamInfo = null;
        m_HomeCoachInfo = null;
        m_AwayTeamInfo = null;
        m_AwayCoachInfo = null;

        m_TornStyleSchedule = TornStyleSchedule;

        if (!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_TornStyleSchedule.m_usHomeSeed, out m_HomeTeamInfo)) {
            appLog.Log("m_HomeTeamInfo 정보 없음. : " + m_TornStyleSchedule.m_usHomeSeed.ToString() + ", m_ScheduleData : " + m_TornStyleSchedule.m_serialMatch.ToString());
        }
        else {
            // Coach teams are keyed by the team's nation index, not by its seed.
            if (utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_HomeTeamInfo.m_indexNation, out m_HomeCoachInfo)) {
                appLog.Log("m_HomeCoachInfo 정보 없음.");
            }
        }

        if (!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_TornStyleSchedule.m_usAwaySeed, out m_AwayTeamInfo)) {
            appLog.Log("m_AwayTeamInfo 정보 없음. : " + m_TornStyleSchedule.m_usAwaySeed.ToString() + ", m_ScheduleData : " + m_TornStyleSchedule.m_serialMatch.ToString());
        }
        else {
            if (utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_AwayTeamInfo.m_indexNation, out m_AwayCoachInfo)) {
                appLog.Log("m_AwayCoachInfo 정보 없음.");
            }
        }

        // && binds tighter than ||, so this reads as: home found and home nation is mine, or away
        // found and away nation is mine. A side that was not found is skipped rather than
        // dereferenced.
        if (m_HomeTeamInfo != null && m_HomeTeamInfo.m_indexNation == utilSingleTon<WncMgr>.Instance.m_wMyWncNation || m_AwayTeamInfo != null && m_AwayTeamInfo.m_indexNation == utilSingleTon<WncMgr>.Instance.m_wMyWncNation) {
            gobMyMatchHighlight.SetActive(true);
        }
        else {
            gobMyMatchHighlight.SetActive(false);
        }

        // A side with no team found has its nation name, team name, flag and emblem all hidden,
        // rather than showing the text a recycled card last held.
        if (m_HomeTeamInfo != null) {
            m_LeftNation.tfbEmblem.gameObject.SetActive(true);
            m_LeftNation.tfbNationflag.gameObject.SetActive(true);
            m_LeftNation.lblNationName.gameObject.SetActive(true);
            m_LeftNation.lblTeamName.gameObject.SetActive(true);
            m_LeftNation.lblNationName.text = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);

            m_LeftNation.tfbNationflag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);

            // Without a coach team, the side shows its own team name and no emblem. With one, it
            // shows the coach's team name and emblem, while the flag still follows the team's
            // nation.
            if (m_HomeCoachInfo == null) {
                m_LeftNation.lblTeamName.text = m_HomeTeamInfo.m_strTeamName;
                m_LeftNation.tfbEmblem.gameObject.SetActive(false);
            }
            else {
                m_LeftNation.lblTeamName.text = m_HomeCoachInfo.m_strTeamNameCoach;
                m_LeftNation.tfbEmblem.gameObject.SetActive(true);
                m_LeftNation.tfbEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_HomeCoachInfo.m_indexEmblemCoach);
            }
        }
        else {
            m_LeftNation.tfbEmblem.gameObject.SetActive(false);
            m_LeftNation.tfbNationflag.gameObject.SetActive(false);
            m_LeftNation.lblNationName.gameObject.SetActive(false);
            m_LeftNation.lblTeamName.gameObject.SetActive(false);
        }

        if (m_AwayTeamInfo != null) {
            m_RightNation.tfbEmblem.gameObject.SetActive(true);
            m_RightNation.tfbNationflag.gameObject.SetActive(true);
            m_RightNation.lblNationName.gameObject.SetActive(true);
            m_RightNation.lblTeamName.gameObject.SetActive(true);
            m_RightNation.lblTeamName.text = m_AwayTeamInfo.m_strTeamName;
            m_RightNation.lblNationName.text = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);
            m_RightNation.tfbNationflag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);

            if (m_AwayCoachInfo == null) {
                m_RightNation.lblTeamName.text = m_AwayTeamInfo.m_strTeamName;
                m_RightNation.tfbEmblem.gameObject.SetActive(false);
            }
            else {
                m_RightNation.lblTeamName.text = m_AwayCoachInfo.m_strTeamNameCoach;
                m_RightNation.tfbEmblem.gameObject.SetActive(true);
                m_RightNation.tfbEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_AwayCoachInfo.m_indexEmblemCoach);
            }
        }
        else {
            m_RightNation.tfbEmblem.gameObject.SetActive(false);
            m_RightNation.tfbNationflag.gameObject.SetActive(false);
            m_RightNation.lblNationName.gameObject.SetActive(false);
            m_RightNation.lblTeamName.gameObject.SetActive(false);
        }

        //아직 진행이 안된상황
        if (m_TornStyleSchedule.m_byIsFinished == 0 || m_HomeTeamInfo == null || m_AwayTeamInfo == null) {
            gobMatchVS.SetActive(true);
            gobScore.SetActive(false);
            gobScore2.SetActive(false);
        }
        //종료
        else if (m_TornStyleSchedule.m_byIsFinished == 1) {
            gobMatchVS.SetActive(false);
            gobScore.SetActive(true);

            // gobScore has already been shown above, so without a match result the card displays
            // whatever score text it last held.
            if (pTornStyleResult != null) {
                // This first pass only sets the left shootout label from the home side, or hides
                // the shootout row. The next block decides the final state whenever both seed
                // results exist.
                if (m_HomeSeedResult != null && m_HomeSeedResult.m_byPenaltyShootoutGoals != 0) //승부차기
                {
                    lblLScore.text = m_HomeSeedResult.m_byPenaltyShootoutGoals.ToString();
                }
                else {
                    gobScore2.SetActive(false);
                }

                // With both sides' results, the main scores come from m_usGoals, and the shootout
                // row appears if either side has shootout goals. For example, 1–1 with 4–3 on
                // penalties shows 1 and 1, with 4 and 3 below. If either result is missing, the
                // row stays hidden.
                if (m_AwaySeedResult != null && m_HomeSeedResult != null) {
                    m_LeftNation.lblScore.text = m_HomeSeedResult.m_usGoals.ToString();
                    m_RightNation.lblScore.text = m_AwaySeedResult.m_usGoals.ToString();

                    if (m_HomeSeedResult.m_byPenaltyShootoutGoals != 0 || m_AwaySeedResult.m_byPenaltyShootoutGoals != 0) {
                        gobScore2.SetActive(true);
                        lblLScore.text = m_HomeSeedResult.m_byPenaltyShootoutGoals.ToString();
                        lblRScore.text = m_AwaySeedResult.m_byPenaltyShootoutGoals.ToString();
                    }
                    else {
                        gobScore2.SetActive(false);
                    }
                }
                else {
                    gobScore2.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// val is the button parameter: 0 acts on the home team, 1 on the away team, and any other
    /// value only logs. A side with no team does nothing. If the player is a coach and that team's
    /// nation is the player's, a network loading indicator is shown and the scene changes to the
    /// team line-up. Otherwise the team's info is opened by its serial, whichever way the lookup of
    /// the player's own team goes.
    /// </summary>
    public void OnNationInfoShow(object val) {
        int key = Convert.ToInt32(val);
        switch (key) {
            case 0:
                if (m_HomeTeamInfo == null) return;

                if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_HomeTeamInfo.m_indexNation) {
                    appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);
                    CLoadScene cltLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
                    cltLoadScene.ChangeScene();
                }
                else {
                    appDataLogin pLoginData = appMgr.appDataMgr.Instance.m_pLoginData;

                    if (pLoginData == null) {
                        appLog.Log("pLoginData이 없음.");
                    }

                    T_stWorldcupTeam tMyTeamInfo = null;

                    if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out tMyTeamInfo)) {
                        appMgr.appUIMgr.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam);
                    }
                    else {
                        appMgr.appUIMgr.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam);
                    }
                }
                break;
            case 1:
                if (m_AwayTeamInfo == null) return;

                if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_AwayTeamInfo.m_indexNation) {
                    appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);

                    CLoadScene cltLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
                    cltLoadScene.ChangeScene();
                }
                else {
                    appDataLogin pLoginData = appMgr.appDataMgr.Instance.m_pLoginData;

                    if (pLoginData == null) {
                        appLog.Log("pLoginData이 없음.");
                    }

                    T_stWorldcupTeam tMyTeamInfo = null;

                    if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out tMyTeamInfo)) {
                        appMgr.appUIMgr.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam);
                    }
                    else {
                        appMgr.appUIMgr.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam);
                    }
                }
                break;
            default:
                appLog.Log("잘못된 버튼 입력");
                break;
        }
    }


}
