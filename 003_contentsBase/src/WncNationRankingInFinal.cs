/*
 * Fills the final-stage panel with a single match. The first entry of the stage's group-1
 * tournament schedule gives the home and away seeds, which are looked up in WncMgr's team and
 * coach-team tables to set names, flags and emblems. A finished match shows its score from the
 * stage's result data; an unfinished one shows a VS sprite. The start time is converted to local
 * time for the date label. Two layouts are used for the four gobDitection objects and the two
 * trophy panels, one when a match was found and one when none was. For index 0, the reward and
 * rank-point tables fill the trophy labels. SetData reports whether a match was found, and
 * OnViewNationInfo opens a view for the chosen side.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using appCommon;
using netCommon;

public class WncNationRankingInFinal : MonoBehaviour {

    public UILabel lblHomeNationName;
    public UILabel lblHomeTeamName;
    public UILabel lblHomeScore1;// 전반
    public TextureFromBundle tfbHomeNationFlag;
    public TextureFromBundle tfbHomeTeamEmblem;

    public UILabel lblAwayNationName;
    public UILabel lblAwayTeamName;
    public UILabel lblAwayScore1;// 전반
    public TextureFromBundle tfbAwayNationFlag;
    public TextureFromBundle tfbAwayTeamEmblem;
    
    public UILabel lblDate;
    public UISprite sprVS;
    public UISprite sprCup;
    public GameObject gobScore;
    /// <summary>
    /// SetData uses entries 0 to 3. Entries 0 and 3 need a TweenAlphaEx component and entries 1 and
    /// 2 a TweenPosition, on whichever layout activates them.
    /// </summary>
    public GameObject[] gobDitection = new GameObject[4];

    public UILabel lblLV;

    /// <summary>
    /// Set during each SetData call and cleared first by InitData, so a failed lookup leaves null
    /// rather than the previous match. OnViewNationInfo reads the two team fields.
    /// </summary>
    private T_stMatchInfoRank_TornStyleSchedule FinalMatchInfo;
    private T_stWorldcupTeam m_HomeTeamInfo;
    private T_stWorldcupCoachTeam m_HomeCoachInfo;
    private T_stWorldcupTeam m_AwayTeamInfo;
    private T_stWorldcupCoachTeam m_AwayCoachInfo;

    /// <summary>
    /// objdTrophy belongs to the no-data layout and objdTrophy_s to the data layout. In both, child
    /// 0 takes the money reward, child 1 the team fame, and child 2 the rank points.
    /// </summary>
    public ObjectData objdTrophy;
    public ObjectData objdTrophy_s;

    void InitData()
    {
        FinalMatchInfo = null;
        m_HomeTeamInfo = null;
        m_HomeCoachInfo = null;
        m_AwayTeamInfo = null;
        m_AwayCoachInfo = null;
    }

    /// <summary>
    /// Index 0 and 1 each set their own level label; any other value keeps the old text.
    /// </summary>
    public bool SetData(ushort ushIndex)
    {
        InitData();

        if (0 == ushIndex)
        {
            lblLV.text = "$KeyString:UI_FA_menu_11";
        }
        else if(1 == ushIndex)
        {
            lblLV.text = "$KeyString:UI_World_standing_1";
        }

        bool bData = false;

        // With no game, bData stays false and the no-data layout is drawn.
        if (0 != utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames)
        {
            // A count other than one is only logged. The loop below still takes the first entry
            // the dictionary yields, so bData becomes true whenever any entry exists.
            if (1 != utilCommon.utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[ushIndex].GetData(1).m_dicMatchInfoRank_TornStyleSchedule.Count)
            {
                appLog.Log("결승, 3,4위전 결과가 하나가 아닙니다.");
                bData = false;
            }
            
            foreach (KeyValuePair<long, T_stMatchInfoRank_TornStyleSchedule> iter in utilCommon.utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[ushIndex].GetData(1).m_dicMatchInfoRank_TornStyleSchedule)
            {
                FinalMatchInfo = iter.Value;
                bData = true;
                break;
            }

            // FinalMatchInfo is null here only if the schedule was empty or its first value was
            // null.
            if(null == FinalMatchInfo)
            {
                bData = false;
                appLog.Log("FinalMatchInfo 정보가 없습니다.");
            }
        }

        if(true == bData)
        { 
            // A missing coach-team entry only logs and leaves the coach info null, so that side
            // shows its plain team name with the emblem hidden.
            if (false == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(FinalMatchInfo.m_usHomeSeed, out m_HomeTeamInfo) )
            {
                appLog.Log("m_AwayTeamInfo 정보 없음. : " + FinalMatchInfo.m_usHomeSeed + ", m_ScheduleData : " + FinalMatchInfo.m_serialMatch);
                bData = false;
            }
            else if(false == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_HomeTeamInfo.m_indexNation, out m_HomeCoachInfo))
            {
                appLog.Log("m_HomeCoachInfo 정보 없음.");
            }

            if (false == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(FinalMatchInfo.m_usAwaySeed, out m_AwayTeamInfo))
            {
                appLog.Log("m_AwayTeamInfo 정보 없음. : " + FinalMatchInfo.m_usAwaySeed + ", m_ScheduleData : " + FinalMatchInfo.m_serialMatch);
                bData = false;
            }
            else if (false == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_AwayTeamInfo.m_indexNation, out m_AwayCoachInfo))
            {
                appLog.Log("m_AwayCoachInfo 정보 없음.");
            }

            lblHomeNationName.text = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);
            tfbHomeNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);

            if (null == m_HomeCoachInfo)
            {
                lblHomeTeamName.text = m_HomeTeamInfo.m_strTeamName;
                tfbHomeTeamEmblem.gameObject.SetActive(false);
            }
            else
            {
                lblHomeTeamName.text = m_HomeCoachInfo.m_strTeamNameCoach;
                tfbHomeTeamEmblem.gameObject.SetActive(true);
                tfbHomeTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_HomeCoachInfo.m_indexEmblemCoach);
            }

            lblAwayNationName.text = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);
            tfbAwayNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);

            if (null == m_AwayCoachInfo)
            {
                lblAwayTeamName.text = m_AwayTeamInfo.m_strTeamName;
                tfbAwayTeamEmblem.gameObject.SetActive(false);
            }
            else
            {
                lblAwayTeamName.text = m_AwayCoachInfo.m_strTeamNameCoach;
                tfbAwayTeamEmblem.gameObject.SetActive(true);
                tfbAwayTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_AwayCoachInfo.m_indexEmblemCoach);
            }                        

            // m_byIsFinished 0 shows VS and 1 shows the score; any other value hides both.
            sprVS.gameObject.SetActive(0 == FinalMatchInfo.m_byIsFinished ? true : false);
            gobScore.SetActive(1 == FinalMatchInfo.m_byIsFinished ? true : false);

            if (1 == FinalMatchInfo.m_byIsFinished)
            {
                // Scores are used only when the result data has exactly one entry, which may
                // belong to either side. For the home seed, goals go home and conceded go away;
                // for the away seed they swap. Example: an away-seed entry with 2 goals and 1
                // conceded shows home 1 and away 2. Any other count falls back to VS.
                if (1 == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[ushIndex].GetData(1).m_dicMatchInfoRank_TornStyleResult.Count)
                {
                    foreach (KeyValuePair<long, T_stMatchInfoRank_TornStyleResult> iter in utilCommon.utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[ushIndex].GetData(1).m_dicMatchInfoRank_TornStyleResult)
                    {                        
                        if (FinalMatchInfo.m_usHomeSeed == iter.Value.m_usTeamSeed)
                        {
                            lblHomeScore1.text = iter.Value.m_usGoals.ToString();
                            lblAwayScore1.text = iter.Value.m_usConcs.ToString();
                            break;                            
                        }
                        else if (FinalMatchInfo.m_usAwaySeed == iter.Value.m_usTeamSeed)
                        {
                            lblAwayScore1.text = iter.Value.m_usGoals.ToString();
                            lblHomeScore1.text = iter.Value.m_usConcs.ToString();
                            break;
                        }
                    }                    
                }
                else
                {
                    sprVS.gameObject.SetActive(true);
                    gobScore.SetActive(false);
                }
            }

            // If the main data record is missing, the default T_MINIDATETIME is shown as the date.
            T_MINIDATETIME converter = new T_MINIDATETIME();
            appDataMain AppMainDatahouse = utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0) as appDataMain;
            if (null != AppMainDatahouse)
            {
                converter = AppMainDatahouse.GetLocalMinidate(FinalMatchInfo.m_timeStart);
            }

            lblDate.text = converter.AsString();

            // Data layout: entry 0 fades in, entries 1 and 2 replay their position tweens, and
            // entry 3 is hidden. Reset runs before enabled so each tween starts over.
            for (int i = 0; i < 4; ++i)
            {                
                switch (i)
                {
                    case 0:
                        gobDitection[i].SetActive(true);
                        gobDitection[i].GetComponent<TweenAlphaEx>().Reset();
                        gobDitection[i].GetComponent<TweenAlphaEx>().enabled = true;
                        break;
                    case 1:
                    case 2:
                        gobDitection[i].SetActive(true);
                        gobDitection[i].GetComponent<TweenPosition>().Reset();
                        gobDitection[i].GetComponent<TweenPosition>().enabled = true;
                        break;
                    case 3:
                        gobDitection[i].SetActive(false);
                        break;
                }
            }


            // Only index 0 shows the data-layout trophy.
            objdTrophy_s.gameObject.SetActive(0 == ushIndex);

            if(0 == ushIndex)
            {
                // Matches reward-competition rows for competition 2, final stage 1, rank 1, then
                // walks the linked reward group. Money is formatted as $###,##0, so 1500000 shows
                // as $1,500,000. Team fame uses the general format. Shop goods set nothing.
                dataLinkBase pDataBaseTrophy = theManagerBaseData.Instance.GetTableData(TTYPE.eData_RewardCompetition);
                List<IBaseData> Data = pDataBaseTrophy.GetLinked();

                foreach (hdRewardCompetition iter in Data)
                {
                    if (iter.m_indexCompetition == 2 && iter.m_usFinalStageIdx == 1 && iter.m_nRankInFinalStage == 1)
                    {
                        hdRewardGroup RewardData = theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RewardGroup, iter.m_indexRewardGroup) as hdRewardGroup;
                        foreach (hdReward it in RewardData.m_linkReward.GetLinked())
                        {
                            switch ((eRewardType)it.m_nRewardType)
                            {
                                case eRewardType.eRewardType_Money:
                                    {
                                        objdTrophy_s.GetObject(0).GetComponent<UILabel>().text = it.m_nRewardParam1.ToString("$###,##0");
                                    }                                    
                                    break;
                                case eRewardType.eRewardType_TeamFame:
                                    {
                                        objdTrophy_s.GetObject(1).GetComponent<UILabel>().text = it.m_nRewardParam1.ToString("");
                                    }
                                    break; 
                                case eRewardType.eRewardType_ShopGoods:
                                    {
                                        
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                dataLinkBase pDataBase = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_RankPoint);
                // Every matching rank-point row overwrites label 2, so the last match in table
                // order is the one shown.
                foreach (hdCompetitonRankPoint iter in pDataBase.GetLinked())
                {
                    if (iter.m_indexCompetition == 2 && iter.m_usRankInFinalStage == 1 && iter.m_usFinalStageIdx == 1)
                    {
                        objdTrophy_s.GetObject(2).GetComponent<UILabel>().text = iter.m_usRankerPoint.ToString();
                    }
                }
            }

        }
        else
        {
            // No-data layout: entries 0 and 2 are hidden, entry 1 replays its position tween, and
            // entry 3 fades in. The reward fill repeats inside case 3, so the trophy is filled
            // once, after the tweens for entries 0 to 2 are set.
            for (int i = 0; i < 4; ++i)
            {
                switch (i)
                {
                    case 0:
                        {
                            gobDitection[i].SetActive(false);
                        }
                        break;
                    case 1:
                        {
                            gobDitection[i].SetActive(true);
                            gobDitection[i].GetComponent<TweenPosition>().Reset();
                            gobDitection[i].GetComponent<TweenPosition>().enabled = true;
                        }
                        break;
                    case 2:
                        {
                            gobDitection[i].SetActive(false);
                        }
                        break;
                    case 3:
                        {
                            gobDitection[i].SetActive(true);
                            gobDitection[i].GetComponent<TweenAlphaEx>().Reset();
                            gobDitection[i].GetComponent<TweenAlphaEx>().enabled = true;

                            // Like objdTrophy_s in the data layout, this trophy is shown only for
                            // index 0, filled from the same reward and rank-point rows.
                            objdTrophy.gameObject.SetActive(0 == ushIndex);
                            if (0 == ushIndex)
                            {
                                dataLinkBase pDataBaseTrophy = theManagerBaseData.Instance.GetTableData(TTYPE.eData_RewardCompetition);
                                List<IBaseData> Data = pDataBaseTrophy.GetLinked();

                                foreach (hdRewardCompetition iter in Data)
                                {
                                    if (iter.m_indexCompetition == 2 && iter.m_usFinalStageIdx == 1 && iter.m_nRankInFinalStage == 1)
                                    {
                                        hdRewardGroup RewardData = theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RewardGroup, iter.m_indexRewardGroup) as hdRewardGroup;
                                        foreach (hdReward it in RewardData.m_linkReward.GetLinked())
                                        {
                                            switch ((eRewardType)it.m_nRewardType)
                                            {
                                                case eRewardType.eRewardType_Money:
                                                    {
                                                        objdTrophy.GetObject(0).GetComponent<UILabel>().text = it.m_nRewardParam1.ToString("$###,##0");
                                                    }
                                                    break;
                                                case eRewardType.eRewardType_TeamFame:
                                                    {
                                                        objdTrophy.GetObject(1).GetComponent<UILabel>().text = it.m_nRewardParam1.ToString("");
                                                    }
                                                    break;
                                                case eRewardType.eRewardType_ShopGoods:
                                                    {

                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }

                                dataLinkBase pDataBase = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_RankPoint);
                                foreach (hdCompetitonRankPoint iter in pDataBase.GetLinked())
                                {
                                    if (iter.m_indexCompetition == 2 && iter.m_usRankInFinalStage == 1 && iter.m_usFinalStageIdx == 1)
                                    {
                                        objdTrophy.GetObject(2).GetComponent<UILabel>().text = iter.m_usRankerPoint.ToString();
                                    }
                                }
                            }



                        }
                        break;
                }
            }
        }
        
        // The caller uses this to decide whether the no-record object appears.
        return bData;
    }

    /// <summary>
    /// val is a boxed int: 0 picks the home team and 1 the away team. Any other value, or a side
    /// whose team lookup failed, returns without acting.
    /// </summary>
    private void OnViewNationInfo(object val)
    {
        int nIndex = (int)val;

        T_stWorldcupTeam pInfo = null;

        switch (nIndex)
        {
            case 0:
                pInfo = m_HomeTeamInfo;
                break;
            case 1:
                pInfo = m_AwayTeamInfo;
                break;
        }

        if (null == pInfo)
            return;

        // A coach viewing their own nation gets a network loading overlay and a scene change to
        // the team lineup. Everyone else gets a team-info view for that side's team serial.
        if (true == utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach && utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation == pInfo.m_indexNation )
        {
            // 나의 팀 정보 넘김.
            
            utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
            CLoadScene pScene = CLoadScene.Allocator(appMgr.eUIType.TeamLineUp);
            pScene.ChangeScene();
        }
        else
        {
            appDataLogin pLoginData = appMgr.appDataMgr.Instance.m_pLoginData;
            // A missing login record is only logged, and the method goes on to open the team-info
            // view anyway.
            if (null == pLoginData)
            {
                appLog.Log("pLoginData이 없음.");
            }

            T_stWorldcupTeam pMyWorldcupTeam;

            if (true == utilCommon.utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilCommon.utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pMyWorldcupTeam))
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(pInfo.m_serialTeam, null, true);
            }
            else
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(pInfo.m_serialTeam, null, true);
            }
        }
    }
}
