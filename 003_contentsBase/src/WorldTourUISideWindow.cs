/*
 * Side panel of the world tour screen. SetUI passes the scene and difficulty to the list and then
 * to the menu. SetBottomInfo shows the region sprite and a cleared/total team count. In the
 * LeagueLevel scene the count covers every league of the difficulty; otherwise it covers only the
 * given league. RewardButtonClick opens the all-clear reward popup in the LeagueLevel scene and
 * the single-league reward popup otherwise.
 */
using contentsBase;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

public class WorldTourUISideWindow : MonoBehaviour
{
    public WorldTourUIMenu SideMenuScript;
    public WorldTourUIList SideListScript;
    public UISprite RegionSprite;
    public UILabel CountLabel;
    public UIImageButton StateButton;

    public int m_iTeamIndex;

    public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
    {
        SideListScript.SetUI(eSceneType, eLevelType);
        SideMenuScript.SetUI(eSceneType, eLevelType);
    }

    public void SetBottomInfo(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType, ushort usLeagueIndex)
    {
        RegionSprite.spriteName = WorldTourUI.GetLeagueSrpite(usLeagueIndex);
        RegionSprite.MakePixelPerfect();

        int iClearPoint = 0;
        int iPointAll = 0;
        // LeagueLevel sums over all leagues of the difficulty. Example: two leagues with 5 and 6
        // teams, 2 cleared in the first and no record in the second, give "2/11".
        if (eSceneType == WorldTourUI.SceneType.LeagueLevel)
        {
            List<dataCommon.IBaseData> listLeagueList;
            // A difficulty missing from m_DicDifficulty shows "-/-".
            if (false == utilSingleTon<WorldTourDataMgr>.Instance.m_DicDifficulty.TryGetValue(eLevelType, out listLeagueList))
            {
                CountLabel.text = "-/-";
                return;
            }

            foreach (hdSingleTourLeague hdLeague in listLeagueList)
            {
                List<dataCommon.IBaseData> listLeagueTeam = utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, hdLeague.GetIndex());
                // A league with no team list adds to neither count. One with teams but no play
                // record adds only to the total.
                if (null == listLeagueTeam)
                {
                    continue;
                }
                iPointAll += listLeagueTeam.Count;

                T_stSingleTourPlayLeagueInfo playLeagueInfo;
                playLeagueInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo((ushort)eLevelType, hdLeague.GetIndex());
                if (null == playLeagueInfo)
                {
                    continue;
                }

                // The cleared count is the GetClearTeamIndex value, added per league.
                iClearPoint += utilSingleTon<WorldTourDataMgr>.Instance.GetClearTeamIndex((ushort)eLevelType, hdLeague.GetIndex());
            }
        }
        else
        {
            // Other scenes count only usLeagueIndex. With no team list the label shows "-/-", and
            // with no play record the cleared count stays 0.
            List<dataCommon.IBaseData> listLeagueTeam = utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, usLeagueIndex);
            if (null == listLeagueTeam)
            {
                CountLabel.text = "-/-";
                return;
            }
            iPointAll = listLeagueTeam.Count;

            T_stSingleTourPlayLeagueInfo playLeagueInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo((ushort)eLevelType, usLeagueIndex);
            if (null != playLeagueInfo)
            {
                iClearPoint = utilSingleTon<WorldTourDataMgr>.Instance.GetClearTeamIndex((ushort)eLevelType, usLeagueIndex);
            }
        }

        CountLabel.text = string.Format("{0}/{1}", iClearPoint, iPointAll);
    }

    private void RewardButtonClick()
    {
        if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.LeagueLevel)
        {
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupWorldTourUIRewardAllClearUI(null);
        }
        else
        {
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupWorldTourUIRewardUI(null);
        }
    }
}
